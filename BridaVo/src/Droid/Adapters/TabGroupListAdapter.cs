/*
 * Adapter for the groups tab. It stacks pending notifications above the user's groups, mapping
 * each position to one of the two lists. Group rows are built by a nested GroupListAdapter and
 * given an edit button for the owner. Notification rows get one or two buttons, chosen by which
 * notification parameters are set. Every button reports back by publishing an event on the app
 * event bus.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using BridaVo.Droid.EventBus.Events;
using BridaVo.services;
using BridaVo.vo;
using EventBus.Droid.eventbus;
using I18NPortable;

namespace BridaVo.Droid.Adapters
{
    /// <summary>
    /// Pending notifications (each with its action buttons), then the user's groups drawn by
    /// GroupListAdapter; the owner of a group gets its edit button.
    /// </summary>
    public class TabGroupListAdapter : BaseAdapter<object>
    {
        Activity context;
        List<NotificationVO> notifications;
        GroupListAdapter groupAdapter;

        public TabGroupListAdapter(Activity context, List<NotificationVO> activeNotifications, List<GroupVO> groups) : base()
        {
            this.context = context;
            notifications = activeNotifications;
            groupAdapter = new GroupListAdapter(context, groups);
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override object this[int position]
        {
            // With 2 notifications, positions 0 and 1 return notifications and position 3 returns
            // the second group.
            get { return position < notifications.Count ? notifications[position] : (object)GetGroupVO(position); }
        }

        public override int Count
        {
            get { return notifications.Count + groupAdapter.Count; }
        }

        /// <summary>
        /// Null for a notification row.
        /// </summary>
        public GroupVO GetGroupVO(int position)
        {
            // Shifts the position past the notifications, so that group rows index the group
            // adapter from 0.
            return position < notifications.Count ? null : groupAdapter.GetVO(position - notifications.Count);
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            GroupVO group = GetGroupVO(position);
            if (group != null)
            {
                // Passing null asks the group adapter for a new row instead of reusing
                // convertView.
                View row = groupAdapter.GetView(position - notifications.Count, null, parent);
                ImageButton editButton = row.FindViewById<ImageButton>(Resource.Id.editGroupButton);
                // The edit button is shown only when the group's owner id equals the current
                // user's id.
                editButton.Visibility = group.OwnerUserId == AppModel.Instance.CurrentUser.Id ? ViewStates.Visible : ViewStates.Gone;
                // The edited group is stored in AppModel before the event goes out, so whoever
                // handles EditGroupEvent can read it.
                editButton.Click += (a, b) =>
                {
                    AppModel.Instance.CurrentEditedGroup = group;
                    AppEventBus.Instance.GetEventBus().Publish(new EditGroupEvent());
                };
                return row;
            }

            // An invitation to a group carries its confirmation code, a declined invitation the
            // player's name, and any other group notification just the group.
            NotificationVO vo = notifications[position];
            // A new view is inflated on every call, so each button carries only the handlers added
            // in this call.
            View view = context.LayoutInflater.Inflate(Resource.Layout.notifications_buttons_layout, null);
            view.FindViewById<TextView>(Resource.Id.notifMessageTextView).Text = vo.Message;
            Button firstButton = view.FindViewById<Button>(Resource.Id.notifButton1);
            Button secondButton = view.FindViewById<Button>(Resource.Id.notifButton2);
            // Hidden by default; only the invitation case shows it again through BindButton.
            secondButton.Visibility = ViewStates.Gone;
            // Parameters must not be null here. ConfirmationCode is checked first, so a
            // notification with both fields set is treated as an invitation.
            if (vo.Parameters.ConfirmationCode != null)
            {
                BindButton(firstButton, "accept_invit_button", "accept_invit", vo);
                BindButton(secondButton, "decline_invit_button", "decline_invit", vo);
            }
            else if (vo.Parameters.UserId != null)
            {
                BindButton(firstButton, "resend_invit_button", "resend_invit", vo);
            }
            else
            {
                // Looks the group up in the loaded groups. If it is not found, the row keeps no
                // button.
                GroupVO edited = AppModel.Instance.Groups.Find(g => g.Id == vo.Parameters.GroupId);
                firstButton.Visibility = ViewStates.Gone;
                if (edited != null)
                {
                    // This handler is added before BindButton's, so the edited group is already
                    // set when ManageInvitEvent is published.
                    firstButton.Click += (a, b) => AppModel.Instance.CurrentEditedGroup = edited;
                    BindButton(firstButton, "edit_group_button", "invit_edit_group", vo);
                }
            }
            return view;
        }

        void BindButton(Button button, string label, string action, NotificationVO vo)
        {
            // Shows the button, sets its translated label, and makes a tap publish
            // ManageInvitEvent with the given action and notification.
            button.Visibility = ViewStates.Visible;
            button.Text = label.Translate();
            button.Click += (a, b) => AppEventBus.Instance.GetEventBus().Publish(new ManageInvitEvent(action, vo));
        }
    }
}
