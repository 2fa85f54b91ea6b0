/*
 * Checks the profile tab: players are created and given validated challenges through ApiService
 * before the app starts, then the profile list is cut into rows and compared line by line. Rows
 * splits the text dump by indentation, so each row reads as one string such as "LinearLayout |
 * [title_challenges] TextView "Standings""; BadgeAlphas reads the live ListView of the current
 * activity for badge opacity. The tests cover level and badge progress, standings layout as the
 * number of players grows, the Instagram name dialog, and the end-of-game notice that a closed
 * game shows once.
 */
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Android.Host;
using Android.Widget;
using BridaVo.Droid;
using BridaVo.services;
using Xunit;

namespace BridaVo.Tests
{
    /// <summary>My profile tab: levels and badges, standings, Instagram link, end-of-game notice (categories and challenges: data.json).</summary>
    public class ProfileTests
    {
        static ApiService Api => ApiService.Instance;

        /// <summary>The rows of the profile list, each as its lines trimmed and joined by " | ".</summary>
        static string[] Rows(string screen)
        {
            // Finds the list's own line and sets the child indent to the column of its '[' plus
            // two; for a list at "  [profileListView]" the '[' is at column 2, so rows start at
            // column 4. The list must be in the dump, or FindIndex gives -1 and the lookup throws.
            var lines = screen.Split('\n');
            int start = System.Array.FindIndex(lines, l => l.Contains("[profileListView]")), indent = lines[start].IndexOf('[') + 2;
            var rows = new System.Collections.Generic.List<string>();
            // Reading stops at the first line that is less indented than a row, which ends the
            // list.
            foreach (var line in lines.Skip(start + 1).TakeWhile(l => l.Length - l.TrimStart().Length >= indent))
            {
                // A line at exactly the row indent starts a new row; deeper lines are appended to
                // the last row with " | ", so the first child line must be at row indent.
                if (line.Length - line.TrimStart().Length == indent) rows.Add(line.Trim());
                else rows[^1] += " | " + line.Trim();
            }
            return rows.ToArray();
        }

        /// <summary>
        /// Single throws unless exactly one row contains the text, so the text must pick out one
        /// row.
        /// </summary>
        static string Row(string screen, string text) => Rows(screen).Single(r => r.Contains(text));

        /// <summary>Registers a player and validates these challenges as that player (the token stays the last player's).</summary>
        static async Task<string> PlayerAsync(params string[] challenges)
        {
            // Registering logs the new player in, so each validation below counts for that player.
            var name = await ServicesTests.RegisterAsync();
            foreach (var id in challenges)
                Assert.True(await Api.ValidateChallengeAsync(id));
            return name;
        }

        [Fact]
        public async Task MyLevelPerCategoryWithBadgesPointsAndPointsToTheNextLevel()
        {
            TestServer.Start();
            await PlayerAsync("101", "102", "201", "401", "402", "403");
            App.Start();
            var screen = App.Do("tap menu_item_5");
            // Category 1 shows 100 points, the level 3 badge and 40 points to the next level.
            Assert.Contains("[profileChallengePointsLabel] TextView \"100 points in MOUNTAIN\" | [cat_category] ImageView image=badge_cat_1_lvl_3.png | [profileListTableNotArriveds] TextView \"Next level: Expert (40 points to go)\"", Row(screen, "visu_cat_1"));
            Assert.Contains("[title_challenges] TextView \"Rookie\" | [sub_challenges] TextView \"of the lakes\"", Row(screen, "visu_cat_2"));
            Assert.Contains("Next level: Rider (10 points to go)", Row(screen, "visu_cat_2"));
            // A category with no points has a badge view with no image and 10 points to its first
            // level.
            Assert.Contains("\"0 points in DEALER\" | [cat_category] ImageView | [profileListTableNotArriveds] TextView \"Next level: Rookie (10 points to go)\"", Row(screen, "visu_cat_3"));
            // In the first category row the first three badges are opaque and the rest at 0.3; in
            // the third, with 0 points, all five are at 0.3.
            Assert.Equal(new[] { 1f, 1f, 1f, 0.3f, 0.3f }, BadgeAlphas(0));
            Assert.Equal(new[] { 0.3f, 0.3f, 0.3f, 0.3f, 0.3f }, BadgeAlphas(2));

            // The top level, also on a later visit (the thresholds are not stacked up by every user fetch).
            App.Do("tap menu_item_1");
            // Leaving and reopening the tab fetches the user again, which must not change the
            // thresholds.
            screen = App.Do("tap menu_item_5");
            Assert.Contains("\"Legend\"", Row(screen, "visu_cat_4"));
            // At the top level there is no next level, and the row reads -1 points to go.
            Assert.Contains("(-1 points to go)", Row(screen, "visu_cat_4"));
            Assert.Contains("Next level: Expert (40 points to go)", Row(screen, "visu_cat_1"));
        }

        /// <summary>The alphas of the five level badges of the n-th category row.</summary>
        static float[] BadgeAlphas(int n)
        {
            // Reads the actual ListView, since alpha is not part of the dump.
            var list = Device.CurrentActivity.FindViewById<ListView>(Resource.Id.profileListView);
            // Only rows holding the badge layout count, so n indexes category rows and skips
            // titles and standings; only the rows the list currently has as children are seen.
            var rows = Enumerable.Range(0, list.ChildCount).Select(list.GetChildAt).Where(r => r.FindViewById(Resource.Id.layoutParentCat) != null).ToList();
            var badges = rows[n].FindViewById<LinearLayout>(Resource.Id.layoutParentCat);
            return Enumerable.Range(0, badges.ChildCount).Select(i => badges.GetChildAt(i).Alpha).ToArray();
        }

