/*
 * Two panels for the groups screen, each inflating its layout into itself. In TabGroup, tapping a
 * list row asks the list's adapter for the group at that position. When there is one, the hosting
 * MainActivity opens that group's detail. Its two buttons get translated labels and publish
 * create-group and recommend-app events on the app's event bus for other code to handle.
 * TabHistory only inflates its layout.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using BridaVo.Droid.Adapters;
using BridaVo.Droid.EventBus.Events;
using BridaVo.vo;
using EventBus.Droid.eventbus;
using I18NPortable;

namespace BridaVo.Droid.views
{
    /// <summary>
    /// Groups sub-tab: invitations and groups (a group row opens its detail), a button to create a
    /// group and one to recommend the app.
    /// </summary>
    public class TabGroup : LinearLayout
    {
        public TabGroup(Context context) : this(context, null) { }

        public TabGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.tab_group_layout, this, true);
            ListView listView = FindViewById<ListView>(Resource.Id.tabGroupListView);
            // Relies on the list's adapter being a TabGroupListAdapter and the view's Context
            // being a MainActivity, since both are cast without checks.
            listView.ItemClick += (a, e) =>
            {
                GroupVO vo = ((TabGroupListAdapter)listView.Adapter).GetGroupVO(e.Position);
                // A null result means the tapped row holds no group, and the tap does nothing.
                if (vo != null)
                {
                    ((MainActivity)Context).LoadGroupDetailFragment(vo);
                }
            };

            Button createButton = FindViewById<Button>(Resource.Id.tabCreateGroupButton);
            createButton.Text = "create_group".Translate();
            // Publishes a new event object on every click.
            createButton.Click += (a, b) => AppEventBus.Instance.GetEventBus().Publish(new GoCreateGroup());

            Button recoButton = FindViewById<Button>(Resource.Id.tabRecoAppButton);
            recoButton.Text = "recommand_app_button".Translate();
            recoButton.Click += (a, b) => AppEventBus.Instance.GetEventBus().Publish(new RecommandAppEvent());
        }
    }

    /// <summary>
    /// History sub-tab; its list is filled by GroupsFragment.
    /// </summary>
    public class TabHistory : LinearLayout
    {
        public TabHistory(Context context) : this(context, null) { }

        public TabHistory(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.tab_history_layout, this, true);
        }
    }
}
