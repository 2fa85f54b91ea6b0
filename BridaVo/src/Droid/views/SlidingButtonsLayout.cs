/*
 * Inflates a row of buttons into this layout and turns it into a single-choice selector. Clicking
 * a child sets DefaultSelectedIndex to that child's position. The setter then repaints every
 * child: the selected one gets the highlighted background and the others become transparent. The
 * index is only stored and shown; nothing here tells other code that it changed.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace BridaVo.Droid.views
{
    /// <summary>
    /// Row of the map's category buttons; the tapped one is highlighted.
    /// </summary>
    public class SlidingButtonsLayout : LinearLayout
    {
        ViewGroup buttons;
        int selectedIndex;

        public SlidingButtonsLayout(Context context) : this(context, null) { }

        public SlidingButtonsLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.sliding_buttons_layout, this, true);
            buttons = FindViewById<LinearLayout>(Resource.Id.buttonsMapWarpper);
            for (int i = 0; i < buttons.ChildCount; i++)
            {
                // Copies the loop variable so each handler keeps its own position; capturing i
                // itself would make every click use the final value, ChildCount.
                int index = i;
                buttons.GetChildAt(i).Click += (a, b) => DefaultSelectedIndex = index;
            }
        }

        public int DefaultSelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                selectedIndex = value;
                for (int i = 0; i < buttons.ChildCount; i++)
                {
                    // A value with no matching child, such as -1 or ChildCount, leaves every child
                    // transparent.
                    if (i == value)
                    {
                        buttons.GetChildAt(i).SetBackgroundResource(Resource.Drawable.sliding_button_selected);
                    }
                    else
                    {
                        buttons.GetChildAt(i).SetBackgroundColor(Color.Transparent);
                    }
                }
            }
        }
    }
}
