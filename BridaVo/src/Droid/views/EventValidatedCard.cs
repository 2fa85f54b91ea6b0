/*
 * Event variant of the validated card: it passes its own layout and view ids to ValidatedCard.
 */
using Android.Content;
using Android.Util;
using BridaVo.Droid.EventBus.Events;

namespace BridaVo.Droid.views
{
    /// <summary>
    /// Shown after an event check-in; its close button closes the events modal.
    /// </summary>
    public class EventValidatedCard : ValidatedCard
    {
        public EventValidatedCard(Context context) : this(context, null) { }

        /// <summary>
        /// Each card gets its own CloseEventModalEvent instance, passed to the base with the layout
        /// and the ids of the close button, labels, image and check animation.
        /// </summary>
        public EventValidatedCard(Context context, IAttributeSet attrs)
            : base(context, attrs, Resource.Layout.event_card_validate, new CloseEventModalEvent(),
                   Resource.Id.closeEventValidateButton, Resource.Id.eventValidateCongratLabel, Resource.Id.eventValidateDescriptionLabel,
                   Resource.Id.eventValidatePointsLabel, Resource.Id.eventValidateImageView, Resource.Id.event_check_animation_view) { }
    }
}
