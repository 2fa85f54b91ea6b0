/*
 * Exercises ApiService and AppModel without any screen: each call answers a bool or a
 * LoginResponseStatus and leaves its data on AppModel.Instance, which the tests then read.
 * RegisterAsync and LoginAsync are helpers shared with the UI test classes; registering or logging
 * in makes that player current, so later calls act as the last player signed in. Some tests
 * restart TestServer with options such as "--closed", "--verify-email" or "--min-version" to check
 * how the client reacts, or stop it to check the offline answers.
 */
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using BridaVo.services;
using BridaVo.services.@params;
using BridaVo.vo;
using Xunit;

namespace BridaVo.Tests
{
    /// <summary>The services library (ApiService, AppModel) against the server stand-in.</summary>
    public class ServicesTests
    {
        static ApiService Api => ApiService.Instance;
        static AppModel Model => AppModel.Instance;

        /// <summary>
        /// xUnit builds a new instance for every test, so TestServer.Start runs before each one.
        /// </summary>
        public ServicesTests() => TestServer.Start();

        /// <summary>
        /// Registers with a new unique name unless one is given, as type "2" with opt-in, asserts
        /// success and returns the name; registering also sets the current user.
        /// </summary>
        internal static async Task<string> RegisterAsync(string name = null, string password = "secret12")
        {
            name ??= TestServer.NewName();
            Assert.True(await Api.RegisterUserAsync(new RegisterParam { username = name, email = name + "@mail.test", password = password, type = "2", lang_id = "1", opt_in = true }));
            return name;
        }

        /// <summary>
        /// Answers the status instead of asserting it, so tests can check the failing cases.
        /// </summary>
        static Task<LoginResponseStatus> LoginAsync(string name, string password) =>
            Api.LoginAsync(new LoginParam { username = name, password = password, grant_type = "password", client_id = "YOUR_CLIENT_ID", client_secret = "YOUR_CLIENT_SECRET", scope = "*" });

        [Fact]
        public async Task RegisterThenLogInAndLogOut()
        {
            var name = await RegisterAsync();
            Assert.Equal(name, Model.CurrentUser.Nickname);
            Assert.Equal(LoginResponseStatus.Logged, await LoginAsync(name, "secret12"));
            Assert.NotEmpty(Model.AccessToken);
            Assert.True(await Api.IsUserLoggedInAsync());
            // Log-out clears the token, after which the logged-in check answers false.
            Assert.True(await Api.LogoutAsync());
            Assert.Empty(Model.AccessToken);
            Assert.False(await Api.IsUserLoggedInAsync());
        }

        [Fact]
        public async Task LoginErrorsComeFromTheServer()
        {
            var name = await RegisterAsync();
            // A wrong password answers Error and sets a server message ending in a newline.
            Assert.Equal(LoginResponseStatus.Error, await LoginAsync(name, "wrong-password"));
            Assert.False(string.IsNullOrWhiteSpace(Model.CurrentErrorMsg));
            Assert.EndsWith("\n", Model.CurrentErrorMsg);

            // On a server that requires e-mail confirmation, registration succeeds but stores no
            // token, and log-in answers RequireEmailVerification.
            TestServer.Start("--verify-email");
            var held = TestServer.NewName();
            Assert.True(await Api.RegisterUserAsync(new RegisterParam { username = held, email = held + "@mail.test", password = "secret12", type = "1", lang_id = "1" }));
            Assert.Empty(Model.AccessToken);
            Assert.Equal(LoginResponseStatus.RequireEmailVerification, await LoginAsync(held, "secret12"));
        }

