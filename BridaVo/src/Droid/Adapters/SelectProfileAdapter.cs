/*
 * Feeds a ViewPager with one page per helmet, each showing a helmet image over a matching
 * background. The page count is the length of AppModel.Instance.HelmetImageIds as read at
 * construction. InstantiateItem creates a page and adds it to the pager, DestroyItem removes it,
 * and the page view itself serves as the page's key object.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.View;
using BridaVo.Droid;
using FFImageLoading;
using FFImageLoading.Work;
using BridaVo.Droid.Helpers;
using BridaVo.services;

namespace BridaVo.Droid.Adapters
{
    public class SelectProfileAdapter : PagerAdapter
    {

        private Context context;
        private string[] helmetsIds;
        Button selectProfileValidateButton;

        public SelectProfileAdapter(Context context, Button selectProfileValidateButton)
        {
            this.context = context;
            helmetsIds = AppModel.Instance.HelmetImageIds;
            this.selectProfileValidateButton = selectProfileValidateButton;
        }

        public override int Count
        {
            get { return helmetsIds.Length; }
        }

        /// <summary>
        /// Holds because InstantiateItem returns the inflated view itself as the page's key object.
        /// </summary>
        public override bool IsViewFromObject(View view, Java.Lang.Object obj)
        {
            return view == obj;
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            // Inflated through the application context's layout inflater service, with no root.
            View v = (Android.App.Application.Context.GetSystemService("layout_inflater") as Android.Views.LayoutInflater)

                                                                  .Inflate(BridaVo.Droid.Resource.Layout.SelectProfileItem, null);

            Android.Widget.ImageView img_helmet = (ImageView)v.FindViewById(Resource.Id.selectProfileHelmetImg);

            // Helmet numbers are one-based: position 0 shows helmet 1 and its background, position
            // 1 helmet 2. Only the array's length is used here; the drawables come from
            // LornerenHelper.
            img_helmet.SetImageResource(LornerenHelper.GetHelmetResource((position + 1)));
            v.FindViewById<LinearLayout>(Resource.Id.selectProfileimageContainer).SetBackgroundResource(LornerenHelper.GetHelmetBackgroundResource(position + 1));

            container.JavaCast<ViewPager>().AddView(v);

            return v;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            // Removes the same view that InstantiateItem returned for this page.
            container.JavaCast<ViewPager>().RemoveView(@object as View);           
        }

    }

}
