/*
 * Read-only list of past notifications, showing each message in a recycled text cell.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using BridaVo.vo;

namespace BridaVo.Droid.Adapters
{
    public class TabHistoryListAdapter : BaseAdapter<NotificationVO>
    {
        List<NotificationVO> items;
        Activity context;

        public TabHistoryListAdapter(Activity context, List<NotificationVO> items) : base()
        {
            this.context = context;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override NotificationVO this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled view is reused as is; only its message text is replaced.
            View view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.notification_cell_layout, null);
            view.FindViewById<TextView>(Resource.Id.notifMessageTextView).Text = items[position].Message;
            return view;
        }
    }
}