        /// <summary>An unknown provider token asks for registration; registered with the provider's user, the same token logs in. The player's name.</summary>
        static async Task<string> SignUpWithAsync(SocialProvider provider, string token)
        {
            var info = new ExternalLoginInfo(provider) { AccessToken = token };
            Assert.Equal(LoginResponseStatus.NotRegistered, await Api.ExternalLoginAsync(info));
            Assert.Same(info, Model.ExternalLoginInfo);
            Assert.False(string.IsNullOrEmpty(info.UserId));
            Assert.Contains("@", info.User.Email);

            var name = TestServer.NewName();
            Assert.True(await Api.RegisterUserAsync(new RegisterParam { username = name, email = info.User.Email, type = "3", lang_id = "1", external_user_id = info.UserId, external_provider = info.GetProviderKey() }));
            Assert.Equal(LoginResponseStatus.Logged, await Api.ExternalLoginAsync(new ExternalLoginInfo(provider) { AccessToken = token }));
            return name;
        }

        [Fact]
        public async Task UnknownFacebookTokenAsksForRegistrationThenLogsIn() =>
            await SignUpWithAsync(SocialProvider.Facebook, "fb-" + TestServer.NewName());

        [Fact]
        public async Task CallsNoScreenMakesAppleSignInModelsUsersFakeValidationAndChecksOffline()
        {
            var token = "apple-" + TestServer.NewName();
            var name = await SignUpWithAsync(SocialProvider.Apple, token);
            // The same token under another provider is unknown, so the provider is part of the
            // identity.
            Assert.Equal(LoginResponseStatus.NotRegistered, await Api.ExternalLoginAsync(new ExternalLoginInfo(SocialProvider.Facebook) { AccessToken = token }));

            Assert.True(await Api.GetAutoModelsListAsync());
            Assert.True(Model.AutoTypeList.Count > 1);
            // The car model list ends with an entry whose id is -1.
            Assert.Equal(-1, Model.AutoTypeList.Last().Id);
            Assert.True(await Api.GetAllUsersAsync());
            Assert.Contains(name, Model.GetAllUsersAsStrings());

            var challenge = (await Api.GetAllChallengesAsync()).First();
            // Fake validation adds the challenge's points to the fetched score.
            Assert.True(await Api.FakeValidateChallengeAsync(challenge.Id));
            Assert.True(await Api.GetTheUserAsync());
            Assert.Equal(challenge.Points, Model.CurrentUser.Score);
            // Against a closed game, a newly registered player's fake validation is refused.
            TestServer.Start("--closed");
            await RegisterAsync();
            Assert.False(await Api.FakeValidateChallengeAsync(challenge.Id));

            // The overloads without forwardException answer false when the server is down.
            Assert.True(await Api.CheckVersionNumberEventsAsync());
            TestServer.Stop();
            Assert.False(await Api.CheckAppUpdateRequiredAsync());
            Assert.False(await Api.CheckVersionNumberEventsAsync());
            Assert.False(await Api.CheckVersionNumberChallengesAsync());
            Assert.False(await Api.IsUserLoggedInAsync());
            TestServer.Start();
        }

        /// <summary>
        /// Flushing first makes the next fetch go to the server and refill the cache.
        /// </summary>
        [Fact]
        public async Task ChallengesAreCachedPremiumFirstAndFiltered()
        {
            await RegisterAsync();
            Model.FlushChallengesCache();
            var all = await Api.GetAllChallengesAsync();
            Assert.True(all.Count > 5);
            // Premium challenges come first and none follow the first non-premium one.
            Assert.Equal(ChallengeType.premium, Model.Challenges[0].Type);
            Assert.True(Model.Challenges.SkipWhile(c => c.Type == ChallengeType.premium).All(c => c.Type != ChallengeType.premium));
            Assert.Contains(all, c => c.Title == "Moléson");

            TestServer.Stop();   // cached in settings: no network needed until flushed
            Assert.Equal(all.Count, (await Api.GetAllChallengesAsync()).Count);
            TestServer.Start();

            // A null filter is skipped; the lower-case canton "fr" still matches challenges
            // listing "FR".
            var fr = Model.GetNormalChallenges(null, "fr");
            Assert.NotEmpty(fr);
            Assert.All(fr, c => Assert.Contains("FR", c.Cantons));
            var cat2 = Model.GetNormalChallenges("2", null);
            Assert.NotEmpty(cat2);
            Assert.All(cat2, c => Assert.Equal("2", c.CategoryId));
            // Both filters apply together, and category 2 has no challenge in that canton.
            Assert.Empty(Model.GetNormalChallenges("2", "UR"));
        }

