/*
 * Hosts the app's main screen: a bottom bar of five image buttons that swap tab fragments into the
 * contentframe container, plus public loaders that other fragments call to show group, settings,
 * rules and profile screens in that same container. Tab fragments are created once and cached in
 * fields. LoadFragment tracks the visible tab in currentID to pick the slide direction and to
 * ignore repeat taps. Menu taps pass through ExecIfValid, which checks the current user in
 * AppModel before switching and highlighting. The activity also answers location-radius checks,
 * restarts at the login screen and re-checks the game state on every resume.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Widget;
using BridaVo.Fragments;
using BridaVo.vo;
using BridaVo.services;
using Android.Support.V4.Content;
using Android;
using Android.Views;
using Android.Graphics;
using Android.Locations;
using System;
using BridaVo.Droid.Helpers;
using Firebase.Analytics;
using Android.Net;
using I18NPortable;
using System.Globalization;
using Xamarin.Facebook.AppEvents;
using static Android.Support.V7.App.AlertDialog;
using Android.Content;
using Android.Runtime;
using BridaVo.Droid.Fragments;
using BridaVo.Droid.Activities;
using Fragment = Android.Support.V4.App.Fragment;

namespace BridaVo.Droid
{
    [Activity(Label = "@string/app_name", WindowSoftInputMode = SoftInput.AdjustPan)]
    public class MainActivity : AppCompatActivity
    {
        RelativeLayout activityMain;
        FirebaseAnalytics firebaseAnalytics;

        /// <summary>
        /// Buttons 1 to 5 open tab indices 0 to 4 in LoadFragment: challenges, events, map, groups
        /// and profile.
        /// </summary>
        ImageButton menuButton1;
        ImageButton menuButton2;
        ImageButton menuButton3;
        ImageButton menuButton4;
        ImageButton menuButton5;

        /// <summary>
        /// The fragment last placed in contentframe by this class; the five fields below cache one
        /// instance per tab, so switching back to a tab reuses it instead of creating a new one.
        /// </summary>
        Fragment fragment;
        Fragment fragmentMap;
        Fragment fragmentEvents;
        Fragment fragmentChallenges;
        Fragment fragmentGroups;
        Fragment fragmentMyProfile;

        /// <summary>
        /// -1 matches no tab index, so the first LoadFragment call always loads and never takes the
        /// repeat-tap branch.
        /// </summary>
        int currentID = -1;

        /// <summary>
        /// Views must be mapped before InitListeners attaches handlers to them. The map tab is
        /// shown first with no animation and no back-stack entry. menuButton3 is highlighted
        /// directly, bypassing the user check in ExecIfValid.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            RequestWindowFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.main);

            firebaseAnalytics = FirebaseAnalytics.GetInstance(this);

            MapViews();
            InitListeners();


            LoadFragment(2, true);
            UpdateMenuState(menuButton3);
        }
        private void MapViews()
        {
            activityMain = FindViewById<RelativeLayout>(Resource.Id.activity_main);
            menuButton1 = this.FindViewById<ImageButton>(Resource.Id.menu_item_1);
            menuButton2 = this.FindViewById<ImageButton>(Resource.Id.menu_item_2);
            menuButton3 = this.FindViewById<ImageButton>(Resource.Id.menu_item_3);
            menuButton4 = this.FindViewById<ImageButton>(Resource.Id.menu_item_4);
            menuButton5 = this.FindViewById<ImageButton>(Resource.Id.menu_item_5);
        }
        /// <summary>
        /// Each handler goes through ExecIfValid, so a tap does nothing unless the user check
        /// passes; the inner lambdas ignore their arguments.
        /// </summary>
        private void InitListeners()
        {
            menuButton1.Click += (sender, e) =>
            {
                ExecIfValid(sender, e, (a, b) =>
                {
                    LoadFragment(0);
                });
            };
            menuButton2.Click += (sender, e) =>
            {
                ExecIfValid(sender, e, (a, b) =>
                {
                    LoadFragment(1);
                });
            };
            menuButton3.Click += (sender, e) =>
            {
                ExecIfValid(sender, e, (a, b) =>
                {
                    LoadFragment(2);
                });
            };
            menuButton4.Click += (sender, e) =>
            {
                ExecIfValid(sender, e, (a, b) =>
                {
                    LoadFragment(3);
                });
            };
            menuButton5.Click += (sender, e) =>
            {
                ExecIfValid(sender, e, (a, b) =>
                {
                    LoadFragment(4);
                });
            };
        }
        /// <summary>
        /// Runs the action and highlights the tapped button only when AppModel has a current user
        /// whose AcceptCGState equals 1; otherwise the tap is silently ignored. sender must be one
        /// of the menu ImageButtons, since it is cast for UpdateMenuState.
        /// </summary>
        private void ExecIfValid(object sender, EventArgs e, Action<object, EventArgs> action)
        {
            if (AppModel.Instance.CurrentUser != null)
            {
                if (AppModel.Instance.CurrentUser.AcceptCGState == 1)
                {
                    action(sender, e);
                    UpdateMenuState((ImageButton)sender);
                }
            }
        }
        /// <summary>
        /// Clears the background of all five buttons so that only one shows the selected drawable.
        /// It then shrinks the chosen button to 75% scale before passing it to
        /// AnimationHelper.BounceView.
        /// </summary>
        private void UpdateMenuState(ImageButton btn)
        {
            menuButton1.SetBackgroundColor(Color.Transparent);
            menuButton2.SetBackgroundColor(Color.Transparent);
            menuButton3.SetBackgroundColor(Color.Transparent);
            menuButton4.SetBackgroundColor(Color.Transparent);
            menuButton5.SetBackgroundColor(Color.Transparent);
            btn.SetBackgroundResource(Resource.Drawable.bottom_selected_background);
            btn.ScaleX = .75f;
            btn.ScaleY = .75f;
            AnimationHelper.BounceView(btn);
        }

        /// <summary>
        /// Shows tab id 0 to 4 in contentframe, reusing the cached instance or creating and caching
        /// it on first use. With skipTransition the fragment replaces the current one with no
        /// animation and no back-stack entry. Otherwise the replace slides and is pushed on the
        /// back stack. An id outside 0 to 4 leaves fragment null and returns without touching
        /// currentID.
        /// </summary>
        private void LoadFragment(int id, bool skipTransition = false)
        {
            // Tapping the active tab does not reload it. On the challenges tab it resets that
            // fragment's view instead. Over a secondary screen (settings, rules, a group) the tab
            // is loaded again.
            if (id == currentID && fragment is MainTabFragment)
            {
                if (fragment is BridaVo.Fragments.ChallengesFragment)
                {
                    ((BridaVo.Fragments.ChallengesFragment)fragment).ResetViewState();
                }
                return;
            }
            fragment = null;
            
            switch (id)
            {
                   
                case 0:
                    if (fragmentChallenges != null)
                    {
                        fragment = fragmentChallenges;
                    }
                    else
                    {
                 
                        fragment = ChallengesFragment.NewInstance();
                        fragmentChallenges = fragment;
                    }
                    break;
                case 1:
                    if (fragmentEvents != null)
                    {
                        fragment = fragmentEvents;
                    }
                    else
                    {
                        fragment = EventsFragment.NewInstance();
                        fragmentEvents = fragment;
                    }

                    break;
                case 2:
                    if (fragmentMap != null)
                    {
                        fragment = fragmentMap;
                    }
                    else
                    {
                        fragment = MapFragment.NewInstance();
                        fragmentMap = fragment;
                    }
                    break;
                case 3:
                    if (fragmentGroups != null)
                    {
                        fragment = fragmentGroups;
                    }
                    else
                    {
                        fragment = GroupsFragment.NewInstance();
                        fragmentGroups = fragment;
                    }
                    break;
                case 4:
                    if (fragmentMyProfile != null)
                    {
                        fragment = fragmentMyProfile;
                    }
                    else
                    {
                        fragment = MyProfileFragment.NewInstance();
                        fragmentMyProfile = fragment;
                    }
                    break;
            }
            if (fragment == null) return;
            if (skipTransition)
            {
                // skipAnimation is set on every load in both branches, because a cached instance
                // keeps the flag from its previous load.
                if (fragment is MainTabFragment)
                {
                    ((MainTabFragment)fragment).skipAnimation = true;
                }
                SupportFragmentManager.BeginTransaction().Replace(Resource.Id.contentframe, fragment).Commit();
                
            } else
            {
                if (fragment is MainTabFragment)
                {
                    ((MainTabFragment)fragment).skipAnimation = false;
                }
                Android.Support.V4.App.FragmentTransaction transaction = SupportFragmentManager.BeginTransaction();
                {
                    // The slide direction follows the tab order: moving to a lower index slides in
                    // from the left, and to a higher one from the right. The same index, tapped over
                    // a secondary screen, replaces it without animation.
                    if (id < currentID)
                    {
                        transaction.SetCustomAnimations(Resource.Animation.pop_in_left, Resource.Animation.pop_out_right, Resource.Animation.pop_in_right, Resource.Animation.pop_out_left);
                    } else if (id > currentID)
                    {
                        transaction.SetCustomAnimations(Resource.Animation.pop_in_right, Resource.Animation.pop_out_left, Resource.Animation.pop_in_left, Resource.Animation.pop_out_right);
                    }
                    transaction.Replace(Resource.Id.contentframe, fragment);
                    // The entry is named by the tab index, for example "3" for groups.
                    transaction.AddToBackStack(id.ToString());
                    transaction.Commit();
                }
            }
            // Reached only after a commit, so currentID names the last tab actually loaded.
            currentID = id;
    }

        /// <summary>
        /// Shows the challenges tab with no animation or back-stack entry, reusing the cached
        /// instance. It sets currentID to 0, so a later tap on the challenges button counts as a
        /// repeat. The menu highlight is not changed here.
        /// </summary>
        public void LoadChallengeFragmentOnModal(ChallengeVO vo)
        {
            if (fragmentChallenges != null)
            {
                fragment = fragmentChallenges;
            }
            else
            {
                fragment = ChallengesFragment.NewInstance();
                fragmentChallenges = fragment;
            }
            currentID = 0;
            if (fragment == null) return;
            ((MainTabFragment)fragment).skipAnimation = true;
            // Commit only schedules the transaction, so the item is handed to
            // OpenCardToItemWhenLoaded rather than to a view that may not exist yet.
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.contentframe, fragment).Commit();
            ((ChallengesFragment)fragment).OpenCardToItemWhenLoaded(vo);
        }
        /// <summary>
        /// Opens a new GroupDetailFragment with no animation or back-stack entry. groupVO is
        /// assigned before the commit because the detail fragment reads its Id when it creates its
        /// view. currentID is left unchanged. Because the detail screen is not a MainTabFragment,
        /// tapping the active tab afterwards reloads that tab.
        /// </summary>
        public void LoadGroupDetailFragment(GroupVO vo)
        {
            fragment = null;
            fragment = GroupDetailFragment.NewInstance();
            ((GroupDetailFragment)fragment).groupVO = vo;
            if (fragment == null) return;
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.contentframe, fragment).Commit();
        }
        /// <summary>
        /// Replaces the container with a new group-creation form, with no animation or back-stack
        /// entry. Both its back button and its success path return through LoadGroupsFragment.
        /// </summary>
        public void LoadGroupCreationFragment()
        {
            fragment = null;
            fragment = GroupCreationFragment.NewInstance();
            if (fragment == null) return;
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.contentframe, fragment).Commit();
        }
        /// <summary>
        /// Replaces the container with a newly created GroupsFragment, not the cached tab instance.
        /// It uses a local variable, so the fragment field and currentID stay as they were.
        /// </summary>
        public void LoadGroupsFragment()
        {
            Android.Support.V4.App.Fragment groupsFragment = null;
            groupsFragment = GroupsFragment.NewInstance();
            if (groupsFragment == null) return;
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.contentframe, groupsFragment).Commit();
        }
        /// <summary>
        /// Shows a new MyProfileFragment, separate from the cached profile tab instance, with no
        /// animation or back-stack entry.
        /// </summary>
        public void LoadMyProfileFragment()
        {
            fragment = null;
 
            fragment = MyProfileFragment.NewInstance();
            
            if (fragment == null) return;
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.contentframe, fragment).Commit();
        }
        /// <summary>
        /// Adds settings on top of the current fragment instead of replacing it, so the tab
        /// underneath keeps its view. The back-stack entry lets popBackStack remove the settings
        /// screen and reveal the tab again.
        /// </summary>
        public void LoadSettingsFragment()
        {
            fragment = null;

            fragment = SettingsFragment.NewInstance();
            if (fragment == null) return;
            Android.Support.V4.App.FragmentTransaction transaction = SupportFragmentManager.BeginTransaction();
            {
                transaction.SetCustomAnimations(Resource.Animation.pop_in_right, Resource.Animation.pop_out_left, Resource.Animation.pop_in_left, Resource.Animation.pop_out_right);

                transaction.Add(Resource.Id.contentframe, fragment);
                transaction.AddToBackStack(null);
                transaction.Commit();
            }
        }
        /// <summary>
        /// Pops the most recent back-stack transaction; the settings back button relies on this to
        /// undo LoadSettingsFragment.
        /// </summary>
        public void popBackStack()
        {
            SupportFragmentManager.PopBackStack();
        }
        /// <summary>
        /// Opens the translated cgu_uri address in an external app through an ACTION_VIEW intent,
        /// instead of loading a fragment.
        /// </summary>
        public void LoadTermsFragment()
        {
            Android.Net.Uri uri = Android.Net.Uri.Parse("cgu_uri".Translate());
            Intent intent = new Intent(Intent.ActionView, uri);
            StartActivity(intent);
        }
        /// <summary>
        /// Unlike settings, the rules screen replaces the current content and is pushed on the back
        /// stack, so popping the stack restores the previous screen.
        /// </summary>
        public void LoadRulesFragment()
        {
            fragment = null;

            fragment = RulesFragment.NewInstance();
            if (fragment == null) return;
            Android.Support.V4.App.FragmentTransaction transaction = SupportFragmentManager.BeginTransaction();
            {
                transaction.SetCustomAnimations(Resource.Animation.pop_in_right, Resource.Animation.pop_out_left, Resource.Animation.pop_in_left, Resource.Animation.pop_out_right);
                transaction.Replace(Resource.Id.contentframe, fragment);
                transaction.AddToBackStack(null);
                transaction.Commit();
            }
        }
        /// <summary>
        /// Starts the login activity and finishes this one, which drops the main screen.
        /// </summary>
        public void RestartApp()
        {
            StartActivity(typeof(LoginActivity));
            Finish();
        }
        /// <summary>
        /// Returns true only when four things hold: fine location is granted, the GPS provider has
        /// a last known fix, that fix is not from a mock provider, and its distance to the
        /// activity's coordinates is strictly below Constants.DETECT_RADIUS metres. A distance
        /// exactly equal to the radius counts as outside. If any condition fails, the method
        /// returns false without waiting for a new fix.
        /// </summary>
        public bool IsUserInsideRadius(ActivityVO vo)
        {
            if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.AccessFineLocation) != Android.Content.PM.Permission.Granted)
            {
                return false;
            }
            var locationManager = (LocationManager)GetSystemService(LocationService);
            var lastKnownLocation = locationManager.GetLastKnownLocation(LocationManager.GpsProvider);
            if (lastKnownLocation != null)
            {
                Android.Locations.Location eventLocation = new Android.Locations.Location("A");


                // Coordinates are parsed with the invariant culture, so the strings must use a dot
                // as the decimal separator whatever the device locale. A value that is not a
                // number makes double.Parse throw.
                double eventLatitude = double.Parse(vo.Latitude, CultureInfo.InvariantCulture); ;
                double eventLongitude = double.Parse(vo.Longitude, CultureInfo.InvariantCulture); ;

                eventLocation.Latitude = eventLatitude;
                eventLocation.Longitude = eventLongitude;

                Android.Locations.Location deviceLocation = new Android.Locations.Location("B");
                deviceLocation.Latitude = lastKnownLocation.Latitude;
                deviceLocation.Longitude = lastKnownLocation.Longitude;

                float radiusDistance = eventLocation.DistanceTo(deviceLocation);
                // The mock check comes after the distance is computed, but it returns first, so a
                // mocked fix never passes the radius test.
                if (lastKnownLocation.IsFromMockProvider)
                {
                    return false;
                }
                if (radiusDistance < Constants.DETECT_RADIUS)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// async void: the game-closed check runs on every return to the foreground, and the
        /// lifecycle callback returns without waiting for it to finish.
        /// </summary>
        protected override async void OnResume()
        {
            base.OnResume();
            await ApiService.Instance.CheckGameClosedAsync(false);
        }
        /// <summary>
        /// Empty override: the hardware back key does nothing, so leaving a screen relies on the
        /// in-app back buttons and popBackStack.
        /// </summary>
        public override void OnBackPressed()
        {
          
        }
    }
}
