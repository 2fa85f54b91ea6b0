/*
 * Binds challenge items, held by the ArrayAdapter base and read with GetItem, to a card showing
 * title, a fixed translated message, points, a circular remote image and a favourite icon. GetView
 * inflates a card only when no recycled view is passed in. It caches the child views in a
 * ViewHolder on the view's Tag and wires the favourite, detail and close buttons to three Action
 * fields. Callers fill those fields through the setter methods. The button lambdas read the fields
 * only when an event fires, so setters may run before or after cards are created.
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
    public class ChallengeCardAdapter : ArrayAdapter<ChallengeVO>
    {
        public ChallengeCardAdapter(Context context) : base(context, 0) { }

        /// <summary>
        /// Caches the card's child views, found once at inflation, so later binds of a recycled
        /// card skip the FindViewById lookups.
        /// </summary>
        class ViewHolder : Java.Lang.Object
        {
            public TextView TitleLabel { get; }
            public TextView DescriptionLabel { get; }
            public TextView PointsLabel { get; }
            public ImageView ImgView { get; }
            public ImageButton FavButton { get; }
            public Button CloseButton { get; }
            public ImageButton DetailButton { get; }

            public ViewHolder(View view)
            {
                TitleLabel = view.FindViewById<TextView>(Resource.Id.titleLabel);
                DescriptionLabel = view.FindViewById<TextView>(Resource.Id.descriptionLabel);
                PointsLabel = view.FindViewById<TextView>(Resource.Id.pointsLabel);
                ImgView = view.FindViewById<ImageView>(Resource.Id.challengeImg);
                FavButton = view.FindViewById<ImageButton>(Resource.Id.cardLikeButton);
                CloseButton = view.FindViewById<Button>(Resource.Id.closeButton);
                DetailButton = view.FindViewById<ImageButton>(Resource.Id.detailButton);
            }

            /// <summary>
            /// Activation constructor the Xamarin.Android runtime uses when it wraps an existing
            /// Java instance for the given handle.
            /// </summary>
            protected ViewHolder(IntPtr javaRef, JniHandleOwnership transfer) : base(javaRef, transfer) { }
        }

        /// <summary>
        /// Overwritten on every GetView call, so it holds the item of the most recently bound card.
        /// </summary>
        ChallengeVO vo;
        ViewGroup parent;
        public bool istopItem = false;


        public override View GetView(int position, View contentView, ViewGroup parent)
        {
            this.parent = parent;

            ViewHolder viewHolder;
            if (contentView == null)
            {
                // Inflated with a null root, so the layout parameters on the card's root element
                // are not resolved against a parent.
                contentView = LayoutInflater.From(Context).Inflate(Resource.Layout.challengeCardLayout, null);
                viewHolder = new ViewHolder(contentView);
                contentView.Tag = viewHolder;
                // Subscribed once per inflated view, so a recycled card fires each handler once.
                viewHolder.FavButton.Touch += (object sender, View.TouchEventArgs e) =>
                {
                    // Acts only on Up, so one tap calls the handler once rather than for each
                    // Down, Move and Up event.
                    if (e.Event.Action == MotionEventActions.Up)
                    {
                        onFavorizeHandler();
                    }
                };

                viewHolder.CloseButton.Click += (a, b) => onCloseModalHandler();

                viewHolder.DetailButton.Touch += (object sender, View.TouchEventArgs e) =>
                {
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

            // Binding runs for new and recycled views alike, so a reused card shows the current
            // item and not the one it showed before.
            vo = GetItem(position);


            viewHolder.TitleLabel.Text = vo.Title;
            viewHolder.DescriptionLabel.Text = "challenge_msg".Translate();
            // E.g. Points 50 yields "50 " followed by the translation of "pts_label".
            viewHolder.PointsLabel.Text = vo.Points + " " + "pts_label".Translate();

            string baseURL = "https://api.rides-app.example/";
            // Loads baseURL + "img/moto/" + ImageURL and shows the bundled placeholder while
            // loading. The image is cropped to a circle with border width 30:
            // ChallengeType.premium items get ColorHelper.PremiumColor as the border, all others
            // white.
            ImageService.Instance.LoadUrl(baseURL + "img/moto/" + vo.ImageURL)
            .LoadingPlaceholder("loading_pic.png", ImageSource.CompiledResource)
                                     .Transform(new CircleTransformation(30, vo.Type == ChallengeType.premium ? ColorHelper.PremiumColor : "#ffffff"))
                                     .Into(viewHolder.ImgView);

            // Set on every bind, so a recycled card switches icons based only on whether Status
            // equals "favorite".
            viewHolder.FavButton.SetImageResource(vo.Status == "favorite" ? Resource.Drawable.AppModelSubmitSelected : Resource.Drawable.notFavorizeButtonPng);


            return contentView;
        }

        /// <summary>
        /// Invoked by the button lambdas; each stays null until its setter runs, and invoking a
        /// null Action throws NullReferenceException.
        /// </summary>
        Action onCloseModalHandler;
        Action onGoDetailHandler;
        Action onFavorizeHandler;

        public void SetOnCloseHandler(Action handler)
        {
            onCloseModalHandler = handler;
        }

        public void SetOnGoDetailHandler(Action handler)
        {
            onGoDetailHandler = handler;
        }

        public void SetOnFavorizeHandler(Action handler)
        {
            onFavorizeHandler = handler;
        }
    }
}