        [Fact]
        public async Task StandingsHighlightMyRowAndSeparateTheTopThreeWhenMoreThanFive()
        {
            // Restarts the server so the standings hold only the players this test adds.
            TestServer.Stop();
            TestServer.Start();
            var others = new[] { await PlayerAsync("401"), await PlayerAsync("402"), await PlayerAsync("403") };
            // Adds players with no challenges until the standings hold four entries; the loop also
            // stops if a fetch fails, which the next assertion catches.
            while (await Api.GetAllStandingsAsync() && AppModel.Instance.Standing.Count < 4)
                await PlayerAsync();
            Assert.Equal(4, AppModel.Instance.Standing.Count);
            // This player validates one challenge worth 20 points and, with five players, is
            // fourth.
            var me = await PlayerAsync("301");
            App.Start();
            var rows = Rows(App.Do("tap menu_item_5"));
            Assert.Equal("LinearLayout | [title_challenges] TextView \"Standings\"", rows[0]);
            // Only my row has the helmet image, and it shows position, upper-cased name and score.
            Assert.Matches($@"^LinearLayout \| \[helmetImg\] ImageView image=helmet_2 \| \[standingPosLabel\] TextView ""4"" \| \[usernameLabel\] TextView ""{me.ToUpper()}"" \| \[scoreLabel\] TextView ""20 pts""$", rows[4]);
            Assert.Equal($"LinearLayout | [standingPosLabel] TextView \"1\" | [usernameLabel] TextView \"{others[0].ToUpper()}\" | [scoreLabel] TextView \"70 pts\"", rows[1]);
            Assert.Single(rows, r => r.Contains("[helmetImg]"));
            // No row is exactly "View": with five players there is no separator among the first
            // seven rows.
            Assert.DoesNotContain("View", rows.Take(7));
            Assert.Equal("LinearLayout | [title_challenges] TextView \"My results\"", rows[6]);

            // A sixth player: a separator after the third row.
            var body = $"{{\"username\":\"{TestServer.NewName()}\",\"email\":\"{TestServer.NewName()}@mail.test\",\"password\":\"secret12\",\"type\":\"1\",\"lang_id\":\"1\"}}";
            (await new HttpClient().PostAsync($"http://127.0.0.1:{TestServer.Port}/api/users", new StringContent(body, Encoding.UTF8, "application/json"))).EnsureSuccessStatusCode();
            // The sixth player, posted straight to the users endpoint, appears only after leaving
            // and reopening the tab: the top three rows, a plain "View" separator, then my row at
            // 5, moving "My results" from 6 to 8.
            App.Do("tap menu_item_1");
            rows = Rows(App.Do("tap menu_item_5"));
            Assert.Contains(others[2].ToUpper(), rows[3]);
            Assert.Equal("View", rows[4]);
            Assert.Contains(me.ToUpper(), rows[5]);
            Assert.Equal("LinearLayout | [title_challenges] TextView \"My results\"", rows[8]);
        }

        [Fact]
        public async Task LinkInstagramSendsTheNameAndShowsItOrTheServersRefusal()
        {
            await App.StartLoggedInAsync();
            App.Do("tap menu_item_5");
            // The button opens a text dialog titled for linking.
            App.Do("tap instagramSubButton");
            Assert.Equal("Link Instagram", Device.DialogTitle);
            App.Do("type dialog bad name!");
            var screen = App.Do("dialog OK");
            // A refused name shows the server's message, which ends with a newline, and the button
            // stays.
            Assert.Equal("This Instagram name is not valid.\n", Device.LastToast);
            Assert.Contains("[instagramSubButton] Button \"Link Instagram\"", screen);

            App.Do("tap instagramSubButton");
            App.Do("type dialog @my.rides");
            screen = App.Do("dialog OK");
            Assert.Equal("Your Instagram name was saved.", Device.LastToast);
            // A saved name is shown upper-cased without the leading "@", and the button and
            // description are removed.
            Assert.Contains("[subInstagramNicknameLabel] TextView \"MY.RIDES\"", screen);
            Assert.DoesNotContain("[instagramSubButton]", screen);
            Assert.DoesNotContain("[subDescription]", screen);
        }

        [Fact]
        public async Task GameClosedShowsTheEndNoticeOnTheFirstVisitAndTurnsTheLinkButtonOff()
        {
            // Clears stored data so the end-of-game notice has not been seen yet.
            App.ClearData();
            await App.StartLoggedInAsync();
            Assert.DoesNotContain("[endGame]", App.Do("tap menu_item_5"));   // a visit while the game is on uses up no notice
            // Starts again against a closed game; the notice shows on this first closed visit.
            await App.StartLoggedInAsync("--closed");
            var screen = App.Do("tap menu_item_5");
            Assert.Contains("[infosEndGameTitle] TextView \"The season is over\"", screen);
            // On a closed game the link button is disabled and dark, and tapping it opens no
            // dialog.
            Assert.Contains("[instagramSubButton] Button \"Link Instagram\" bg=#FF1A1A1A disabled", screen);
            App.Do("tap instagramSubButton");
            Assert.Null(Device.DialogTitle);
            // Dismissing the notice marks it as seen, so the next visit to the tab shows no
            // notice.
            Assert.DoesNotContain("[endGame]", App.Do("tap endGameInfosDismissButton"));
            App.Do("tap menu_item_1");
            Assert.DoesNotContain("[endGame]", App.Do("tap menu_item_5"));
        }
    }
}
