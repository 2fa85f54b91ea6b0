/*
 * Builds the profile tab and fills it from two async paths started in OnCreateView. LoadInfos
 * fetches the user and the standings, turns each category with level thresholds into a ProfileItem
 * row, and hands both lists to ProfileListAdapter. UpdateUserInfoAsync fills the header and
 * sub-container labels on the UI thread and switches to the linked-account layout when a nickname
 * is present. Linking goes from the button to ShowInstagramInputAlert, then OnInstagramUpdate
 * reads the instagramEditText field and UpdateUser sends the request. A preference flag limits the
 * end-of-game overlay to one display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AndroidHUD;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using FFImageLoading;
using BridaVo.Droid;
using BridaVo.Droid.Adapters;
using BridaVo.Droid.Fragments;
using BridaVo.Droid.Helpers;
using BridaVo.Droid.views;
using BridaVo.services;
using I18NPortable;
using Constants = BridaVo.Constants;
using BridaVo.vo;
using BridaVo.services.@params;

namespace BridaVo.Fragments
{
    /// <summary>
    /// Profile tab: score, level per category, rankings, and the photo-sharing account link.
    /// </summary>
    public class MyProfileFragment: MainTabFragment
	{
        /// <summary>
        /// Root of the inflated layout. MapViews looks up every view through it, so it must be set
        /// before MapViews runs.
        /// </summary>
        ViewGroup rootGroup;
        ListView listView;
        ImageButton settingsButton;
        TextView profileTitleLabel;
        TextView profilePointsLabel;
        ImageView profileHelmetImageView;
        InfosEndGame infoEndGame;
        Button instagramButton;
        /// <summary>
        /// Null until the link dialog is first opened. Each opening replaces it with a new
        /// EditText.
        /// </summary>
        EditText instagramEditText;

        LinearLayout subContainer;
        TextView subDescription;
        TextView subNicknameLabel;
        TextView subPointsLabel;

        TextView subInstagramNicknameLabel;
        LinearLayout instagramLayout;

        /// <summary>
        /// Replaced by a new list on every LoadInfos run, not added to.
        /// </summary>
        List<ProfileItem> items = new List<ProfileItem>();
        /// <summary>
        /// Keeps the last standings that loaded successfully, and starts empty.
        /// </summary>
        List<UserVO> userItems = new List<UserVO>();

        public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

        public static MyProfileFragment NewInstance()
		{
			return new MyProfileFragment { Arguments = new Bundle() };
		}

		public override View OnCreateView(
			LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
            // With a null parent, the layout_ attributes on the XML root are not applied when it
            // is inflated.
            View view = inflater.Inflate(Resource.Layout.myProfilFragment, null);
            rootGroup = (ViewGroup)view;
            listView = (ListView)view.FindViewById(Resource.Id.profileListView);

            // Must run first, because InitListeners, Localize, DisplayInfos and both async loads
            // use the fields it sets.
            this.MapViews();
            this.InitListeners();

            // LoadInfos and UpdateUserInfo both run async, and each may fetch the user. Their
            // order of completion is not fixed.
            LoadInfos();
            UpdateUserInfo();
            Localize();
            DisplayInfos();

            return view;
        }

        /// <summary>
        /// Calls the async method without awaiting it, so this returns before any label is updated.
        /// </summary>
        public override void UpdateUserInfo()
        {
            base.UpdateUserInfo();

            UpdateUserInfoAsync();
        }

        /// <summary>
        /// Fetches the user only if none is cached. The UI update runs on the UI thread, and its
        /// errors are logged and swallowed.
        /// </summary>
        async void UpdateUserInfoAsync()
        {
            // Starts true, so a cached user goes straight to the UI update. When a fetch is needed
            // and fails, nothing is updated.
            bool isComplete = true;
            if (AppModel.Instance.CurrentUser == null)
            {
                isComplete = await ApiService.Instance.GetTheUserAsync();
            }
            if (isComplete)
            {
                Activity.RunOnUiThread(() =>
                {
                    try
                    {
                        profilePointsLabel.Text = AppModel.Instance.CurrentUser.Nickname + " - " + AppModel.Instance.CurrentUser.Score + " " + "pts_label".Translate();
                        profileHelmetImageView.SetImageResource(LornerenHelper.GetHelmetResource(AppModel.Instance.CurrentUser.Type));

                        // ToUpper uses the current culture, so the casing of the nickname follows
                        // the device locale.
                        subNicknameLabel.Text = AppModel.Instance.CurrentUser.Nickname.ToUpper();
                        subPointsLabel.Text = AppModel.Instance.CurrentUser.Score + " " + "pts_label".Translate();

                        if (Constants.IS_GAME_FINISH)
                        {
                            // After the game ends the link button is disabled with the black
                            // color. The linked-state check below still runs.
                            ButtonHelper.DisableButtons(new Android.Graphics.Color(ContextCompat.GetColor(this.Context, Resource.Color.lornerenBlack)), instagramButton);
                        }

                        // Only a non-empty nickname switches to the linked state. The unlinked
                        // state is never set from here.
                        if (AppModel.Instance.CurrentUser.InstagramNickname != "" && AppModel.Instance.CurrentUser.InstagramNickname != null)
                        {
                            this.SetInstaState(true);
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception in the block is logged with its message only, and the
                        // updates after the failing line are skipped.
                        Log.Error("HONDAPP", e.Message);
                    }

                });
            }
        }

        private void MapViews()
        {
            settingsButton = (ImageButton)rootGroup.FindViewById(Resource.Id.settingIcon);
            profileTitleLabel = (TextView)rootGroup.FindViewById(Resource.Id.profileTitleLabel);
            profilePointsLabel = (TextView)rootGroup.FindViewById(Resource.Id.profilePointsLabel);
            profileHelmetImageView = (ImageView)rootGroup.FindViewById(Resource.Id.profileHelmetImageView);
            infoEndGame = (InfosEndGame)rootGroup.FindViewById(Resource.Id.endGame);

            subContainer = (LinearLayout)rootGroup.FindViewById(Resource.Id.subContainer);
            instagramButton = (Button)rootGroup.FindViewById(Resource.Id.instagramSubButton);
            subDescription = (TextView)rootGroup.FindViewById(Resource.Id.subDescription);
            subNicknameLabel = (TextView)rootGroup.FindViewById(Resource.Id.subNicknameLabel);
            subPointsLabel = (TextView)rootGroup.FindViewById(Resource.Id.subPointsLabel);
            instagramLayout = (LinearLayout)rootGroup.FindViewById(Resource.Id.instagramLayout);

            subInstagramNicknameLabel = (TextView)rootGroup.FindViewById(Resource.Id.subInstagramNicknameLabel);

        }

        private void Localize()
        {
            profileTitleLabel.Text = "my_profile_title_label".Translate();
            instagramButton.Text = "link_insta_button".Translate();
            subDescription.Text = "sub_insta_description".Translate();
        }

        private void InitListeners()
        {
            // Added on each OnCreateView, so a fragment whose view is created twice runs the
            // handler twice per click.
            this.settingsButton.Click += (sender, e) =>
            {
                ((MainActivity)Activity).LoadSettingsFragment();

            };

            this.instagramButton.Click += (object sender, EventArgs e) =>
            {
                this.ShowInstagramInputAlert();
            };
        }

        /// <summary>
        /// Shows the end-of-game overlay on the first display once the game is over, and sets the
        /// flag only then, so visits before the end do not use it up.
        /// </summary>
        void DisplayInfos()
        {
            var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
            bool endGameInfoShown = prefs.GetBoolean("engame_info_displayed", false);

            if (!endGameInfoShown && Constants.IS_GAME_FINISH)
            {
                ISharedPreferencesEditor editor = prefs.Edit();
                editor.PutBoolean("engame_info_displayed", true);
                editor.Apply();

                // This branch runs only when IS_GAME_FINISH is true, so the ternary always gives
                // Visible here.
                this.infoEndGame.Visibility = Constants.IS_GAME_FINISH ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        private void ShowInstagramInputAlert()
        {
            // Stored in a field so OnInstagramUpdate can read the text once the dialog closes.
            instagramEditText = new EditText(Activity);

            // Makes the EditText fill its TextInputLayout parent.
            var lp = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);


            var input = new TextInputLayout(Activity);
            input.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);

            input.AddView(instagramEditText, lp);
            input.Hint = "link_insta_alert_placeholder".Translate();

            instagramEditText.Hint = "link_insta_alert_placeholder".Translate();
            instagramEditText.SetHintTextColor(Color.LightGray);
            // SetPadding takes pixels, so the padding looks smaller on screens with higher
            // density.
            input.SetPadding(7, 3, 7, 3);
            instagramEditText.SetBackgroundResource(Resource.Drawable.field_default);
            instagramEditText.SetTextColor(Color.DarkGray);

            AlertDialog dialog = new AlertDialog.Builder(this.Activity, Resource.Style.LornerenDialog)
                .SetTitle("link_insta_alert_title".Translate())
                .SetMessage("link_insta_alert_description".Translate())
                .SetView(input)
                .SetPositiveButton("OK", OnInstagramUpdate)
                .SetNegativeButton("cancel_button".Translate(), OnInstagramUpdateCancel)
                .Create();

            // CopyFrom takes the dialog's current attributes, so only the width and height applied
            // after Show differ.
            WindowManagerLayoutParams windowParams = new WindowManagerLayoutParams();
            windowParams.CopyFrom(dialog.Window.Attributes);
            windowParams.Width = Android.Views.ViewGroup.LayoutParams.MatchParent;
            windowParams.Height = Android.Views.ViewGroup.LayoutParams.WrapContent;

            // The width and height are applied after Show, since the window attributes set before
            // it are overridden when the dialog is shown.
            dialog.Show();
            dialog.Window.Attributes = windowParams;
        }

        void OnInstagramUpdate(object sender, DialogClickEventArgs e)
        {
            // Sends the text as typed, with no trimming or check.
            this.UpdateUser(this.instagramEditText.Text);
        }

        /// <summary>
        /// The dialog dismisses itself. The typed text is dropped and no request is sent.
        /// </summary>
        void OnInstagramUpdateCancel(object sender, DialogClickEventArgs e)
        {

        }

        async void UpdateUser(string instaUserName)
        {
            UpdateUserParam param = new UpdateUserParam();
            // Linking always sends opt_in true along with the name. An empty name is sent as it
            // is.
            param.opt_in = true;
            param.instagram_username = instaUserName;
            // Shows a black-masked HUD with no status text while the request runs.
            AndroidHUD.AndHUD.Shared.Show(this.Activity, null, -1, MaskType.Black);
            bool result = await ApiService.Instance.UpdateUserAsync(param);

            // Dismissed before both branches, so the HUD closes whether the update succeeds or
            // fails.
            AndroidHUD.AndHUD.Shared.Dismiss(this.Activity);

            if (result)
            {
                Toast.MakeText(Activity, "update_instagram_success".Translate(), ToastLength.Long).Show();
                this.GetUserInfos();
            }
            else
            {
                // Shows AppModel.Instance.CurrentErrorMsg as it is at this moment.
                Toast.MakeText(Activity, AppModel.Instance.CurrentErrorMsg, ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// True shows the uppercased linked name and hides the button. False shows the button and
        /// hides the linked layout. The description is hidden in both cases.
        /// </summary>
        void SetInstaState(bool isSetted)
        {
            if (isSetted)
            {
                // Needs CurrentUser and its InstagramNickname to be non-null, or ToUpper throws.
                this.subInstagramNicknameLabel.Text = AppModel.Instance.CurrentUser.InstagramNickname.ToUpper();

                this.instagramButton.Visibility = ViewStates.Gone;
                this.subDescription.Visibility = ViewStates.Gone;

                this.instagramLayout.Visibility = ViewStates.Visible;

            }
            else
            {
                this.instagramButton.Visibility = ViewStates.Visible;
                this.subDescription.Visibility = ViewStates.Gone;

                this.instagramLayout.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Builds one row per category that has level thresholds. NeededPoints[i] is the score
        /// needed for level i.
        /// </summary>
        async private void LoadInfos()
        {
            // The result of the fetch is ignored, so the rows are built from whatever
            // AppModel.Instance.Categories holds.
            await ApiService.Instance.GetTheUserAsync();
            List<CategoryVO> categories = AppModel.Instance.Categories;
            items = new List<ProfileItem>();

            // A category with an empty NeededPoints list gets no row, so the list can have fewer
            // rows than there are categories.
            foreach (CategoryVO item in categories.Where(i => i.NeededPoints.Any()))
            {
                ProfileItem oItem = new ProfileItem();
                // Names are built from the category Id and level. Example: Id "2", Lvl 1 gives
                // "visu_cat_2", "badge_cat_2_lvl_1", base "cat_2" and the label key "cat_2_label".
                oItem.imgName = "visu_cat_"+item.Id;
                oItem.title = AppModel.Instance.GetLvlTitle(item.Lvl);
                oItem.type = ("of_cat_" + item.Id).Translate();
                oItem.lvl = item.Lvl;
                oItem.badgeName = "badge_cat_" + item.Id + "_lvl_" + item.Lvl;
                oItem.baseString = "cat_" + item.Id;
                oItem.challengeScore = item.Score;
                oItem.type_2 = ("cat_" + item.Id + "_label").Translate().ToUpper();
                oItem.typeid = item.Id;
                // missingPoints is the gap to the next level. -1 marks the top level. Example: Lvl
                // 1, NeededPoints [0,50,120], Score 80 gives 120 − 80 = 40.
                if (item.Lvl < item.NeededPoints.Count - 1)
                {
                    oItem.missingPoints = item.NeededPoints[item.Lvl + 1] - item.Score;
                }
                else
                {
                    oItem.missingPoints = -1;
                }

                items.Add(oItem);
            }
            // If the rankings fail to load, the previous list is kept, which is empty on the first
            // load.
            if(await ApiService.Instance.GetAllStandingsAsync())
            {
                userItems = AppModel.Instance.Standing;
            }

            // Set only after both awaits end, so the list stays as it was until the standings
            // request finishes, whether it succeeds or fails.
            listView.Adapter = new ProfileListAdapter(Activity, items, userItems);
        }
    }

    /// <summary>
    /// Plain data for one profile row. LoadInfos fills it and ProfileListAdapter reads it. Fields
    /// are public and have no checks.
    /// </summary>
    public class ProfileItem
    {
        public string imgName;
        public string title;
        public string type;
        public string type_2;
        public int lvl;
        public int points;
        public string typeid;
        public int missingPoints;
        public int challengeScore;
        public string badgeName;
        public string baseString;
        public int imgResource;
    }
}
