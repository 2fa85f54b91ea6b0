/*
 * Card view for a challenge's details. It inflates its own layout and hooks up the back and
 * directions buttons once. Callers register one action per button, and FillInfos writes the
 * challenge into the labels and image.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using BridaVo.vo;
using FFImageLoading;
using FFImageLoading.Work;
using I18NPortable;

namespace BridaVo.Droid.views
{
    /// <summary>
    /// Back side of a challenge card: the challenge's details, a back button and a button that
    /// opens directions to it.
    /// </summary>
    public class DetailCard : RelativeLayout
    {
        Action onBack;
        Action onMap;

        public DetailCard(Context context) : this(context, null) { }

        public DetailCard(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.challenge_card_detail, this, true);
            // Uses ?. so that a tap before OnBackTouched has set a handler does nothing.
            FindViewById<ImageButton>(Resource.Id.detailbackButton).Click += (a, b) => onBack?.Invoke();
            Button mapButton = FindViewById<Button>(Resource.Id.challengeDirectionButton);
            mapButton.Text = "direction_button_label".Translate();
            mapButton.Click += (a, b) => onMap?.Invoke();
        }

        public void FillInfos(ChallengeVO vo)
        {
            FindViewById<TextView>(Resource.Id.cardDetailTitleLabel).Text = vo.Title;
            FindViewById<TextView>(Resource.Id.cardDetailDescriptionLabel).Text = vo.Description;
            FindViewById<TextView>(Resource.Id.cardDetailPointsLabel).Text = vo.Points + " " + "pts_label".Translate();
            // Cantons must not be null, because string.Join throws on a null list. For example,
            // two cantons show as "A, B".
            FindViewById<TextView>(Resource.Id.cardDetailCantonLabel).Text = "canton_label".Translate() + ": " + string.Join(", ", vo.Cantons);
            ImageService.Instance.LoadUrl(ImageBaseURL + vo.ImageURL).Into(FindViewById<ImageView>(Resource.Id.cardDetailImgView));
        }

        public void OnBackTouched(Action handler)
        {
            // Each call replaces the previous handler instead of adding another one.
            onBack = handler;
        }

        public void OnMapButtonTouched(Action handler)
        {
            onMap = handler;
        }

        /// <summary>
        /// Shared with EventDetailCard; an activity's ImageURL is appended to it.
        /// </summary>
        internal const string ImageBaseURL = "https://api.rides-app.example/img/moto/";
    }
}
