/*
 * Runs the groups screen of a main tab, with three panels that SwitchScreenTab swaps: the group
 * list with active notifications, the notification history, and group creation or editing.
 * OnCreateView finds the views, sets the translated labels, wires the button clicks and event bus
 * subscriptions, and shows the info modal on first launch. Every resume, and every return to the
 * group panel, starts three independent ApiService calls that fill AppModel.Instance. The group
 * adapter is rebuilt only after both groups and active notifications have loaded, which the two
 * flags track. Invitation actions and the recommendation dialog also go through ApiService, and
 * most successful actions end by reloading the lists.
 */
using System;
using Android.OS;
using Android.Views;
using BridaVo.Droid;
using BridaVo.Droid.Fragments;
using Android.Widget;
using Redbus;
using BridaVo.Droid.Adapters;
using BridaVo.services;
using BridaVo.Droid.EventBus.Events;
using BridaVo.Droid.views;
using System.Collections.Generic;
using Android.Content;
using Android.Preferences;
using Android.Support.V7.App;
using BridaVo.Droid.Helpers;
using I18NPortable;

namespace BridaVo.Fragments
{
    public class GroupsFragment : MainTabFragment, Android.Widget.AdapterView.IOnItemClickListener
    {
        private ViewGroup rootGroup;
        private ListView tabGroupListView;
        private ListView tabHistoryListView;
        private TabGroupListAdapter tabGroupAdapter;
        private TabHistoryListAdapter tabHistoryAdapter;
        private ImageButton infoButton;
        private ImageButton settingsButton;
        private Button tabGroupButton;
        private Button tabHistoryButton;
        private InfosGroup infoModal;
        /// <summary>
        /// Set true by LoadGroups and LoadNotifications on success and cleared together by
        /// ReloadNotifAndGroups; ReloadListIfNeeded builds the group adapter only when both are
        /// true.
        /// </summary>
        private bool groupsInited = false;
        private bool notifInited = false;
        private TabGroup tabGroup;
        private TabHistory tabHistory;
        private TabGroupCreation tabGroupCreation;
        private Button cellCreateButton;
        /// <summary>
        /// Created again by each OpenRecoAlert; the dialog's click handler and SendReco read the
        /// address from this field because the click callback does not carry the view.
        /// </summary>
        private EditText recommandationMailEditText;
        private Button groupTabBackButton;
        private ImageView helmetImageView;
        private TextView pointsTextView;
        /// <summary>
        /// A null token means the handler is not subscribed: InitListeners subscribes only when the
        /// token is null, and OnDestroyView unsubscribes and nulls it.
        /// </summary>
        private SubscriptionToken manageInvitEventToken;
        private SubscriptionToken goCreateEventToken;
        private SubscriptionToken recommandAppEventToken;
        private SubscriptionToken createGroupEventToken;
        private SubscriptionToken editGroupEventToken;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public static GroupsFragment NewInstance()
        {
            // Arguments gets an empty bundle, so code reading Arguments finds a bundle rather than
            // null.
            return new GroupsFragment { Arguments = new Bundle() };
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // With a null root the inflated view is returned unattached, as OnCreateView requires;
            // the fragment manager adds it to the container itself.
            var view = inflater.Inflate(Resource.Layout.GroupsFragment, null);
            rootGroup = (ViewGroup)view;
            // MapViews must run first, because Localize, InitListeners and DisplayInfos all use
            // the fields it fills.
            MapViews();
            Localize();
            InitListeners();
            DisplayInfos();
            InitList();
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Reloading on each resume lets a fragment that comes back from the back stack or
            // another activity show current groups and notifications.
            ReloadNotifAndGroups();

        }

