// Stand-in for the Java side of com.pridalin.android.cardstackview (CardStackView, CardContainerView and the enums the app reaches), to which the binding's JniPeerMembers dispatch.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Com.Pridalin.Android.CardStackView
{
	internal static class JavaSide
	{
		const string Package = "com/pridalin/android/cardstackview/";

		internal static JavaClass Define(string name) => name switch
		{
			Package + "CardStackView" => new JavaClass(name, c => new CardStackViewJava(c)),
			Package + "internal/CardContainerView" => new JavaClass(name, c => new JavaView(c)),
			Package + "SwipeDirection" => new JavaEnumClass(name, "Left", "Right", "Top", "Bottom"),
			Package + "StackFrom" => new JavaEnumClass(name, "DEFAULT", "Top", "Bottom"),
			_ => null,
		};

		internal static View NewContainer(Context context)
		{
			var container = (View)JniHandles.Managed(JavaClass.For(Package + "internal/CardContainerView").New().Handle, typeof(View));
			container.Context = context;
			return container;
		}
	}

	// A Java view: its constructor gives the managed peer its context; one-argument setters are stored.
	internal class JavaView : JavaObject
	{
		internal JavaView(JavaClass cls) : base(cls)
		{
		}

		protected View View => (View)Peer;

		internal override void Construct(string signature, object[] args)
		{
			View.Context ??= (Context)JniHandles.Java((IntPtr)args[0]);
		}

		internal override object Invoke(string encodedMember, object[] args)
		{
			if (!encodedMember.StartsWith("set") || args.Length != 1)
				throw new MissingMethodException(Class.Name, encodedMember);
			Fields[encodedMember] = args[0];
			return null;
		}
	}

	// The card stack: one container per visible card, filled from the adapter from the top index on.
	internal sealed class CardStackViewJava : JavaView
	{
		const string OnCardSwiped = "onCardSwiped.(Lcom/pridalin/android/cardstackview/SwipeDirection;)V";
		readonly List<ViewGroup> containers = new List<ViewGroup>();
		BaseAdapter adapter;
		IntPtr listener;
		int topIndex, lastCount, visibleCount = 3;
		bool paginationReserved, swipeEnabled = true;

		internal CardStackViewJava(JavaClass cls) : base(cls)
		{
		}

		internal override object Invoke(string encodedMember, object[] args)
		{
			switch (encodedMember.Substring(0, encodedMember.IndexOf('.')))
			{
				case "setAdapter":
					if (adapter != null)
						adapter.DataSetChanged -= DataSetChanged;
					adapter = (BaseAdapter)JniHandles.Java((IntPtr)args[0]);
					adapter.DataSetChanged += DataSetChanged;
					lastCount = adapter.Count;
					topIndex = 0;
					Fill();
					return null;
				case "getTopIndex":
					return topIndex;
				case "getTopView":
					return containers.Count > 0 ? containers[0] : null;
				case "getBottomView":
					return containers.Count > 0 ? containers[containers.Count - 1] : null;
				case "setCardEventListener":
					listener = (IntPtr)args[0];
					return null;
				case "setPaginationReserved":
					paginationReserved = true;
					return null;
				case "setSwipeEnabled":
					swipeEnabled = (bool)args[0];
					return null;
				case "setVisibleCount":
					visibleCount = (int)args[0];
					Fill();
					return null;
				case "swipe":
					Swipe((IntPtr)args[encodedMember.StartsWith("swipe.(Landroid") ? 1 : 0]);
					return null;
				default:
					return base.Invoke(encodedMember, args);
			}
		}

		// A swipe of the top card (the user's gesture, so not while swiping is disabled or no card is left).
		void Swipe(IntPtr direction)
		{
			if (!swipeEnabled || adapter == null || topIndex >= adapter.Count)
				return;
			topIndex++;
			Fill();
			if (listener != IntPtr.Zero)
				JniHandles.Call(listener, OnCardSwiped, direction);
		}

		void DataSetChanged()
		{
			if (paginationReserved)
				paginationReserved = false;
			else if (lastCount != adapter.Count)
				topIndex = 0;
			Fill();
			lastCount = adapter.Count;
		}

		// The top card comes first and is the one shown; the cards below it are covered, and containers past the end are gone.
		void Fill()
		{
			if (adapter == null)
				return;
			var stack = (ViewGroup)View;
			for (int i = containers.Count; i < visibleCount; i++)
			{
				containers.Add((ViewGroup)JavaSide.NewContainer(View.Context));
				stack.AddView(containers[i]);
			}
			for (int i = 0; i < containers.Count; i++)
			{
				var container = containers[i];
				container.RemoveAllViews();
				if (i >= visibleCount || topIndex + i >= adapter.Count)
				{
					container.Visibility = ViewStates.Gone;
					continue;
				}
				container.AddView(adapter.GetView(topIndex + i, null, container));
				container.Visibility = i == 0 ? ViewStates.Visible : ViewStates.Invisible;
			}
		}
	}
}
