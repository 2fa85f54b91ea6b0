/*
 * Runs the sign-in screen, where a user logs in with a username and password, signs in through
 * Facebook, or leaves to register, reset a password or read the terms. OnCreate binds the views,
 * translates their labels, adds a check icon to the username field, wires the buttons and
 * registers a Facebook callback, in that order. Password login shows a blocking HUD, calls
 * ApiService.Instance.LoginAsync and branches on the returned status. Facebook login stores the
 * token in AppModel.Instance.ExternalLoginInfo and sends it to
 * ApiService.Instance.ExternalLoginAsync. That shared value tells RegisterActivity whether it is
 * finishing an external sign-up or a password sign-up.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views.InputMethods;
using BridaVo.services;
using BridaVo.services.@params;
using System;
using Android.Widget;
using Com.Airbnb.Lottie;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Util;
using AndroidHUD;
using I18NPortable;
using Plugin.Iconize;
using Java.Util;
using static Xamarin.Facebook.Login.LoginResult;
using BridaVo.Droid.Helpers;
using Android.Content;

namespace BridaVo.Droid.Activities
{
    [Activity(Label = "@string/app_name")]
    public class LoginActivity : AppCompatActivity
    {
        TextInputEditText loginEditText;
        TextInputEditText passwordEditText;
        Drawable animatedDrawable;
        Button createAccountButton;
        Button resetPasswordButton;
        Button loginButton;
        Button termsButton;
        TextView labelLoginOr;
        /// <summary>
        /// Routes activity results from the Facebook login screen to the callback registered in
        /// InitFBLogin.
        /// </summary>
        ICallbackManager callbackManager;

        protected override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.LoginActivity);

            MapViews();
            Localize();

            InitFormFields();
            InitListeners();
            InitFBLogin();
        }

        /// <summary>
        /// The Facebook SDK returns its login result here as an activity result. Without the
        /// forward to callbackManager, none of the FacebookCallback handlers would run.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            callbackManager.OnActivityResult(requestCode, (int)resultCode, data);
        }

        private void MapViews()
        {
            loginEditText = FindViewById<TextInputEditText>(Resource.Id.editTextPseudo);
            passwordEditText = FindViewById<TextInputEditText>(Resource.Id.editTextPassword);
            createAccountButton = FindViewById<Button>(Resource.Id.createAccountButton);
            resetPasswordButton = FindViewById<Button>(Resource.Id.resetPasswordButton);
            loginButton = FindViewById<Button>(Resource.Id.registerButton);
            labelLoginOr = FindViewById<TextView>(Resource.Id.labelLoginWith);
            termsButton = FindViewById<Button>(Resource.Id.termsOfService);


        }
        private void Localize()
        {
            loginEditText.Hint = "username_field_placeholder".Translate();
            passwordEditText.Hint = "password_field_placeholder".Translate();
            createAccountButton.Text = "create_button_label".Translate();
            resetPasswordButton.Text = "forgotten_mail_label".Translate();
            loginButton.Text = "connect_button_label".Translate();
            labelLoginOr.Text = "or_label".Translate();
            termsButton.Text = "see_terms_button_label".Translate();
        }

        /// <summary>
        /// Keeps the field's existing left icon and puts a hidden green check in the end slot.
        /// OnEditTextChange later shows or hides that check by changing its alpha.
        /// </summary>
        private void InitFormFields()
        {
            var drawables = loginEditText.GetCompoundDrawables();
            var startDrawable = drawables[0];
            var checkIcon = Iconize.FindIconForKey("fas-check");
            animatedDrawable = new IconDrawable(this, checkIcon)
                .ColorRes(Resource.Color.green_color)
                .SizeDp(18);
            animatedDrawable.SetAlpha(0);
            loginEditText.SetCompoundDrawablesRelative(startDrawable, null, animatedDrawable, null);
            loginEditText.TextChanged += OnEditTextChange;
        }

        private void OnEditTextChange(object sender, Android.Text.TextChangedEventArgs e)
        {
            TextInputEditText editText = (TextInputEditText)sender;
            // Index 2 of the relative drawables is the end slot, where InitFormFields placed the
            // check. Mutate gives this drawable its own state, so the alpha change does not spread
            // to other drawables that share the same resource state.
            var drawable = editText.GetCompoundDrawablesRelative()[2].Mutate();
            // The check becomes visible only when the text is strictly longer than
            // Constants.MIN_USERNAME_LENGTH. Deleting characters back to that length hides it
            // again.
            if (editText.Length() > Constants.MIN_USERNAME_LENGTH)
            {
                drawable.SetAlpha(255);
            }
            else
            {
                drawable.SetAlpha(0);
            }
        }
        private void InitListeners()
        {

            passwordEditText.EditorAction += (sender, e) =>
                {
                    // The Done key on the password keyboard submits the form just like the login
                    // button.
                    if (e.ActionId == ImeAction.Done)
                    {
                        PerformeLogin();
                    }
                    else
                    {
                        // Handled is set to false for any other action, so the keyboard keeps its
                        // default behaviour.
                        e.Handled = false;
                    }
                };

            loginButton.Click += (sender, e) =>
            {
                PerformeLogin();
            };

            createAccountButton.Click += (sender, e) =>
            {
                // Clearing the Facebook data makes RegisterActivity treat this as a password
                // sign-up, so it shows and checks the password field.
                AppModel.Instance.ExternalLoginInfo = null;
                Xamarin.Facebook.AppEvents.AppEventsLogger.NewLogger(this).LogEvent("Create Account Button Clicked");
                StartActivity(typeof(SelectProfileActivity));
            };

            termsButton.Click += (sender, e) =>
            {
                var uriCGU = Android.Net.Uri.Parse("cgu_uri".Translate());
                var cguIntent = new Intent(Intent.ActionView, uriCGU);
                StartActivity(cguIntent);
            };

            resetPasswordButton.Click += (sender, e) =>
            {
                // The page language depends on the device's display language in its own locale. A
                // name containing "Deutsch" opens the German page; every other language opens the
                // French page.
                if (Locale.Default.GetDisplayLanguage(Locale.Default).IndexOf("Deutsch") > -1)
                {
                    var resetPasswordUri = Android.Net.Uri.Parse("https://api-v3.rallyapp.example/de/password");
                    var resetPasswordIntent = new Intent(Intent.ActionView, resetPasswordUri);
                    StartActivity(resetPasswordIntent);
                }
                else
                {
                    var resetPasswordUri = Android.Net.Uri.Parse("https://api-v3.rallyapp.example/fr/password");
                    var resetPasswordIntent = new Intent(Intent.ActionView, resetPasswordUri);
                    StartActivity(resetPasswordIntent);
                }
            };
        }

        private void PerformeLogin()
        {
            // Shows a modal HUD with a black mask that blocks the form. LoginAsync dismisses it
            // once the server has answered.
            AndHUD.Shared.Show(this, null, -1, MaskType.Black, null, null, true);
            // LoginAsync is async void and is not awaited, so this method returns as soon as the
            // request starts.
            LoginAsync();
            
        }

        /// <summary>
        /// Must run before any Facebook login result arrives. OnCreate calls it, so callbackManager
        /// exists before OnActivityResult uses it.
        /// </summary>
        void InitFBLogin()
        {
            callbackManager = CallbackManagerFactory.Create();

            FacebookCallback < LoginResult > callback = new FacebookCallback<LoginResult>()

            {

                HandleSuccess = loginResult => {
                    // Copies the token and user id from the current Facebook session into the
                    // shared AppModel before the session is closed below. ExteralLogin and
                    // RegisterActivity then read this copy.
                    AppModel.Instance.ExternalLoginInfo = new ExternalLoginInfo(SocialProvider.Facebook) { AccessToken = AccessToken.CurrentAccessToken.Token, UserId = AccessToken.CurrentAccessToken.UserId };

                    // Logs out of the Facebook SDK right after the credentials are copied. The app
                    // afterwards relies only on the ExternalLoginInfo it stored.
                    LoginManager.Instance.LogOut();

                    ExteralLogin();
                    
                },

                HandleCancel = () => {

                    System.Console.WriteLine("FB CANCEL");

                },

                HandleError = loginError => {

                    System.Console.WriteLine("FB ERROR");

                }

            };

            LoginManager.Instance.RegisterCallback(callbackManager, callback);
        }

        private void GoToMap()
        {
            StartActivity(typeof(MainActivity));
        }

        private void GoToRegister()
        {
            StartActivity(typeof(SelectProfileActivity));
        }

        private async void LoginAsync()
        {
            // The request uses the OAuth password grant and sends the text exactly as typed.
            LoginParam loginParam = new LoginParam()
            {
                client_id = "YOUR_CLIENT_ID",
                client_secret = "YOUR_CLIENT_SECRET",
                grant_type = "password",
                username = loginEditText.Text,
                password = passwordEditText.Text,
                scope = "*",
            };

            // Only the Logged, RequireEmailVerification and Error statuses are handled. Any other
            // status leaves the user on this screen with the HUD already closed.
            var status = await ApiService.Instance.LoginAsync(loginParam);
            AndHUD.Shared.Dismiss(this);

            switch (status)
            {
                case LoginResponseStatus.Logged:
                    // Fetches the user profile before MainActivity starts, so the map screen opens
                    // after that request has finished.
                    await ApiService.Instance.GetTheUserAsync();
                    GoToMap();
                    break;

                case LoginResponseStatus.RequireEmailVerification:
                    // This dialog cannot be dismissed by tapping outside it. OK only closes it.
                    // The other button opens the page that resends the verification email, in
                    // German or French under the same display-language rule as the reset-password
                    // button.
                    Dialog dialog = new Android.App.AlertDialog.Builder(this, Resource.Style.MaterialThemeDialog).SetMessage("email_verification_required".Translate()).SetTitle("email_verification_required_title".Translate())
                        .SetPositiveButton("OK", (c, ev) =>
                        {
                        })
                        .SetNegativeButton("not_received".Translate(), (c, ev) =>
                        {
                            var resendUri = Android.Net.Uri.Parse("https://api-v3.rallyapp.example/" + (Locale.Default.GetDisplayLanguage(Locale.Default).IndexOf("Deutsch") > -1 ? "de" : "fr") + "/resend");
                            var resendIntent = new Intent(Intent.ActionView, resendUri);
                            StartActivity(resendIntent);
                        }).SetCancelable(false).Create();
                    dialog.Show();
                    break;

                case LoginResponseStatus.Error:
                    Toast.MakeText(this, "error_login_1".Translate(), ToastLength.Long).Show();
                    break;
            }
        }

        /// <summary>
        /// Sends the stored Facebook credentials to the backend. No HUD is shown while the request
        /// runs.
        /// </summary>
        private async void ExteralLogin()
        {
            LoginResponseStatus status = await ApiService.Instance.ExternalLoginAsync(AppModel.Instance.ExternalLoginInfo);

            // For an unknown Facebook account, ExternalLoginInfo is kept on purpose.
            // RegisterActivity uses it to send the external user id and provider and to skip the
            // password.
            if (status == LoginResponseStatus.NotRegistered)
            {
                GoToRegister();

                return;
            }

            if (status == LoginResponseStatus.Logged)
            {
                GoToMap();
            }
            else
            {
                // Failure statuses other than NotRegistered return here without showing the user
                // any message.
                return;
            }
        }
    }

    // Fb Callback
    class FacebookCallback<TResult> : Java.Lang.Object, IFacebookCallback
                where TResult : Java.Lang.Object
    {
        public Action HandleCancel { get; set; }
        public Action<FacebookException> HandleError { get; set; }
        public Action<TResult> HandleSuccess { get; set; }

        public void OnCancel()
        {
            HandleCancel?.Invoke();
        }

        public void OnError(FacebookException error)
        {
            HandleError?.Invoke(error);
        }

        /// <summary>
        /// The SDK passes the result as a plain Java object. JavaCast turns it into TResult, which
        /// is LoginResult here, before the handler is called.
        /// </summary>
        public void OnSuccess(Java.Lang.Object result)
        {
            HandleSuccess?.Invoke(result.JavaCast<TResult>());
        }
    }
}
