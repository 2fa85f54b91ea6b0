// Stand-in for the support library's Android.Support.V4.View.ViewPager and PagerAdapter: the current page is built by the adapter; PageSelected on change.
using System;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.View
{
	public abstract class PagerAdapter : Java.Lang.Object
	{
		public abstract int Count { get; }

		public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);

		public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => throw new NotSupportedException("PagerAdapter.InstantiateItem must be overridden");

		public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) => throw new NotSupportedException("PagerAdapter.DestroyItem must be overridden");
	}

	public class ViewPager : ViewGroup
	{
		PagerAdapter adapter;
		Java.Lang.Object page;

		public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public event EventHandler<PageSelectedEventArgs> PageSelected;

		public virtual PagerAdapter Adapter
		{
			get => adapter;
			set
			{
				Drop();
				adapter = value;
				CurrentItem = 0;
				Show();
			}
		}

		public virtual int CurrentItem { get; private set; }

		// A swipe to page n (the Device's `page ID N`).
		internal void SelectPage(int n)
		{
			if (adapter == null || n < 0 || n >= adapter.Count)
				throw new ArgumentOutOfRangeException(nameof(n), "no page " + n);
			if (n == CurrentItem)
				return;
			Drop();
			CurrentItem = n;
			Show();
			PageSelected?.Invoke(this, new PageSelectedEventArgs(n));
		}

		/// <summary>
		/// Only the current page is built; Android's ViewPager also keeps the neighbouring pages
		/// instantiated, one on each side by default.
		/// </summary>
		void Show()
		{
			if (adapter != null && adapter.Count > 0)
				page = adapter.InstantiateItem(this, CurrentItem);
		}

		void Drop()
		{
			if (page != null)
				adapter.DestroyItem(this, CurrentItem, page);
			page = null;
		}

		internal override string Detail() => " page=" + CurrentItem + "/" + (adapter?.Count ?? 0);

		public class PageSelectedEventArgs : EventArgs
		{
			public PageSelectedEventArgs(int position) => Position = position;

			public int Position { get; }
		}
	}
}
