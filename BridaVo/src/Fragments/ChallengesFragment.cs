/*
 * Shows a list of challenges in one of three sections, filtered by canton and type, and opens a
 * modal with a swipeable stack of challenge cards when an item is tapped. ApiService fetches
 * challenges and refreshes their status, and AppModel supplies the filtered lists for the ListView
 * adapters. The card stack is built from resultsCards, with the chosen challenge inserted first.
 * CardStackView.TopIndex is used as an index into resultsCards everywhere, so the card adapter and
 * that list must stay in the same order. Views are inflated and wired in OnCreateView, but the
 * card stack, data and animations are set up only when the enter transition completes, or at once
 * when skipAnimation is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using BridaVo.Droid;
using BridaVo.Droid.Fragments;
using BridaVo.Droid.views;
using Android.Support.V7.App;
using Redbus;
using Redbus.Interfaces;
using BridaVo.Droid.EventBus.Events;
using EventBus.Droid.eventbus;
using static Android.Views.View;
using Android.Net;
using BridaVo.services;
using Android.Animation;
using BridaVo.Droid.Adapters;
using Com.Pridalin.Android.CardStackView;
using BridaVo.vo;
using AndroidHUD;
using static BridaVo.services.AppModel;
using Android.Support.V4.Content;
using Exception = Java.Lang.Exception;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using Uri = Android.Net.Uri;
using I18NPortable;
using Android.Content.PM;

namespace BridaVo.Fragments
{
    public class ChallengesFragment : MainTabFragment
    {
        /// <summary>
        /// Holds a ChallengeSection value cast to int. It starts at 0 (All), and ReloadCurrentList
        /// treats any value other than Favorites or Validated as the normal list.
        /// </summary>
        private int currentChallengeSection;
        private ListView listView;
        private CardStackView _cardStackView;
        private DetailCard detailCard;
        private ValidatedCard validatedCard;
        private ViewGroup rootGroup;
        private RelativeLayout modalContainer;
        private ChallengeCardAdapter _adapter;
        /// <summary>
        /// Challenges returned by the API fetch. When the status update succeeds they are replaced
        /// by AppModel's unfiltered normal list, which fills the ListView on first load.
        /// </summary>
        private List<ChallengeVO> results;
        /// <summary>
        /// Backing list of the card stack, which every TopIndex lookup reads. SetCardToItem
        /// rebuilds it, getCardAdapter fills it when it is still null, and Paginate doubles it.
        /// </summary>
        private List<ChallengeVO> resultsCards;
        /// <summary>
        /// Set by OpenCardToItemWhenLoaded so that OpenCard, at the end of LoadItems, opens the
        /// stack on selectedVO. It is cleared after one use.
        /// </summary>
        private bool needOpenCard = false;
        private ChallengeVO selectedVO;
        private Button allChallengesButton;
        private Button currentChallengesButton;
        private Button validatedChallengesButton;
        private Button validateButton;
        private Button validateInstagramButton;
        private Button allButton;
        private Button cantonButton;
        private Button typeButton;
        /// <summary>
        /// An empty string means no canton filter. The type filter below works the same way, but it
        /// stores a category Id rather than the title shown on the button.
        /// </summary>
        private string currentSelectedCanton = "";
        private string currentSelectedType = "";
        private TextView validateInstagramButtonDescription;
        private RelativeLayout challengeCardAnimContainer;
        private LinearLayout instagramButtonWrapper;
        /// <summary>
        /// Creates the fragment with an empty argument bundle.
        /// </summary>
        public static ChallengesFragment NewInstance()
        {
            return new ChallengesFragment
            {
                Arguments = new Bundle()
            };
        }

        /// <summary>
        /// Static, so all instances share it. A list tap, OpenCardToItemWhenLoaded and each swipe
        /// set it, and OnFavorize, Favorize and Unfavorize read it to find the challenge to
        /// bookmark.
        /// </summary>
        public static ChallengeVO SelectedChallengeVO = null;
        /// <summary>
        /// LoadAnimations inflates these sets again before each modal or detail animation, so every
        /// run starts from new AnimatorSet objects.
        /// </summary>
        private AnimatorSet mSetRightOut;
        private AnimatorSet mSetLeftIn;
        private AnimatorSet mSetFadeIn;
        private AnimatorSet mSetFadeOut;
        /// <summary>
        /// Token for the CloseChallengeModalEvent subscription. InitListeners subscribes only while
        /// it is null.
        /// </summary>
        private SubscriptionToken closeChallengeEventToken;
        private ImageButton settingsButton;

        /// <summary>
        /// Its values are stored in currentChallengeSection as ints through casts.
        /// </summary>
        enum ChallengeSection
        {
            All = 0  ,
            Favorites = 1,
            Validated = 2



        }

        public override void TabFragmentExitTransitionComplete()
        {
            base.TabFragmentExitTransitionComplete();
        }

        /// <summary>
        /// Swipe handling, data loading and animator setup are deferred to this point, after the
        /// tab's enter transition, and they use the views found by MapViews.
        /// </summary>
        public override void TabFragmentEnterTransitionComplete()
        {
            base.TabFragmentEnterTransitionComplete();
            SetupCardStack();
            LoadItems();
            LoadAnimations();
        }


        /// <summary>
        /// Inflates the layout without a parent, then maps, localizes and wires the views in that
        /// order. When skipAnimation is set, the deferred setup is started here directly.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.challenges_layout, null);
            rootGroup = (ViewGroup)view;
            MapViews();
            Localize();
            InitListeners();


            if (this.skipAnimation)
            {
                TabFragmentEnterTransitionComplete();
            }

            return view;
        }

        /// <summary>
        /// Looks up every view inside rootGroup. Later methods use these fields without null
        /// checks, so this must run before Localize and InitListeners.
        /// </summary>
        private void MapViews()
        {
            listView = (ListView)rootGroup.FindViewById(Resource.Id.listview);
            validateButton = (Button)rootGroup.FindViewById(Resource.Id.validateButton);
            allChallengesButton = (Button)rootGroup.FindViewById(Resource.Id.allChallengesButton);
            currentChallengesButton = (Button)rootGroup.FindViewById(Resource.Id.currentChallengesButton);
            validatedChallengesButton = (Button)rootGroup.FindViewById(Resource.Id.validatedChallengesButton);
            detailCard = this.rootGroup.FindViewById<DetailCard>(Resource.Id.challengeAnimGroup);
            validatedCard = this.rootGroup.FindViewById<ValidatedCard>(Resource.Id.validatedCardContainer);
            modalContainer = this.rootGroup.FindViewById<RelativeLayout>(Resource.Id.modalContainer);
            challengeCardAnimContainer = this.rootGroup.FindViewById<RelativeLayout>(Resource.Id.challengeCardAnimContainer);

            allButton = this.rootGroup.FindViewById<Button>(Resource.Id.all_button);
            cantonButton = this.rootGroup.FindViewById<Button>(Resource.Id.canton_button);
            typeButton = this.rootGroup.FindViewById<Button>(Resource.Id.type_button);
            
            _cardStackView = rootGroup.FindViewById<CardStackView>(Resource.Id.card_stack_view);
            validateInstagramButton = (Button)rootGroup.FindViewById(Resource.Id.validateInstagramButton);
            instagramButtonWrapper = this.rootGroup.FindViewById<LinearLayout>(Resource.Id.instagramButtonWrapper);
            validateInstagramButtonDescription = rootGroup.FindViewById<TextView>(Resource.Id.instagramButtonTextDescription);
            settingsButton = (ImageButton)rootGroup.FindViewById(Resource.Id.settingsButton);
            validateInstagramButton.Text = "instagram_button".Translate();
        }

        /// <summary>
        /// Sets the labels from translation keys. The all button reuses the canton and type keys to
        /// restore the default labels after the filters are cleared.
        /// </summary>
        private void Localize()
        {
            validateButton.Text = "validate_not_button_label".Translate();
            allChallengesButton.Text = "challenges_button_label".Translate();
            currentChallengesButton.Text = "current_butto_label".Translate();
            validatedChallengesButton.Text = "complete_butto_label".Translate();
            allButton.Text = "all_butto_label".Translate();
            cantonButton.Text = "canton_butto_label".Translate();
            typeButton.Text = "type_butto_label".Translate();
            validateInstagramButtonDescription.Text = "instagram_share_text".Translate();
        }

        /// <summary>
        /// Attaches the swipe handler and hides the modal until a list tap or OpenCard fills it.
        /// </summary>
        private void SetupCardStack()
        {
            _cardStackView.CardSwiped += (object sender, CardStackView.CardSwipedEventArgs e) =>
            {

                // Runs after the swipe has moved the stack, so TopIndex already names the new top
                // card; SelectedChallengeVO is kept in step with it because favouriting reads that
                // field rather than the index. The stack is refilled once four cards or fewer are
                // left.
                if (_cardStackView.TopIndex >= _adapter.Count - 4)
                {
                    // For example, with 10 cards in the adapter this runs once TopIndex reaches 6,
                    // and afterwards both the adapter and resultsCards hold 20.
                    Paginate();
                }
                SelectedChallengeVO = resultsCards[_cardStackView.TopIndex];
                // Recomputes the validate button for the new top card.
                SetValidateButtonState();

            };
            modalContainer.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Only records the request. The stack is built by OpenCard at the end of LoadItems, so a
        /// call made after loading has finished does not open the card until LoadItems completes
        /// again.
        /// </summary>
        public void OpenCardToItemWhenLoaded(ChallengeVO vo)
        {

            needOpenCard = true;
            SelectedChallengeVO = vo;
            selectedVO = vo;
        }

        /// <summary>
        /// Rebuilds the stack from the unfiltered normal list with the given challenge at index 0,
        /// so it is the first card on top. Reload then rebinds the adapter after a short delay.
        /// </summary>
        public void SetCardToItem(ChallengeVO vo)
        {
            resultsCards = AppModel.Instance.GetNormalChallenges("", "");
            resultsCards.Insert(0, vo);
            Reload();
        }

        /// <summary>
        /// Section buttons set the section and refresh the list. The canton and type buttons open
        /// picker dialogs, and the all button clears both filters and their labels before
        /// refreshing.
        /// </summary>
        private void InitListeners()
        {

            validateButton.Click += (a, b) =>
            {
                this.ValidateItem();
            };

            allChallengesButton.Click += (a, b) =>
            {
                this.currentChallengeSection = (int)ChallengeSection.All;
                this.ReloadCurrentList();
            };

            currentChallengesButton.Click += (a, b) =>
            {
                this.currentChallengeSection = (int)ChallengeSection.Favorites;
                this.ReloadCurrentList();
            };

            validatedChallengesButton.Click += (a, b) =>
            {
                this.currentChallengeSection = (int)ChallengeSection.Validated;
                this.ReloadCurrentList();
            };

            settingsButton.Click += (a, b) =>
            {
                ((MainActivity)Activity).LoadSettingsFragment();
            };

            cantonButton.Click += (a, b) =>
            {
                this.OpenCantonAlert();
            };

            typeButton.Click += (a, b) =>
            {
                this.OpenTypeAlert();
            };

            allButton.Click += (a, b) =>
            {
                this.currentSelectedType = "";
                this.currentSelectedCanton = "";
                this.cantonButton.Text = "canton_butto_label".Translate();
                this.typeButton.Text = "type_butto_label".Translate();
                this.ReloadCurrentList();
            };
            this.validateInstagramButton.Click += OpenInstagram;
            // Because of this guard, running InitListeners again while the token is held does not
            // add a second CloseChallengeModalEvent subscription.
            if (this.closeChallengeEventToken == null)
            {
                this.closeChallengeEventToken = AppEventBus.Instance.GetEventBus().Subscribe<CloseChallengeModalEvent>((CloseChallengeModalEvent obj) =>
                {
                    this.CloseModal();
                });

            }
        }

        /// <summary>
        /// Builds a new adapter from AppModel for the current section, passing the type filter
        /// first and then the canton filter. Any section value other than Favorites or Validated
        /// gets the normal list.
        /// </summary>
        private void ReloadCurrentList()
        {
            // Each reload takes ListView_ItemClick off before adding it again, so one tap runs it
            // once.
            this.listView.ItemClick -= ListView_ItemClick;
            if (this.currentChallengeSection == (int)ChallengeSection.Favorites)
            {
                this.listView.Adapter = new ChallengeListAdapter(Activity, AppModel.Instance.GetFavoriteChallenges(this.currentSelectedType, this.currentSelectedCanton));
                this.listView.ItemClick += ListView_ItemClick;
            }
            else if (currentChallengeSection == (int)ChallengeSection.Validated)
            {
                this.listView.Adapter = new ChallengeListAdapter(Activity, AppModel.Instance.GetValidateChallenges(this.currentSelectedType, this.currentSelectedCanton));
                this.listView.ItemClick += ListView_ItemClick;
            }
            else
            {
                this.listView.Adapter = new ChallengeListAdapter(Activity, AppModel.Instance.GetNormalChallenges(this.currentSelectedType, this.currentSelectedCanton));
                this.listView.ItemClick += ListView_ItemClick;
            }
        }

        /// <summary>
        /// Async void, so callers do not wait for it. It fetches all challenges, then asks for a
        /// status update, and it rebuilds the list from AppModel's unfiltered normal challenges
        /// only when that update reports success.
        /// </summary>
        private async void LoadItems()
        {
            results = await ApiService.Instance.GetAllChallengesAsync();
            var updated = await BridaVo.services.ApiService.Instance.UpdateActivitesStatusAsync();
            if (updated)
            {

                results = AppModel.Instance.GetNormalChallenges("", "");
                listView.Adapter = new ChallengeListAdapter(Activity, results);
                // Removing the handler before adding it keeps exactly one copy attached, even if
                // ReloadCurrentList has already wired the list.
                listView.ItemClick -= ListView_ItemClick;
                listView.ItemClick += ListView_ItemClick;

            }

            // Runs whether or not the update succeeded, so a pending open request is still served.
            OpenCard();
        }

        /// <summary>
        /// Handles a pending request once. needOpenCard is cleared before SetCardToItem, so a later
        /// LoadItems does not reopen the same card.
        /// </summary>
        private void OpenCard()
        {
            if (needOpenCard)
            {
                needOpenCard = false;
                SetCardToItem(selectedVO);
            }
        }

        /// <summary>
        /// Shows a blocking HUD and validates the top challenge by Id. On success it refreshes
        /// statuses before dismissing the HUD and showing the validated card. On failure it only
        /// dismisses the HUD.
        /// </summary>
        private async void ValidateItem()
        {


            AndHUD.Shared.Show(Activity, "Loading", -1, MaskType.Black);


            var validated = await ApiService.Instance.ValidateChallengeAsync(resultsCards[_cardStackView.TopIndex].Id);
            if (validated)
            {

                await ApiService.Instance.UpdateActivitesStatusAsync();
                AndHUD.Shared.Dismiss(Activity);
                ShowValidated();
            }
            else
            {
                AndHUD.Shared.Dismiss(Activity);
            }

        }

        /// <summary>
        /// Hides the stack, the validated card, the validate and Instagram controls, and the modal.
        /// detailCard's visibility is left unchanged here.
        /// </summary>
        public void ResetViewState()
        {
            validatedCard.Visibility = ViewStates.Gone;
            _cardStackView.Visibility = ViewStates.Gone;
            validateButton.Visibility = ViewStates.Gone;
            instagramButtonWrapper.Visibility = ViewStates.Gone;
            modalContainer.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Fresh animator sets are loaded first. ResetViewState hides the card views at once, and
        /// the listener added to the fade-out sets the modal container to Gone when the fade ends.
        /// </summary>
        private void CloseModal()
        {


            LoadAnimations();
            ResetViewState();
            mSetFadeOut.SetTarget(modalContainer);
            mSetFadeOut.Start();
            mSetFadeOut.RemoveAllListeners();
            mSetFadeOut.AddListener(new CardAnimatorListener(this.modalContainer));


        }

        /// <summary>
        /// Sets the given view to Gone in OnAnimationEnd. The start, repeat and cancel callbacks
        /// are empty.
        /// </summary>
        class CardAnimatorListener : Java.Lang.Object, Animator.IAnimatorListener
        {

            private View viewToHide;
            public CardAnimatorListener(View viewToHide)
            {
                this.viewToHide = viewToHide;
            }

            public void OnAnimationCancel(Animator animation)
            {
            }

            public void OnAnimationEnd(Animator animation)
            {
                this.viewToHide.Visibility = ViewStates.Gone;
            }

            public void OnAnimationRepeat(Animator animation)
            {
            }

            public void OnAnimationStart(Animator animation)
            {
            }
        }

        /// <summary>
        /// Inflates the four animator sets from resources. It also sets the camera distance of the
        /// stack and the detail card to 8000 times screen density, for example 8000 × 2.0 = 16000
        /// on a density of 2.0.
        /// </summary>
        private void LoadAnimations()
        {

            mSetRightOut = (AnimatorSet)AnimatorInflater.LoadAnimator(Activity, Resource.Animation.slide_out);
            mSetLeftIn = (AnimatorSet)AnimatorInflater.LoadAnimator(Activity, Resource.Animation.slide_in_left);
            mSetFadeIn = (AnimatorSet)AnimatorInflater.LoadAnimator(Activity, Resource.Animation.smooth_appear);
            mSetFadeOut = (AnimatorSet)AnimatorInflater.LoadAnimator(Activity, Resource.Animation.smooth_disappear);

            var distance = 8000;
            var scale = this.Resources.DisplayMetrics.Density * distance;
            _cardStackView.SetCameraDistance(scale);
            detailCard.SetCameraDistance(scale);
        }

        /// <summary>
        /// Fills the detail card from the top challenge and registers its back and map callbacks.
        /// It then runs the slide-out on the stack and the slide-in on the detail card together,
        /// with both visible during the run. The listener hides the stack when its slide ends.
        /// </summary>
        private void ShowDetail()
        {

            detailCard.FillInfos(resultsCards[_cardStackView.TopIndex]);
            detailCard.OnBackTouched(BackFromDetail);
            detailCard.OnMapButtonTouched(OpenItinerary);
            this.LoadAnimations();
            mSetRightOut.SetTarget(_cardStackView);
            mSetLeftIn.SetTarget(detailCard);
            mSetRightOut.Start();
            mSetLeftIn.Start();
            mSetRightOut.RemoveAllListeners();
            mSetRightOut.AddListener(new CardAnimatorListener(_cardStackView));
            _cardStackView.Visibility = ViewStates.Visible;
            detailCard.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// The card adapter calls this through SetOnFavorizeHandler. It unbookmarks when Status
        /// equals "favorite" and bookmarks otherwise. Favorize or Unfavorize dismiss the HUD shown
        /// here once the API answers.
        /// </summary>
        private void OnFavorize()
        {
            AndroidHUD.AndHUD.Shared.Show(this.Context, null, -1, AndroidHUD.MaskType.Black);
            if (ChallengesFragment.SelectedChallengeVO.Status == "favorite")
            {
                this.Unfavorize();
            }
            else
            {
                this.Favorize();
            }
        }

        /// <summary>
        /// On success it swaps the like icon on the current top card view and then refreshes
        /// statuses. The confirmation alert appears only when that refresh also reports success.
        /// </summary>
        private async void Favorize()
        {
            var favoriteted = await BridaVo.services.ApiService.Instance.BookmarkChallengeAsync(ChallengesFragment.SelectedChallengeVO.Id);
            AndroidHUD.AndHUD.Shared.Dismiss(this.Context);
            if (favoriteted)
            {
                _cardStackView.TopView.FindViewById<ImageButton>(Resource.Id.cardLikeButton).SetImageResource(Resource.Drawable.card_like_completed);
                var updated = await BridaVo.services.ApiService.Instance.UpdateActivitesStatusAsync();
                if (updated)
                {
                    this.ShowAlertFavorize();
                }
            }
        }
        /// <summary>
        /// Mirrors Favorize: on success it restores the default like icon and refreshes statuses,
        /// but shows no alert.
        /// </summary>
        private async void Unfavorize()
        {
            var favoriteted = await BridaVo.services.ApiService.Instance.UnBookmarkChallengeAsync(ChallengesFragment.SelectedChallengeVO.Id);
            AndroidHUD.AndHUD.Shared.Dismiss(this.Context);
            if (favoriteted)
            {
                _cardStackView.TopView.FindViewById<ImageButton>(Resource.Id.cardLikeButton).SetImageResource(Resource.Drawable.card_like_btn);
                await BridaVo.services.ApiService.Instance.UpdateActivitesStatusAsync();
            }
        }

        /// <summary>
        /// The title reuses the current-section label, and the neutral button disposes the builder.
        /// </summary>
        private void ShowAlertFavorize()
        {
            var alert = new AlertDialog.Builder(Activity, Resource.Style.MyDialogTheme);
            alert.SetTitle("current_butto_label".Translate());
            alert.SetMessage("challenge_fav_msg".Translate());
            alert.SetNeutralButton("continue_button_label".Translate(), (object a, DialogClickEventArgs b) =>
            {
                alert.Dispose();
            });
            alert.Show();
        }

        /// <summary>
        /// Fills the validated card from the top challenge and starts its animation. It replaces
        /// the stack and the validate button with that card and the Instagram share controls.
        /// </summary>
        private void ShowValidated()
        {
            validatedCard.FillInfos(resultsCards[_cardStackView.TopIndex]);
            validatedCard.Visibility = ViewStates.Visible;
            validatedCard.StartAnimation();
            _cardStackView.Visibility = ViewStates.Gone;
            validateButton.Visibility = ViewStates.Gone;
            instagramButtonWrapper.Visibility = ViewStates.Visible;

        }

        /// <summary>
        /// Reverses ShowDetail: the detail card slides out, the stack slides in, and the listener
        /// hides the detail card when its slide ends. It reuses the animator sets loaded by
        /// ShowDetail.
        /// </summary>
        private void BackFromDetail()
        {

            _cardStackView.Visibility = ViewStates.Visible;
            detailCard.Visibility = ViewStates.Visible;
            mSetRightOut.SetTarget(detailCard);
            mSetLeftIn.SetTarget(_cardStackView);
            mSetRightOut.Start();
            mSetLeftIn.Start();
            mSetRightOut.RemoveAllListeners();
            mSetRightOut.AddListener(new CardAnimatorListener(detailCard));

        }

        /// <summary>
        /// Builds a navigation URI from the top challenge's latitude and longitude joined by a
        /// comma. It hands the URI to whichever activity handles ActionView for it.
        /// </summary>
        private void OpenItinerary()
        {
            var item = resultsCards[_cardStackView.TopIndex];
            var gmmIntentUri = Uri.Parse("google.navigation:q=" + item.Latitude + "," + item.Longitude);
            var mapIntent = new Intent(Intent.ActionView, gmmIntentUri);
            this.StartActivity(mapIntent);
        }

        /// <summary>
        /// Fades in the modal and reads the tapped challenge from the current list adapter at the
        /// clicked position. It then rebuilds the stack with that challenge on top.
        /// </summary>
        private void ListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            this.LoadAnimations();
            this.modalContainer.Visibility = ViewStates.Visible;
            mSetFadeIn.SetTarget(this.modalContainer);
            mSetFadeIn.Start();
            var item = ((ChallengeListAdapter)listView.Adapter).GetItemVO(e.Position);
            SelectedChallengeVO = item;
            SetCardToItem(item);
        }

        /// <summary>
        /// Checks in order whether the challenge is already validated, whether the season has
        /// ended, and whether the user is inside the challenge's radius. The first match decides,
        /// so a validated challenge keeps its label after the season ends. Only the in-radius case
        /// enables the button.
        /// </summary>
        private void SetValidateButtonState()
        {
            validateButton.Visibility = ViewStates.Visible;

            if (resultsCards[_cardStackView.TopIndex].Status == "validate")
            {
                ConfigValidateButton(0.5f, "already_validate_button_label", false);

            }
            else if (Constants.IS_GAME_FINISH)
            {
                ConfigValidateButton(0.5f, "season_ended_button_label", false);
            } 
            else if (((MainActivity)Activity).IsUserInsideRadius(resultsCards[_cardStackView.TopIndex]))
            {
                ConfigValidateButton(1f, "validate_button_label", true);

            }
            else
            {
                ConfigValidateButton(0.5f, "validate_not_button_label", false);

            }

        }

        /// <summary>
        /// The enable flag also picks the background, dark blue when enabled and dark grey when
        /// disabled. Every disabled case in SetValidateButtonState passes an alpha of 0.5.
        /// </summary>
        private void ConfigValidateButton(float alpha, string label, bool enable)
        {
            validateButton.Alpha = alpha;
            validateButton.Text = label.Translate();
            validateButton.Enabled = enable;
            
            if (enable)
            {
                validateButton.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(this.Context, (Resource.Color.darkBlue))));
            }
            else
            {
                validateButton.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(this.Context, (Resource.Color.darkGrey))));
                
            }
        }

        /// <summary>
        /// Hides every card view and the validate button while keeping the modal shown. After 100
        /// ms it binds a new adapter built from resultsCards and shows the stack with the button
        /// set for its top card.
        /// </summary>
        private void Reload()
        {

            _cardStackView.Visibility = ViewStates.Gone;
            detailCard.Visibility = ViewStates.Gone;
            validatedCard.Visibility = ViewStates.Gone;
            modalContainer.Visibility = ViewStates.Visible;
            validateButton.Visibility = ViewStates.Gone;

            // new Handler() binds to the current thread's looper, so when Reload is called on the
            // UI thread the delayed block runs there too.
            new Handler().PostDelayed(() =>
            {
                _adapter = getCardAdapter();
                _cardStackView.SetAdapter(_adapter);
                _adapter.NotifyDataSetChanged();
                _cardStackView.Visibility = ViewStates.Visible;
                SetValidateButtonState();
            }, 100);
        }


        /// <summary>
        /// Falls back to the unfiltered normal list when resultsCards is still null. It wires the
        /// card's close, detail and favourite actions back into CloseModal, ShowDetail and
        /// OnFavorize.
        /// </summary>
        private ChallengeCardAdapter getCardAdapter()
        {

            ChallengeCardAdapter adapter = new ChallengeCardAdapter(this.Activity);
            if (resultsCards == null)
            {
                resultsCards = AppModel.Instance.GetNormalChallenges("", "");
            }
            adapter.AddAll(resultsCards);
            adapter.SetOnCloseHandler(CloseModal);
            adapter.SetOnGoDetailHandler(ShowDetail);
            adapter.SetOnFavorizeHandler(OnFavorize);
            

            return adapter;
        }

        void Paginate()
        {
            
            // Marks pagination as in progress before the same cards are added again at the end of
            // the stack, and of resultsCards, which the top index reads.
            _cardStackView.SetPaginationReserved();
            this._adapter.AddAll(resultsCards);
            // ToList copies the list before AddRange, so the appended range is the old contents;
            // for example, 10 cards become 20.
            resultsCards.AddRange(resultsCards.ToList());
            _adapter.NotifyDataSetChanged();
        }

        /// <summary>
        /// Lists the canton names from the cantons string array resource. The chosen name becomes
        /// both the filter value and the button label. Cancel closes the dialog and leaves the
        /// filter unchanged.
        /// </summary>
        private void OpenCantonAlert()
        {
            var alert = new AlertDialog.Builder(Activity, Resource.Style.MyDialogTheme);
            alert.SetTitle("canton_butto_label".Translate());
            alert.SetItems(Resource.Array.cantons, (object sender, DialogClickEventArgs e) =>
            {

                // Do something useful with the position of the selected list item:
                string[] array = this.Resources.GetStringArray(Resource.Array.cantons);
                string selectedItem = (string)array.GetValue(e.Which);
                cantonButton.Text = selectedItem;
                currentSelectedCanton = selectedItem;
                ReloadCurrentList();
            });
            alert.SetNegativeButton("cancel_button".Translate(), (senderAlert, args) =>
            {
                return;
            });
            alert.Show();
        }

        /// <summary>
        /// Lists the category titles from AppModel. The chosen title goes on the button, but the
        /// filter stores the Id of the category at the same index.
        /// </summary>
        private void OpenTypeAlert()
        {
            var alert = new AlertDialog.Builder(Activity, Resource.Style.MyDialogTheme);
            alert.SetTitle("type_butto_label".Translate());
            alert.SetItems(AppModel.Instance.GetCategoriesTitleList().ToArray(), (object sender, DialogClickEventArgs e) =>
            {

                // Do something useful with the position of the selected list item:
                string[] array = AppModel.Instance.GetCategoriesTitleList().ToArray();
                string selectedItem = (string)array.GetValue(e.Which);
                typeButton.Text = selectedItem;
                // e.Which indexes both the title list and Categories, so the two must be in the
                // same order.
                currentSelectedType = AppModel.Instance.Categories[e.Which].Id;
                ReloadCurrentList();
            });
            alert.SetNegativeButton("cancel_button".Translate(), (senderAlert, args) =>
            {
                return;
            });
            alert.Show();
        }

        /// <summary>
        /// Opens the Instagram app through its launch intent. When the package has no launch
        /// intent, the result is null and nothing happens.
        /// </summary>
        private void OpenInstagram(object a, EventArgs b)
        {
            Intent intent = Context.PackageManager.GetLaunchIntentForPackage("com.instagram.android");
            if (intent != null)
            {
                try
                {
                    StartActivity(intent);
                }
                catch (ActivityNotFoundException ex)
                {

                    ex.PrintStackTrace();
                }

            }


        }


    }

}
