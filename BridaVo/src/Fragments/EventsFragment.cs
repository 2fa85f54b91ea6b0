/*
 * Shows the user's events as a list and, on selection, as a swipeable card stack in a modal, where
 * the top card can be opened to a flipped detail view or validated through the API. OnCreateView
 * binds the views and listeners, and the tab's enter-transition callback then builds the card
 * stack, loads the events and loads the animators. Picking a list item rotates the shared results
 * list so the chosen event is first, and Reload then rebuilds the card adapter from it. The
 * validate button's state is recomputed from the top card after every swipe and reload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Animation;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidHUD;
using Com.Pridalin.Android.CardStackView;
using BridaVo.Droid;
using BridaVo.Droid.Adapters;
using BridaVo.Droid.Fragments;
using BridaVo.Droid.Helpers;
using BridaVo.Droid.views;
using BridaVo.services;
using BridaVo.vo;
using I18NPortable;
using Redbus;
using Constants = BridaVo.Constants;

using Java.Util;
namespace BridaVo.Fragments
{
    public class EventsFragment : MainTabFragment
    {
        ViewGroup rootGroup;
        ImageView helmetImageView;
        TextView eventsTitle;
        TextView eventPointsTextView;
        ListView listView;

        CardStackView _cardStackView;
        EventDetailCard detailCard;
        EventValidatedCard validatedCard;
        RelativeLayout modalContainer;

        Button validateButton;

        EventCardAdapter _adapter;
        List<EventVO> results;

        // Datas to open a card when its activity have been displayed from appart
        bool needOpenCard = false;
        EventVO selectedVO = null;
        private ImageButton infoButton;
        private ImageButton settingsButton;
        private InfosEvent infoModal;
        /// <summary>
        /// Kept so InitListeners subscribes to the close-modal bus event only once per fragment
        /// instance, even if the view is created again.
        /// </summary>
        private SubscriptionToken closeEventsEventToken;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public static EventsFragment NewInstance()
        {
            return new EventsFragment { Arguments = new Bundle() };
        }
        public override void TabFragmentExitTransitionComplete()
        {
            base.TabFragmentExitTransitionComplete();
        }

        public override void TabFragmentEnterTransitionComplete()
        {
            base.TabFragmentEnterTransitionComplete();
            // SetupCardStack must run before LoadAnimations, which sets the camera distance on
            // _cardStackView. LoadItems is async void, so it carries on after this method returns.
            SetupCardStack();
            LoadItems();
            LoadAnimations();
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
             // The layout is inflated without a parent. MapViews must run before the next three
             // calls, since each of them uses the fields it sets.
             View view = inflater.Inflate(BridaVo.Droid.Resource.Layout.eventsListFragment, null);
             rootGroup = (ViewGroup)view;

            MapViews();
            Localize();
            InitListeners();
            DisplayInfos();

            return view;
        }

        void DisplayInfos()
        {
            var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
            bool eventInfoShown = prefs.GetBoolean("event_info_displayed", false);

            // The flag is written before the modal is shown, so the info overlay appears
            // automatically only on the first view creation ever; after that only the info button
            // opens it.
            if (!eventInfoShown)
            {
                ISharedPreferencesEditor editor = prefs.Edit();
                editor.PutBoolean("event_info_displayed", true);
                editor.Apply();

                infoModal.Visibility = ViewStates.Visible;
            }
        }

        public override void UpdateUserInfo()
        {
            base.UpdateUserInfo();

            // Builds a header like "Nick – 120 pts", with the suffix translated.
            eventPointsTextView.Text = AppModel.Instance.CurrentUser.Nickname + " – " + AppModel.Instance.CurrentUser.Score + " " + "pts_label".Translate();
            helmetImageView.SetImageResource(LornerenHelper.GetHelmetResource(AppModel.Instance.CurrentUser.Type));
        }

        private void MapViews()
        {
            listView = rootGroup.FindViewById<ListView>(Resource.Id.eventsListListView);
            eventsTitle = rootGroup.FindViewById<TextView>(Resource.Id.challengesTitle);
            helmetImageView = rootGroup.FindViewById<ImageView>(Resource.Id.helmetImageView);
            eventPointsTextView = rootGroup.FindViewById<TextView>(Resource.Id.eventPointsTextView);
            validateButton = rootGroup.FindViewById<Button>(Resource.Id.validateButton);
            detailCard = rootGroup.FindViewById<EventDetailCard>(Resource.Id.eventDetailCard);
            validatedCard = rootGroup.FindViewById<EventValidatedCard>(Resource.Id.eventValidatedCard);
            modalContainer = rootGroup.FindViewById<RelativeLayout>(Resource.Id.modalContainer);

            infoButton = rootGroup.FindViewById<ImageButton>(Resource.Id.infoButton);
            infoModal = rootGroup.FindViewById<InfosEvent>(Resource.Id.maskEvent);
            settingsButton = rootGroup.FindViewById<ImageButton>(Resource.Id.settingIcon);
        }

        private void Localize()
        {
            eventsTitle.Text = "events_label".Translate();
            validateButton.Text = "validate_button_label".Translate();
        }

        private void InitListeners()
        {
            this.validateButton.Click += (sender, e) => ValidateItem();
            this.infoButton.Click += (sender, e) =>
            {
                infoModal.Visibility = ViewStates.Visible;
            };
            this.settingsButton.Click += (sender, e) => ((MainActivity)Activity).LoadSettingsFragment();

            if (closeEventsEventToken == null)
            {
                this.closeEventsEventToken = EventBus.Droid.eventbus.AppEventBus.Instance.GetEventBus().Subscribe<BridaVo.Droid.EventBus.Events.CloseEventModalEvent>(obj =>
                {
                    this.CloseModal();
                });
            }
        }

        private void LoadAnimations()
        {
            // load the animation
            mSetRightOut = (AnimatorSet)AnimatorInflater.LoadAnimator(Activity, Resource.Animator.out_animation);
            mSetLeftIn = (AnimatorSet)AnimatorInflater.LoadAnimator(Activity, Resource.Animator.in_animation);
            mSetFadeIn = (AnimatorSet)AnimatorInflater.LoadAnimator(Activity, Resource.Animator.fadein_animation);
            mSetFadeOut = (AnimatorSet)AnimatorInflater.LoadAnimator(Activity, Resource.Animator.fadeout_animation);

            // set the distance bw
            // number can be changed depending on how much 3d you want to apply for the effect
            int distance = 8000;
            float scale = this.Resources.DisplayMetrics.Density * distance;
            _cardStackView.SetCameraDistance(scale);
            detailCard.SetCameraDistance(scale);
        }

        /// <summary>
        /// Only records the request; the cards are rotated when LoadItems next completes
        /// successfully.
        /// </summary>
        public void OpenCardToItemWhenLoaded(EventVO vo)
        {
            this.needOpenCard = true;
            this.selectedVO = vo;
        }

        /// <summary>
        /// Expects results to hold an event with vo's Id. It moves the head to the tail until that
        /// event is first, keeping the cyclic order: for [A, B, C] and C it gives [B, C, A], then
        /// [C, A, B]. Reload then rebuilds the card adapter from the rotated list.
        /// </summary>
        public void SetCardToItem(EventVO vo)
        {
            while (results[0].Id != vo.Id)
            {
                results.Add(results[0]);
                results.RemoveAt(0);
            }

            Reload();
        }

        //Ini the Card Stack view
        private void SetupCardStack()
        {
            _cardStackView = rootGroup.FindViewById<CardStackView>(BridaVo.Droid.Resource.Id.card_stack_view);
            _cardStackView.CardSwiped += (sender, e) => {
                // Pagination is triggered when the top card reaches four before the end: with 10
                // cards it fires when TopIndex becomes 6.
                if (_cardStackView.TopIndex == _adapter.Count - 4)
                {
                    Paginate();
                }

                SetValidateButtonState();
            };
            this.modalContainer.Visibility = ViewStates.Gone;
        }

        async void LoadItems()
        {
            // Both calls must finish before results are read; the list and any pending card
            // opening are set up only if the status update returns true.
            await ApiService.Instance.GetAllEventsAsync();
            if(await ApiService.Instance.UpdateActivitesStatusAsync())
            {
                // results shares the list reference from AppModel, so the rotation in
                // SetCardToItem also reorders AppModel.Instance.Events.
                results = AppModel.Instance.Events; //Should be not null
                listView.Adapter = new EventListAdapter(Activity, AppModel.Instance.GetActiveEvents(), AppModel.Instance.GetPastEvents());
                listView.ItemClick += ListView_ItemClick;

                if (needOpenCard)
                {
                    needOpenCard = false;
                    
                    SetCardToItem(selectedVO);
                }
            }
        }

        async private void ValidateItem()
        {
            // Start Loading
            AndHUD.Shared.Show(Activity, "Loading");


            // Validates the event on the top card. On success the statuses are refreshed before
            // ShowValidated reads that same top card. The loading HUD is dismissed in both
            // branches.
            bool result = await ApiService.Instance.ValidateChallengeAsync(_adapter.GetItem(_cardStackView.TopIndex).Id);
            if(result)
            {
                await ApiService.Instance.UpdateActivitesStatusAsync();
                // Close Loading
                AndHUD.Shared.Dismiss(Activity);
                
                this.ShowValidated();
            }
            else
            {
                AndHUD.Shared.Dismiss(Activity);
            }
        }

        /// <summary>
        /// Set by LoadAnimations. CloseModal, ShowDetail and BackFromDetail use these, so they need
        /// it to have run first.
        /// </summary>
        AnimatorSet mSetRightOut;
        AnimatorSet mSetLeftIn;
        AnimatorSet mSetFadeIn;
        AnimatorSet mSetFadeOut;

        void CloseModal()
        {
            mSetFadeOut.SetTarget(this.modalContainer);
            mSetFadeOut.Start();
            mSetFadeOut.RemoveAllListeners();
            // The listener hides the modal container when the fade-out ends.
            mSetFadeOut.AddListener(new CardAnimatorListener(this.modalContainer));
        }

        void ShowDetail()
        {
            // The detail card shows the event currently on top of the stack.
            detailCard.FillInfos( this._adapter.GetItem(_cardStackView.TopIndex));
            detailCard.OnBackTouched(() => this.BackFromDetail());

            mSetRightOut.SetTarget(_cardStackView);
            mSetLeftIn.SetTarget(detailCard);

            mSetRightOut.Start();
            mSetLeftIn.Start();

            mSetRightOut.RemoveAllListeners();
            mSetRightOut.AddListener(new CardAnimatorListener(this._cardStackView));
            // Both views stay visible while the flip runs. The listener on the out animation hides
            // the card stack when it ends.
            this._cardStackView.Visibility = ViewStates.Visible;
            this.detailCard.Visibility = ViewStates.Visible;

        }

        void ShowValidated()
        {
            this.validatedCard.FillInfos(this._adapter.GetItem(_cardStackView.TopIndex));

            // Replaces the stack and the validate button with the validated card, which runs its
            // own animation.
            this.validatedCard.Visibility = ViewStates.Visible;
            this.validatedCard.StartAnimation();
            this._cardStackView.Visibility = ViewStates.Gone;
            this.validateButton.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Reverse of ShowDetail: the detail card flips out and is hidden at the end, while the
        /// card stack flips back in.
        /// </summary>
        void BackFromDetail()
        {
            this._cardStackView.Visibility = ViewStates.Visible;
            this.detailCard.Visibility = ViewStates.Visible;

            mSetRightOut.SetTarget(detailCard);
            mSetLeftIn.SetTarget(_cardStackView);

            mSetRightOut.Start();
            mSetLeftIn.Start();

            mSetRightOut.RemoveAllListeners();
            mSetRightOut.AddListener(new CardAnimatorListener(this.detailCard));
        }

        private void ListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
          
            // Animators are reloaded before the fade-in; the camera distance is set again as part
            // of this.
            LoadAnimations();
            modalContainer.Visibility = ViewStates.Visible;
            mSetFadeIn.SetTarget(this.modalContainer);
            mSetFadeIn.Start();

            EventVO selected = ((EventListAdapter)listView.Adapter).GetItemVO(e.Position);


            // Rotates the cards so the tapped event is on top; the card stack appears after
            // Reload's delay.
            SetCardToItem(selected);
        }

        //Set the validate Button state (Enable/Disabled)
        private void SetValidateButtonState()
        {
            // Both dates are parsed from "yyyy-MM-dd" strings.
            EventVO vo = _adapter.GetItem(this._cardStackView.TopIndex);
            Date dateStart = LornerenHelper.DateFromString(vo.StartDate, "yyyy-MM-dd");
            Date dateEnds = LornerenHelper.DateFromString(vo.EndDate, "yyyy-MM-dd");

            // The end time is moved to 23:59 of the end day, so the open check still holds on the
            // last day of the event.
            dateEnds.Hours = 23;
            dateEnds.Minutes= 59;

            
            bool isOpen = LornerenHelper.IsCurrentDateBetweenDates(dateStart, dateEnds);

            this.validateButton.Visibility = ViewStates.Visible;

            // Checks run in priority order: already validated, then season ended, then inside the
            // radius and within the dates. Only the third enables the button.
            if (vo.Status == "validate")
            {
                this.ConfigValidateButton(0.5f, "already_validate_button_label", false) ;
            }
            else if (Constants.IS_GAME_FINISH)
            {
                this.ConfigValidateButton(0.5f, "season_ended_button_label", false);
            }
            else if(((MainActivity)Activity).IsUserInsideRadius(this._adapter.GetItem(_cardStackView.TopIndex)) && isOpen)
            {
                this.ConfigValidateButton(1, "validate_my_button_label", true);
            }
            else
            {
                this.ConfigValidateButton(0.5f, "validate_not_button_label", false);
            }

        }

        /// <summary>
        /// label is a translation key. Enabled buttons are opaque and green; disabled ones are at
        /// half alpha and black.
        /// </summary>
        void ConfigValidateButton(float alpha, String label, bool enable)
        {
            this.validateButton.Alpha = alpha;
            this.validateButton.Text = label.Translate();
            this.validateButton.Enabled = enable;

            if (enable)
            {
                this.validateButton.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(this.Context, Resource.Color.lornerenGreen)));
            }
            else
            {
                this.validateButton.SetBackgroundColor(new Android.Graphics.Color(ContextCompat.GetColor(this.Context, Resource.Color.lornerenBlack)));
            }
        }

        void Reload()
        {
            // Everything is hidden first, so no stale card or button shows while the adapter is
            // replaced.
            this._cardStackView.Visibility = ViewStates.Gone;
            this.detailCard.Visibility = ViewStates.Gone;
            this.validatedCard.Visibility = ViewStates.Gone;
            this.validateButton.Visibility = ViewStates.Gone;

            // The rebuild runs 100 ms later through a Handler on the current thread's looper.
            // _adapter is assigned only here, so the swipe handler and validation need a Reload to
            // have run.
            new Android.OS.Handler().PostDelayed(() =>
            {
                // Put code in here to run after the delay
               
                _adapter = GetCardAdapter();
                _cardStackView.SetAdapter(_adapter);
                

                // With fewer than two events there is nothing to swipe to, so swiping is turned
                // off.
                if (results.Count < 2)
                {
                    _cardStackView.SetSwipeEnabled(false);
                }

                this._cardStackView.Visibility = ViewStates.Visible;

                SetValidateButtonState();
            }, 100);
        }

        /// <summary>
        /// The new adapter is assigned to the field only by the caller.
        /// </summary>
        EventCardAdapter GetCardAdapter()
        {
            EventCardAdapter adapter = new EventCardAdapter(Activity);


            // Falls back to the model's events if LoadItems has not filled results yet.
            if (results == null)
            {
                results = AppModel.Instance.Events;
            }

            adapter.AddAll(results);

            // The adapter's close and detail actions call back into this fragment's modal and flip
            // handling.
            adapter.SetOnCloseHandler(() => this.CloseModal());
            adapter.SetOnGoDetailHandler(() => this.ShowDetail());

            return adapter;
        }

        void Paginate()
        {
            // Appends the model's full event list again, so the stack repeats the same events in a
            // cycle rather than fetching new ones.
            _cardStackView.SetPaginationReserved();
            _adapter.AddAll(AppModel.Instance.Events);
            _adapter.NotifyDataSetChanged();
        }

        /// <summary>
        /// Hides one given view when an animation ends; the other callbacks do nothing.
        /// </summary>
        class CardAnimatorListener : Java.Lang.Object, Animator.IAnimatorListener
        {
            View viewToHide;

            public CardAnimatorListener(View viewToHide)
            {
                this.viewToHide = viewToHide;
            }

            public void OnAnimationCancel(Animator animation)
            {
               
            }

            public void OnAnimationEnd(Animator animation)
            {
               viewToHide.Visibility = ViewStates.Gone;
            }

            public void OnAnimationRepeat(Animator animation)
            {
               
            }

            public void OnAnimationStart(Animator animation)
            {
                
            }
        }
    }
}
