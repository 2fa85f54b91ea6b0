/*
 * List adapter for events. The active and past lists are joined into one list, with the active
 * ones first. Each row shows the title, a date or date range, the points and a remote image. The
 * index where past events begin is remembered so those rows can be drawn at half opacity. Recycled
 * row views are refilled in full, opacity included.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using BridaVo.Droid.Helpers;
using BridaVo.vo;
using FFImageLoading;
using FFImageLoading.Work;
using I18NPortable;

namespace BridaVo.Droid.Adapters
{
    /// <summary>
    /// Active events first, then past events, which are dimmed.
    /// </summary>
    public class EventListAdapter : BaseAdapter<EventVO>
    {
        List<EventVO> items;
        /// <summary>
        /// The first past event's position. Any position below this is an active event.
        /// </summary>
        int activeCount;
        Activity context;

        public EventListAdapter(Activity context, List<EventVO> active, List<EventVO> past) : base()
        {
            this.context = context;
            activeCount = active.Count;
            // Copying into a new list keeps AddRange from changing the caller's active list.
            items = new List<EventVO>(active);
            items.AddRange(past);
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public EventVO GetItemVO(int position)
        {
            return items[position];
        }

        public override EventVO this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            EventVO item = items[position];
            View view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.event_list_cell_layout, null);

            view.FindViewById<TextView>(Resource.Id.eventsListTitleLabel).Text = item.Title;
            // StartDate must be "yyyy-MM-dd"; ParseExact throws on any other form or on null.
            string date = LornerenHelper.ConvertDate(item.StartDate, "yyyy-MM-dd", "dd.MM.yyyy");
            // A one-day event shows a single date. A longer one shows "start - end" in dd.MM.yyyy.
            if (item.StartDate != item.EndDate)
            {
                date += " - " + LornerenHelper.ConvertDate(item.EndDate, "yyyy-MM-dd", "dd.MM.yyyy");
            }
            view.FindViewById<TextView>(Resource.Id.eventsListDateLabel).Text = date;
            view.FindViewById<TextView>(Resource.Id.eventsListPointLabel).Text = item.Points + " " + "pts_label".Translate();
            // ImageURL is a file name appended to a fixed image base address.
            ImageService.Instance.LoadUrl("https://api.rides-app.example/img/moto/" + item.ImageURL).Into(view.FindViewById<ImageView>(Resource.Id.eventListImage));
            // Opacity is set on every call, because a recycled view may still carry a past row's
            // 0.5. For example, with 3 active and 2 past events, positions 3 and 4 are dimmed.
            view.Alpha = position < activeCount ? 1 : 0.5f;
            return view;
        }
    }
}
