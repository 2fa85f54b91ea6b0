/*
 * Lists groups, each row showing name with points, member count against the group maximum, and a
 * helmet image chosen by the group's type. Rows of groups owned by the current user are fully
 * opaque and the others half-transparent. GetView reuses a recycled row when given one and resets
 * every property it sets.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using FFImageLoading;
using FFImageLoading.Transformations;
using BridaVo.vo;
using BridaVo.Droid.Helpers;
using R = BridaVo.Droid.Resource;
using Android.Graphics;
using BridaVo.services;

using static BridaVo.Droid.Helpers.LornerenHelper;
using I18NPortable;


namespace BridaVo.Droid.Adapters
{
    public class GroupListAdapter : BaseAdapter<GroupVO>
    {
        List<GroupVO> items;
        Activity context;
        /// <summary>
        /// Reassigned on every GetView, so it refers to the helmet view of the most recently bound
        /// row.
        /// </summary>
        ImageView helmetImgview;

        public GroupListAdapter(Activity context, List<GroupVO> items) : base()
        {
            this.context = context;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override GroupVO this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }
        /// <summary>
        /// Returns the same item as the indexer; an out-of-range position throws from List.
        /// </summary>
        public GroupVO GetVO(int position)
        {
            return items[position];
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            GroupVO item = items[position];
            View view = convertView;

            if (view == null) // otherwise create a new one
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.GroupListItem, null);
                // c'est ici qu'il faut changer le nomde layout
            }
            // No space precedes the parenthesis: a group named "Alpha" with 120 points gives
            // "Alpha(120 ", then the translated "pts_label", then ")".
            view.FindViewById<TextView>(Resource.Id.GroupTitle).Text = item.Groupname + "(" + item.Points + " " + "pts_label".Translate() + ")";
            // The "Membres actifs" suffix is fixed text, not translated; e.g. 3 users give "3/"
            // followed by Constants.GROUP_MAX_USER_COUNT and the suffix.
            view.FindViewById<TextView>(Resource.Id.GroupDescription).Text = item.UsersCount + "/" + Constants.GROUP_MAX_USER_COUNT + " Membres actifs";

            // Needs AppModel.Instance.CurrentUser to be set. Both branches set alpha, so a
            // recycled row does not keep the transparency of the group it showed before.
            if (item.OwnerUserId == AppModel.Instance.CurrentUser.Id)
            {
                view.FindViewById<TextView>(Resource.Id.GroupTitle).Alpha = 1;
                view.FindViewById<TextView>(Resource.Id.GroupDescription).Alpha = 1;
            }
            else
            {
                view.FindViewById<TextView>(Resource.Id.GroupTitle).Alpha = (float)(0.5);
                view.FindViewById<TextView>(Resource.Id.GroupDescription).Alpha = (float)(0.5);
            }

            helmetImgview = view.FindViewById<ImageView>(Resource.Id.GroupHelmetImg);
            // The group's type is converted to an int for GetHelmetResource, and the helmet image
            // is set again on each bind.
            helmetImgview.SetImageResource(GetHelmetResource(Convert.ToInt32(item.Type)));

            return view;
        }

    }
}
