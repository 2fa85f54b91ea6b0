// Stand-in for Mono.Android's Android.Views.ViewGroup: an ordered list of child views, searched by FindViewById.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public abstract class ViewGroup : View, IViewParent
	{
		readonly List<View> children = new List<View>();

		protected ViewGroup(Context context) : base(context)
		{
		}

		protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		internal IReadOnlyList<View> Children => children;
		public int ChildCount => children.Count;

		public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

		/// <summary>
		/// A child added without params keeps null LayoutParameters, while Android gives it default
		/// ones.
		/// </summary>
		public virtual void AddView(View child)
		{
			if (child.Parent != null)
				throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
			children.Add(child);
			child.Parent = this;
		}

		public virtual void AddView(View child, LayoutParams @params)
		{
			child.LayoutParameters = @params;
			AddView(child);
		}

		public virtual void RemoveView(View view)
		{
			if (view != null && children.Remove(view))
				view.Parent = null;
		}

		public virtual void RemoveAllViews()
		{
			foreach (var c in children)
				c.Parent = null;
			children.Clear();
		}

		/// <summary>
		/// As in View, -1 finds the first view that has no id, unlike Android.
		/// </summary>
		public override View FindViewById(int id)
		{
			if (id == Id)
				return this;
			foreach (var c in children)
			{
				var v = c.FindViewById(id);
				if (v != null)
					return v;
			}
			return null;
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams(int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			internal int[] Margins;

			public MarginLayoutParams(int width, int height) : base(width, height)
			{
			}

			public virtual void SetMargins(int left, int top, int right, int bottom) => Margins = new[] { left, top, right, bottom };
		}
	}
}
