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
    /// Shown after an event check-in; its close button closes the events modal.
    /// </summary>
    public class EventValidatedCard : RelativeLayout
    {
        public EventValidatedCard(Context context) : this(context, null) { }

        public EventValidatedCard(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.event_card_validate, this, true);
            Button closeButton = FindViewById<Button>(Resource.Id.closeEventValidateButton);
            closeButton.Text = "close_button_label".Translate();
            closeButton.Click += (a, b) => AppEventBus.Instance.GetEventBus().Publish(new CloseEventModalEvent());
        }

        public void FillInfos(EventVO vo)
        {
            FindViewById<TextView>(Resource.Id.eventValidateCongratLabel).Text = "validate_congrat_label".Translate();
            FindViewById<TextView>(Resource.Id.eventValidateDescriptionLabel).Text = vo.Title;
            FindViewById<TextView>(Resource.Id.eventValidatePointsLabel).Text = "+" + vo.Points + " " + "pts_label".Translate();
            ImageService.Instance.LoadUrl(DetailCard.ImageBaseURL + vo.ImageURL).Into(FindViewById<ImageView>(Resource.Id.eventValidateImageView));
        }

        public void StartAnimation()
        {
            FindViewById<LottieAnimationView>(Resource.Id.event_check_animation_view).PlayAnimation();
        }
    }
}
