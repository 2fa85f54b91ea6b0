// Stand-in for Mono.Android's Android.Widget adapters: BaseAdapter(+<T>), ArrayAdapter(+<T>), IAdapter, IListAdapter; data changes reach the attached views.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
	public interface IAdapter : IJavaObject
	{
		int Count { get; }
		Java.Lang.Object GetItem(int position);
		long GetItemId(int position);
		View GetView(int position, View convertView, ViewGroup parent);
	}

	public interface IListAdapter : IAdapter
	{
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		// The attached ListView or card stack rebuilds its rows on this.
		internal event Action DataSetChanged;

		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem(int position);
		public abstract long GetItemId(int position);
		public abstract View GetView(int position, View convertView, ViewGroup parent);

		public virtual void NotifyDataSetChanged() => DataSetChanged?.Invoke();
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this[int position] { get; }

		public override Java.Lang.Object GetItem(int position) => this[position] as Java.Lang.Object;
	}

	public class ArrayAdapter : BaseAdapter
	{
		internal readonly List<object> Items = new List<object>();

		public ArrayAdapter(Context context, int textViewResourceId)
		{
			Context = context;
		}

		public virtual Context Context { get; }
		public override int Count => Items.Count;

		public virtual void AddAll(ICollection collection)
		{
			foreach (var o in collection)
				Items.Add(o);
			NotifyDataSetChanged();
		}

		public override Java.Lang.Object GetItem(int position) => Items[position] as Java.Lang.Object;

		public override long GetItemId(int position) => position;

		/// <summary>
		/// Android inflates the row resource given to the constructor and shows each item's text;
		/// here that resource is ignored and this throws, so a subclass must override GetView.
		/// </summary>
		public override View GetView(int position, View convertView, ViewGroup parent) => throw new NotSupportedException("ArrayAdapter rows need GetView");
	}

	public class ArrayAdapter<T> : ArrayAdapter
	{
		public ArrayAdapter(Context context, int textViewResourceId) : base(context, textViewResourceId)
		{
		}

		public new T GetItem(int position) => (T)Items[position];
	}
}
