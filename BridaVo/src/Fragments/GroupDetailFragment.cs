/*
 * Shows one group's name, points, member count and member list, and lets the user invite another
 * user by nickname. The group must be placed in groupVO before the view is created. OnCreateView
 * starts LoadGroupDetail, which fetches the details by groupVO.Id and then replaces groupVO with
 * AppModel.Instance.CurrentGroupDetail. Invitations go through an alert dialog whose text is sent
 * by SendInvit.
 */
using System;
using Android.OS;
using Android.Widget;
using Android.Graphics;
using Android.Support.V7.App;
using BridaVo.Droid;
using BridaVo.Droid.Adapters;
using I18NPortable;
using BridaVo.vo;
using AndroidHUD;
using Android.Support.V4.Content;
using Android.Support.Design.Widget;
using Android.Content;
using BridaVo.services.@params;

namespace BridaVo.Fragments
{
    public class GroupDetailFragment : Android.Support.V4.App.Fragment
    {
        private Android.Views.ViewGroup rootGroup;
        private ListView listView;
        private Android.Views.View rootView;
        private ImageButton backButton;
        private Button invitButton;
        private TextView groupNameLabel;
        private TextView groupPointsLabel;
        private TextView groupUsersCountLabel;
        private EditText invitEditText;
        /// <summary>
        /// Set by MainActivity.LoadGroupDetailFragment right after creation. Only its Id is needed
        /// until the fetched detail replaces it.
        /// </summary>
        public GroupVO groupVO;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public static GroupDetailFragment NewInstance()
        {
            return new GroupDetailFragment { Arguments = new Bundle() };
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container,
            Bundle savedInstanceState)
        {
            // MapView must run before LoadGroupDetail and InitListeners, which use the labels,
            // list and buttons it finds.
            rootView = inflater.Inflate(Resource.Layout.group_detail, null);
            MapView();
            LoadGroupDetail();
            InitListeners();
            return rootView;
        }
        private void MapView()
        {
            rootGroup = (Android.Views.ViewGroup)rootView;
            listView = (ListView)rootView.FindViewById(Resource.Id.listview_group_detail);
            backButton = (ImageButton)rootView.FindViewById(Resource.Id.group_detail_back_button);


            groupNameLabel = (TextView)rootView.FindViewById(Resource.Id.group_detail_name_label);
            groupPointsLabel = (TextView)rootView.FindViewById(Resource.Id.group_detail_point_label);
            groupUsersCountLabel = (TextView)rootView.FindViewById(Resource.Id.groupDetailUserCount);

            invitButton = (Button)rootView.FindViewById(Resource.Id.invitUserButton);
        }
        /// <summary>
        /// The back button is always wired. Once the game is finished, the invite button is greyed
        /// out and the early return leaves it without a click handler.
        /// </summary>
        private void InitListeners()
        {
            backButton.Click += (a, b) =>
            {
                ((MainActivity)Activity).LoadGroupsFragment();
            };
            if (Constants.IS_GAME_FINISH)
            {
                Droid.Helpers.ButtonHelper.DisableButtons(new Color(ContextCompat.GetColor(Context, Resource.Color.lightGrayText)), new Button[] { invitButton });
                return;
            }
            invitButton.Click += OpenInvitUserAlert;
        }
        /// <summary>
        /// async void started from OnCreateView: the view is returned before the request finishes,
        /// and the labels and list are filled only if it succeeds. For example, Points 120 and
        /// UsersCount 3 give "120 " plus the translated points label, and "3/10 " plus the
        /// translated members label.
        /// </summary>
        private async void LoadGroupDetail()
        {
            if (await services.ApiService.Instance.GetGroupDetailAsync(groupVO.Id))
            {
                groupVO = services.AppModel.Instance.CurrentGroupDetail;

                groupNameLabel.Text = groupVO.Groupname;
                groupPointsLabel.Text = groupVO.Points.ToString() + " " + "pts_label".Translate();
                groupUsersCountLabel.Text = groupVO.UsersCount.ToString() + "/" + "10" + " " + "members_label".Translate();

                GroupDetailListAdapter adapter = new GroupDetailListAdapter(Activity, groupVO.Users);
                listView.Adapter = adapter;
            }
        }
        /// <summary>
        /// Builds a themed dialog around a new EditText, kept in invitEditText so the
        /// positive-button handler can read it. The cancel button has an empty handler, which just
        /// closes the dialog.
        /// </summary>
        private void OpenInvitUserAlert(object sender, EventArgs e)
        {
            AlertDialog.Builder dialog = new AlertDialog.Builder(this.Activity, Resource.Style.MyAlertTheme);
            dialog.SetTitle("invit_user".Translate());

            invitEditText = new EditText(this.Activity);
            invitEditText.Hint = "invit_user_placeholder".Translate();
            invitEditText.SetBackgroundResource(Resource.Drawable.SquareEdit);
            invitEditText.SetTextColor(Color.Black);
            invitEditText.SetHintTextColor(Color.Gray);
            dialog.SetView(invitEditText,140,20,140,20);
            dialog.SetPositiveButton("invit_button_label".Translate(), (senderAlert, args) =>
            {
                SendInvit(invitEditText.Text);
            });

            dialog.SetNegativeButton("invit_button_cancel_label".Translate(), (senderAlert, args) =>
            {

            });
            Android.App.Dialog d = dialog.Create();
            d.Show();
        }
        /// <summary>
        /// Sends an invitation for this group with a single name and reports the outcome with a
        /// long toast. Only the boolean result is used, so every failure shows the same message.
        /// </summary>
        private async void SendInvit(string nickname)
        {
            InvitParam p = new InvitParam();
            p.group_id = groupVO.Id;
            p.usernames = new string[] { nickname };
            if (await services.ApiService.Instance.InvitUserInGroupAsync(p))
            {
                Toast.MakeText(this.Activity, "msg_invit".Translate(), ToastLength.Long).Show();
            }
            else
            {
                Toast.MakeText(this.Activity, "error_invit_1".Translate(), ToastLength.Long).Show();
            }
        }
    }
}