        [Fact]
        public async Task ValidateAndFavouriteChangeStatusesPointsAndLevels()
        {
            await RegisterAsync();
            Assert.True(await Api.GetTheCategoriesAsync());
            Model.FlushChallengesCache();
            await Api.GetAllChallengesAsync();
            // Picks a non-premium challenge in category 4 to validate and one in category 2 to
            // bookmark.
            var pass = Model.Challenges.First(c => c.CategoryId == "4" && c.Type != ChallengeType.premium);
            var lake = Model.Challenges.First(c => c.CategoryId == "2");

            Assert.True(await Api.ValidateChallengeAsync(pass.Id));
            Assert.True(await Api.BookmarkChallengeAsync(lake.Id));
            // UpdateActivitesStatusAsync refreshes statuses, after which validated and bookmarked
            // challenges leave the normal list.
            Assert.True(await Api.UpdateActivitesStatusAsync());
            Assert.Contains(Model.GetValidateChallenges(null, null), c => c.Id == pass.Id);
            Assert.Contains(Model.GetFavoriteChallenges(null, null), c => c.Id == lake.Id);
            Assert.DoesNotContain(Model.GetNormalChallenges(null, null), c => c.Id == pass.Id || c.Id == lake.Id);

            // Removing the bookmark puts the challenge back in the normal list after the next
            // refresh.
            Assert.True(await Api.UnBookmarkChallengeAsync(lake.Id));
            Assert.True(await Api.UpdateActivitesStatusAsync());
            Assert.Contains(Model.GetNormalChallenges(null, null), c => c.Id == lake.Id);

            Assert.True(await Api.GetTheUserAsync());
            Assert.Equal(pass.Points, Model.CurrentUser.Score);
            var cat = Model.Categories.First(c => c.Id == "4");
            Assert.Equal(pass.Points, cat.Score);
            // The level is the number of thresholds reached minus one: with thresholds 0, 10, 30
            // and 20 points, two are reached, so the level is 1.
            Assert.Equal(cat.NeededPoints.Count(n => n <= pass.Points) - 1, cat.Lvl);
        }

        [Fact]
        public async Task EventsSplitIntoActiveAndPast()
        {
            await RegisterAsync();
            Assert.True(await Api.GetAllEventsAsync());
            var active = Model.GetActiveEvents();
            var past = Model.GetPastEvents();
            Assert.NotEmpty(active);
            Assert.NotEmpty(past);
            // Every event is either active or past, and past ones ended before now.
            Assert.Equal(Model.Events.Count, active.Count + past.Count);
            Assert.All(past, e => Assert.True(e.EndDateTime < System.DateTime.Now));
            // Active events keep the order of their start times.
            Assert.Equal(active.OrderBy(e => e.StartDateTime).Select(e => e.Id), active.Select(e => e.Id));
        }

