/*
 * Builds the profile list: a standings section of users followed by a results section of badge
 * categories. The constructor flattens both input lists once into CellWrapperVO rows tagged with a
 * type string. Count, the indexer and GetView all read that flattened list, so later changes to
 * the input lists are not shown. GetView picks a layout per row type and highlights the current
 * user's standing row.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using BridaVo.Droid.Helpers;
using BridaVo.Fragments;
using BridaVo.services;
using BridaVo.vo;
using R = BridaVo.Droid.Resource;
using I18NPortable;

namespace BridaVo.Droid.Adapters
{
    public class ProfileListAdapter : BaseAdapter<CellWrapperVO>
    {
        List<ProfileItem> items;
        /// <summary>
        /// Flattened rows, filled only by InitCellsWrapper; each entry's Position equals its index
        /// in this list.
        /// </summary>
        List<CellWrapperVO> cellsWraper = new List<CellWrapperVO>();
        Activity context;
        List<UserVO> usersItems;

        public ProfileListAdapter(Activity context, List<ProfileItem> items, List<UserVO> users) : base()
        {
            this.context = context;
            this.items = items;
            this.usersItems = users;
                        
                        
            InitCellsWrapper();

        }

        /// <summary>
        /// Row order: standings header, one row per user, a separator after the third user when
        /// there are more than five users, results header, then one row per profile item.
        /// </summary>
        void InitCellsWrapper()
        {
            int position = 0;

            CellWrapperVO wItem = new CellWrapperVO();
            wItem.Type = "title_header";
            wItem.Vo = "standing_title".Translate();
            wItem.Position = position;
            cellsWraper.Add(wItem);
            position++;

            foreach(UserVO user in usersItems)
            {
                wItem = new CellWrapperVO();
                wItem.Type = "standing";
                wItem.Vo = user;
                wItem.Position = position;
                cellsWraper.Add(wItem);
                position++;

                // Checked after the increment: the header sits at 0 and users at 1, 2 and 3, so
                // position reaches 4 right after the third user. With 6 users the rows are header,
                // three users, separator, three users; with 5 or fewer no separator is added.
                // Because position only grows, the check can pass at most once.
                if (position == 4 && usersItems.Count > 5)
                {
                    wItem = new CellWrapperVO();
                    wItem.Type = "standing_separator";                   
                    wItem.Position = position;
                    cellsWraper.Add(wItem);
                    position++;
                }
            }

            wItem = new CellWrapperVO();
            wItem.Type = "title_header";
            wItem.Vo = "my_results_title".Translate();
            wItem.Position = position;
            cellsWraper.Add(wItem);
            position++;

            foreach(ProfileItem itm in items)
            {
                wItem = new CellWrapperVO();
                wItem.Type = "profile_badges";
                wItem.Vo = itm;
                wItem.Position = position;
                cellsWraper.Add(wItem);
                position++;
            }
            
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override CellWrapperVO this[int position]
        {
            get { return cellsWraper[position]; }
        }
        public override int Count
        {
            get { return cellsWraper.Count; }
        }

        /// <summary>
        /// Each case inflates a fresh layout, so convertView is returned only when a row's type
        /// matches no case. InitCellsWrapper creates only the four handled types.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            CellWrapperVO wVO = cellsWraper[position];

            switch (wVO.Type)
            {
                case "title_header":
                    view = context.LayoutInflater.Inflate(Resource.Layout.profileTitleTable, null);
                    view.FindViewById<TextView>(R.Id.title_challenges).Text = (string)wVO.Vo;
                    break;

                case "standing":
                    UserVO userItem = (UserVO)wVO.Vo;

                    view = context.LayoutInflater.Inflate(Resource.Layout.profileStandingTable, null);

                    // The helmet starts hidden and is shown only on the current user's row. Each
                    // row is freshly inflated, so no reset is needed for other rows.
                    view.FindViewById<ImageView>(Resource.Id.helmetImg).Visibility = ViewStates.Invisible;
                    view.FindViewById<TextView>(Resource.Id.standingPosLabel).Text = userItem.StandingPosition.ToString();
                    view.FindViewById<TextView>(Resource.Id.usernameLabel).Text = userItem.Nickname.ToUpper();
                    view.FindViewById<TextView>(Resource.Id.scoreLabel).Text = userItem.Score + " " + "pts_label".Translate();

                    // The current user is matched by nickname. That row gets the user's own helmet
                    // and all three labels in #3D73E0.
                    if (userItem.Nickname == AppModel.Instance.CurrentUser.Nickname)
                    {
                        view.FindViewById<ImageView>(Resource.Id.helmetImg).SetImageResource(LornerenHelper.GetHelmetResource(Convert.ToInt32(AppModel.Instance.CurrentUser.Type)));
                        view.FindViewById<ImageView>(Resource.Id.helmetImg).Visibility = ViewStates.Visible;
                        view.FindViewById<TextView>(Resource.Id.standingPosLabel).SetTextColor(Android.Graphics.Color.ParseColor("#3D73E0"));
                        view.FindViewById<TextView>(Resource.Id.usernameLabel).SetTextColor(Android.Graphics.Color.ParseColor("#3D73E0"));
                        view.FindViewById<TextView>(Resource.Id.scoreLabel).SetTextColor(Android.Graphics.Color.ParseColor("#3D73E0"));
                    }
                    break;

                case "standing_separator":
                    view = context.LayoutInflater.Inflate(Resource.Layout.profileStandingSeparatorTable, null);
                    break;

                case "profile_badges":

                    ProfileItem item = (ProfileItem)wVO.Vo;

                    view = context.LayoutInflater.Inflate(Resource.Layout.profileListTable, null);
                    
                    // The category image is read from the app's assets as imgName + ".png".
                    view.FindViewById<ImageView>(R.Id.profileListTableImg).SetImageBitmap(LornerenHelper.GetBitmapFromAsset(context, item.imgName + ".png"));

                    // The translated pattern receives challengeScore as {0} and type_2 as {1}.
                    view.FindViewById<TextView>(Resource.Id.profileChallengePointsLabel).Text = String.Format("profile_challenge_points_label".Translate(), item.challengeScore.ToString(), item.type_2);

                    view.FindViewById<TextView>(R.Id.title_challenges).Text = item.title;
                    view.FindViewById<TextView>(R.Id.sub_challenges).Text = item.type;

                    ImageView cat_img = view.FindViewById<ImageView>(R.Id.cat_category);
                    // Level 1 and above loads "badge_cat_<typeid>_lvl_<lvl>.png"; level 0 or below
                    // collapses the image with zero-size layout parameters.
                    if (item.lvl >=  1)
                        cat_img.SetImageBitmap(LornerenHelper.GetBitmapFromAsset(context, "badge_cat_" + item.typeid + "_lvl_" + item.lvl + ".png"));
                    else
                        cat_img.LayoutParameters = new LinearLayout.LayoutParams(0, 0);

                    // Names the next level via GetLvlTitle(lvl + 1), e.g. a level-2 category asks
                    // for the title of level 3, with missingPoints as the second argument.
                    view.FindViewById<TextView>(R.Id.profileListTableNotArriveds).Text = String.Format("next_level_needed_points".Translate(), AppModel.Instance.GetLvlTitle(item.lvl + 1), item.missingPoints);


                    // Five badge slots, one per level, each loading that level's image for the
                    // category from assets.
                    int _maxBadges = 5;
                    LinearLayout layout_item = view.FindViewById<LinearLayout>(R.Id.layoutParentCat);
                    layout_item.RemoveAllViews();
                    for (int i=0; i < _maxBadges; i++)
                    {
                        ImageView img = new ImageView(context);
                        
                        LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(LornerenHelper.DpToPx(25), LornerenHelper.DpToPx(25));
                        // The size goes through DpToPx for 25dp, but the margins are raw pixels: 5
                        // on the left and right.
                        layoutParams.SetMargins(5, 0, 5, 0);
                        img.LayoutParameters = layoutParams;

                        img.SetImageBitmap(LornerenHelper.GetBitmapFromAsset(context, "badge_cat_" + item.typeid + "_lvl_" + (i + 1) + ".png"));
                        layout_item.AddView(img);
                        // Earned levels are opaque and the rest dimmed: with lvl 2, slots 0 and 1
                        // get alpha 1 and slots 2 to 4 get 0.3.
                        img.Alpha = item.lvl > i ? 1 : 0.3f;
                    }
                    break;

            }          

            return view;
        }
    }
}
