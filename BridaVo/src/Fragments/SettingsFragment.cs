/*
 * Shows the settings screen, which MainActivity adds over the current tab. It offers buttons for
 * the rules, the terms, logging out and recommending the app by e-mail, plus a back button that
 * pops the back stack. Logout awaits ApiService and, on success, restarts at the login activity.
 * The recommendation flow opens a full-width dialog, validates the typed address, sends it to the
 * API, then opens a mail app prefilled with a translated subject and body.
 */
using System;
using Android.Widget;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Support.V7.App;
using Android.Graphics;
using Android.Net;
using Android.Content;
using Xamarin.Facebook.AppEvents;
using I18NPortable;
using AndroidHUD;
using BridaVo.Droid;
using BridaVo.services;
using BridaVo.services.@params;

namespace BridaVo.Fragments
{
    public class SettingsFragment : Android.Support.V4.App.Fragment
    {
        private Android.Views.ViewGroup rootGroup;
        private Button rulesButton;
        private Button termsButton;
        private Button logoutButton;
        private Button recommendButton;
        private ImageButton backButton;
        private EditText recommandationMailEditText;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public static SettingsFragment NewInstance()
        {
            return new SettingsFragment { Arguments = new Bundle() };
        }

        /// <summary>
        /// MapViews has to run before Localize and InitListeners, which use the buttons it finds.
        /// </summary>
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container,
            Bundle savedInstanceState)
        {
            Android.Views.View view = inflater.Inflate(Resource.Layout.settings, null);
            rootGroup = (Android.Views.ViewGroup)view;
            MapViews();
            Localize();
            InitListeners();
            return view;
        }
        private void MapViews()
        {
            backButton = (ImageButton)rootGroup.FindViewById(Resource.Id.settingsBackButton);
            rulesButton = (Button)rootGroup.FindViewById(Resource.Id.rulesButton);
            termsButton = (Button)rootGroup.FindViewById(Resource.Id.termsButton);
            recommendButton = (Button)rootGroup.FindViewById(Resource.Id.recommendButton);
            logoutButton = (Button)rootGroup.FindViewById(Resource.Id.logoutButton);
        }
        private void Localize()
        {
            recommendButton.Text = "recommand_app_button".Translate();
            rulesButton.Text = "rules".Translate();
            termsButton.Text = "terms".Translate();
            logoutButton.Text = "logout".Translate();
        }
        private void InitListeners()
        {
            // Logs an app event, then lets MainActivity replace this screen with the rules and
            // push that on the back stack.
            rulesButton.Click += (a, b) =>
            {
                AppEventsLogger logger = AppEventsLogger.NewLogger(Activity);
                logger.LogEvent("View game rules");
                ((MainActivity)Activity).LoadRulesFragment();
            };
            termsButton.Click += (a, b) =>
            {
                // Same ACTION_VIEW intent as MainActivity.LoadTermsFragment, opening the
                // translated terms address outside the app.
                Android.Net.Uri uri = Android.Net.Uri.Parse("cgu_uri".Translate());
                Intent intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            };
            logoutButton.Click += (a, b) =>
            {
                AppEventsLogger logger = AppEventsLogger.NewLogger(Activity);
                logger.LogEvent("Logout clicked");
                AndHUD.Shared.Show(Context, null, -1, MaskType.Black);
                // The application-wide flag is set before the logout request starts, so it stays
                // set whether or not logout succeeds.
                BridaVoApplication.shouldAskLocationPermissionsIfnotGranted = true;
                Logout();
            };
            recommendButton.Click += (a, b) =>
            {
                OpenRecoAlert();
            };
            // Pops the back-stack entry that LoadSettingsFragment added, which removes this screen
            // and shows the tab left beneath it.
            backButton.Click += (a, b) =>
            {
                ((MainActivity)Activity).popBackStack();
            };
        }
        /// <summary>
        /// Dismisses the HUD shown by the logout button whatever the result. Success leaves for the
        /// login activity; failure shows a fixed English toast and keeps this screen.
        /// </summary>
        private async void Logout()
        {
            bool state = await services.ApiService.Instance.LogoutAsync();
            AndHUD.Shared.Dismiss();
            if (state)
            {
                 ((MainActivity)Activity).RestartApp();
            }
            else
            {
                Toast.MakeText(Context, "Logout failed", ToastLength.Long).Show();
            }
        }
        /// <summary>
        /// The EditText is wrapped in a TextInputLayout, and both carry the same hint. The dialog's
        /// window attributes are copied and widened to the parent's width with content height. They
        /// are assigned after Show, once the dialog window is displayed.
        /// </summary>
        private void OpenRecoAlert()
        {
            recommandationMailEditText = new EditText(this.Activity);
            LinearLayout.LayoutParams fieldParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            var textInputLayout = new TextInputLayout(this.Activity);
            textInputLayout.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            textInputLayout.AddView(recommandationMailEditText, fieldParams);
            textInputLayout.Hint = "recommand_alert_placeholder".Translate();
            recommandationMailEditText.Hint = "recommand_alert_placeholder".Translate();
            recommandationMailEditText.SetHintTextColor(Color.LightGray);
            textInputLayout.SetPadding(7, 3, 7, 3);
            recommandationMailEditText.SetBackgroundResource(Resource.Drawable.SquareSelected);
            recommandationMailEditText.SetTextColor(Color.DarkGray);


            Android.Support.V7.App.AlertDialog dialog = new Android.Support.V7.App.AlertDialog.Builder(this.Activity, Resource.Style.MyAlertTheme).SetTitle("recommand_alert_title".Translate())
                                     .SetMessage("recommand_alert_description".Translate())
                                     .SetView(textInputLayout)
                                     .SetPositiveButton("OK", OnRecoValidate)
                                     .SetNegativeButton("cancel_button".Translate(), OnRecoCancel)
                                     .Create();

            WindowManagerLayoutParams windowParams = new WindowManagerLayoutParams();
            windowParams.CopyFrom(dialog.Window.Attributes);
            windowParams.Width = WindowManagerLayoutParams.MatchParent;
            windowParams.Height = WindowManagerLayoutParams.WrapContent;

            dialog.Show();
            dialog.Window.Attributes = windowParams;

        }
        /// <summary>
        /// Only an address accepted by CrossHelper.ValidateEmail is sent. Otherwise the dialog
        /// closes with nothing sent and no message.
        /// </summary>
        private void OnRecoValidate(object sender, DialogClickEventArgs e)
        {
            if (CrossHelper.ValidateEmail(recommandationMailEditText.Text))
            {
                SendReco(recommandationMailEditText.Text);
            }
        }
        private void OnRecoCancel(object sender, DialogClickEventArgs e)
        {

        }

        /// <summary>
        /// The address goes to the API first. Only if that succeeds is a URI of the form
        /// mailto:address?subject=...&amp;body=... built from the field's text and opened with
        /// ACTION_VIEW. On failure, a toast shows the message stored in
        /// AppModel.Instance.CurrentErrorMsg.
        /// </summary>
        private async void SendReco(string email)
        {
            RecommandationParam p = new RecommandationParam();
            p.email = email;
            if (await ApiService.Instance.RecommandAppAsync(p))
            {
                Android.Net.Uri uri = Android.Net.Uri.Parse("mailto:" + recommandationMailEditText.Text + "?subject=" + "reco_mail_title".Translate() + "&body=" + "reco_mail_body_droid".Translate());
                Intent intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            }
            else
            {
                Toast.MakeText(Context, AppModel.Instance.CurrentErrorMsg, ToastLength.Long).Show();
            }
        }
    }
}