        [Fact]
        public async Task GroupInvitationAcceptedAndDeclined()
        {
            var invitee = await RegisterAsync();
            var other = await RegisterAsync();
            // Registered last, the owner holds the token and creates the group.
            var owner = await RegisterAsync();
            var groupName = TestServer.NewName("crew");
            Assert.True(await Api.CreateGroupAsync(new CreateGroupParam { name = groupName }));
            // A second group with the same name is refused.
            Assert.False(await Api.CreateGroupAsync(new CreateGroupParam { name = groupName }));
            Assert.True(await Api.GetGroupsAsync());
            var group = Assert.Single(Model.Groups);
            Assert.Equal(groupName, group.Groupname);
            Assert.True(await Api.InvitUserInGroupAsync(new InvitParam { group_id = group.Id, usernames = new[] { invitee, other } }));
            Assert.True(await Api.GetGroupDetailAsync(group.Id));
            Assert.Equal(2, Model.CurrentGroupDetail.PendingUsers.Count);

            // Logs in as the invitee, who has exactly one notification carrying the group id and a
            // confirmation code.
            Assert.Equal(LoginResponseStatus.Logged, await LoginAsync(invitee, "secret12"));
            Assert.True(await Api.GetAllActiveNotificationsAsync());
            var invitation = Assert.Single(Model.ActiveNotifications);
            Assert.Equal(group.Id, invitation.Parameters.GroupId);
            Assert.True(await Api.AcceptGroupInvitationAsync(invitation.Parameters.ConfirmationCode));
            Assert.True(await Api.GetGroupsAsync());
            Assert.Equal(groupName, Assert.Single(Model.Groups).Groupname);

            // The other invitee declines with its own code and ends up in no group.
            Assert.Equal(LoginResponseStatus.Logged, await LoginAsync(other, "secret12"));
            Assert.True(await Api.GetAllActiveNotificationsAsync());
            Assert.True(await Api.DeclineGroupInvitationAsync(Assert.Single(Model.ActiveNotifications).Parameters.ConfirmationCode));
            Assert.True(await Api.GetGroupsAsync());
            Assert.Empty(Model.Groups);

            // The owner sees an active notification naming the player who declined and a history
            // entry naming the one who joined.
            Assert.Equal(LoginResponseStatus.Logged, await LoginAsync(owner, "secret12"));
            Assert.True(await Api.GetAllActiveNotificationsAsync());
            Assert.Contains(Model.ActiveNotifications, n => n.Parameters.UserId == other);
            Assert.True(await Api.GetHistoryNotificationsAsync());
            Assert.Contains(Model.HistoryNotifications, n => n.Message.Contains(invitee));
            Assert.True(await Api.GetGroupsAsync());
            Assert.True(await Api.GetGroupDetailAsync(group.Id));
            // The group then has two members: the owner and the invitee who accepted.
            Assert.Equal(2, Model.CurrentGroupDetail.Users.Count);
        }

        [Fact]
        public async Task StandingsRecommendationsAndChecks()
        {
            var name = await RegisterAsync();
            Assert.True(await Api.GetAllStandingsAsync());
            Assert.Contains(Model.Standing, u => u.Nickname == name);
            // Standings are sorted by score, highest first.
            Assert.Equal(Model.Standing.OrderByDescending(u => u.Score).Select(u => u.Score), Model.Standing.Select(u => u.Score));

            Assert.True(await Api.RecommandAppAsync(new RecommandationParam { email = TestServer.NewName() + "@friend.test" }));
            // An invalid address is refused and leaves an error message on the model.
            Assert.False(await Api.RecommandAppAsync(new RecommandationParam { email = "not-an-address" }));
            Assert.False(string.IsNullOrWhiteSpace(Model.CurrentErrorMsg));

            Assert.False(await Api.CheckAppUpdateRequiredAsync());
            // CheckGameClosedAsync answers whether the call worked; the closed state itself goes
            // to Constants.IS_GAME_FINISH.
            Assert.True(await Api.CheckGameClosedAsync());
            Assert.False(Constants.IS_GAME_FINISH);
            // With a closed game and a minimum version of 99, an update is required and the game
            // counts as finished.
            TestServer.Start("--closed", "--min-version", "99");
            Assert.True(await Api.CheckAppUpdateRequiredAsync());
            Assert.True(await Api.CheckGameClosedAsync());
            Assert.True(Constants.IS_GAME_FINISH);
            // The dotted versions the server sends read the same on a phone whose decimal separator is a comma.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            // The version numbers must be read as 1.1 even though the current culture uses a comma
            // as decimal separator.
            Assert.True(await Api.CheckVersionNumberChallengesAsync());
            Assert.True(await Api.CheckVersionNumberEventsAsync());
            Assert.Equal(1.1f, Model.VersionNumberChallenges);
            Assert.Equal(1.1f, Model.VersionNumberEvents);
            TestServer.Start();
            Assert.True(await Api.CheckGameClosedAsync());
        }
    }
}