        /// <summary>
        /// Every subscription made in InitListeners is released here, when the views go (the tab's
        /// fragment is kept on the back stack while another GroupsFragment is shown), and made
        /// again by the next OnCreateView. Without this, the shared event bus would keep calling
        /// handlers on a fragment whose views are gone.
        /// </summary>
        public override void OnDestroyView()
        {
            base.OnDestroyView();
            EventBus.Droid.eventbus.AppEventBus.Instance.GetEventBus().Unsubscribe(manageInvitEventToken);
            EventBus.Droid.eventbus.AppEventBus.Instance.GetEventBus().Unsubscribe(goCreateEventToken);
            EventBus.Droid.eventbus.AppEventBus.Instance.GetEventBus().Unsubscribe(recommandAppEventToken);
            EventBus.Droid.eventbus.AppEventBus.Instance.GetEventBus().Unsubscribe(createGroupEventToken);
            EventBus.Droid.eventbus.AppEventBus.Instance.GetEventBus().Unsubscribe(editGroupEventToken);
            manageInvitEventToken = goCreateEventToken = recommandAppEventToken = createGroupEventToken = editGroupEventToken = null;
        }

        public override void UpdateUserInfo()
        {
            base.UpdateUserInfo();
            // For a user with 120 points the header reads the nickname, a dash, then "120" and the
            // translated points label.
            pointsTextView.Text = AppModel.Instance.CurrentUser.Nickname + " – " + AppModel.Instance.CurrentUser.Score + " " + "pts_label".Translate();
            helmetImageView.SetImageResource(LornerenHelper.GetHelmetResource(AppModel.Instance.CurrentUser.Type));
        }

        private void ReloadNotifAndGroups()
        {
            // Clearing both flags first means the group adapter waits for both fresh responses and
            // is never built from one new list and one stale one; history has its own adapter and
            // needs no flag.
            groupsInited = false;
            notifInited = false;
            LoadNotifications();
            LoadNotificationsHistory();
            LoadGroups(); 
        }

        private void DisplayInfos()
        {
            var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
            // The preference is written before the modal is shown, so the modal opens
            // automatically only the first time; after that it opens only through the info button.
            bool displayed = prefs.GetBoolean("group_info_displayed", false);
            if (!displayed)
            {
                ISharedPreferencesEditor editor = prefs.Edit();
                editor.PutBoolean("group_info_displayed", true);
                editor.Apply();
                infoModal.Visibility = ViewStates.Visible;
            }
        }

        private void MapViews()
        {
            // Each lookup is cast to its expected type, so an id missing from the layout or bound
            // to another view type fails here, before any other setup runs.
            tabGroupListView = (ListView)rootGroup.FindViewById(Resource.Id.tabGroupListView);
            tabHistoryListView = (ListView)rootGroup.FindViewById(Resource.Id.tabHistoryListView);
            infoButton = (ImageButton)rootGroup.FindViewById(Resource.Id.infoButton);
            infoModal = (InfosGroup)rootGroup.FindViewById(Resource.Id.infosGroup);
            settingsButton = (ImageButton)rootGroup.FindViewById(Resource.Id.settingsButton);
            tabGroupButton = (Button)rootGroup.FindViewById(Resource.Id.tabGroupButton);
            tabHistoryButton = (Button)rootGroup.FindViewById(Resource.Id.tabHistoryButton);
            tabGroup = (TabGroup)rootGroup.FindViewById(Resource.Id.groupTab);
            tabHistory = (TabHistory)rootGroup.FindViewById(Resource.Id.histTab);
            tabGroupCreation = (TabGroupCreation)rootGroup.FindViewById(Resource.Id.tabGroupCreation);
            cellCreateButton = (Button)rootGroup.FindViewById(Resource.Id.cellCreateButton);
            groupTabBackButton = (Button)rootGroup.FindViewById(Resource.Id.groupTabBackButton);
            helmetImageView = (ImageView)rootGroup.FindViewById(Resource.Id.helmImgView);
            pointsTextView = (TextView)rootGroup.FindViewById(Resource.Id.pointsTextView);
        }

