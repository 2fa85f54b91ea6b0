/*
 * Walks the sign-in screens: ToLogin starts the installed app and passes the tutorial, LogIn types
 * the credentials, ToRegister goes through the helmet profile picker to the registration form, and
 * Fill types its fields. Tests submit with taps and check the activity name, toasts, dialogs and
 * opened intents in the dump, and some confirm the signed-in user on AppModel. Expected texts come
 * from Translate, so they follow the app's string resources rather than fixed words.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.Host;
using BridaVo.services;
using BridaVo.services.@params;
using I18NPortable;
using Xunit;

namespace BridaVo.Tests
{
    /// <summary>Sign-in: log in, e-mail verification, Facebook, helmet profile, registration.</summary>
    public class SignInTests
    {
        /// <summary>Starts the app as installed and goes from the tutorial to the login screen.</summary>
        static string ToLogin(params string[] serverOptions)
        {
            // Server options such as "--verify-email" are passed on to the server the app starts
            // with.
            App.StartInstalled(serverOptions);
            var screen = App.Do("tap validate_button");
            Assert.Equal("LoginActivity", Device.ActivityName);
            return screen;
        }

        /// <summary>
        /// Only types the fields; the caller submits with "tap registerButton" or "done
        /// editTextPassword".
        /// </summary>
        static void LogIn(string name, string password)
        {
            App.Do("type editTextPseudo " + name);
            App.Do("type editTextPassword " + password);
        }

        /// <summary>From the login screen to the registration form, with the helmet of the given page.</summary>
        static string ToRegister(string create, int page = 0)
        {
            App.Do(create);
            Assert.Equal("SelectProfileActivity", Device.ActivityName);
            App.Do("page viewPager " + page);
            var screen = App.Do("tap valide_select_profile");
            Assert.Equal("RegisterActivity", Device.ActivityName);
            return screen;
        }

        static void Fill(string name, string email, string password)
        {
            App.Do("type nicknameEditText " + name);
            App.Do("type emailEditText " + email);
            App.Do("type passwordEditText " + password);
        }

        [Fact]
        public async Task LogInLoadsTheUserAndOpensTheMainScreenAndAWrongPasswordShowsTheError()
        {
            TestServer.Start();
            var name = await ServicesTests.RegisterAsync();
            ToLogin();
            LogIn(name, "wrong-pw");
            // The login screen's submit button is registerButton; a wrong password keeps the login
            // screen.
            Assert.Contains("toast: Wrong username or password.", App.Do("tap registerButton"));
            Assert.Equal("LoginActivity", Device.ActivityName);
            LogIn(name, "secret12");
            // The keyboard's done action on the password field also submits.
            App.Do("done editTextPassword");
            Assert.Equal("MainActivity", Device.ActivityName);
            Assert.Equal(name, AppModel.Instance.CurrentUser.Nickname);
            // Logging in leaves the current user with accepted terms, state 1.
            Assert.Equal(1, AppModel.Instance.CurrentUser.AcceptCGState);
        }

        [Fact]
        public void AccountHeldForVerificationReturnsToLoginWhichShowsTheVerificationDialog()
        {
            ToLogin("--verify-email");
            var name = TestServer.NewName();
            ToRegister("tap createAccountButton");
            Fill(name, name + "@mail.test", "secret12");
            App.Do("tap optin1");
            // On a server that requires confirmation, registration returns to login with a toast
            // instead of logging in.
            Assert.Contains("toast: Your account was created. Please confirm your e-mail address, then log in.", App.Do("tap registerButton"));
            Assert.Equal("LoginActivity", Device.ActivityName);
            LogIn(name, "secret12");
            var screen = App.Do("tap registerButton");
            Assert.Contains("dialog: E-mail not confirmed", screen);
            // The dialog's "Not received?" button opens the resend link and stays on the login
            // screen.
            Assert.Contains("opened: VIEW https://api-v3.rallyapp.example/fr/resend", App.Do("dialog Not received?"));
            Assert.Equal("LoginActivity", Device.ActivityName);
        }

        [Fact]
        public void FacebookUnknownTokenGoesThroughProfileToRegistrationWithoutPassword()
        {
            var token = TestServer.NewName("fb");
            ToLogin();
            // The device's Facebook token is what the login button signs in with.
            Device.FacebookToken = token;
            var screen = ToRegister("tap loginButton", 4);
            // The form takes the provider's e-mail and shows no password field for an external
            // account.
            Assert.Contains($"[emailEditText] TextInputEditText \"{token}@facebook.example\"", screen);
            Assert.DoesNotContain("passwordEditText", screen);
            Assert.Contains("[logoLorneren] ImageView image=helmet_5", screen);
            App.Do("type nicknameEditText " + token);
            App.Do("tap optin1");
            App.Do("tap registerButton");
            Assert.Equal("MainActivity", Device.ActivityName);
        }

        [Fact]
        public async Task FacebookWithoutTokenStaysOnLoginAndAKnownTokenOpensTheMainScreen()
        {
            TestServer.Start();
            var token = TestServer.NewName("fb");
            var info = new ExternalLoginInfo(SocialProvider.Facebook) { AccessToken = token };
            Assert.Equal(LoginResponseStatus.NotRegistered, await ApiService.Instance.ExternalLoginAsync(info));
            // Registers the token's account through the API first, so the login button later finds
            // a known token.
            Assert.True(await ApiService.Instance.RegisterUserAsync(new RegisterParam { username = token, email = info.User.Email, type = "1", lang_id = "1", external_user_id = info.UserId, external_provider = "facebook" }));
            ToLogin();
            // With no token, the Facebook button stays on the login screen.
            Device.FacebookToken = null;
            App.Do("tap loginButton");
            Assert.Equal("LoginActivity", Device.ActivityName);
            Device.FacebookToken = token;
            App.Do("tap loginButton");
            Assert.Equal("MainActivity", Device.ActivityName);
            // A known token logs in without filling the user on the external login info.
            Assert.Null(AppModel.Instance.ExternalLoginInfo.User);
        }

        [Fact]
        public void ForgottenPasswordAndTermsOpenTheirLinks()
        {
            ToLogin();
            Assert.Contains("opened: VIEW https://api-v3.rallyapp.example/fr/password", App.Do("tap resetPasswordButton"));
            Assert.Contains("opened: VIEW " + "cgu_uri".Translate(), App.Do("tap termsOfService"));
        }

        [Fact]
        public void HelmetProfileHasFivePagesNamedOnTheButtonAndValidateOpensRegistrationWithIt()
        {
            ToLogin();
            var screen = App.Do("tap createAccountButton");
            Assert.Contains("CircleIndicator page 1 of 5", screen);
            // The validate button shows the translated name of the current profile, upper-cased.
            Assert.Contains("[valide_select_profile] Button \"" + "profile_type_1".Translate().ToUpper() + "\"", screen);
            screen = App.Do("page viewPager 3");
            Assert.Contains("[selectProfileHelmetImg] ImageView image=helmet_4", screen);
            Assert.Contains("[valide_select_profile] Button \"" + "profile_type_4".Translate().ToUpper() + "\"", screen);
            // Page 3 chooses helmet_4, and validating carries that helmet to the registration
            // form.
            Assert.Contains("[logoLorneren] ImageView image=helmet_4", App.Do("tap valide_select_profile"));
            // Back from registration, then back from the picker, returns to login.
            App.Do("tap backButton");
            App.Do("tap back_button_select_profile");
            Assert.Equal("LoginActivity", Device.ActivityName);
        }

        [Fact]
        public async Task RegisterShowsTheLastFailingRuleThenTheServerRefusalThenOpensTheMainScreen()
        {
            TestServer.Start();
            var taken = await ServicesTests.RegisterAsync();
            ToLogin();
            ToRegister("tap createAccountButton", 1);
            // Taps register and returns the text after "toast: " (7 characters); Single requires
            // exactly one toast line in the dump.
            string Toast() => App.Do("tap registerButton").Split('\n').Single(l => l.StartsWith("toast: ")).Substring(7);
            // With every field empty the opt-in error shows; each fix then reveals the rule before
            // it, in the order username, e-mail, password, opt-in.
            Assert.Equal("optin_1_error_msg".Translate(), Toast());
            App.Do("tap optin1");
            Assert.Equal("password_error".Translate(), Toast());
            // Five digits still fail the password rule and six pass.
            App.Do("type passwordEditText 12345");
            Assert.Equal("password_error".Translate(), Toast());
            App.Do("type passwordEditText 123456");
            Assert.Equal("mail_error".Translate(), Toast());
            var name = TestServer.NewName();
            App.Do("type emailEditText " + name + "@mail.test");
            Assert.Equal("username_error".Translate(), Toast());
            // A name that passes the local rules but is taken is refused by the server, and the
            // form stays open.
            App.Do("type nicknameEditText " + taken);
            Assert.Equal("This nickname is already taken.", Toast());
            Assert.Equal("RegisterActivity", Device.ActivityName);

            App.Do("type nicknameEditText " + name);
            App.Do("tap registerButton");
            Assert.Equal("MainActivity", Device.ActivityName);
            // Helmet page 1 registers the player as type 2.
            Assert.Equal(2, AppModel.Instance.CurrentUser.Type);
        }
    }
}
