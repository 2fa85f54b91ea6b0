/*
 * Lists a group's members, each row showing nickname, score with a translated points suffix, and a
 * helmet image chosen by the member's type. A row is reused when the list view passes one back.
 * All three views are looked up and set again on every call, so a reused row shows only the
 * current member.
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

using static BridaVo.Droid.Helpers.LornerenHelper;
using I18NPortable;

namespace BridaVo.Droid.Adapters
{
    public class GroupDetailListAdapter : BaseAdapter<UserVO>
    {
        List<UserVO> items;
        Activity context;
        /// <summary>
        /// Reassigned on every GetView, so it refers to the helmet view of the most recently bound
        /// row.
        /// </summary>
        ImageView helmetImgview;

        public GroupDetailListAdapter(Activity context, List<UserVO> items) : base()
        {
            this.context = context;
            this.items = items;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override UserVO this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            UserVO item = items[position];
            View view = convertView;

            if (view == null) // otherwise create a new one
            {                
                view = context.LayoutInflater.Inflate(Resource.Layout.GroupDetailListItem, null);
                // c'est ici qu'il faut changer le nomde layout
            }

            view.FindViewById<TextView>(Resource.Id.UserTitle).Text = item.Nickname;
            view.FindViewById<TextView>(Resource.Id.UserPoints).Text = item.Score + " " + "pts_label".Translate();

            helmetImgview = view.FindViewById<ImageView>(Resource.Id.UserImage);
            // item.Type is converted to an int and mapped to a drawable by GetHelmetResource, set
            // again on every bind.
            helmetImgview.SetImageResource(GetHelmetResource(Convert.ToInt32(item.Type)));

            return view;
        }
    }
}
