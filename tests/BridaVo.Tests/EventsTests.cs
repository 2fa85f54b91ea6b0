/*
 * Tests the events tab for a freshly registered player whose location is set after permission is
 * granted and before the tab is tapped. The title constants name the server's events, and row
 * indexes in the tests follow the list order Meeting, Geneva, Lugano, Fribourg, Bern. Helpers read
 * the Device dump: Titles captures quoted TextView text by id, Top requires exactly one card
 * title, and Button returns the validate button's line with its attributes. One test trims
 * AppModel's event list directly to check swiping with a single card.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Host;
using BridaVo.services;
using Xunit;

namespace BridaVo.Tests
{
    /// <summary>Events tab: lists, the card stack, details, check-in (server stand-in events: 501-505, data.json).</summary>
    public class EventsTests
    {
        const string Meeting = "Riders' meeting", Geneva = "Lake tour Geneva", Lugano = "Ticino weekend", Fribourg = "Old town ride Fribourg", Bern = "Bikers' breakfast Bern";

        /// <summary>
        /// The (.*) group is greedy, so it captures up to the last double quote on the line.
        /// </summary>
        static string[] Titles(string screen, string id) => Regex.Matches(screen, @"\[" + id + @"\] TextView ""(.*)""").Select(m => m.Groups[1].Value).ToArray();

        static string Top(string screen) => Titles(screen, "title").Single();

        /// <summary>
        /// Value is the matched line from the button id onward, including bg= and disabled. Callers
        /// search it with Contains.
        /// </summary>
        static string Button(string screen) => Regex.Match(screen, @"\[validateButton\] Button ""(.*)"".*").Value;

        /// <summary>Logs a fresh player in, grants the location, stands at the riders' meeting (active) and opens the Events tab.</summary>
        static async Task<string> OpenTabAsync(params string[] serverOptions)
        {
            await App.StartLoggedInAsync(serverOptions);
            App.Do("grant");
            // These are the coordinates of the riders' meeting, which is active, so row 0 can be
            // checked in.
            Device.SetLocation(46.8044, 7.1556);
            return App.Do("tap menu_item_2");
        }

        [Fact]
        public async Task BrowseEventsActiveThenPastEachByStartWithTheInfoOverlayOnce()
        {
            // Clearing preferences makes the info overlay show on this first visit. After
            // dismissal, App.Start keeps the flag, so the overlay stays away.
            App.ClearData();
            var screen = await OpenTabAsync();
            Assert.Equal(new[] { Meeting, Geneva, Lugano, Fribourg, Bern }, Titles(screen, "eventsListTitleLabel"));
            // One event is dated ten days before today, shown as dd.MM.yyyy.
            Assert.Contains("[eventsListDateLabel] TextView \"" + System.DateTime.Today.AddDays(-10).ToString("dd.MM.yyyy") + "\"", screen);
            Assert.Contains("[maskEvent] InfosEvent", screen);
            Assert.DoesNotContain("[maskEvent]", App.Do("tap eventInfosDismissButton"));

            App.Start();
            Assert.DoesNotContain("[maskEvent]", App.Do("tap menu_item_2"));
            Assert.Contains("[infosEventsPopupContent]", App.Do("tap infoButton"));
        }

        [Fact]
        public async Task OpenAnEventTheStackCyclesEndlesslyAndTheDetailsOpenAndClose()
        {
            await OpenTabAsync();
            var screen = App.Do("item eventsListListView 3");
            Assert.Equal(Fribourg, Top(screen));
            Assert.Contains("[canton] TextView \"Canton: FR\"", screen);
            // Eleven left swipes from Fribourg (row 3) reach Bern, then wrap to Meeting. They
            // cycle through all five events twice and end on Bern.
            var seen = Enumerable.Range(0, 11).Select(i => Top(App.Do("swipe card_stack_view left"))).ToArray();
            Assert.Equal(new[] { Bern, Meeting, Geneva, Lugano, Fribourg, Bern, Meeting, Geneva, Lugano, Fribourg, Bern }, seen);

            screen = App.Do("tap detail_button");
            Assert.DoesNotContain("[card_stack_view]", screen);
            Assert.Contains("[eventDetailDescriptionLabel] TextView \"Breakfast on the Bundesplatz.\"", screen);
            App.Do("tap eventDetailUrlButton");
            Assert.Contains("https://events.example.org/502", Device.OpenedIntents.Last());
            // Closing the details returns to the same card that was on top.
            Assert.Equal(Bern, Top(App.Do("tap eventDetailbackButton")));
            Assert.DoesNotContain("[modalContainer]", App.Do("tap close_button"));
        }

        [Fact]
        public async Task SwipingIsOffWithFewerThanTwoEvents()
        {
            await OpenTabAsync();
            // Removing every other event from AppModel before a row is opened leaves a stack of
            // one card. The swipe then leaves that card on top.
            AppModel.Instance.Events.RemoveAll(e => e.Title != Meeting);
            Assert.Equal(Meeting, Top(App.Do("item eventsListListView 0")));
            Assert.Equal(Meeting, Top(App.Do("swipe card_stack_view left")));
        }

        [Fact]
        public async Task CheckInShowsTheValidatedCardAndThePointsReachThePlayer()
        {
            await OpenTabAsync();
            var screen = App.Do("item eventsListListView 0");
            // On site of the active event, the button is enabled and shows its own colour.
            Assert.Contains("\"Validate my visit\" bg=#FF2E9E5B", Button(screen));
            screen = App.Do("tap validateButton");
            Assert.Contains("[eventValidatePointsLabel] TextView \"+40 pts\"", screen);
            Assert.DoesNotContain("[validateButton]", screen);
            Assert.DoesNotContain("[modalContainer]", App.Do("tap closeEventValidateButton"));
            // Fetching the player again confirms that the 40 points are stored on the server, not
            // only shown on the card.
            Assert.True(await ApiService.Instance.GetTheUserAsync());
            Assert.Equal(40, AppModel.Instance.CurrentUser.Score);
            // Reopening the same event shows that it is already validated.
            Assert.Contains("Already validated", Button(App.Do("item eventsListListView 0")));
        }

        [Fact]
        public async Task TheButtonSaysWhyACheckInIsNotPossible()
        {
            // Too far from an active event, at a mocked location, on site of a future or of a past event.
            await OpenTabAsync();
            // The rows follow the list order: 0 is the meeting, 1 is Geneva and 4 is Bern. The
            // tuples follow the order of the comment above.
            foreach (var (lat, lon, mock, row) in new[] { (46.9480, 7.4474, false, 0), (46.8044, 7.1556, true, 0), (46.2044, 6.1432, false, 1), (46.9480, 7.4474, false, 4) })
            {
                Device.SetLocation(lat, lon, mock);
                Assert.Contains("\"Not on site\" bg=#FF1A1A1A disabled", Button(App.Do("item eventsListListView " + row)));
            }

            // OpenTabAsync puts the player back on the meeting site, so only the closed season
            // explains the label.
            await OpenTabAsync("--closed");
            Assert.Contains("Season ended", Button(App.Do("item eventsListListView 0")));
        }
    }
}
