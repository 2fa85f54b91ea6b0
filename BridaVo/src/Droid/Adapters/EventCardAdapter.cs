/*
 * Binds event items to a card showing title, a date or date range, a fixed translated message,
 * canton, points and a circular remote image. GetView inflates a card only when no recycled view
 * is given and stores a ViewHolder of its child views on the Tag. It also wires the close click
 * and the detail touch to two Action fields. Callers set those actions through the two setters,
 * and the lambdas read them only when an event fires, so they can be set before or after cards
 * exist.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using FFImageLoading;
using FFImageLoading.Config;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using BridaVo.services;
using BridaVo.vo;
using BridaVo.Droid.Helpers;
using Android;
using I18NPortable;

namespace BridaVo.Droid.Adapters
{
    public class EventCardAdapter : ArrayAdapter<EventVO>
    {
        public EventCardAdapter(Context context) : base(context, 0) { }

        /// <summary>
        /// Holds the card's child views, looked up once per inflation and reused for every later
        /// bind of the same view.
        /// </summary>
        class ViewHolder : Java.Lang.Object
        {
            public TextView TitleLabel { get; }
            public TextView DateLabel { get; }
            public TextView DescriptionLabel { get; }
            public TextView CantonLabel { get; }
            public TextView PointsLabel { get; }
            public ImageView ImgView { get; }
            public Button CloseButton { get; }
            public ImageButton DetailButton { get; }

            public ViewHolder(View view)
            {
                TitleLabel = view.FindViewById<TextView>(Resource.Id.title);
                DateLabel = view.FindViewById<TextView>(Resource.Id.date);
                DescriptionLabel = view.FindViewById<TextView>(Resource.Id.description);
                CantonLabel = view.FindViewById<TextView>(Resource.Id.canton);
                PointsLabel = view.FindViewById<TextView>(Resource.Id.VP);
                ImgView = view.FindViewById<ImageView>(Resource.Id.eventImg);
                CloseButton = view.FindViewById<Button>(Resource.Id.close_button);
                DetailButton = view.FindViewById<ImageButton>(Resource.Id.detail_button);
            }

            protected ViewHolder(IntPtr javaRef, JniHandleOwnership transfer) : base(javaRef, transfer) { }
        }

        /// <summary>
        /// Overwritten on each GetView with that call's item, so it refers to the most recently
        /// bound event.
        /// </summary>
        EventVO vo;
        ViewGroup parent;

        public override View GetView(int position, View contentView, ViewGroup parent)
        {
            this.parent = parent;

            ViewHolder viewHolder;
            if (contentView == null)
            {
                // Inflated against parent with attachToRoot false: the card gets layout parameters
                // resolved for the parent, while the list view attaches it itself.
                contentView = LayoutInflater.From(Context).Inflate(Resource.Layout.EventCardLayout, parent, false);
                viewHolder = new ViewHolder(contentView);
                contentView.Tag = viewHolder;
                // Subscribed once per inflated view, so a recycled card fires each handler once,
                // and a missing handler throws NullReferenceException.
                viewHolder.CloseButton.Click += (a, b) => onCloseModalHandler();

                viewHolder.DetailButton.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    // Acts only on Up, so one tap invokes the handler once rather than also for
                    // the Down and Move events.
                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        onGoDetailHandler();
                    }
                };
            }
            else
            {
                viewHolder = (ViewHolder)contentView.Tag;
            }

            vo = GetItem(position);

            viewHolder.TitleLabel.Text = vo.Title;
            viewHolder.DescriptionLabel.Text = "event_msg".Translate();
            // E.g. Points 40 yields "40 " followed by the translation of "pts_label".
            viewHolder.PointsLabel.Text = vo.Points + " " + "pts_label".Translate();
            // The translated "canton_label" text, then ": ", then the canton value as stored on
            // the item.
            viewHolder.CantonLabel.Text = "canton_label".Translate() + ": " + vo.Canton;

            // Dates are compared as given. Differing values show "start - end", equal values a
            // single date. Every date goes through LornerenHelper.ConvertDate with the same input
            // and output patterns.
            if (vo.StartDate != vo.EndDate)
            {
                viewHolder.DateLabel.Text = LornerenHelper.ConvertDate(vo.StartDate, "yyyy-mm-dd", "dd.mm.yyyy") + " - " + LornerenHelper.ConvertDate(vo.EndDate, "yyyy-mm-dd", "dd.mm.yyyy");
            }
            else
            {
                viewHolder.DateLabel.Text = LornerenHelper.ConvertDate(vo.StartDate, "yyyy-mm-dd", "dd.mm.yyyy");
            }

            string baseURL = "https://api.rides-app.example/";

            // Builds the image URL from the base, "img/moto/" and ImageURL, showing the bundled
            // placeholder while loading. It crops to a circle with border width 30, using the
            // premium colour when Type is ChallengeType.premium and white otherwise.
            ImageService.Instance.LoadUrl(baseURL + "img/moto/" + vo.ImageURL)
            .LoadingPlaceholder("loading_pic.png", ImageSource.CompiledResource)
                                     .Transform(new CircleTransformation(30, vo.Type == ChallengeType.premium ? ColorHelper.PremiumColor : "#ffffff"))
                                     .Into(viewHolder.ImgView);


            return contentView;
        }

        /// <summary>
        /// Set through the setters below; each setter replaces the stored action rather than adding
        /// to it.
        /// </summary>
        Action onCloseModalHandler;
        Action onGoDetailHandler;

        public void SetOnCloseHandler(Action handler)
        {
            onCloseModalHandler = handler;
        }

        public void SetOnGoDetailHandler(Action handler)
        {
            onGoDetailHandler = handler;
        }


    }
}
