/*
 * Shows a list of challenges as striped rows with title, description, points and a circular remote
 * image. The adapter keeps a reference to the caller's list, so Count and the indexers read its
 * current contents. GetView reuses recycled rows but caches only the image view in a ViewHolder;
 * it looks up the three text views again on every call.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using FFImageLoading;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using BridaVo.vo;
using BridaVo.Droid.Helpers;
using R = BridaVo.Droid.Resource;
using Android.Graphics;
using FFImageLoading.Config;
using BridaVo.services;
using I18NPortable;


namespace BridaVo.Droid.Adapters
{
    /// <summary>
    /// Rows are indexed directly by position into the supplied list, and the row id is the position
    /// itself.
    /// </summary>
    [Activity(Label = "ChallengeListAdapter")]
    public class ChallengeListAdapter : BaseAdapter<ChallengeVO>
    {
        List<ChallengeVO> items;
        Activity context;

        public ChallengeListAdapter(Activity context, List<ChallengeVO> items) : base()
        {
            this.context = context;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        /// <summary>
        /// Returns the same item as the indexer; an out-of-range position throws
        /// ArgumentOutOfRangeException from List.
        /// </summary>
        public ChallengeVO GetItemVO(int position)
        {
            return items[position];
        }
        public override ChallengeVO this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View contentView, ViewGroup parent)
        {
            ChallengeVO item = items[position];

            ViewHolder viewHolder;

            if (contentView == null)
            {
                contentView = context.LayoutInflater.Inflate(Resource.Layout.ChallengeListItem, null);
                viewHolder = new ViewHolder(contentView);
                contentView.Tag = viewHolder;
            }
            else
            {
                viewHolder = (ViewHolder)contentView.Tag;
            }

            contentView.FindViewById<TextView>(Resource.Id.TitleText).Text = item.Title;
            contentView.FindViewById<TextView>(Resource.Id.DescriptionText).Text = item.Description;
            contentView.FindViewById<TextView>(Resource.Id.ImageText).Text = item.Points + " " + "pts_label".Translate();

            string baseURL = "https://api.rides-app.example/";

            // Applies a global FFImageLoading configuration with fade animation off on every row
            // bind, before the image request below is built.
            ImageService.Instance.Initialize(new Configuration { FadeAnimationEnabled = false });

            // The Task from IntoAsync is not awaited, so GetView returns at once and the image
            // arrives later while the placeholder shows. Premium items get the premium border
            // colour, all others white.
            ImageService.Instance.LoadUrl(baseURL + "img/moto/" + item.ImageURL)
                                     .LoadingPlaceholder("loading_pic.png", ImageSource.CompiledResource)
                                     .Transform(new CircleTransformation(30, item.Type == ChallengeType.premium ? ColorHelper.PremiumColor : "#ffffff"))
                                     .IntoAsync(viewHolder.ListImage);

            // Colours are ARGB: odd positions are opaque white and even ones light grey, e.g.
            // position 0 grey, 1 white, 2 grey. Both branches set a colour so a recycled row never
            // keeps its old stripe.
            if (position % 2 == 1)
            {
                contentView.SetBackgroundColor(Color.ParseColor("#ffffffff"));
            }
            else
            {
                contentView.SetBackgroundColor(Color.ParseColor("#fff4f4f4"));
            }

            return contentView;
        }

        class ViewHolder : Java.Lang.Object
        {
            public ImageView ListImage { get; }

            public ViewHolder(View view)
            {
                ListImage = view.FindViewById<ImageView>(Resource.Id.ListImage);
            }

            protected ViewHolder(IntPtr javaRef, JniHandleOwnership transfer) : base(javaRef, transfer) { }
        }
    }

}
