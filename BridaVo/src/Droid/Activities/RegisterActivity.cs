/*
 * Runs the sign-up form: nickname, email, password, an optional Instagram name and two opt-in
 * checkboxes. The helmet id taken from the starting Intent picks the logo and is sent as the
 * account type. When AppModel.Instance.ExternalLoginInfo is set by the Facebook flow in
 * LoginActivity, the form sends the external user id and provider instead of a password. After a
 * successful call to ApiService.Instance.RegisterUserAsync, the screen opens MainActivity if
 * AppModel now holds an access token, and otherwise returns to LoginActivity.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.App;
using Android.Text;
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
using BridaVo.Droid.views;
using Android.Graphics.Drawables;
using Android.Content;
using Android.Views;
using BridaVo.Droid.Helpers;

namespace BridaVo.Droid.Activities
{
    [Activity(Label = "RegisterActivity")]
    public class RegisterActivity : AppCompatActivity
    {
        TextInputEditText nicknameEditText;
        TextInputEditText instagramEditText;
        TextInputEditText emailEditText;
        TextInputEditText passwordEditText;
        Drawable animatedDrawable;
        TextView registerUserTitle;
        TextView mandatoryFieldsTextView;
        Button registerButton;
        Button optin1TextButton;
        Button optin2TextButton;
        RoundedCheckBox optin1;
        RoundedCheckBox optin2;

        ImageButton backButton;

        /// <summary>
        /// Holds the message from the last CheckValidity run. It is reset to empty when the form is
        /// valid.
        /// </summary>
        string errorMsg = "";

        int idHelmet;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.RegisterActivity);

            // Falls back to helmet id 1 when the starting Intent has no "idHelmet" extra.
            idHelmet = Intent.GetIntExtra("idHelmet", 1);

            MapViews();
            InitListeners();
            CustomizeInputText();
        }

        private void MapViews()
        {
            backButton = FindViewById<ImageButton>(Resource.Id.backButton);

            int idHelmetResource = LornerenHelper.GetHelmetResource(idHelmet);
            FindViewById<ImageView>(Resource.Id.logoLorneren).SetImageResource(idHelmetResource);

            registerUserTitle = FindViewById<TextView>(Resource.Id.registerUserTitle);
            registerUserTitle.Text = "register_title".Translate();
            nicknameEditText = FindViewById<TextInputEditText>(Resource.Id.nicknameEditText);
            nicknameEditText.Hint = "nickname_field_placeholder".Translate();
            emailEditText = FindViewById<TextInputEditText>(Resource.Id.emailEditText);
            emailEditText.Hint = "email_field_placeholder".Translate();
            passwordEditText = FindViewById<TextInputEditText>(Resource.Id.passwordEditText);
            passwordEditText.Hint = "pass_field_placeholder".Translate();
            registerButton = FindViewById<Button>(Resource.Id.registerButton);
            registerButton.Text = "validate_button_label".Translate();
            mandatoryFieldsTextView = FindViewById<TextView>(Resource.Id.NeededTextView);
            mandatoryFieldsTextView.Text = "mandatory_fields".Translate();
            instagramEditText = FindViewById<TextInputEditText>(Resource.Id.instagramEditText);
            instagramEditText.Hint = "instagram_field_placeholder".Translate();

            optin1 = FindViewById<RoundedCheckBox>(Resource.Id.optin1);
            optin2 = FindViewById<RoundedCheckBox>(Resource.Id.optin2);

            optin1TextButton = FindViewById<Button>(Resource.Id.optin1Text);
            optin2TextButton = FindViewById<Button>(Resource.Id.optin2Text);

            optin1TextButton.Text = "register_optin_1".Translate();
            optin1TextButton.SetText(Html.FromHtml("register_optin_1".Translate().Replace("register_optin_1_underlined_part".Translate(), "<u>" + "register_optin_1_underlined_part".Translate() + "</u>"), FromHtmlOptions.ModeLegacy), TextView.BufferType.Spannable);
            optin2TextButton.Text = "register_optin_2".Translate();

            TextInputLayout passwordContainer = FindViewById<TextInputLayout>(Resource.Id.pwContainer);
            // The password box is made visible and enabled first. The check below then hides it
            // only for external sign-ups that came with user data.
            passwordContainer.Visibility = Android.Views.ViewStates.Visible;
            passwordContainer.Enabled = true;

            // The email is filled in and the password box is hidden only when the external data
            // carries a User. Validation and the request, by contrast, decide between the two
            // modes on ExternalLoginInfo alone. Invisible keeps the box's space in the layout.
            if (AppModel.Instance.ExternalLoginInfo?.User != null)
            {
                emailEditText.Text = AppModel.Instance.ExternalLoginInfo.User.Email;
                passwordContainer.Visibility = Android.Views.ViewStates.Invisible;
                passwordContainer.Enabled = false;
            }
        }

        private void InitListeners()
        {
            registerButton.Click += (sender, e) =>
            {
                // The HUD appears only when validation passes. RegisterUser dismisses it after the
                // server answers, and a failed check shows errorMsg in a toast instead.
                if (CheckValidity())
                {
                    AndHUD.Shared.Show(this, null, -1, MaskType.Black, null, null, true);
                    RegisterUser();
                }
                else
                {
                    Toast.MakeText(this, errorMsg, ToastLength.Long).Show();
                }
            };

            backButton.Click += (v, e) =>
            {
                Finish();
            };

            optin1TextButton.Click += (v, e) =>
            {
                var uriCGU = Android.Net.Uri.Parse("cgu_uri".Translate());
                var cguIntent = new Intent(Intent.ActionView, uriCGU);
                StartActivity(cguIntent);
            };
        }

        /// <summary>
        /// Gives nickname, email and Instagram each their own check icon. A new IconDrawable is
        /// built for every field, so their alphas change independently, and animatedDrawable ends
        /// up holding the Instagram icon.
        /// </summary>
        private void CustomizeInputText()
        {
            var checkIcon = Iconize.FindIconForKey("fas-check");
            animatedDrawable = new IconDrawable(this, checkIcon)
                .ColorRes(Resource.Color.green_color)
                .SizeDp(18);

            animatedDrawable.SetAlpha(0);
            var startDrawable = nicknameEditText.GetCompoundDrawables()[0];
            nicknameEditText.SetCompoundDrawablesRelative(startDrawable, null, animatedDrawable, null);
            nicknameEditText.TextChanged += HandleEditTextChange;

            animatedDrawable = new IconDrawable(this, checkIcon)
                .ColorRes(Resource.Color.green_color)
                .SizeDp(18);

            animatedDrawable.SetAlpha(0);
            startDrawable = emailEditText.GetCompoundDrawables()[0];
            emailEditText.SetCompoundDrawablesRelative(startDrawable, null, animatedDrawable, null);
            emailEditText.TextChanged += HandleEditTextChange;

            animatedDrawable = new IconDrawable(this, checkIcon)
                .ColorRes(Resource.Color.green_color)
                .SizeDp(18);

            animatedDrawable.SetAlpha(0);
            startDrawable = instagramEditText.GetCompoundDrawables()[0];
            instagramEditText.SetCompoundDrawablesRelative(startDrawable, null, animatedDrawable, null);
            instagramEditText.TextChanged += HandleEditTextChange;
        }

        /// <summary>
        /// Runs every check instead of stopping at the first failure. Each failing check overwrites
        /// errorMsg, so the message shown belongs to the last failure in the order nickname, email,
        /// password, first opt-in. For example, an empty nickname together with an unchecked first
        /// opt-in shows the opt-in message.
        /// </summary>
        private bool CheckValidity()
        {
            bool isValid = true;

            if (nicknameEditText.Text == "")
            {
                isValid = false;
                errorMsg = "username_error".Translate();
            }

            if (emailEditText.Text == "")
            {
                isValid = false;
                errorMsg = "mail_error".Translate();
            }

            if(AppModel.Instance.ExternalLoginInfo == null)
            {
                // The password is required only for password sign-ups. It must be at least 6
                // characters: "abc12" is rejected and "abc123" is accepted.
                if (passwordEditText.Text == "" || passwordEditText.Text.Length < 6)
                {
                    errorMsg = "password_error".Translate();
                    isValid = false;
                }
            }

            // Only the first opt-in is mandatory. The second one is optional and is sent as
            // opt_in.
            if (!optin1.isChecked)
            {
                isValid = false;
                errorMsg = "optin_1_error_msg".Translate();
            }

            if (isValid)
            {
                errorMsg = "";
            }

            return isValid;
        }

        private async void RegisterUser()
        {
            RegisterParam registerParams = new RegisterParam
            {
                username = nicknameEditText.Text,
                type = idHelmet.ToString(),
                email = emailEditText.Text,
                instagram_username = instagramEditText.Text,
            };
            
            // An external sign-up sends the provider key and external user id and no password. A
            // password sign-up sends the typed password.
            if (AppModel.Instance.ExternalLoginInfo != null)
            {
                registerParams.external_user_id = AppModel.Instance.ExternalLoginInfo?.UserId;
                registerParams.external_provider = AppModel.Instance.ExternalLoginInfo.GetProviderKey();
            }
            else
            {
                registerParams.password = passwordEditText.Text;
            }

            // The language id is "2" when the device's display language contains "Deutsch", for
            // example "Deutsch", and "1" for every other language, for example "français".
            registerParams.lang_id = Locale.Default.GetDisplayLanguage(Locale.Default).IndexOf("Deutsch") > -1 ? "2" : "1";
            registerParams.opt_in = optin2.isChecked;
            registerParams.vehicule_type = "";

            bool status = await ApiService.Instance.RegisterUserAsync(registerParams);

            AndHUD.Shared.Dismiss(this);

            if (status)
            {
                Xamarin.Facebook.AppEvents.AppEventsLogger.NewLogger(this).LogEvent("Registration account success");
                var fbparams = new Bundle();
                fbparams.PutString("fb_registration_method", "registration_method");
                Xamarin.Facebook.AppEvents.AppEventsLogger.NewLogger(this).LogEvent("fb_mobile_complete_registration", fbparams);


                // Decides the next screen from AppModel's access token after registration. With a
                // token, MainActivity opens directly. Without one, a message is shown and the user
                // returns to LoginActivity to sign in.
                if (!string.IsNullOrEmpty(AppModel.Instance.AccessToken))
                {
                    // Finish removes this form from the back stack, so Back from the next screen
                    // does not return to it.
                    Finish();
                    StartActivity(typeof(MainActivity));
                }
                else
                {
                    Toast.MakeText(this, "msg_register".Translate(), ToastLength.Long).Show();
                    Finish();
                    StartActivity(typeof(LoginActivity));
                }
            }
            else
            {
                // The toast shows AppModel.Instance.CurrentErrorMsg rather than a fixed translated
                // string.
                Toast.MakeText(this, AppModel.Instance.CurrentErrorMsg, ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Uses the same length rule as the login screen's handler: the field's own end-slot check
        /// shows only when the text is longer than Constants.MIN_USERNAME_LENGTH. It also logs the
        /// current length at verbose level under the "BRIDAVO" tag.
        /// </summary>
        private void HandleEditTextChange(object sender, Android.Text.TextChangedEventArgs e)
        {
            TextInputEditText editText = (TextInputEditText)sender;
            Log.Verbose("BRIDAVO", editText.Length().ToString() + " ");
            var drawable = editText.GetCompoundDrawablesRelative()[2].Mutate();
            if (editText.Length() > Constants.MIN_USERNAME_LENGTH)
            {
                drawable.SetAlpha(255);
            }
            else
            {
                drawable.SetAlpha(0);
            }
        }
    }
}
