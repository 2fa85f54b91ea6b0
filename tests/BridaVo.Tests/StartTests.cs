/*
 * Start-up tests drive the app through App.StartInstalled and App.Do, which return a text dump of
 * the screen, and check Device state such as ActivityName, DialogTitle, OpenedIntents and Errors.
 * In the dump, view ids appear in brackets, texts in double quotes, and dialogs on lines starting
 * with "dialog: ". Start options such as "--closed" and "--min-version" change what the splash
 * checks find. The app's language, version and game-closed flag are read from AppModel, I18N and
 * Constants after each start.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.Host;
using BridaVo.services;
using I18NPortable;
using Xunit;

namespace BridaVo.Tests
{
    /// <summary>Start-up: splash checks, update and connection dialogs, tutorial; every screen opens.</summary>
    public class StartTests
    {
        /// <summary>
        /// Wrapping the translation in quotes makes Contains match a whole quoted text in the dump,
        /// not a fragment of a longer one.
        /// </summary>
        static string T(string key) => "\"" + key.Translate() + "\"";

        [Fact]
        public void StartShowsTheTutorialToAPlayerNotLoggedIn()
        {
            var screen = App.StartInstalled();
            Assert.Equal("TutorialActivity", Device.ActivityName);
            Assert.Contains("[tutorial_pager]", screen);
            Assert.DoesNotContain("crash:", screen);
            // The Application: the manifest's versionCode, the device language and its translations.
            Assert.Equal("1", AppModel.Instance.ClientInfo.BundleVersion);
            Assert.Equal(AppModel.Instance.CurrentLanguage.ToString().ToLower(), I18N.Current.Locale);
            Assert.Contains(T("tuto_title_1"), screen);
            Assert.False(Constants.IS_GAME_FINISH);
        }

        [Fact]
        public void AClosedGameIsNotedAndTheStartGoesOn()
        {
            App.StartInstalled("--closed");
            Assert.True(Constants.IS_GAME_FINISH);
            Assert.Equal("TutorialActivity", Device.ActivityName);
            // A plain restart clears the flag again, so a closed game does not carry over from one
            // start to the next.
            App.StartInstalled();
            Assert.False(Constants.IS_GAME_FINISH);
        }

        [Fact]
        public void AnUpdateRequiredByTheServerBlocksTheStartAndItsOkOpensTheStore()
        {
            // A minimum of 2 is above the versionCode of 1, so the splash stops on the update
            // dialog and goes no further.
            App.StartInstalled("--min-version", "2");
            Assert.Equal("SplashActivity", Device.ActivityName);
            Assert.Equal("app_update_required_title".Translate(), Device.DialogTitle);
            Assert.Equal("app_update_required".Translate(), Device.DialogMessage);
            // Back leaves the dialog in place, so the player cannot get past the required update.
            App.Do("back");
            Assert.Equal("app_update_required_title".Translate(), Device.DialogTitle);
            App.Do("dialog OK");
            Assert.Equal("VIEW market://details?id=com.example.rallyapp", Device.OpenedIntents.Last());
            Assert.Equal("SplashActivity", Device.ActivityName);
            Assert.Null(Device.DialogTitle);   // the checks ran once: one dialog

            // The manifest's versionCode 1 is enough for a minimum of 1.
            App.StartInstalled("--min-version", "1");
            Assert.Equal("TutorialActivity", Device.ActivityName);
        }

        [Fact]
        public void WithTheServerDownTheConnectionErrorRetriesUntilItIsUp()
        {
            App.StartInstalledServerDown();
            Assert.Equal("SplashActivity", Device.ActivityName);
            Assert.Equal("connection_error_title".Translate(), Device.DialogTitle);
            Assert.Equal("connection_error".Translate(), Device.DialogMessage);
            // As with the update dialog, back does not dismiss the connection error.
            App.Do("back");
            var screen = App.Do("dialog " + "retry_button".Translate());
            Assert.Equal("connection_error_title".Translate(), Device.DialogTitle);
            // Exactly one dialog line after a failed retry shows that retries replace the dialog
            // rather than stack new ones.
            Assert.Single(screen.Split('\n'), l => l.StartsWith("dialog: "));
            TestServer.Start();
            App.Do("dialog " + "retry_button".Translate());
            Assert.Equal("TutorialActivity", Device.ActivityName);
        }

        [Fact]
        public void TheTutorialShowsThreePagesAndItsStartButtonOpensTheLogin()
        {
            var screen = App.StartInstalled();
            Assert.Contains(T("tuto_content_1"), screen);
            Assert.Contains(T("start_button_label"), screen);
            // Pages are indexed from 0, so index 2 is the third page, which the dump reports as
            // "page 3 of 3".
            screen = App.Do("page tutorial_pager 1");
            foreach (var key in new[] { "tuto_content_2_1", "tuto_content_2_2", "condition_detail" })
                Assert.Contains(T(key), screen);
            screen = App.Do("page tutorial_pager 2");
            foreach (var key in new[] { "tuto_title_3", "tuto_content_3_1", "tuto_content_3_2", "tuto_content_3_3" })
                Assert.Contains(T(key), screen);
            Assert.Contains("page 3 of 3", screen);
            Assert.Contains(T("tuto_title_1"), App.Do("page tutorial_pager 0"));
            App.Do("tap validate_button");
            Assert.Equal("LoginActivity", Device.ActivityName);
            App.Do("back");
            Assert.Equal("TutorialActivity", Device.ActivityName);
            App.Do("back");
            // Two backs empty the stack: the login sat above the tutorial, and there was only one
            // tutorial beneath it.
            Assert.Null(Device.ActivityName);   // one tutorial was opened
        }

        [Fact]
        public async Task EveryActivityTabAndFragmentOpens()
        {
            // Errors are counted from here so that errors logged by earlier tests do not fail this
            // one.
            int errors = Device.Errors.Count;
            App.StartInstalled();
            Assert.Contains("[editTextPseudo]", App.Do("tap validate_button"));
            Assert.Contains("[selectProfileHelmetImg]", App.Do("tap createAccountButton"));
            App.Do("tap valide_select_profile");
            Assert.Equal("RegisterActivity", Device.ActivityName);
            await App.StartLoggedInAsync();
            Assert.Equal("MainActivity", Device.ActivityName);
            App.Do("grant");
            Assert.Contains("[allChallengesButton]", App.Do("tap menu_item_1"));
            Assert.Contains("[eventPointsTextView]", App.Do("tap menu_item_2"));
            Assert.Contains("[map]", App.Do("tap menu_item_3"));
            Assert.Contains("[profileListView]", App.Do("tap menu_item_5"));
            Assert.Contains("[rulesButton]", App.Do("tap settingIcon"));
            Assert.Contains("[rules1]", App.Do("tap rulesButton"));
            Assert.Contains("[groupTab]", App.Do("tap menu_item_4"));
            Assert.Contains("[create_group_button]", App.Do("tap tabCreateGroupButton"));
            // NewName gives a group name not used before in this run, so creating the group does
            // not clash with an earlier test's group.
            App.Do("type group_name_edit " + TestServer.NewName("group"));
            App.Do("tap create_group_button");
            // Opening the first list item must show the group detail, which checks that the
            // created group reached the list.
            Assert.Contains("[group_detail_name_label]", App.Do("item tabGroupListView 0"));
            Assert.Equal(errors, Device.Errors.Count);
        }
    }
}
