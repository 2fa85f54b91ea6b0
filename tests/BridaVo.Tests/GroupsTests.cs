/*
 * Tests the groups tab with several registered players who share one test server. Registering or
 * logging in makes that player the one ApiService acts as and the one that App.Start opens the app
 * for. Setup therefore runs group creation, invitations and answers as whoever acted last.
 * GroupAsync reads the new id from AppModel right after its own create call. NotificationsOfAsync
 * logs in as another player to read what the server delivered, which also switches the player for
 * the rest of the test. Screen checks compare quoted texts in the Device dump, and Count tallies
 * repeated rows.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.Host;
using BridaVo.services;
using BridaVo.services.@params;
using Xunit;

namespace BridaVo.Tests
{
    /// <summary>Groups tab: groups, invitations, history, creation, detail, invitations, recommendation.</summary>
    public class GroupsTests
    {
        static ApiService Api => ApiService.Instance;

        /// <summary>Logs the player in through the services, so that the app starts as this player.</summary>
        static async Task LogInAsync(string name) =>
            Assert.Equal(LoginResponseStatus.Logged, await Api.LoginAsync(new LoginParam { username = name, password = "secret12", grant_type = "password", client_id = "YOUR_CLIENT_ID", client_secret = "YOUR_CLIENT_SECRET", scope = "*" }));

        /// <summary>The logged-in player creates a group and invites these players; the group's id.</summary>
        static async Task<string> GroupAsync(string name, params string[] invited)
        {
            Assert.True(await Api.CreateGroupAsync(new CreateGroupParam { name = name }));
            // CreateGroupAsync leaves the new group in AppModel.LastGroupCreated. It is read
            // immediately, before any other call can replace it.
            string id = AppModel.Instance.LastGroupCreated.Id;
            // With no invitees, no invitation request is sent.
            if (invited.Length > 0)
                Assert.True(await Api.InvitUserInGroupAsync(new InvitParam { group_id = id, usernames = invited }));
            return id;
        }

        /// <summary>Starts the app as this player and opens the groups tab, its info panel closed.</summary>
        static string OpenTab(params string[] serverOptions)
        {
            App.Start(serverOptions);
            // A back press is sent before the tab is tapped.
            App.Do("back");
            var screen = App.Do("tap menu_item_4");
            // The info panel appears only while preferences lack its flag. It is dismissed when
            // present; otherwise the screen is returned unchanged.
            return screen.Contains("[groupInfosDismissButton]") ? App.Do("tap groupInfosDismissButton") : screen;
        }

        /// <summary>The messages of this player's pending notifications, as the server sends them.</summary>
        static async Task<string> NotificationsOfAsync(string name)
        {
            await LogInAsync(name);
            Assert.True(await Api.GetAllActiveNotificationsAsync());
            // The messages are joined with newlines, so callers check the whole text with
            // Contains.
            return string.Join("\n", AppModel.Instance.ActiveNotifications.Select(n => n.Message));
        }

        /// <summary>
        /// Splitting on the text gives one more piece than matches: two rows give three pieces, so
        /// the count is 2.
        /// </summary>
        static int Count(string screen, string text) => screen.Split(text).Length - 1;

        [Fact]
        public async Task TabShowsGroupsInvitationsHistoryReloadedOnEachVisit()
        {
            TestServer.Start();
            var bob = await ServicesTests.RegisterAsync();
            var ann = await ServicesTests.RegisterAsync();
            // The invitee receives invitations to groups A and B. The screen later shows A as
            // joined and B as pending, so the last notification accepted here is A's.
            await GroupAsync(ann + "A", bob);
            await GroupAsync(ann + "B", bob);
            await LogInAsync(bob);
            await Api.GetAllActiveNotificationsAsync();
            Assert.True(await Api.AcceptGroupInvitationAsync(AppModel.Instance.ActiveNotifications.Last().Parameters.ConfirmationCode));

            // Clearing preferences brings back the tab's info panel for this first visit.
            App.ClearData();
            App.Start();
            App.Do("back");
            var screen = App.Do("tap menu_item_4");
            Assert.Contains("[infosGroupsPopupTitle]", screen);
            screen = App.Do("tap groupInfosDismissButton");
            Assert.DoesNotContain("[infosGroupsPopupTitle]", screen);
            Assert.Contains($"\"{ann} invites you to join the group {ann}B.\"", screen);
            Assert.Contains("[notifButton1] Button \"Accept\"", screen);
            Assert.Contains($"[GroupTitle] TextView \"{ann}A(0 pts)\"", screen);
            Assert.Contains("\"2/10 Membres actifs\"", screen);
            // A member who does not own the group gets no edit button.
            Assert.DoesNotContain("[editGroupButton]", screen);

            screen = App.Do("tap tabHistoryButton");
            Assert.Contains($"[notifMessageTextView] TextView \"{ann} invites you to join the group {ann}A.\"", screen);
            // The history tab lists the earlier invitation and hides the group list.
            Assert.DoesNotContain("[tabGroupListView]", screen);

            await LogInAsync(ann);
            await GroupAsync(ann + "C", bob);
            await LogInAsync(bob);
            // Leaving for another tab and coming back reloads the groups: the new invitation to C
            // appears, and the info panel does not return.
            App.Do("tap menu_item_5");
            screen = App.Do("tap menu_item_4");
            Assert.Contains($"join the group {ann}C.\"", screen);
            Assert.DoesNotContain("[infosGroupsPopupTitle]", screen);
        }

        [Fact]
        public async Task CreateGroupByNameAndARefusedNameKeepsTheForm()
        {
            TestServer.Start();
            var name = await ServicesTests.RegisterAsync();
            OpenTab();
            Assert.Contains("[group_name_edit]", App.Do("tap tabCreateGroupButton"));
            App.Do("type group_name_edit " + name);
            var screen = App.Do("tap create_group_button");
            // The creator's new group shows 0 points, one active member and an edit button.
            Assert.Contains($"[GroupTitle] TextView \"{name}(0 pts)\"", screen);
            Assert.Contains("\"1/10 Membres actifs\"", screen);
            Assert.Contains("[editGroupButton]", screen);

            App.Do("tap tabCreateGroupButton");
            App.Do("type group_name_edit " + name.ToUpperInvariant());
            // The uppercase copy of an existing name is refused. The form stays open with the
            // typed text, and AppModel keeps the error message.
            screen = App.Do("tap create_group_button");
            Assert.Contains("[group_name_edit] EditText \"" + name.ToUpperInvariant(), screen);
            Assert.Contains("already", AppModel.Instance.CurrentErrorMsg);
            Assert.Contains("[tabCreateGroupButton]", App.Do("tap group_creation_back_button"));
        }

        [Fact]
        public async Task OpenGroupShowsPointsMembersScoresAndHelmets()
        {
            TestServer.Start();
            var bob = await ServicesTests.RegisterAsync();
            // The future invitee validates a challenge as itself before the owner registers, so it
            // holds 40 points when it joins.
            Assert.True(await Api.ValidateChallengeAsync("101"));
            var ann = await ServicesTests.RegisterAsync();
            await GroupAsync(ann, bob);
            await LogInAsync(bob);
            await Api.GetAllActiveNotificationsAsync();
            Assert.True(await Api.AcceptGroupInvitationAsync(AppModel.Instance.ActiveNotifications[0].Parameters.ConfirmationCode));

            OpenTab();
            var screen = App.Do("item tabGroupListView 0");
            Assert.Contains($"[group_detail_name_label] TextView \"{ann}\"", screen);
            Assert.Contains("[group_detail_point_label] TextView \"40 pts\"", screen);
            Assert.Contains("[groupDetailUserCount] TextView \"2/10 members\"", screen);
            // The newline and indent in the pattern make sure each member's points sit directly
            // under that member's title.
            Assert.Contains($"[UserTitle] TextView \"{bob}\"\n            [UserPoints] TextView \"40 pts\"", screen);
            Assert.Contains($"[UserTitle] TextView \"{ann}\"\n            [UserPoints] TextView \"0 pts\"", screen);
            // Both member rows show helmet_2.
            Assert.Equal(2, Count(screen, "[UserImage] ImageView image=helmet_2"));
            Assert.Contains("[tabGroupListView]", App.Do("tap group_detail_back_button"));
        }

        [Fact]
        public async Task InviteByNicknameReachesTheInvitee()
        {
            TestServer.Start();
            var bob = await ServicesTests.RegisterAsync();
            var ann = await ServicesTests.RegisterAsync();
            await GroupAsync(ann);
            OpenTab();
            App.Do("item tabGroupListView 0");
            Assert.Contains("dialog: Invite a rider", App.Do("tap invitUserButton"));
            App.Do("type dialog nobody-" + ann);
            // An unknown nickname produces the failure toast, and the dialog can be opened again.
            Assert.Contains("toast: The invitation could not be sent.", App.Do("dialog Invite"));
            App.Do("tap invitUserButton");
            App.Do("type dialog " + bob);
            Assert.Contains("toast: The invitation was sent.", App.Do("dialog Invite"));

            Assert.Contains($"{ann} invites you to join the group {ann}.", await NotificationsOfAsync(bob));
        }

        [Fact]
        public async Task InviteeAcceptsOrDeclinesAndTheOwnerResends()
        {
            TestServer.Start();
            var bob = await ServicesTests.RegisterAsync();
            var ann = await ServicesTests.RegisterAsync();
            await GroupAsync(ann + "A", bob);
            await GroupAsync(ann + "B", bob);
            await LogInAsync(bob);
            OpenTab();
            // The 0 argument picks the first matching button. Accepting B leaves one Decline
            // button, for A.
            var screen = App.Do("tap notifButton1 0"); // the upper row: the second invitation
            Assert.Equal(1, Count(screen, "[notifButton2] Button \"Decline\""));
            Assert.Contains($"[GroupTitle] TextView \"{ann}B(0 pts)\"", screen);
            // Declining A removes every invitation button, and A never joins the list.
            screen = App.Do("tap notifButton2");
            Assert.DoesNotContain("[notifButton", screen);
            Assert.DoesNotContain($"{ann}A(", screen);

            await LogInAsync(ann);
            screen = OpenTab();
            // The owner sees the refusal. Tapping its first button resends the invitation and
            // clears the notice, and the invitee receives A's invitation again.
            Assert.Contains($"\"{bob} declined the invitation to {ann}A.\"", screen);
            screen = App.Do("tap notifButton1");
            Assert.DoesNotContain("declined", screen);

            Assert.Contains($"join the group {ann}A.", await NotificationsOfAsync(bob));
        }

        [Fact]
        public async Task OwnerEditsTheGroupByInvitingIntoIt()
        {
            TestServer.Start();
            var bob = await ServicesTests.RegisterAsync();
            var ann = await ServicesTests.RegisterAsync();
            await GroupAsync(ann + "A");
            await GroupAsync(ann + "B");
            OpenTab();
            var screen = App.Do("tap editGroupButton");
            Assert.Contains("[invitUserButton] Button \"+\"", screen);
            // Which group the edit button opens is not fixed, so the name is read from the screen.
            var edited = screen.Contains($"\"{ann}A\"") ? ann + "A" : ann + "B";
            App.Do("tap invitUserButton");
            App.Do("type dialog " + bob);
            Assert.Contains("toast: The invitation was sent.", App.Do("dialog Invite"));

            Assert.Contains($"join the group {edited}.", await NotificationsOfAsync(bob));
        }

        [Fact]
        public async Task RecommendTheAppOnceAfterVisitingAGroup()
        {
            TestServer.Start();
            var name = await ServicesTests.RegisterAsync();
            await GroupAsync(name);
            OpenTab();
            // A group is visited and left before the recommend button is tapped.
            App.Do("item tabGroupListView 0");
            App.Do("tap group_detail_back_button");
            var screen = App.Do("tap tabRecoAppButton");
            Assert.Equal(1, Count(screen, "dialog: Recommend the app"));
            App.Do("type dialog not-a-mail");
            // An invalid address closes the dialog without opening anything.
            screen = App.Do("dialog OK");
            Assert.DoesNotContain("dialog:", screen);
            Assert.DoesNotContain("opened:", screen);

            var mail = name + "@friend.test";
            App.Do("tap tabRecoAppButton");
            App.Do("type dialog " + mail);
            // A valid address opens a mailto view with a subject.
            Assert.Contains("opened: VIEW mailto:" + mail + "?subject=", App.Do("dialog OK"));
            App.Do("tap tabRecoAppButton");
            App.Do("type dialog " + mail);
            screen = App.Do("dialog OK");
            // The same address again gives a toast and opens nothing.
            Assert.Contains("toast: This address has already been recommended.", screen);
            Assert.DoesNotContain("opened:", screen);
        }

        [Fact]
        public async Task ClosedGameTurnsCreateAndInviteOff()
        {
            // The stand-in server loses its groups when restarted closed, so the detail's closing is set as ApiService sets it from /appClosed.
            TestServer.Start();
            var name = await ServicesTests.RegisterAsync();
            await GroupAsync(name);
            OpenTab();
            // The flag is set only after the tab has loaded and before the group is opened. The
            // invite button then opens no dialog.
            Constants.IS_GAME_FINISH = true;
            App.Do("item tabGroupListView 0");
            Assert.DoesNotContain("dialog:", App.Do("tap invitUserButton"));

            TestServer.Start("--closed");
            // A new player is registered on the restarted server before the app starts against it.
            await ServicesTests.RegisterAsync();
            OpenTab("--closed");
            var screen = App.Do("tap tabCreateGroupButton");
            Assert.True(Constants.IS_GAME_FINISH);
            // The create button keeps its label but is disabled.
            Assert.Matches(@"\[create_group_button\] Button ""Create the group"" bg=#\w+ disabled\n", screen);
            App.Do("type group_name_edit closed");
            // Tapping it with a name typed still leaves the creation form on screen.
            Assert.Contains("[group_name_edit]", App.Do("tap create_group_button"));
        }
    }
}