        private void Localize()
        {
            tabGroupButton.Text = "tab_group".Translate();
            tabHistoryButton.Text = "tab_history".Translate();
            groupTabBackButton.Text = "< " + "back_button_label".Translate();
        }

        private void InitListeners()
        {
            // These click handlers belong to views created with this view hierarchy and go away
            // with them, so unlike the bus subscriptions they need no removal.
            infoButton.Click += (a, b) =>
            {
                infoModal.Visibility = ViewStates.Visible;
            };

            settingsButton.Click += (a, b) =>
            {
                ((MainActivity)Activity).LoadSettingsFragment();
            };

            tabGroupButton.Click += (a, b) =>
            {
                SwitchScreenTab(0);
            };

            tabHistoryButton.Click += (a, b) =>
            {
                SwitchScreenTab(1);
            };

            groupTabBackButton.Click += (a, b) =>
            {
                SwitchScreenTab(0);
            };

            // The null checks stop OnCreateView, which can run more than once for the same
            // fragment instance, from adding a second handler for the same event. Each token is
            // kept until OnDestroyView.
            if (goCreateEventToken == null)
            {
                // A GoCreateGroup event opens panel 2 with no screen mode, which SwitchScreenTab
                // treats as creating a new group.
                goCreateEventToken = EventBus.Droid.eventbus.AppEventBus.Instance.GetEventBus().Subscribe<GoCreateGroup>((obj) =>
                {
                    SwitchScreenTab(2);
                });
            }

            if (recommandAppEventToken == null)
            {
                recommandAppEventToken = EventBus.Droid.eventbus.AppEventBus.Instance.GetEventBus().Subscribe<RecommandAppEvent>((obj) =>
                {
                    OpenRecoAlert();
                });
            }

            if (createGroupEventToken == null)
            {
                // Returning to panel 0 also reloads the lists, so a group just created shows up.
                createGroupEventToken = EventBus.Droid.eventbus.AppEventBus.Instance.GetEventBus().Subscribe<CreatGroupButtonTouched>((obj) =>
                {
                    SwitchScreenTab(0);
                });
            }

            if (editGroupEventToken == null)
            {
                editGroupEventToken = EventBus.Droid.eventbus.AppEventBus.Instance.GetEventBus().Subscribe<EditGroupEvent>(obj => {
                    SwitchScreenTab(2, "edition");
                });
            }

            if (manageInvitEventToken == null)
            {
                // A method group is used here because this handler branches on the event's action
                // string.
                manageInvitEventToken = EventBus.Droid.eventbus.AppEventBus.Instance.GetEventBus().Subscribe<ManageInvitEvent>(ManageInvitHandler);
            }
        }

        private void ManageInvitHandler(ManageInvitEvent evt)
        {
            // An action string that matches none of these cases is ignored, and nothing is shown
            // to the user.
            switch (evt.action)
            {
                case "accept_invit":
                    AcceptInvitation(evt.vo.Parameters.ConfirmationCode);
                    break;
                case "decline_invit":
                    DeclineInvitation(evt.vo.Parameters.ConfirmationCode);
                    break;
                case "resend_invit":
                    // The invitation's UserId is passed as the userName argument and becomes the
                    // only entry of the usernames array.
                    ResendInvit(evt.vo.Parameters.UserId, evt.vo.Parameters.GroupId);
                    break;
                case "invit_edit_group":
                    SwitchScreenTab(2, "edition");
                    break;
            }
        }

        /// <summary>
        /// When the call returns true, the group panel is shown and the lists reload; when it
        /// returns false, nothing happens on screen.
        /// </summary>
        private async void ResendInvit(string userName, string groupId)
        {
            List<string> usernames = new List<string>();
            usernames.Add(userName);
            var parameters = new BridaVo.services.@params.InvitParam();
            parameters.group_id = groupId;
            parameters.usernames = usernames.ToArray();
            var status = await ApiService.Instance.InvitUserInGroupAsync(parameters);
            if (status)
            {
                SwitchScreenTab(0);
            }
        }

