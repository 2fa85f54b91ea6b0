// Stand-in for Mono.Android's Android.App.Dialog/AlertDialog, the support AlertDialog and the window bits they carry: dialogs are recorded so the Device shows and presses them.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Host;
using Android.Views;

namespace Android.App
{
	public class Dialog : Java.Lang.Object
	{
		internal Activity Owner;
		internal string Title, Message;
		internal string[] Items;
		internal EventHandler<DialogClickEventArgs> ItemClick;
		internal readonly List<(string Text, int Which, EventHandler<DialogClickEventArgs> Click)> Buttons = new List<(string, int, EventHandler<DialogClickEventArgs>)>();
		internal View ContentView;
		internal bool Cancelable = true;
		Window window;

		internal Dialog(Context context)
		{
			Owner = context as Activity ?? Activity.Top;
		}

		public virtual Window Window => window ??= new Window.Plain();

		public virtual void Show()
		{
			lock (DeviceState.Gate)
				if (!DeviceState.Dialogs.Contains(this))
					DeviceState.Dialogs.Add(this);
		}

		internal void Dismiss()
		{
			lock (DeviceState.Gate)
				DeviceState.Dialogs.Remove(this);
		}

		internal void SetButton(int which, string text, EventHandler<DialogClickEventArgs> click)
		{
			Buttons.RemoveAll(b => b.Which == which);
			Buttons.Add((text, which, click));
		}

		/// <summary>Presses a button (by text) or an item (by text or index); the dialog closes as on a device.</summary>
		internal bool Press(string what)
		{
			foreach (var b in Buttons)
				if (string.Equals(b.Text, what, StringComparison.OrdinalIgnoreCase))
				{
					Dismiss();
					b.Click?.Invoke(this, new DialogClickEventArgs(b.Which));
					return true;
				}
			int index = Items == null ? -1 : Array.FindIndex(Items, i => string.Equals(i, what, StringComparison.OrdinalIgnoreCase));
			if (index < 0 && Items != null && int.TryParse(what, out var n) && n >= 0 && n < Items.Length)
				index = n;
			if (index < 0)
				return false;
			Dismiss();
			ItemClick?.Invoke(this, new DialogClickEventArgs(index));
			return true;
		}
	}

	public class AlertDialog : Dialog
	{
		internal AlertDialog(Context context) : base(context)
		{
		}

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog d;

			/// <summary>
			/// themeResId is ignored by both builders in this stub, so no dialog takes a theme.
			/// </summary>
			public Builder(Context context, int themeResId) => d = new AlertDialog(context);

			/// <summary>
			/// Returns the same dialog on every call, unlike Android, where each Create builds a
			/// new dialog.
			/// </summary>
			public virtual AlertDialog Create() => d;
			public virtual Builder SetCancelable(bool cancelable) { d.Cancelable = cancelable; return this; }
			public virtual Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) { d.Items = items; d.ItemClick = handler; return this; }
			public virtual Builder SetMessage(string message) { d.Message = message; return this; }
			public virtual Builder SetTitle(string title) { d.Title = title; return this; }
			public virtual Builder SetView(View view) { d.ContentView = view; return this; }
			public virtual Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { d.SetButton(-1, text, handler); return this; }
			public virtual Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { d.SetButton(-2, text, handler); return this; }
			public virtual Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { d.SetButton(-3, text, handler); return this; }
			public virtual AlertDialog Show() { d.Show(); return d; }
		}
	}
}

namespace Android.Support.V7.App
{
	public class AppCompatDialog : Android.App.Dialog
	{
		internal AppCompatDialog(Context context) : base(context)
		{
		}
	}

	public class AlertDialog : AppCompatDialog
	{
		internal AlertDialog(Context context) : base(context)
		{
		}

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog d;

			public Builder(Context context, int themeResId) => d = new AlertDialog(context);

			public virtual AlertDialog Create() => d;
			public virtual Builder SetItems(int itemsId, EventHandler<DialogClickEventArgs> handler) => SetItems(AppResources.GetStringArray(itemsId), handler);
			public virtual Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) { d.Items = items; d.ItemClick = handler; return this; }
			public virtual Builder SetMessage(string message) { d.Message = message; return this; }
			public virtual Builder SetTitle(string title) { d.Title = title; return this; }
			public virtual Builder SetView(View view) { d.ContentView = view; return this; }
			/// <summary>
			/// The spacing arguments are ignored in this stub; only the view is kept.
			/// </summary>
			public virtual Builder SetView(View view, int viewSpacingLeft, int viewSpacingTop, int viewSpacingRight, int viewSpacingBottom) => SetView(view);
			public virtual Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { d.SetButton(-1, text, handler); return this; }
			public virtual Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { d.SetButton(-2, text, handler); return this; }
			public virtual Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { d.SetButton(-3, text, handler); return this; }
			public virtual AlertDialog Show() { d.Show(); return d; }
		}
	}
}

namespace Android.Views
{
	public enum SoftInput
	{
		AdjustPan = 32
	}

	public enum WindowFeatures
	{
		NoTitle = 1
	}

	public abstract class Window : Java.Lang.Object
	{
		public virtual WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();

		internal sealed class Plain : Window
		{
		}
	}

	public class WindowManagerLayoutParams : ViewGroup.LayoutParams
	{
		public WindowManagerLayoutParams() : base(MatchParent, MatchParent)
		{
		}

		public int CopyFrom(WindowManagerLayoutParams o)
		{
			int changes = (Width != o.Width || Height != o.Height) ? 1 : 0;
			Width = o.Width;
			Height = o.Height;
			return changes;
		}
	}
}
