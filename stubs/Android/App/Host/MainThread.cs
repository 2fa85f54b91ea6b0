// Stand-in for Android's main Looper: one UI thread with a SynchronizationContext; delayed posts run in virtual time;
// idle once the UI queue, the work the app started off the UI thread and its HTTP requests have ended.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Tracing;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Android.Host
{
	internal static class MainThread
	{
		static readonly object gate = new object();
		static readonly Queue<Action> queue = new Queue<Action>();
		static readonly List<(long Due, long Seq, Action Run)> delayed = new List<(long, long, Action)>();
		static long seq, now;
		static int outstanding, http, busy, running;
		static Thread thread;
		static HttpRequests requests;

		// The UI thread's execution context carries this mark, and so does the work the app starts
		// from it (tasks, their continuations, pool items): a thread counts as running while in it.
		static readonly AsyncLocal<object> mark = new AsyncLocal<object>(e =>
		{
			if (e.ThreadContextChanged && !IsCurrent)
				Interlocked.Add(ref running, e.CurrentValue != null ? 1 : -1);
		});

		internal static long Now => Interlocked.Read(ref now);
		internal static bool IsCurrent => Thread.CurrentThread == thread;

		static void Ensure()
		{
			lock (gate)
			{
				if (thread != null)
					return;
				thread = new Thread(Loop) { IsBackground = true, Name = "main" };
				thread.Start();
			}
			requests = new HttpRequests();
		}

		internal static void Post(Action action)
		{
			Ensure();
			lock (gate)
			{
				queue.Enqueue(action);
				Monitor.PulseAll(gate);
			}
		}

		internal static void PostDelayed(Action action, long ms)
		{
			if (ms <= 0)
			{
				Post(action);
				return;
			}
			Ensure();
			lock (gate)
				delayed.Add((Now + ms, seq++, action));
		}

		static void Loop()
		{
			SynchronizationContext.SetSynchronizationContext(new UiContext());
			mark.Value = gate;
			while (true)
			{
				Action action;
				lock (gate)
				{
					while (queue.Count == 0)
						Monitor.Wait(gate);
					action = queue.Dequeue();
					busy = 1;
				}
				try
				{
					action();
				}
				catch (Exception e)
				{
					DeviceState.Crash(e);
				}
				lock (gate)
					busy = 0;
			}
		}

		/// <summary>Runs the action on the UI thread, then waits until the app is idle; the clock may jump by up to boundMs (all of it when advance).</summary>
		internal static void Run(Action action, long boundMs, bool advance = false)
		{
			Exception error = null;
			if (IsCurrent)
				action();
			else
			{
				Post(() => { try { action(); } catch (Exception e) { error = e; } });
				WaitIdle(boundMs, advance);
			}
			if (error != null)
				ExceptionDispatchInfo.Throw(error);
		}

		static bool Quiet()
		{
			lock (gate)
				return queue.Count == 0 && busy == 0 && Volatile.Read(ref outstanding) <= 0 && Volatile.Read(ref http) <= 0 && Volatile.Read(ref running) <= 0 && ThreadPool.PendingWorkItemCount == 0;
		}

		internal static void WaitIdle(long boundMs, bool advance = false)
		{
			long end = Now + boundMs;
			var clock = Stopwatch.StartNew();
			while (clock.ElapsedMilliseconds < 20000)
			{
				if (!Quiet())
				{
					Thread.Sleep(2);
					continue;
				}
				long done = ThreadPool.CompletedWorkItemCount;
				bool settled = true;
				for (int i = 0; i < 4 && settled; i++)
				{
					Thread.Sleep(10);
					settled = Quiet() && ThreadPool.CompletedWorkItemCount == done;
				}
				if (!settled)
					continue;
				lock (gate)
				{
					if (queue.Count > 0 || busy != 0)
						continue;
					int next = -1;
					for (int i = 0; i < delayed.Count; i++)
						if (delayed[i].Due <= end && (next < 0 || delayed[i].Due < delayed[next].Due || delayed[i].Due == delayed[next].Due && delayed[i].Seq < delayed[next].Seq))
							next = i;
					if (next < 0)
					{
						if (advance)
							Interlocked.Exchange(ref now, Math.Max(now, end));
						return;
					}
					var post = delayed[next];
					delayed.RemoveAt(next);
					Interlocked.Exchange(ref now, Math.Max(now, post.Due));
					queue.Enqueue(post.Run);
					Monitor.PulseAll(gate);
				}
			}
		}

		sealed class UiContext : SynchronizationContext
		{
			public override void Post(SendOrPostCallback d, object state) => MainThread.Post(() => d(state));

			public override void Send(SendOrPostCallback d, object state)
			{
				if (IsCurrent)
				{
					d(state);
					return;
				}
				using var done = new ManualResetEventSlim();
				Exception error = null;
				MainThread.Post(() => { try { d(state); } catch (Exception e) { error = e; } finally { done.Set(); } });
				done.Wait();
				if (error != null)
					ExceptionDispatchInfo.Throw(error);
			}

			public override void OperationStarted() => Interlocked.Increment(ref outstanding);
			public override void OperationCompleted() => Interlocked.Decrement(ref outstanding);
			public override SynchronizationContext CreateCopy() => this;
		}

		/// <summary>HTTP requests in flight count as work, from their start until their content is read or they fail.</summary>
		sealed class HttpRequests : EventListener
		{
			protected override void OnEventSourceCreated(EventSource source)
			{
				if (source.Name == "System.Net.Http")
					EnableEvents(source, EventLevel.Informational);
			}

			protected override void OnEventWritten(EventWrittenEventArgs e)
			{
				if (e.EventName == "RequestStart") Interlocked.Increment(ref http);
				else if (e.EventName == "RequestStop") Interlocked.Decrement(ref http);
			}
		}
	}
}