        /// <summary>
        /// The HUD is dismissed after the await whether the call succeeds or not. As with decline,
        /// the lists are reloaded so the accepted invitation goes away and the group shows.
        /// </summary>
        private async void AcceptInvitation(string confirmationCode)
        {
            AndroidHUD.AndHUD.Shared.Show(Activity, null);
            await ApiService.Instance.AcceptGroupInvitationAsync(confirmationCode);
            AndroidHUD.AndHUD.Shared.Dismiss(Activity);
            ReloadNotifAndGroups();
        }

        /// <summary>
        /// Mirrors AcceptInvitation, with the HUD shown only during the call, followed by a full
        /// reload.
        /// </summary>
        private async void DeclineInvitation(string confirmationCode)
        {
            AndroidHUD.AndHUD.Shared.Show(Activity, null);
            await ApiService.Instance.DeclineGroupInvitationAsync(confirmationCode);
            AndroidHUD.AndHUD.Shared.Dismiss(Activity);
            ReloadNotifAndGroups();
        }

        /// <summary>
        /// Index 0 shows the groups and reloads them, 1 shows the history from its last load, and 2
        /// shows creation with the back button; any other index changes nothing. For example, (2,
        /// "edition") picks EditExistingGroup, while any other mode, including null, picks
        /// CreateGroupName.
        /// </summary>
        private void SwitchScreenTab(int childTabIndex, string screenMode = null)
        {
            switch (childTabIndex)
            {
                case 0:
                    tabGroup.Visibility = ViewStates.Visible;
                    tabHistory.Visibility = ViewStates.Gone;
                    tabGroupCreation.Visibility = ViewStates.Gone;
                    groupTabBackButton.Visibility = ViewStates.Gone;
                    ReloadNotifAndGroups();
                    break;
                case 1:
                    tabGroup.Visibility = ViewStates.Gone;
                    tabHistory.Visibility = ViewStates.Visible;
                    tabGroupCreation.Visibility = ViewStates.Gone;
                    groupTabBackButton.Visibility = ViewStates.Gone;
                    break;
                case 2:
                    tabGroup.Visibility = ViewStates.Gone;
                    tabHistory.Visibility = ViewStates.Gone;
                    tabGroupCreation.Visibility = ViewStates.Visible;
                    groupTabBackButton.Visibility = ViewStates.Visible;
                    if (screenMode == "edition")
                    {
                        tabGroupCreation.SetScreenMode(TabGroupCreation.ScreenMode.EditExistingGroup);
                    }
                    else
                    {
                        tabGroupCreation.SetScreenMode(TabGroupCreation.ScreenMode.CreateGroupName);
                    }
                    break;

            }
        }

        private void InitList()
        {
        }

