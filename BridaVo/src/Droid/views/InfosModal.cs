/*
 * Info overlays that share one base class. Each subclass passes its layout, the ids of its title,
 * text and dismiss button, and a translation key. The base sets the texts from that key, makes the
 * button hide the overlay, and starts the overlay hidden.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using I18NPortable;

namespace BridaVo.Droid.views
{
    /// <summary>
    /// Info overlay: a title, a text and a button that hides it. Hidden until a screen shows it.
    /// The texts are the translation keys "&lt;key&gt;_title" and "&lt;key&gt;_content".
    /// </summary>
    public abstract class InfosModal : RelativeLayout
    {
        protected InfosModal(Context context, IAttributeSet attrs, int layout, int titleId, int contentId, int dismissId, string key) : base(context, attrs)
        {
            LayoutInflater.From(context).Inflate(layout, this, true);
            // The key "infos_events" gives the title key "infos_events_title" and the text key
            // "infos_events_content".
            FindViewById<TextView>(titleId).Text = (key + "_title").Translate();
            FindViewById<TextView>(contentId).Text = (key + "_content").Translate();
            Button dismissButton = FindViewById<Button>(dismissId);
            // The dismiss label is the fixed text "OK" and is not translated.
            dismissButton.Text = "OK";
            dismissButton.Click += (a, b) => Visibility = ViewStates.Gone;
            // The overlay stays hidden until a screen makes it visible.
            Visibility = ViewStates.Gone;
        }
    }

    public class InfosChallenges : InfosModal
    {
        public InfosChallenges(Context context) : this(context, null) { }

        /// <summary>
        /// Each subclass uses its own layout and ids; only the key pattern is shared, here
        /// "infos_challenges".
        /// </summary>
        public InfosChallenges(Context context, IAttributeSet attrs) : base(context, attrs, Resource.Layout.infos_challenges,
            Resource.Id.infosChallengesPopupTitle, Resource.Id.infosChallengesPopupContent, Resource.Id.challengesInfosDismissButton, "infos_challenges") { }
    }

    public class InfosEvent : InfosModal
    {
        public InfosEvent(Context context) : this(context, null) { }

        public InfosEvent(Context context, IAttributeSet attrs) : base(context, attrs, Resource.Layout.infos_events,
            Resource.Id.infosEventsPopupTitle, Resource.Id.infosEventsPopupContent, Resource.Id.eventInfosDismissButton, "infos_events") { }
    }

    public class InfosGroup : InfosModal
    {
        public InfosGroup(Context context) : this(context, null) { }

        public InfosGroup(Context context, IAttributeSet attrs) : base(context, attrs, Resource.Layout.infos_groups,
            Resource.Id.infosGroupsPopupTitle, Resource.Id.infosGroupsPopupContent, Resource.Id.groupInfosDismissButton, "infos_groups") { }
    }

    public class InfosEndGame : InfosModal
    {
        public InfosEndGame(Context context) : this(context, null) { }

        public InfosEndGame(Context context, IAttributeSet attrs) : base(context, attrs, Resource.Layout.infos_endgame,
            Resource.Id.infosEndGameTitle, Resource.Id.infosEndGameContent, Resource.Id.endGameInfosDismissButton, "infos_endgame") { }
    }
}
