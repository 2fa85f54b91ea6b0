/*
 * Drives the main screen end to end: each test starts the app, sends text commands such as "tap",
 * "grant", "marker", "back" or "dialog" through App.Do, and checks the text dump of the screen it
 * returns. The three static helpers read values out of that dump with regular expressions: a
 * view's quoted text by id, every map marker as "title icon", and a marker's index by title. Some
 * tests restart TestServer first so the account or game state they check starts from the server's
 * beginning. Several also read AppModel.Instance, MainActivity or the server's API directly to
 * confirm that what the screen showed reached the model or the server.
 */
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Host;
using BridaVo.Droid;
using BridaVo.services;
using BridaVo.services.@params;
using Xunit;

namespace BridaVo.Tests
{
    /// <summary>Main screen: tabs, map, terms popup, location radius, settings, rules, info overlays.</summary>
    public class MainTests
    {
        /// <summary>
        /// Matches a dump line of the form [id] Type "text" and returns the quoted text, so for
        /// [PointsTextView] TextView "bob – 0 pts" it gives "bob – 0 pts"; the id is inserted into
        /// the pattern as written, and a view that is not on screen gives an empty string because a
        /// failed match's group value is empty.
        /// </summary>
        static string Text(string screen, string id) => Regex.Match(screen, @"\[" + id + @"\] \w+ ""([^""]*)""").Groups[1].Value;
        /// <summary>
        /// Turns each line "marker N: "title" icon=file" into "title file", for example "Säntis
        /// pin_cat_1.png", in dump order; the filter checks compare these arrays in order.
        /// </summary>
        static string[] Markers(string screen) => Regex.Matches(screen, @"marker \d+: ""([^""]*)"" icon=(\S+)").Select(m => m.Groups[1].Value + " " + m.Groups[2].Value).ToArray();
        /// <summary>
        /// Returns the marker's index N as text for use in the "marker N" command; it is empty when
        /// no marker has that title, and the title is used as a regex fragment.
        /// </summary>
        static string Marker(string screen, string title) => Regex.Match(screen, @"marker (\d+): """ + title + @"""").Groups[1].Value;

        /// <summary>Logs in with the password and starts the app, as after a log-in on an earlier run.</summary>
        static async Task<string> StartAsAsync(string name)
        {
            // The assertion stops the test at once if the password log-in fails, so App.Start only
            // runs with a token stored in the model.
            Assert.Equal(LoginResponseStatus.Logged, await ApiService.Instance.LoginAsync(new LoginParam { username = name, password = "secret12", grant_type = "password", client_id = "YOUR_CLIENT_ID", client_secret = "YOUR_CLIENT_SECRET", scope = "*" }));
            return App.Start();
        }

        [Fact]
        public async Task StoredTokenOpensTheMapTabWithTheHeader()
        {
            // StartLoggedInAsync returns the player's name, which the header shows followed by the
            // score.
            var name = await App.StartLoggedInAsync();
            var screen = App.Do("screen");
            Assert.Equal("MainActivity", Device.ActivityName);
            Assert.Contains("[map] MapView", screen);
            // The map is tab 3, and the bottom bar marks the current tab by giving its button the
            // selected background.
            Assert.Contains("[menu_item_3] ImageButton bg=bottom_selected_background", screen);
            Assert.Equal(name + " – 0 pts", Text(screen, "PointsTextView"));
            // This account has no pending terms, so the terms popup must not appear over the map.
            Assert.DoesNotContain("[firstv1Popup]", screen);
            // The info modal opens from InfoButton and its dismiss button removes it from the
            // dump.
            Assert.Contains("[Infos_modal]", App.Do("tap InfoButton"));
            Assert.DoesNotContain("[Infos_modal]", App.Do("tap challengesInfosDismissButton"));
        }

        [Fact]
        public async Task TermsPopupLocksTheTabsUntilAccepted()
        {
            // Restarting the server before logging in as "veteran", an account this test moves to
            // accepted terms, makes the popup checks start from the server's starting state.
            TestServer.Stop();
            TestServer.Start();
            var screen = await StartAsAsync("veteran");
            Assert.Contains("[firstv1Popup]", screen);
            // While the popup is up, tapping tab 1 leaves the map in place: the tabs are locked.
            Assert.Contains("[map]", App.Do("tap menu_item_1"));
            // Dismissing before both opt-ins are ticked keeps the popup and shows its error text.
            Assert.Contains("[firstV1ErrorTextView]", App.Do("tap v1DismissButton"));
            Assert.Contains("opened: VIEW https://api-v3.rallyapp.example/en/terms", App.Do("tap v1_optin1_textbutton"));
            // Both opt-ins must be ticked before the dismiss button accepts the terms.
            App.Do("tap v1optin1");
            App.Do("tap v1optin2");
            screen = App.Do("tap v1DismissButton");
            Assert.Equal("Thank you!", Device.DialogTitle);
            Assert.DoesNotContain("[firstv1Popup]", screen);
            Assert.Equal("veteran – 0 pts", Text(screen, "PointsTextView"));
            // Acceptance is stored on the current user as state 1.
            Assert.Equal(1, AppModel.Instance.CurrentUser.AcceptCGState);
            App.Do("dialog OK");
            // Once the thank-you dialog is closed, the tabs work again.
            Assert.Contains("[allChallengesButton]", App.Do("tap menu_item_1"));
            // A raw HTTP call with the app's bearer token, against the base address in
            // BRIDAVO_API, confirms the server stored opt_in as true and not just the local model.
            using var http = new HttpClient();
            http.DefaultRequestHeaders.Add("Authorization", "Bearer " + AppModel.Instance.AccessToken);
            Assert.Contains("\"opt_in\":true", await http.GetStringAsync(System.Environment.GetEnvironmentVariable("BRIDAVO_API") + "api/user"));
        }

        [Fact]
        public async Task BottomBarSwitchesBetweenTheFiveTabs()
        {
            await App.StartLoggedInAsync();
            // Visits tabs 1, 2, 4, 5 and then 3 twice; tapping the current tab again must keep its
            // view and its highlight.
            foreach (var (tab, view) in new[] { (1, "allChallengesButton"), (2, "eventsListListView"), (4, "tabGroupButton"), (5, "profileListView"), (3, "Map_Sliding_Menu"), (3, "Map_Sliding_Menu") })
            {
                var screen = App.Do("tap menu_item_" + tab);
                Assert.Contains("[" + view + "]", screen);
                Assert.Contains("[menu_item_" + tab + "] ImageButton bg=bottom_selected_background", screen);
                // Exactly one button in the bar may carry the selected background after each tap.
                Assert.Single(Regex.Matches(screen, "bg=bottom_selected_background"));
            }
            // Back on the map tab stays on the main screen with the map menu shown.
            Assert.Contains("[Map_Sliding_Menu]", App.Do("back"));
        }

        [Fact]
        public async Task MapPinsShowStatusFilterByCategoryAndOpenTheChallenge()
        {
            TestServer.Start();
            // Registers a fresh player, whose token the app then starts with, and validates one
            // challenge so the pins carry more than one status.
            await ServicesTests.RegisterAsync();
            Assert.True(await ApiService.Instance.ValidateChallengeAsync("101"));
            App.Start();
            // Granting the location permission lets the map load; the markers are read from the
            // screen this returns.
            var screen = App.Do("grant");
            var all = Markers(screen);
            Assert.Equal(12, all.Length);
            Assert.Contains("Moléson pin_disable_cat_1.png", all);
            Assert.Contains("Pilatus pin_cat_1_premium.png", all);
            Assert.Contains("Säntis pin_cat_1.png", all);
            // The lake filter keeps three pins in this order; splitting at " pin" drops the icon
            // part of each entry.
            Assert.Equal(new[] { "Oeschinen Lake", "Black Lake", "Lac de Joux" }, Markers(App.Do("tap LacButton")).Select(m => m.Split(" pin")[0]));
            Assert.Contains("[LacButton] Button \"LAKE\" bg=sliding_button_selected", App.Do("screen"));
            Assert.Equal(2, Markers(App.Do("tap AgentButton")).Length);
            // Choosing All again must give back the exact first list, in the same order.
            Assert.Equal(all, Markers(App.Do("tap AllButton")));
            // Uses a marker index from the dump taken before the filters; tapping it opens the
            // challenge screen with that title.
            screen = App.Do("marker " + Marker(screen, "Säntis"));
            Assert.Equal("Säntis", Text(screen, "titleLabel"));
            Assert.Contains("[allChallengesButton]", screen);
        }

        [Fact]
        public async Task LocationPermissionAndRadius()
        {
            // A new phone has no location permission, so starting the app raises the permission
            // request.
            App.NewPhone();
            await App.StartLoggedInAsync();
            Assert.Contains("permission request: ACCESS_COARSE_LOCATION, ACCESS_FINE_LOCATION", App.Do("screen"));
            App.Do("tap MontagneButton");   // a filter before the map is ready has no pins to filter
            // The radius check is called on the real activity so the test controls the device
            // location directly.
            var main = (MainActivity)Device.CurrentActivity;
            var moleson = new BridaVo.vo.ChallengeVO { Latitude = "46.5497", Longitude = "7.0181" };
            // Moves the device dLat degrees north of the point and asks whether the user is inside
            // its radius; 0.0017° of latitude is about 189 m and 0.0019° about 211 m (1° ≈ 111.2
            // km), so the two later checks put the radius between those distances.
            bool InsideAt(double dLat, bool mock = false)
            {
                Device.SetLocation(46.5497 + dLat, 7.0181, mock);
                return main.IsUserInsideRadius(moleson);
            }
            // Before any location and before permission, the check answers false.
            Assert.False(main.IsUserInsideRadius(moleson));
            // Even standing on the point, the check stays false until the permission is granted.
            Assert.False(InsideAt(0));
            // After the grant, the map centres its camera at zoom 10 and shows the device's
            // position.
            Assert.Contains("[map] MapView camera=46.804455,7.15557 zoom=10 me=46.5497,7.0181", App.Do("grant"));
            Assert.True(InsideAt(0.0017));
            Assert.False(InsideAt(0.0019));
            // A mock location at the point itself counts as outside.
            Assert.False(InsideAt(0, true));
            // After resetting the phone and granting only fine location, the same activity answers
            // false.
            App.NewPhone();
            Device.GrantPermission(Android.Manifest.Permission.AccessFineLocation);
            Assert.False(main.IsUserInsideRadius(moleson));
        }

        [Fact]
        public async Task SettingsOpenRulesTermsAndClose()
        {
            await App.StartLoggedInAsync();
            var screen = App.Do("tap settingsButton");
            Assert.Contains("[logoutButton] Button \"Log out\"", screen);
            // The rules screen covers settings, so the settings back button is not in its dump
            // until rules is closed.
            screen = App.Do("tap rulesButton");
            Assert.Equal("Rules", Text(screen, "rulesTitle"));
            Assert.StartsWith("Validate challenges", Text(screen, "rules1"));
            Assert.DoesNotContain("[settingsBackButton]", screen);
            Assert.Contains("[settingsBackButton]", App.Do("tap rulesBackButton"));
            Assert.Contains("opened: VIEW https://api-v3.rallyapp.example/en/terms", App.Do("tap termsButton"));
            // Closing settings returns to the map tab with its sliding menu.
            screen = App.Do("tap settingsBackButton");
            Assert.DoesNotContain("[settingsBackButton]", screen);
            Assert.Contains("[Map_Sliding_Menu]", screen);

            // With the server stopped, log-out fails: a toast appears, the main screen stays and
            // the token is kept.
            TestServer.Stop();
            App.Do("tap settingsButton");
            screen = App.Do("tap logoutButton");
            Assert.Equal("Logout failed", Device.LastToast);
            Assert.Equal("MainActivity", Device.ActivityName);
            Assert.NotEmpty(AppModel.Instance.AccessToken);
        }

        [Fact]
        public async Task SettingsRecommendTheAppAndLogOut()
        {
            await App.StartLoggedInAsync();
            App.Do("tap settingsButton");
            // Counting intents first proves that an invalid address opens no mail app at all.
            int opened = Device.OpenedIntents.Count;
            App.Do("tap recommendButton");
            App.Do("type dialog not-an-address");
            App.Do("dialog OK");
            Assert.Equal(opened, Device.OpenedIntents.Count);
            // A fresh address, so the first recommendation is accepted and opens a mailto link.
            var friend = TestServer.NewName("friend") + "@mail.test";
            App.Do("tap recommendButton");
            App.Do("type dialog " + friend);
            Assert.Contains("opened: VIEW mailto:" + friend + "?subject=", App.Do("dialog OK"));
            // Recommending the same address a second time is refused with a toast.
            App.Do("tap recommendButton");
            App.Do("type dialog " + friend);
            Assert.Contains("toast: This address has already been recommended.", App.Do("dialog OK"));

            // A working log-out opens the login screen and clears the stored token.
            Assert.Contains("[editTextPseudo]", App.Do("tap logoutButton"));
            Assert.Equal("LoginActivity", Device.ActivityName);
            Assert.Empty(AppModel.Instance.AccessToken);
            App.Do("back");   // answers the main screen's location prompt
            App.Do("back");
            Assert.Null(Device.ActivityName);   // no main screen, logged out or a second one, under the login
        }

        [Fact]
        public async Task FirstVisitShowsTheEndOfGameNoticeWhenTheGameIsClosed()
        {
            // Starts the installed app against a server whose game is closed, and clears stored
            // data so this is the first visit.
            App.StartInstalled("--closed");
            App.ClearData();
            var name = await ServicesTests.RegisterAsync();
            // validate_button leaves the tutorial for the login screen, whose submit button is
            // registerButton.
            App.Do("tap validate_button");
            App.Do("type editTextPseudo " + name);
            App.Do("type editTextPassword secret12");
            var screen = App.Do("tap registerButton");
            Assert.Equal("MainActivity", Device.ActivityName);
            // On a closed game the end-of-game modal shows in place of the usual info modal.
            Assert.Contains("[endgame_modal] InfosEndGame", screen);
            Assert.DoesNotContain("[Infos_modal]", screen);
            Assert.DoesNotContain("[endgame_modal]", App.Do("tap endGameInfosDismissButton"));
            // After it is dismissed, InfoButton opens the end-of-game modal again.
            Assert.Contains("[endgame_modal]", App.Do("tap InfoButton"));
        }
    }
}
