/*
 * Runs the challenge map tab. After the tab's enter transition it checks location permission and
 * sets up the embedded MapView. When the map is ready it loads challenges through ApiService and
 * turns them into pins. markersHashMap links each ChallengeVO to its Marker, so the category
 * buttons can hide or show pins and an info-window tap can open the matching challenge. A
 * first-run info modal and a terms popup appear depending on a stored preference and the user's
 * AcceptCGState. OnCreateView must run first, because every later step reads the view fields it
 * fills.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Location;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Locations;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using FFImageLoading.Transformations;
using BridaVo.Droid;
using BridaVo.vo;
using BridaVo.services;
using Android.Content.Res;
using Xamarin.Facebook;
using Xamarin.Facebook.AppEvents;
using I18NPortable;
using Android.Net;
using BridaVo.services.@params;
using Android.Support.V4.Content;
using Android.Widget;
using Android.Support.V4.App;
using Android.Preferences;
using Android.Graphics;
using BridaVo.Droid.Helpers;
using BridaVo.Droid.Fragments;

namespace BridaVo.Fragments
{
    /// <summary>
    /// Implementing IOnMapReadyCallback lets SetupMap pass this to GetMapAsync so OnMapReady is
    /// called back. The location listener interface supplies OnLocationChanged, which recenters the
    /// camera on the first fix.
    /// </summary>
    public class MapFragment : MainTabFragment,
        IOnMapReadyCallback, 
        Android.Gms.Location.ILocationListener
    {
        protected const string TAG = "location-settings";
        protected const int REQUEST_CHECK_SETTINGS = 1;

        public const long UPDATE_INTERVAL_IN_MILLISECONDS = 10000;
        /// <summary>
        /// Half of the update interval: 10000 / 2 = 5000 ms.
        /// </summary>
        public const long FASTEST_UPDATE_INTERVAL_IN_MILLISECONDS = UPDATE_INTERVAL_IN_MILLISECONDS / 2;

        protected const string KEY_REQUESTING_LOCATION_UPDATES = "requesting-location-updates";
        protected const string KEY_LOCATION = "location";
        protected const string KEY_LAST_UPDATED_TIME_STRING = "last-updated-time-string";

        /// <summary>
        /// Of these fields, only mCurrentLocation and mLastUpdateTime are written in this class,
        /// and only by OnLocationChanged.
        /// </summary>
        protected Android.Gms.Common.Apis.GoogleApiClient mGoogleApiClient;
        protected LocationRequest mLocationRequest;
        protected LocationSettingsRequest mLocationSettingsRequest;
        protected Location mCurrentLocation;
        protected bool mRequestingLocationUpdates;
        protected string mLastUpdateTime;

        /// <summary>
        /// Request code passed to RequestPermissions and matched in OnRequestPermissionsResult;
        /// results with any other code go to the base class.
        /// </summary>
        static int REQUEST_LOCATIONS = 0;

        View rootView;

        MapView map;
        GoogleMap googleMap;

        Location currentLocation;
        
        ViewGroup rootGroup;
        Button allButton;
        Button montagneButton;
        Button lacButton;
        Button agentButton;
        ImageView helmetImageView;
        TextView pointsTextView;
        ImageButton infoButton;
        ImageButton settingsButton;
        BridaVo.Droid.views.FirstV1PopUp firstv1Popup;

        BridaVo.Droid.views.InfosChallenges infoModal;
        BridaVo.Droid.views.InfosEndGame infoEndGame;
        BridaVo.Droid.views.SlidingButtonsLayout mapSlidingMenu;
        Button filterButton;
        /// <summary>
        /// Holds the bundle from OnCreateView so SetupMap, which may run later from the permission
        /// callback, can still hand it to MapView.OnCreate.
        /// </summary>
        Android.OS.Bundle sInstanceState;
        /// <summary>
        /// Maps each challenge to its pin, which lets DisplayMarkers and OnMarkerTooltipClick work
        /// from either side of the pair; LoadItems replaces it with a fresh dictionary on each
        /// load.
        /// </summary>
        private Dictionary<ChallengeVO, Marker> markersHashMap = new Dictionary<ChallengeVO, Marker>();

        /// <summary>
        /// Both permissions are requested together, but the grant checks in this class test only
        /// fine location.
        /// </summary>
        String[] PermissionsLocation = {
            Android.Manifest.Permission.AccessCoarseLocation,
            Android.Manifest.Permission.AccessFineLocation
        };

        /// <summary>
        /// Stays true until the first location fix has moved the camera, so later fixes leave the
        /// user's panning alone.
        /// </summary>
        private bool locationChangeForFirstTime = true;

        public static MapFragment NewInstance()
        {
            return new MapFragment { Arguments = new Bundle() };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            sInstanceState = savedInstanceState;
            rootView = inflater.Inflate(Resource.Layout.MapPageLayout, null);

            rootGroup = (ViewGroup)rootView;

            // MapViews has to run before Localize, InitListeners and InitMenuType, which all
            // dereference the view fields it assigns.
            MapViews();
            Localize();
            InitListeners();
            InitMenuType();

            // When skipAnimation is set, the enter-transition work (permission check, info modal,
            // categories, terms popup) runs here directly.
            if (skipAnimation)
            {
                TabFragmentEnterTransitionComplete();
            }

            return rootView;
        }

        public override void TabFragmentExitTransitionComplete()
        {
            base.TabFragmentExitTransitionComplete();           
        }

        public override void TabFragmentEnterTransitionComplete()
        {
            base.TabFragmentEnterTransitionComplete();

            // Every branch of the permission flow ends in SetupMap, either immediately or from
            // OnRequestPermissionsResult, and that in turn leads to OnMapReady and LoadItems.
            AskPermission();

            DisplayInfos();

            GetCategories();

            // The popup opens when there is no current user or the user's AcceptCGState is
            // anything other than 1. For example, a state of 0 shows it and a state of 1 does not.
            if (AppModel.Instance.CurrentUser == null || (AppModel.Instance.CurrentUser != null && AppModel.Instance.CurrentUser.AcceptCGState != 1))
            {
                InitV1Popup();
            }
        }

        void AskPermission()
        {
            // Check if we have been granted the location permission.
            if (ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessFineLocation) != Permission.Granted)
            {
                Android.Util.Log.Info(TAG, "Location permission NOT granted. ASK PER.");
                // Has not been granted, request it.
                RequestPermission();
            }
            else
            {
                // We have a permission, go ahead and setup the map.
                Android.Util.Log.Info(TAG, "Location permission has already been granted. Displaying camera preview.");
                SetupMap(sInstanceState);
            }
        }

        void RequestPermission()
        {
            // Once the static shouldAskLocationPermissionsIfnotGranted flag is cleared, this
            // branch stops prompting and goes straight to SetupMap without the permission.
            if (ActivityCompat.ShouldShowRequestPermissionRationale(Activity, Android.Manifest.Permission.AccessFineLocation))
            {
                Android.Util.Log.Info(TAG, "Displaying Location permission rationale to provide additional context.");

                if (BridaVo.Droid.BridaVoApplication.shouldAskLocationPermissionsIfnotGranted){
                    BridaVo.Droid.BridaVoApplication.shouldAskLocationPermissionsIfnotGranted = false;
                    RequestPermissions(PermissionsLocation, REQUEST_LOCATIONS);
                }else{
                    SetupMap(sInstanceState);
                }
            }
            else
            {
                // Directly request for required permission.
                Android.Util.Log.Info(TAG, "requesPermission");
                // The direct branch clears the same flag, so a later visit that falls into the
                // rationale branch will not prompt again.
                BridaVo.Droid.BridaVoApplication.shouldAskLocationPermissionsIfnotGranted = false;
                RequestPermissions(PermissionsLocation, REQUEST_LOCATIONS);

            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Permission[] grantResults)
        {
            Android.Util.Log.Info(TAG, "OnRequestPermissionsResult");

            // Only the first grant result is inspected, which corresponds to coarse location, the
            // first entry of PermissionsLocation.
            if (requestCode == REQUEST_LOCATIONS)
            {
                // Check if the only required permission has been granted
                if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                {
                    // Location permission has been granted, map can be displayed
                    SetupMap(sInstanceState);
                }
                else
                {
                    // The map is set up whether or not permission was granted; OnMapReady checks
                    // the permission again before turning on the my-location layer.
                    SetupMap(sInstanceState);
                }
            }
            else
            {
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            }


        }

        void DisplayInfos()
        {
            // The "map_info_displayed" flag is kept in default shared preferences, so the modal
            // opens on its own only the first time, until app data is cleared. Apply saves the
            // value asynchronously.
            ISharedPreferences preferences = PreferenceManager.GetDefaultSharedPreferences(Activity);
            var mapInfoDisplayed = preferences.GetBoolean("map_info_displayed", false);

            if (!mapInfoDisplayed)
            {
                ISharedPreferencesEditor editor = preferences.Edit();
                editor.PutBoolean("map_info_displayed", true);
                editor.Apply();

                // Constants.IS_GAME_FINISH decides which of the two modals is shown; the other is
                // always hidden, so only one is visible at a time.
                if (Constants.IS_GAME_FINISH)
                {
                    infoModal.Visibility = ViewStates.Gone;
                    infoEndGame.Visibility = ViewStates.Visible;
                }
                else
                {
                    infoModal.Visibility = ViewStates.Visible;
                    infoEndGame.Visibility = ViewStates.Gone;
                }
            }
        }

        private void InitV1Popup()
        {
            // Validating the popup calls UpdateUser, while the accept-terms button only opens the
            // terms link.
            firstv1Popup.OnValidateCallback = UpdateUser;
            firstv1Popup.btnAcceptCG.Click += BtnAcceptCG_Click;
            firstv1Popup.Show();
        }

        void BtnAcceptCG_Click(object sender, EventArgs e)
        {
            // The terms link comes from the translated "cgu_uri" string, so it follows the current
            // language.
            Android.Net.Uri uri = Android.Net.Uri.Parse("cgu_uri".Translate());
            Intent intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);
        }

        void MapViews(){
            map                     = rootGroup.FindViewById<MapView>(Resource.Id.map);
            allButton               = rootGroup.FindViewById<Button>(Resource.Id.AllButton);;
            montagneButton          = rootGroup.FindViewById<Button>(Resource.Id.MontagneButton);
            lacButton               = rootGroup.FindViewById<Button>(Resource.Id.LacButton);
            agentButton             = rootGroup.FindViewById<Button>(Resource.Id.AgentButton);
            firstv1Popup            = rootGroup.FindViewById<BridaVo.Droid.views.FirstV1PopUp>(Resource.Id.firstv1Popup);
            pointsTextView          = rootGroup.FindViewById<TextView>(Resource.Id.PointsTextView);
            infoButton              = rootGroup.FindViewById<ImageButton>(Resource.Id.InfoButton);
            infoModal               = rootGroup.FindViewById<BridaVo.Droid.views.InfosChallenges>(Resource.Id.Infos_modal);
            mapSlidingMenu          = rootGroup.FindViewById<BridaVo.Droid.views.SlidingButtonsLayout>(Resource.Id.Map_Sliding_Menu);
            filterButton            = rootGroup.FindViewById<Button>(Resource.Id.filterButton);
            infoEndGame             = rootGroup.FindViewById<BridaVo.Droid.views.InfosEndGame>(Resource.Id.endgame_modal);
            settingsButton          = rootGroup.FindViewById<ImageButton>(Resource.Id.settingsButton);
            helmetImageView         = rootGroup.FindViewById<ImageView>(Resource.Id.HelmetImageView);
        }

        void Localize(){
            allButton.Text = "all_label".Translate().ToUpper();
            montagneButton.Text = "mountain_label".Translate().ToUpper();
            lacButton.Text = "lac_label".Translate().ToUpper();
            agentButton.Text = "agent_label".Translate().ToUpper();
        }

        void InitListeners(){
            // The category filters are the string ids "1", "2" and "3", compared exactly against
            // ChallengeVO.CategoryId; "All" shows every pin.
            allButton.Click             += (a,b) => DisplayMarkers("All");
            montagneButton.Click        += (a,b) => DisplayMarkers("1");
            lacButton.Click             += (a,b) => DisplayMarkers("2");
            agentButton.Click           += (a,b) => DisplayMarkers("3");
            infoButton.Click            += (a,b) => {
                if (Constants.IS_GAME_FINISH)
                {
                    infoModal.Visibility = ViewStates.Gone;
                    infoEndGame.Visibility = ViewStates.Visible;
                }else{
                    infoModal.Visibility = ViewStates.Visible;
                    infoEndGame.Visibility = ViewStates.Gone;
                }
            };

            filterButton.Click += (a, b) => OpenCategoriesAlert();

            // This requires the host activity to be MainActivity, because the `as` cast yields
            // null for any other activity.
            settingsButton.Click += (a,b) => (Activity as MainActivity).LoadSettingsFragment();
        }

        /// <summary>
        /// The opt_in value comes from the popup's email checkbox. On success the popup closes, a
        /// thank-you alert appears, the "v1_user_accept_cg" event is logged and user info is
        /// fetched again. On failure the popup stays open and AppModel's current error message is
        /// shown as a toast.
        /// </summary>
        async void UpdateUser()
        {
            UpdateUserParam param = new UpdateUserParam();
            param.opt_in = firstv1Popup.IsAcceptEmailChecked;

            var isSuccess = await ApiService.Instance.UpdateUserAsync(param);
            if (isSuccess)
            {
                firstv1Popup.Hide();

                // Push instagram alert here
                ShowInstagramV1Alert();
                var logger = AppEventsLogger.NewLogger(Activity);
                logger.LogEvent("v1_user_accept_cg");

                GetUserInfos();
            }
            else
            {
                Toast.MakeText(Activity, AppModel.Instance.CurrentErrorMsg, ToastLength.Long).Show();
            }
        }

        void InitMenuType(){
            // The sliding menu is shown and the filter button hidden, so the category dialog in
            // OpenCategoriesAlert opens only if filterButton is made visible again.
            filterButton.Visibility = ViewStates.Gone;
            mapSlidingMenu.Visibility = ViewStates.Visible;
            mapSlidingMenu.DefaultSelectedIndex = 3;
        }

        async void GetCategories()
        {
            // The awaited result is not read here; OpenCategoriesAlert reads categories from
            // AppModel.Instance.
            await ApiService.Instance.GetTheCategoriesAsync();
        }

        void OpenCategoriesAlert()
        {

            var builder = new Android.App.AlertDialog.Builder(Activity, Resource.Style.Dialog);

            builder.SetTitle("Filters");
            // e.Which is an index into AppModel.Instance.Categories, so the title list must have
            // the same order and length as Categories. Choosing item 0 filters by
            // Categories[0].Id.
            builder.SetItems(AppModel.Instance.GetCategoriesTitleList().ToArray(), (sender, e) =>
            {
                DisplayMarkers(AppModel.Instance.Categories[e.Which].Id);
            });

            builder.SetNegativeButton("cancel_button".Translate(), delegate (object senderAlert, DialogClickEventArgs args) {
                
            });

            builder.Show();
        }

        void SetupMap(Bundle savedInstanceState)
        {
            // MapView lifecycle calls are forwarded by hand, with OnCreate before OnResume, before
            // the map is requested.
            map.OnCreate(savedInstanceState);
            map.OnResume();

            try
            {
                // An initialization failure is only logged, and GetMapAsync is still called
                // afterwards.
                MapsInitializer.Initialize(Activity.ApplicationContext);
            }
            catch (System.Exception e)
            {
                Android.Util.Log.Verbose("BRIDAVO", e.Message);
            }


            map.GetMapAsync(this);
        }

        void DisplayMarkers(string type = "All")
        {            
            // Filtering only toggles the visibility of markers that already exist. "All" shows
            // every marker, and any other value shows the markers whose CategoryId equals it
            // exactly. This iterates markersHashMap, which is empty until LoadItems adds the pins.
            foreach(var item in markersHashMap)
            {
                if(type == "All")
                {
                    item.Value.Visible = true;
                }
                else
                {
                    item.Value.Visible = item.Key.CategoryId == type;
                }
            }

        }

        async void LoadItems()
        {
            // The dictionary is reset before reloading, so later filtering and tap lookups see
            // only pins from this load.
            markersHashMap = new Dictionary<ChallengeVO, Marker>();

            await ApiService.Instance.GetAllChallengesAsync();
            await ApiService.Instance.UpdateActivitesStatusAsync();

            // LoadItems awaits both service calls before reading AppModel.Instance.Challenges,
            // so the markers come from the refreshed list.
            foreach (ChallengeVO chal in AppModel.Instance.Challenges)
            {
                // When map is null, every challenge is skipped and no pins are added.
                if(map == null)
                {
                    continue;
                }

                var markerOptions = new MarkerOptions();
                // Parsing with InvariantCulture means coordinates such as "46.80" use a dot
                // whatever the device locale is; a malformed string throws FormatException and
                // ends the loop.
                double latitude = double.Parse(chal.Latitude, CultureInfo.InvariantCulture);
                double longitude = double.Parse(chal.Longitude, CultureInfo.InvariantCulture);

                markerOptions.SetPosition(new LatLng(latitude, longitude));
                markerOptions.SetTitle(chal.Title);

                // A validated status takes priority over premium. For a challenge in category 2:
                // validated gives "pin_disable_cat_2.png", premium gives "pin_cat_2_premium.png",
                // and anything else gives "pin_cat_2.png". Pins are 30×40 dp scaled by density, so
                // at density 2.0 they come out at 60×80 px.
                if(chal.Status == "validate")
                {
                    markerOptions.SetIcon(BitmapDescriptorFactory.FromBitmap(ResizeBitmap("pin_disable_cat_" + chal.CategoryId + ".png", (int)(30 * Resources.System.DisplayMetrics.Density), (int)(40 * Resources.System.DisplayMetrics.Density))));
                }else if(chal.Type == ChallengeType.premium)
                {
                    markerOptions.SetIcon(BitmapDescriptorFactory.FromBitmap(ResizeBitmap("pin_cat_" + chal.CategoryId + "_premium.png", (int)(30*Resources.System.DisplayMetrics.Density), (int)(40*Resources.System.DisplayMetrics.Density))));

                }else{
                    markerOptions.SetIcon(BitmapDescriptorFactory.FromBitmap(ResizeBitmap("pin_cat_" + chal.CategoryId + ".png", (int)(30*Resources.System.DisplayMetrics.Density), (int)(40*Resources.System.DisplayMetrics.Density))));
                }

                // googleMap is set in OnMapReady before it calls LoadItems.
                var marker = googleMap.AddMarker(markerOptions);

                // When a challenge key repeats, its extra pin is still drawn on the map but is not
                // tracked, so filtering and tap lookup act only on the first one.
                if (!markersHashMap.ContainsKey(chal))
                {
                    markersHashMap.Add(chal, marker);
                }
            }

        }



        /// <summary>
        /// Loads the image from app assets through LornerenHelper and scales it to the exact size,
        /// with filtering turned off.
        /// </summary>
        public Bitmap ResizeBitmap(string drawableName, int width, int height)
        {
            Bitmap imageBitmap = LornerenHelper.GetBitmapFromAsset(Activity, drawableName);
            return Bitmap.CreateScaledBitmap(imageBitmap, width, height, false);
        }

        void ShowInstagramV1Alert()
        {
            var instagramPopup = new Android.Support.V7.App.AlertDialog.Builder(Activity, Resource.Style.Dialog)
                .SetTitle("msg_thx".Translate())
                .SetMessage("instagram_v1_popup".Translate())
                .SetPositiveButton("OK", InstagramPopupOkHandler).Create();

            // The dialog's window attributes are copied and widened to full width with content
            // height, then assigned back after Show.
            WindowManagerLayoutParams lp = new WindowManagerLayoutParams();
            lp.CopyFrom(instagramPopup.Window.Attributes);
            lp.Width = WindowManagerLayoutParams.MatchParent;
            lp.Height = WindowManagerLayoutParams.WrapContent;

            instagramPopup.Show();
            instagramPopup.Window.Attributes = lp;
        }

        /// <summary>
        /// Left empty; the positive button's default behavior of dismissing the dialog is enough.
        /// </summary>
        void InstagramPopupOkHandler(object sender, Android.Content.DialogClickEventArgs e)
        {
        }

        void OnMarkerTooltipClick(object sender, GoogleMap.InfoWindowClickEventArgs e)
        {
            // A linear search compares marker ids. The first match opens its challenge in
            // MainActivity's modal, and when nothing matches, nothing happens.
            foreach (var entry in markersHashMap)
            {
                if (entry.Value.Id == e.Marker.Id)
                {
                    (Activity as MainActivity).LoadChallengeFragmentOnModal(entry.Key);
                    return;
                }
            }
        }

        public override void UpdateUserInfo()
        {
            base.UpdateUserInfo();

            // The label shows the nickname and score, for example "Nick – 120 " followed by the
            // translated "pts_label".
            pointsTextView.Text = AppModel.Instance.CurrentUser.Nickname + " – " + AppModel.Instance.CurrentUser.Score + " " +"pts_label".Translate();
            helmetImageView.SetImageResource(LornerenHelper.GetHelmetResource(AppModel.Instance.CurrentUser.Type));

            // Keeps the terms popup in step with AcceptCGState each time the user info refreshes.
            if (AppModel.Instance.CurrentUser.AcceptCGState == 1)
            {
                firstv1Popup.Hide();
            }
            else
            {
                firstv1Popup.Show();
            }
        }

        public void OnMapReady(GoogleMap googleMap)
        {
            this.googleMap = googleMap;

            try
            {
               

                // SetMapStyle returns false when the style cannot be parsed, and a missing raw
                // resource throws NotFoundException. Both cases are only logged, and the map keeps
                // its default style.
                var loaded = googleMap.SetMapStyle(MapStyleOptions.LoadRawResourceStyle(Activity, Resource.Raw.standard_style));

                if (!loaded)
                {
                    Android.Util.Log.Error("HONDAPP", "Style parsing failed.");
                }
            }
            catch (Resources.NotFoundException e)
            {
                Android.Util.Log.Error("HONDAPP", e.Message);
            }


            // The my-location layer is enabled only when fine location has been granted, since the
            // map is set up even without it.
            if (ContextCompat.CheckSelfPermission(Activity, Android.Manifest.Permission.AccessFineLocation) == Permission.Granted)
            {
                this.googleMap.MyLocationEnabled = true;
            }

            this.googleMap.InfoWindowClick += OnMarkerTooltipClick;

            // LoadItems is async void, so the camera move below runs without waiting for the pins.
            LoadItems();

            // A fixed starting center at zoom 10, used until the first location fix moves the
            // camera.
            CameraUpdate update = CameraUpdateFactory.NewLatLngZoom(new LatLng(46.8044553, 7.1555700), 10);
            this.googleMap.MoveCamera(update);
        }

        public void OnLocationChanged(Location location)
        {
            mCurrentLocation = location;
            // Stores only the time of day, with no date, in TimeSpan's string format.
            mLastUpdateTime = DateTime.Now.TimeOfDay.ToString();

            currentLocation = location;

            // Only the first fix moves the camera, at zoom 10; later fixes just update the fields
            // and log.
            if(locationChangeForFirstTime)
            {
                CameraUpdate update = CameraUpdateFactory.NewLatLngZoom(new LatLng(currentLocation.Latitude, currentLocation.Longitude), 10);
                googleMap.MoveCamera(update);
                locationChangeForFirstTime = false;
            }
            
            

            if (currentLocation == null)
            {
                Android.Util.Log.Verbose("BRIDAVO", "Unable to determine your location. Try again in a short while.");
            }else{
                // Logs latitude and longitude to six decimal places, for example
                // "46.804455,7.155570".
                Android.Util.Log.Verbose("BRIDAVO", string.Format("{0:f6},{1:f6}", currentLocation.Latitude, currentLocation.Longitude));
            }
        }

        /// <summary>
        /// Provider and status callbacks from the listener interface need no handling here.
        /// </summary>
        public void OnProviderDisabled(string provider)
        {
            
        }

        public void OnProviderEnabled(string provider)
        {

        }

        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        {
            
        }
    }
}
