/*
 * Serves as the launcher screen. It builds its layout in code, with a centred logo that scales in
 * and a looping loader at the bottom that fades in. Each OnStart runs Checks on a background task:
 * the game-closed check, then the update check. If an update is required, a non-cancelable dialog
 * sends the user to the store. Otherwise the session is checked, the challenge and event
 * cache-version checks are started, and the user goes to MainActivity when logged in or to
 * TutorialActivity when not. Any exception shows a retry dialog, which runs the whole sequence
 * again.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Views.InputMethods;
using BridaVo.services;
using BridaVo.services.@params;
using System;
using Android.Widget;
using Com.Airbnb.Lottie;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using Plugin.Iconize;

using Android.Support.V4.Content;
using Android.Util;
using AndroidHUD;
using I18NPortable;
using Java.Util;
using Java.Lang;
using Android.Support.Design.Widget;
using static System.Net.WebRequestMethods;
using System.Threading.Tasks;
using BridaVo.Droid.Helpers;
using BridaVo.Droid.views;

namespace BridaVo.Droid.Activities
{
    /// <summary>
    /// NoHistory drops this screen from the back stack once it is left, so Back never returns to
    /// the splash.
    /// </summary>
    [Activity(MainLauncher = true, NoHistory = true, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class SplashActivity : AppCompatActivity
    {
        private float oldChallengesVersion;
        private float oldEventsVersion;
        private ImageView logoImageView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            RequestedOrientation = ScreenOrientation.Portrait;

            // The theme is set before base.OnCreate and SetContentView so it applies to the views
            // created below.
            this.SetTheme(Resource.Style.BridaVoTheme);

            var rootView = new RelativeLayout(this);
            var rootLayoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            rootView.LayoutParameters = rootLayoutParams;

            logoImageView = new ImageView(this);
            var imageLayoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            logoImageView.LayoutParameters = imageLayoutParams;
            logoImageView.SetImageResource(Resource.Drawable.LornerenSplash);
            imageLayoutParams.AddRule(LayoutRules.CenterInParent);
            rootView.AddView(logoImageView);

            // The logo starts hidden and at 80 percent size. The ScaleView call starts from the
            // same 0.8 scale, so the logo does not jump when the animation begins.
            logoImageView.ScaleX = 0.8f;
            logoImageView.ScaleY = 0.8f;
            logoImageView.Alpha = 0;

            base.OnCreate(savedInstanceState);

            SetContentView(rootView);
            AnimationHelper.ScaleView(logoImageView, 0.8f, 1, 1200);

            RelativeLayout.LayoutParams lottieLayoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            var lottieView = new LottieAnimationView(this);
            lottieView.SetAnimation("loader_anim_2.json");
            lottieView.SetScaleType(ImageView.ScaleType.CenterInside);
            lottieView.LayoutParameters = lottieLayoutParams;
            lottieLayoutParams.AddRule(LayoutRules.AlignParentBottom);
            lottieLayoutParams.AddRule(LayoutRules.CenterHorizontal);
            // A repeat count of -1 makes the Lottie loader loop until the activity goes away. It
            // starts transparent and is shown by FadeInView.
            lottieView.RepeatCount = -1;
            lottieView.PlayAnimation();
            lottieView.Scale = 0.2f;
            lottieView.Alpha = 0;

            rootView.AddView(lottieView);

            AnimationHelper.FadeInView(lottieView, 500, 1200);

            Xamarin.Facebook.AppEvents.AppEventsLogger.NewLogger(this).LogEvent("Splash screen");
        }

        protected override void OnStart()
        {
            base.OnStart();
            // OnStart runs again whenever the activity restarts, and each time the whole check
            // sequence runs again.
            StartApplication();
        }

        void StartApplication()
        {

            // Runs Checks off the UI thread. For that reason the dialogs are posted with
            // RunOnUiThread. Checks catches its own exceptions, so none escape this task.
            new System.Threading.Tasks.Task(async () =>
            {

                await Checks();

            }).Start();
        }

        private async Task Checks()
        {
            try
            {

                await ApiService.Instance.CheckGameClosedAsync(true);

                var needsUpdate = await ApiService.Instance.CheckAppUpdateRequiredAsync(true);
                if (!needsUpdate)
                {
                    AndHUD.Shared.Show(this, null, -1, MaskType.Black, null, null, true);

                    // The HUD covers only the session check and is dismissed before navigation.
                    bool isloggedIn = await ApiService.Instance.IsUserLoggedInAsync(true);

                    AndHUD.Shared.Dismiss(this);

                    if (!isloggedIn)
                    {
                        // When no user is logged in, the cached events are dropped.
                        AppModel.Instance.FlushEventCache();
                    }

                    // The current version is saved before the check updates AppModel. A cache is
                    // flushed only when the server version is newer: with a stored 3 and a server
                    // value of 4 it is flushed, and with a server value of 3 it is kept.
                    oldChallengesVersion = AppModel.Instance.VersionNumberChallenges;
                    // This is async void and not awaited, so navigation below can happen before
                    // the check finishes. A failed check answers false and keeps the cache.
                    CheckChallengesNewVersionNumber();

                    oldEventsVersion = AppModel.Instance.VersionNumberEvents;
                    CheckEventsNewVersionNumber();

                    if (isloggedIn)
                    {
                        // The Intent is built from the application context, not from this
                        // activity.
                        StartActivity(new Intent(Android.App.Application.Context, typeof(MainActivity)));
                    }
                    else
                    {
                        StartActivity(new Intent(Android.App.Application.Context, typeof(TutorialActivity)));
                    }
                }
                else
                {
                    RunOnUiThread(() =>
                    {
                        // The dialog cannot be cancelled, and its only button opens the store
                        // listing. If starting that Intent throws, the app process exits.
                        Dialog dialog = new Android.App.AlertDialog.Builder(this, Resource.Style.MaterialThemeDialog).SetMessage("app_update_required".Translate()).SetTitle("app_update_required_title".Translate())
                            .SetNeutralButton("OK", (c, ev) =>
                            {
                                try
                                {
                                    var uriPlayStore = Android.Net.Uri.Parse("market://details?id=com.example.rallyapp");
                                    var intent = new Intent(Intent.ActionView, uriPlayStore);
                                    StartActivity(intent);
                                }
                                catch
                                {
                                    JavaSystem.Exit(0);
                                }
                            }).SetCancelable(false).Create();
                        dialog.Show();
                    });
                }
            }
            catch
            {
                // Dismisses the HUD in case the failure happened while it was showing, then offers
                // a retry.
                AndHUD.Shared.Dismiss(this);
                ShowConnectionErrorPopup();
            }
        }

        private async void CheckChallengesNewVersionNumber()
        {
            var isChallengesUpdated = await ApiService.Instance.CheckVersionNumberChallengesAsync();
            if (isChallengesUpdated && AppModel.Instance.VersionNumberChallenges > oldChallengesVersion)
            {
                AppModel.Instance.FlushChallengesCache();
            }
        }

        private async void CheckEventsNewVersionNumber()
        {
            var isEventsUpdated = await ApiService.Instance.CheckVersionNumberEventsAsync();
            if (isEventsUpdated && AppModel.Instance.VersionNumberEvents > oldEventsVersion)
            {
                AppModel.Instance.FlushEventCache();
            }
        }

        private void ShowConnectionErrorPopup()
        {
            RunOnUiThread(() => {

                Dialog dialog = new Android.App.AlertDialog.Builder(this, Resource.Style.MaterialThemeDialog).SetMessage("connection_error".Translate()).SetTitle("connection_error_title".Translate())
                    .SetNeutralButton("retry_button".Translate(), (c, ev) =>
                    {
                        // Retry starts from the game-closed check again, not from the step that
                        // failed.
                        StartApplication();
                    }).SetCancelable(false).Create();
                dialog.Show();

            });
        }
    }
}
