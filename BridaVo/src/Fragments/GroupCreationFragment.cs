/*
 * Shows a form for naming a new group and submits the name through ApiService. It returns to the
 * groups list on success or when the back button is tapped. The view is inflated and wired in
 * OnCreateView, and the create button is greyed out in OnViewCreated when Constants.IS_GAME_FINISH
 * is set.
 */
using System;
using Android.OS;
using Android.Widget;
using Android.Views;
using BridaVo.Droid;
using BridaVo.services;
using I18NPortable;
using AndroidHUD;
using BridaVo.Fragments;
using Android.Support.V4.Content;
using Android.Graphics;
using Firebase.Analytics;
using Xamarin.Facebook.AppEvents;
using Android.Content;
using BridaVo.services.@params;
using Android.Support.V4.App;
using BridaVo.Droid.Helpers;

namespace BridaVo.Fragments
{
    public class GroupCreationFragment : Android.Support.V4.App.Fragment
    {
        private Android.Views.ViewGroup rootGroup;

        private TextView createGroupTitle;
        private Button createGroupButton;
        private EditText groupNameEdit;
        private ImageButton backButton;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public static GroupCreationFragment NewInstance()
        {
            return new GroupCreationFragment { Arguments = new Bundle() };
        }

        /// <summary>
        /// MapViews must run first, since Localize and InitListeners use the fields it assigns.
        /// </summary>
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container,
            Bundle savedInstanceState)
        {
            Android.Views.View view = inflater.Inflate(Resource.Layout.group_creation, null);
            rootGroup =(Android.Views.ViewGroup) view;
            MapViews();
            Localize();
            InitListeners();

            return view;
        }
        private void MapViews()
        {
            createGroupTitle = (TextView)rootGroup.FindViewById(Resource.Id.create_group_title);
            createGroupButton = (Button)rootGroup.FindViewById(Resource.Id.create_group_button);
            groupNameEdit = (EditText)rootGroup.FindViewById(Resource.Id.group_name_edit);
            backButton = (ImageButton)rootGroup.FindViewById(Resource.Id.group_creation_back_button);
        }
        public override void OnViewCreated(Android.Views.View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            if (Constants.IS_GAME_FINISH)
            {
                ButtonHelper.DisableButtons(new Color(ContextCompat.GetColor(Context, Resource.Color.lightGrayText)), new Button[] { createGroupButton });
            }
        }
        private void InitListeners()
        {
            createGroupButton.Click += (a, b) =>
            {
                // The HUD blocks the screen with a black mask until CreateGroup dismisses it after
                // the request.
                AndHUD.Shared.Show(Activity, null, -1, MaskType.Black);
                CreateGroup();
            };
            // Goes back by replacing the content with a fresh groups list, not by popping the back
            // stack.
            backButton.Click += (a, b) =>
            {
                ((MainActivity)Activity).LoadGroupsFragment();
            };
        }
        private void Localize()
        {
            createGroupTitle.Text = "create_group".Translate();
            createGroupButton.Text = "create_the_group".Translate();
            groupNameEdit.Hint = "group_name_placeholder".Translate();
        }
        /// <summary>
        /// The HUD is dismissed whatever the result. On success a create_group app event is logged
        /// and the groups list is shown; on failure the form simply stays.
        /// </summary>
        private async void CreateGroup()
        {
            CreateGroupParam p = new CreateGroupParam();
            p.name = groupNameEdit.Text;
            bool state = await services.ApiService.Instance.CreateGroupAsync(p);
            AndHUD.Shared.Dismiss();
            if (state) {
                AppEventsLogger logger = AppEventsLogger.NewLogger(Activity);
                logger.LogEvent("create_group");
                ((MainActivity)Activity).LoadGroupsFragment();
            }
        }
    }
}
