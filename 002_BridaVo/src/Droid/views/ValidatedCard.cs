using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using BridaVo.Droid.EventBus.Events;
using BridaVo.vo;
using Com.Airbnb.Lottie;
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
        public ValidatedCard(Context context) : this(context, null) { }

        public ValidatedCard(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.challenge_card_validate, this, true);
            Button closeButton = FindViewById<Button>(Resource.Id.closeValidateButton);
            closeButton.Text = "close_button_label".Translate();
            closeButton.Click += (a, b) => AppEventBus.Instance.GetEventBus().Publish(new CloseChallengeModalEvent());
        }

        public void FillInfos(ChallengeVO vo)
        {
            FindViewById<TextView>(Resource.Id.cardValidateCongratLabel).Text = "validate_congrat_label".Translate();
            FindViewById<TextView>(Resource.Id.cardValidateDescriptionLabel).Text = vo.Title;
            FindViewById<TextView>(Resource.Id.cardValidatePointsLabel).Text = "+" + vo.Points + " " + "pts_label".Translate();
            ImageService.Instance.LoadUrl(DetailCard.ImageBaseURL + vo.ImageURL).Into(FindViewById<ImageView>(Resource.Id.cardValidateImageView));
        }

        /// <summary>
        /// Plays the check animation.
        /// </summary>
        public void StartAnimation()
        {
            FindViewById<LottieAnimationView>(Resource.Id.check_animation_view).PlayAnimation();
        }
    }
}
