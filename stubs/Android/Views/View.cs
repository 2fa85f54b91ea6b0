// Stand-in for Mono.Android's Android.Views.View: state (id, visibility, alpha, enabled, tag, background) and Click/Touch events.
using System;
using Android.Content;
using Android.Graphics;
using Android.Host;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8
	}

	public interface IViewParent : IJavaObject
	{
	}

	public class View : Java.Lang.Object
	{
		internal bool Applied;
		internal string Background;

		public View(Context context)
		{
			Context = context;
		}

		public View(Context context, IAttributeSet attrs) : this(context)
		{
			if (attrs is XmlAttributeSet a)
				Apply(a);
		}

		protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public Context Context { get; internal set; }
		public virtual int Id { get; set; } = -1;
		public virtual ViewStates Visibility { get; set; }
		public virtual float Alpha { get; set; } = 1;
		public virtual bool Enabled { get; set; } = true;
		public virtual float ScaleX { get; set; } = 1;
		public virtual float ScaleY { get; set; } = 1;
		public virtual Java.Lang.Object Tag { get; set; }
		public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
		public IViewParent Parent { get; internal set; }
		internal float CameraDistance;
		internal int[] Padding;

		public event EventHandler Click;
		public event EventHandler<TouchEventArgs> Touch;

		/// <summary>
		/// An id of -1 matches any view left without an id, while Android returns null for that id.
		/// </summary>
		public virtual View FindViewById(int id) => id == Id ? this : null;

		/// <summary>
		/// A new animator comes back on every call, while Android keeps one per view.
		/// </summary>
		public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);

		public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

		public virtual void SetBackgroundColor(Color color) => Background = color.ToString();

		public virtual void SetBackgroundResource(int resid) => Background = AppResources.NameOf(resid);

		public virtual void SetCameraDistance(float distance) => CameraDistance = distance;

		public virtual void SetPadding(int left, int top, int right, int bottom) => Padding = new[] { left, top, right, bottom };

		// Reads the XML attributes every view knows; subclasses add theirs.
		internal virtual void Apply(XmlAttributeSet a)
		{
			Applied = true;
			var id = a["id"];
			if (id != null)
				Id = a.IdOf(id);
			switch (a["visibility"])
			{
				case "invisible": Visibility = ViewStates.Invisible; break;
				case "gone": Visibility = ViewStates.Gone; break;
			}
			if (a["enabled"] != null)
				Enabled = a["enabled"] != "false";
			if (a["alpha"] != null)
				Alpha = float.Parse(a["alpha"], System.Globalization.CultureInfo.InvariantCulture);
			if (a["background"] != null)
				Background = XmlAttributeSet.RefName(a["background"]);
		}

		// One line for the Device screen, e.g. `Button "OK"`.
		internal virtual string Describe()
		{
			var s = GetType().Name + Detail();
			if (Background != null)
				s += " bg=" + Background;
			if (Alpha == 0)
				s += " alpha=0";
			if (!Enabled)
				s += " disabled";
			return s;
		}

		// What a kind of view shows (text, image, rows...) after its type name.
		internal virtual string Detail() => "";

		// A finger press and release: Touch down and up, then Click when no touch listener consumed it.
		internal void Tap()
		{
			if (!Enabled)
				return;
			var handled = false;
			foreach (var action in new[] { MotionEventActions.Down, MotionEventActions.Up })
			{
				if (Touch == null)
					break;
				var e = new TouchEventArgs(true, new MotionEvent(action));
				Touch(this, e);
				handled |= e.Handled;
			}
			if (!handled)
				PerformClick();
		}

		internal void PerformClick() => Click?.Invoke(this, EventArgs.Empty);

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs(bool handled, MotionEvent e)
			{
				Handled = handled;
				Event = e;
			}

			public bool Handled { get; set; }
			public MotionEvent Event { get; }
		}
	}

	public abstract class InputEvent : Java.Lang.Object
	{
	}

	public enum MotionEventActions
	{
		Down = 0,
		Up = 1
	}

	public sealed class MotionEvent : InputEvent
	{
		internal MotionEvent(MotionEventActions action) => Action = action;

		public MotionEventActions Action { get; }
	}

	public class InflateException : AndroidRuntimeException
	{
		public InflateException(string message) : base(message)
		{
		}
	}
}
