/*
 * Image view that acts as a check box. Each click flips isChecked and swaps between the on and off
 * drawables. The state starts false, and only clicks can change it because the setter is private.
 */
using Android.Content;
using Android.Util;
using Android.Widget;

namespace BridaVo.Droid.views
{
    /// <summary>
    /// Round check box; a tap toggles it.
    /// </summary>
    public class RoundedCheckBox : ImageView
    {
        public bool isChecked { get; private set; }

        public RoundedCheckBox(Context context) : this(context, null) { }

        public RoundedCheckBox(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Click += (a, b) =>
            {
                isChecked = !isChecked;
                ShowState();
            };
            // Draws the initial off image so the view is not blank before the first click.
            ShowState();
        }

        void ShowState()
        {
            SetImageResource(isChecked ? Resource.Drawable.rounded_checkbox_on : Resource.Drawable.rounded_checkbox_off);
        }
    }
}
