/*
 * Card shown for a validated challenge. The protected constructor takes a layout, a close event
 * and view ids in a fixed order: close button, congratulation, title, points, image, animation.
 * This lets another layout and event reuse the same logic. The close button publishes the event it
 * was given. FillInfos writes the texts and starts the image load. StartAnimation plays the check
 * animation on its own, so callers choose when it runs.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using BridaVo.Droid.EventBus.Events;
using BridaVo.vo;
using Com.Airbnb.Lottie;
using Redbus.Events;
using EventBus.Droid.eventbus;
using FFImageLoading;
using FFImageLoading.Work;
using I18NPortable;

namespace BridaVo.Droid.views
{
    /// <summary>
    /// Shown after a challenge is validated; its close button closes the challenge modal.
    /// </summary>
    public class ValidatedCard : RelativeLayout
    {
        // The layout's views: close button, congratulation, title, points, image, check animation.
        readonly int[] ids;

        public ValidatedCard(Context context) : this(context, null) { }

        public ValidatedCard(Context context, IAttributeSet attrs)
            : this(context, attrs, Resource.Layout.challenge_card_validate, new CloseChallengeModalEvent(),
                   Resource.Id.closeValidateButton, Resource.Id.cardValidateCongratLabel, Resource.Id.cardValidateDescriptionLabel,
                   Resource.Id.cardValidatePointsLabel, Resource.Id.cardValidateImageView, Resource.Id.check_animation_view) { }

        /// <summary>
        /// ids needs at least six entries in the order above; the first is used here and the rest
        /// by FillInfos and StartAnimation.
        /// </summary>
        protected ValidatedCard(Context context, IAttributeSet attrs, int layout, EventBase closeEvent, params int[] ids) : base(context, attrs)
        {
            this.ids = ids;
            LayoutInflater.From(context).Inflate(layout, this, true);
            Button closeButton = FindViewById<Button>(ids[0]);
            closeButton.Text = "close_button_label".Translate();
            // The same event instance is published on every click.
            closeButton.Click += (a, b) => AppEventBus.Instance.GetEventBus().Publish(closeEvent);
        }

        public void FillInfos(ActivityVO vo)
        {
            FindViewById<TextView>(ids[1]).Text = "validate_congrat_label".Translate();
            FindViewById<TextView>(ids[2]).Text = vo.Title;
            // For Points 50 this shows "+50", a space, then the translated points label.
            FindViewById<TextView>(ids[3]).Text = "+" + vo.Points + " " + "pts_label".Translate();
            // The URL is DetailCard.ImageBaseURL followed by the activity's ImageURL;
            // FFImageLoading fills the view asynchronously, after this method returns.
            ImageService.Instance.LoadUrl(DetailCard.ImageBaseURL + vo.ImageURL).Into(FindViewById<ImageView>(ids[4]));
        }

        /// <summary>
        /// Plays the check animation.
        /// </summary>
        public void StartAnimation()
        {
            FindViewById<LottieAnimationView>(ids[5]).PlayAnimation();
        }
    }
}
