// Stand-in for the me.relex CircleIndicator binding: a row of dots bound to a ViewPager, shown as "page i of n".
using Android.Content;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Util;
using Android.Widget;

namespace Me.Relex.CircleIndicatorLib
{
    [Register("me/relex/circleindicator/CircleIndicator")]
    public class CircleIndicator : LinearLayout
    {
        ViewPager pager;

        public CircleIndicator(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public virtual void SetViewPager(ViewPager viewPager) => pager = viewPager;

        // The dots follow the pager's current page and its adapter's page count.
        internal override string Detail() => pager?.Adapter == null ? "" : $" page {pager.CurrentItem + 1} of {pager.Adapter.Count}";
    }
}