        private void OpenRecoAlert()
        {
            // A new field is built for every dialog, so text from an earlier recommendation is
            // never carried over.
            recommandationMailEditText = new EditText(Activity);
            EditText field = recommandationMailEditText;
            LinearLayout.LayoutParams fieldParams = new LinearLayout.LayoutParams(
               ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            var inputLayout = new Android.Support.Design.Widget.TextInputLayout(Activity);
            inputLayout.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            inputLayout.AddView(field, fieldParams);
            inputLayout.Hint = "recommand_alert_placeholder".Translate();
            field.Hint = "recommand_alert_placeholder".Translate();
            field.SetHintTextColor(Android.Graphics.Color.LightGray);
            inputLayout.SetPadding(7, 3, 7, 3);
            field.SetBackgroundResource(Resource.Drawable.edittext_shape);
            field.SetTextColor(Android.Graphics.Color.DarkGray);

            var alert = new AlertDialog.Builder(Activity, Resource.Style.LornerenAlertDialog)
                .SetTitle("recommand_alert_title".Translate())
                .SetMessage("recommand_alert_description".Translate())
                .SetView(inputLayout)
                .SetPositiveButton("OK", OnRecoValidate)
                .SetNegativeButton("cancel_button".Translate(), OnRecoCancel)
            .Create();
            // The current window attributes are copied and widened, then assigned after Show, so
            // the dialog opens at full width with a height that fits its content.
            WindowManagerLayoutParams lp = new WindowManagerLayoutParams();
            lp.CopyFrom(alert.Window.Attributes);

            lp.Width = ViewGroup.LayoutParams.MatchParent;
            lp.Height = ViewGroup.LayoutParams.WrapContent;
            alert.Show();
            alert.Window.Attributes = lp;
        }

        private void OnRecoValidate(object sender, DialogClickEventArgs e)
        {
            // An address that fails CrossHelper.ValidateEmail is dropped without a message, and
            // the dialog still closes.
            if (CrossHelper.ValidateEmail(recommandationMailEditText.Text))
            {
                SendReco(recommandationMailEditText.Text);
            }
        }

        private void OnRecoCancel(object sender, DialogClickEventArgs e)
        {
        }

        private async void SendReco(string email)
        {
            var parameters = new BridaVo.services.@params.RecommandationParam();
            parameters.email = email;
            var status = await ApiService.Instance.RecommandAppAsync(parameters);
            if (status)
            {
                // On success a mailto intent opens a mail app addressed to the recommended person,
                // with the translated subject and body; on failure the toast shows AppModel's
                // current error message.
                var uri = Android.Net.Uri.Parse("mailto:" + recommandationMailEditText.Text + "?subject=" + "reco_mail_title".Translate() + "&body=" + "reco_mail_body_droid".Translate());
                Intent mail = new Intent(Intent.ActionView, uri);
                StartActivity(mail);
            }
            else
            {
                Toast.MakeText(Context, AppModel.Instance.CurrentErrorMsg, ToastLength.Short).Show();
            }
        }

        private async void LoadGroups()
        {
            // The groups themselves land in AppModel.Instance.Groups. On failure the flag stays
            // false, so the group list keeps its previous adapter.
            bool status = await ApiService.Instance.GetGroupsAsync();
            if (status)
            {
                groupsInited = true;
                ReloadListIfNeeded();
            }
        }

        private async void LoadNotifications()
        {
            // The notifications land in AppModel.Instance.ActiveNotifications, which
            // ReloadListIfNeeded passes to the group adapter together with the groups.
            bool status = await ApiService.Instance.GetAllActiveNotificationsAsync();
            if (status)
            {
                notifInited = true;
                ReloadListIfNeeded();
            }
        }

        private async void LoadNotificationsHistory()
        {
            // History depends on a single request, so its adapter is replaced as soon as this call
            // succeeds, without waiting for the other loads.
            bool status = await ApiService.Instance.GetHistoryNotificationsAsync();
            if (status)
            {
                tabHistoryAdapter = new TabHistoryListAdapter(Activity, AppModel.Instance.HistoryNotifications);
                tabHistoryListView.Adapter = tabHistoryAdapter;
            }
        }

        private void ReloadListIfNeeded()
        {
            // Whichever of the two loads finishes second builds the adapter. If groups return
            // first, groupsInited is true and notifInited false, so nothing happens; when the
            // notifications arrive, both are true and the list is built from both.
            if (groupsInited && notifInited)
            {
                tabGroupAdapter = new TabGroupListAdapter(Activity,
                    AppModel.Instance.ActiveNotifications,
                    AppModel.Instance.Groups);
                tabGroupListView.Adapter = tabGroupAdapter;
            }
        }

        /// <summary>
        /// Has no body, so an item click routed to this listener has no effect.
        /// </summary>
        public void OnItemClick(Android.Widget.AdapterView parent, View view, int position, long id)
        {
        }
    }
}
