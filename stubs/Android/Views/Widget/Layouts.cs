// Stand-in for Mono.Android's Android.Widget FrameLayout, LinearLayout, RelativeLayout (+ LayoutParams, LayoutRules).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public enum LayoutRules
	{
		AlignParentBottom = 12,
		CenterInParent = 13,
		CenterHorizontal = 14
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context)
		{
		}

		public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context)
		{
		}

		public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height)
			{
			}
		}
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout(Context context) : base(context)
		{
		}

		public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public new class LayoutParams : MarginLayoutParams
		{
			internal readonly List<LayoutRules> Rules = new List<LayoutRules>();

			public LayoutParams(int w, int h) : base(w, h)
			{
			}

			/// <summary>
			/// Rules are only recorded, duplicates included, and nothing is laid out; Android keeps
			/// one slot per verb.
			/// </summary>
			public virtual void AddRule(LayoutRules verb) => Rules.Add(verb);
		}
	}
}
