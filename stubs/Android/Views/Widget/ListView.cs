// Stand-in for Mono.Android's Android.Widget.AdapterView/AbsListView/ListView: one child per adapter row, rebuilt on data change; ItemClick.
using System;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public abstract class AdapterView : ViewGroup
	{
		protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public event EventHandler<ItemClickEventArgs> ItemClick;

		// A tap on row n (the Device's `item ID N`).
		internal void ClickItem(int n)
		{
			var row = GetChildAt(n) ?? throw new ArgumentOutOfRangeException(nameof(n), "no row " + n);
			ItemClick?.Invoke(this, new ItemClickEventArgs(this, row, n, ItemIdAt(n)));
		}

		internal abstract long ItemIdAt(int n);

		public interface IOnItemClickListener : Android.Runtime.IJavaObject
		{
			void OnItemClick(AdapterView parent, View view, int position, long id);
		}

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
			{
				Parent = parent;
				View = view;
				Position = position;
				Id = id;
			}

			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}
	}

	public abstract class AbsListView : AdapterView
	{
		protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}

	public class ListView : AbsListView
	{
		IListAdapter adapter;

		public ListView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public IListAdapter Adapter
		{
			get => adapter;
			// Only a BaseAdapter's data changes are followed; any other IListAdapter is read once,
			// when set.
			set
			{
				if (adapter is BaseAdapter old)
					old.DataSetChanged -= Rebuild;
				adapter = value;
				if (adapter is BaseAdapter b)
					b.DataSetChanged += Rebuild;
				Rebuild();
			}
		}

		/// <summary>
		/// Every row is built at once, each with a null convertView; Android creates only the
		/// visible rows and passes recycled ones.
		/// </summary>
		void Rebuild()
		{
			RemoveAllViews();
			for (var i = 0; adapter != null && i < adapter.Count; i++)
				AddView(adapter.GetView(i, null, this));
		}

		internal override long ItemIdAt(int n) => adapter.GetItemId(n);

		internal override string Detail() => " rows=" + ChildCount;
	}
}
