/*
 * Builds the pages of a three-page tutorial pager. InstantiateItem picks a layout by position,
 * MapViews stores that page's text views in adapter fields, and Localize fills those same fields
 * with translated strings. The inflated view is then added to the ViewPager and returned as the
 * page key, which IsViewFromObject compares by reference and DestroyItem removes again. Because
 * the fields are shared, MapViews and Localize must run back to back with the same tutoID.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.View;
using FFImageLoading;
using FFImageLoading.Work;
using BridaVo.Droid;
using BridaVo.Droid.Helpers;
using I18NPortable;

namespace BridaVo.Droid.Adapters
{
    /// <summary>
    /// Three fixed tutorial pages; any position of 2 or more falls to the third layout.
    /// </summary>
    public class TutorialAdapter : PagerAdapter
    {
        private Context context;

        /// <summary>
        /// These fields hold only the views of the page built last; pages 0 and 2 both write
        /// titleParent.
        /// </summary>
        TextView titleParent;

        TextView tuto_content_1_1;

        TextView tuto_content_3_1;
        TextView tuto_content_3_2;
        TextView tuto_content_3_3;
        TextView tuto_content_2_1;
        TextView tuto_content_2_2;

        TextView condition_detail;

        public TutorialAdapter(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// With Count fixed at 3, the pager asks only for positions 0 to 2, so each default branch
        /// below handles just page 2.
        /// </summary>
        public override int Count
        {
            get { return 3; }
        }

        /// <summary>
        /// The key returned by InstantiateItem is the page view itself, so a plain reference
        /// comparison identifies the page.
        /// </summary>
        public override bool IsViewFromObject(View view, Java.Lang.Object obj)
        {
            return view == obj;
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            // The inflater comes from the application-level "layout_inflater" system service, and
            // pages are inflated with a null root, so no parent layout params are applied at
            // inflation.
            Android.Views.LayoutInflater inflater = (Android.Views.LayoutInflater)(Android.App.Application.Context.GetSystemService("layout_inflater"));
            
            View v;
            // Each branch of the switch assigns tutoID, so this starting value of 0 is always
            // overwritten.
            int tutoID = 0;
            // tutoID always equals the position, capped at 2.
            switch (position)
            {
                case 0:
                    v = inflater.Inflate(Resource.Layout.TutorialScreenItem, null);
                    tutoID = 0;
                    break;
                case 1:
                    v = inflater.Inflate(Resource.Layout.TutorialScreenItem2, null);
                    tutoID = 1;
                    break;
                default:
                    v = inflater.Inflate(Resource.Layout.TutorialScreenItem3, null);
                    tutoID = 2;
                    break;
            }

            // MapViews must come before Localize, which reads the fields it sets.
            MapViews(v, tutoID);
            // Strings are set on each page build, so a language change shows once the page is
            // rebuilt.
            Localize(tutoID);

            // The page view is added to the ViewPager by hand and removed again in DestroyItem.
            container.JavaCast<ViewPager>().AddView(v);

            return v;
        }

        /// <summary>
        /// The object here is the view that InstantiateItem returned, so casting it back to View
        /// removes exactly that page.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            container.JavaCast<ViewPager>().RemoveView(@object as View);
        }

        /// <summary>
        /// Each case looks up only the ids found in its own layout; if an id were missing,
        /// FindViewById would return null and the matching assignment in Localize would throw
        /// NullReferenceException.
        /// </summary>
        void MapViews(View v, int tutoID)
        {
            switch (tutoID)
            {
                case 0:
                    titleParent = (TextView)v.FindViewById(Resource.Id.tuto_title_1);
                    tuto_content_1_1 = (TextView)v.FindViewById(Resource.Id.tuto_content_1_1);
                    break;
                case 1:
                    tuto_content_2_1 = (TextView)v.FindViewById(Resource.Id.tuto_content_2_1);
                    tuto_content_2_2 = (TextView)v.FindViewById(Resource.Id.tuto_content_2_2);
                    condition_detail = (TextView)v.FindViewById(Resource.Id.condition_detail);
                    break;
                // Reached only with tutoID 2, so titleParent is overwritten here whenever the
                // third page is built after the first.
                default:
                    titleParent = (TextView)v.FindViewById(Resource.Id.tuto_title_3);
                    tuto_content_3_1 = (TextView)v.FindViewById(Resource.Id.tuto_content_3_1);
                    tuto_content_3_2 = (TextView)v.FindViewById(Resource.Id.tuto_content_3_2);
                    tuto_content_3_3 = (TextView)v.FindViewById(Resource.Id.tuto_content_3_3);
                    break;
            }
        }

        /// <summary>
        /// Page 1 has no title and gets two content strings plus a condition detail, while pages 0
        /// and 2 each set a title before their content.
        /// </summary>
        void Localize(int tutoID)
        {
            switch (tutoID)
            {
                case 0:
                    titleParent.Text = "tuto_title_1".Translate();
                    tuto_content_1_1.Text = "tuto_content_1".Translate();
                    break;
                case 1:
                    tuto_content_2_1.Text = "tuto_content_2_1".Translate();
                    tuto_content_2_2.Text = "tuto_content_2_2".Translate();
                    condition_detail.Text = "condition_detail".Translate();
                    break;
                default:
                    titleParent.Text = "tuto_title_3".Translate();
                    tuto_content_3_1.Text = "tuto_content_3_1".Translate();
                    tuto_content_3_2.Text = "tuto_content_3_2".Translate();
                    tuto_content_3_3.Text = "tuto_content_3_3".Translate();
                    break;
            }
        }
    }
}
