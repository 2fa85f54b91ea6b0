/*
 * Card view for an event's details. FillInfos stores the event's page address for the link button
 * and fills in the title, description, points, date or date range and image. The back action is
 * registered by the caller.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using BridaVo.Droid.Helpers;
using BridaVo.vo;
using FFImageLoading;
using FFImageLoading.Work;
using I18NPortable;

namespace BridaVo.Droid.views
{
    /// <summary>
    /// Back side of an event card: the event's details, its web page and a back button.
    /// </summary>
    public class EventDetailCard : RelativeLayout
    {
        Action onBack;
        /// <summary>
        /// Set by FillInfos and read when the link button is tapped.
        /// </summary>
        string url;

        public EventDetailCard(Context context) : this(context, null) { }

        public EventDetailCard(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.event_card_detail, this, true);
            FindViewById<ImageButton>(Resource.Id.eventDetailbackButton).Click += (a, b) => onBack?.Invoke();
            Button urlButton = FindViewById<Button>(Resource.Id.eventDetailUrlButton);
            urlButton.Text = "event_url_button".Translate();
            // Opens the page with whatever app handles ActionView for that address.
            urlButton.Click += (a, b) => Context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(url)));
        }

        public void FillInfos(EventVO vo)
        {
            url = vo.Url;
            FindViewById<TextView>(Resource.Id.eventDetailTitleLabel).Text = vo.Title;
            FindViewById<TextView>(Resource.Id.eventDetailDescriptionLabel).Text = vo.Description;
            FindViewById<TextView>(Resource.Id.eventDetailPointsLabel).Text = vo.Points + " " + "pts_label".Translate();
            string date = LornerenHelper.ConvertDate(vo.StartDate, "yyyy-MM-dd", "dd.MM.yyyy");
            // A one-day event shows a single date. Otherwise the end date is appended after " - ".
            if (vo.StartDate != vo.EndDate)
            {
                date += " - " + LornerenHelper.ConvertDate(vo.EndDate, "yyyy-MM-dd", "dd.MM.yyyy");
            }
            FindViewById<TextView>(Resource.Id.eventDetailDateLabel).Text = date;
            // Hides the link button when the event has no page, so there is nothing empty to open.
            FindViewById<Button>(Resource.Id.eventDetailUrlButton).Visibility = string.IsNullOrEmpty(url) ? ViewStates.Gone : ViewStates.Visible;
            ImageService.Instance.LoadUrl(DetailCard.ImageBaseURL + vo.ImageURL).Into(FindViewById<ImageView>(Resource.Id.eventDetailImgView));
        }

        public void OnBackTouched(Action handler)
        {
            onBack = handler;
        }
    }
}
