/*
 * Exercises the challenges tab end to end: each scenario registers a fresh player, seeds bookmarks
 * and validations through ApiService, and only then opens the tab with Device commands. Assertions
 * read the text dump that each command returns. Small regex helpers pull out list titles, the card
 * stack's single top title and whole tagged lines, so every check depends on the dump's `[id] Type
 * "text"` layout. Device.SetLocation is called before the tab opens wherever the validate button's
 * label matters. One test builds the card adapters directly to count handler calls on a recycled
 * view.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Host;
using BridaVo.Droid;
using BridaVo.Droid.Adapters;
using BridaVo.services;
using BridaVo.vo;
using Xunit;

namespace BridaVo.Tests
{
    /// <summary>Challenges tab: lists, filters, card stack, details, bookmark, validation, Instagram.</summary>
    public class ChallengesTests
    {
        /// <summary>
        /// The Moléson site. One test adds 0.0001 to the latitude and validation still succeeds
        /// there, so that offset stays within the on-site range.
        /// </summary>
        const double MolesonLat = 46.5497, MolesonLong = 7.0181;

        /// <summary>A fresh player with these challenges bookmarked and validated, on the challenges tab.</summary>
        static async Task<string> OpenTabAsync(int[] bookmarked = null, int[] validated = null, params string[] serverOptions)
        {
            // Registering also makes the new player the one that ApiService acts as. The bookmark
            // and validation calls below therefore apply to this player, and the tab is opened
            // only after them.
            await App.StartLoggedInAsync(serverOptions);
            // A null array counts as empty, so callers can pass only the argument they need, such
            // as validated alone.
            foreach (var id in bookmarked ?? new int[0])
                Assert.True(await ApiService.Instance.BookmarkChallengeAsync(id.ToString()));
            foreach (var id in validated ?? new int[0])
                Assert.True(await ApiService.Instance.ValidateChallengeAsync(id.ToString()));
            // The Device's grant command runs before the tab is tapped. The returned dump is the
            // tab's first screen.
            App.Do("grant");
            return App.Do("tap menu_item_1");
        }

        /// <summary>
        /// List rows are the TitleText views. Top uses Single, so it throws unless exactly one
        /// titleLabel is on screen.
        /// </summary>
        static string[] Rows(string screen) => Texts(screen, "TitleText");
        static string Top(string screen) => Texts(screen, "titleLabel").Single();
        /// <summary>
        /// The pattern takes one word as the view type and captures the quoted text, which must
        /// contain no double quote.
        /// </summary>
        static string[] Texts(string screen, string id) =>
            Regex.Matches(screen, @"\[" + id + @"\] \w+ ""([^""]*)""").Select(m => m.Groups[1].Value).ToArray();
        /// <summary>
        /// Returns the view's whole dump line, including trailing attributes such as bg= and
        /// disabled. Single fails unless exactly one line names the id.
        /// </summary>
        static string Line(string screen, string id) => screen.Split('\n').Single(l => l.Contains("[" + id + "]"));
        /// <summary>
        /// The row index is looked up in a fresh dump. For an absent title, IndexOf gives -1 and
        /// that index is passed on to the item command.
        /// </summary>
        static string OpenRow(string title) => App.Do("item listview " + System.Array.IndexOf(Rows(App.Do("screen")), title));

        [Fact]
        public async Task ListsShowOpenFavouriteAndValidatedChallengesAndFilter()
        {
            // After the seeding, the bookmarked and validated challenges drop out of the open list
            // and appear only under current and validated, as the asserts below show.
            var screen = await OpenTabAsync(new[] { 102 }, new[] { 103 });
            var open = Rows(screen);
            Assert.Equal(10, open.Length);
            Assert.DoesNotContain("Pilatus", open);
            Assert.DoesNotContain("Säntis", open);
            // Only the set of the first two rows is checked; sorting hides their order relative to
            // each other.
            Assert.Equal(new[] { "Grimsel Pass", "Oeschinen Lake" }, open.Take(2).OrderBy(t => t));
            Assert.Equal(new[] { "Pilatus" }, Rows(App.Do("tap currentChallengesButton")));
            Assert.Equal(new[] { "Säntis" }, Rows(App.Do("tap validatedChallengesButton")));

            App.Do("tap allChallengesButton");
            App.Do("tap canton_button");
            Assert.Equal("Canton", Device.DialogTitle);
            // Choosing FR narrows the list to three rows and relabels the button with the choice.
            // The type filter then combines with it, leaving one row.
            screen = App.Do("dialog FR");
            Assert.Equal(new[] { "Moléson", "Black Lake", "Dealer in Bulle" }, Rows(screen));
            Assert.Contains("[canton_button] Button \"FR\"", screen);
            App.Do("tap type_button");
            screen = App.Do("dialog Mountain");
            Assert.Equal(new[] { "Moléson" }, Rows(screen));
            Assert.Contains("[type_button] Button \"Mountain\"", screen);
            // all_button clears both filters at once: the rows match the first open list again and
            // the canton button shows its default label.
            screen = App.Do("tap all_button");
            Assert.Equal(open, Rows(screen));
            Assert.Contains("[canton_button] Button \"Canton\"", screen);
        }

        [Fact]
        public async Task CardStackOpensOnTheChallengeAndTheValidateButtonFollowsTheTopCard()
        {
            Device.SetLocation(MolesonLat, MolesonLong);
            // The player stands on the Moléson site with one challenge validated, so the open list
            // excludes it.
            var open = Rows(await OpenTabAsync(validated: new[] { 103 }));
            App.Do("tap validatedChallengesButton");
            var screen = App.Do("item listview 0");
            Assert.Equal("Säntis", Top(screen));
            // A validated challenge's button is grey and disabled even though the player has a
            // location.
            Assert.Contains("\"Already validated\" bg=#FF5A5A5A disabled", Line(screen, "validateButton"));
            App.Do("tap closeButton");
            App.Do("tap allChallengesButton");
            screen = OpenRow("Moléson");
            Assert.Equal("Moléson", Top(screen));
            // EndsWith makes sure nothing follows the colour, so the on-site button is enabled.
            Assert.EndsWith("\"Validate\" bg=#FF1B2A49", Line(screen, "validateButton"));
            // After one left swipe from Moléson, the top card is the first open row, and the
            // button is recomputed for that card.
            screen = App.Do("swipe card_stack_view left");
            Assert.Equal(open[0], Top(screen));
            Assert.Contains("\"Not on site\"", Line(screen, "validateButton"));

            App.Do("tap closeButton");
            screen = App.Do("tap menu_item_3");
            // The map tab lists markers as `marker N: "title"`. Tapping Chasseral's marker opens
            // the card stack on that challenge.
            var pin = Regex.Match(screen, @"marker (\d+): ""Chasseral""").Groups[1].Value;
            Assert.Equal("Chasseral", Top(App.Do("marker " + pin)));
        }

        [Fact]
        public async Task DetailsFlipBackAndOpenNavigation()
        {
            var screen = await OpenTabAsync();
            // With nothing bookmarked or validated and no location set, the first open row is
            // Pilatus.
            screen = App.Do("item listview 0");
            Assert.Equal("Pilatus", Top(screen));
            screen = App.Do("tap detailButton");
            Assert.DoesNotContain("[card_stack_view]", screen);
            Assert.Contains("[cardDetailTitleLabel] TextView \"Pilatus\"", screen);
            Assert.Contains("[cardDetailCantonLabel] TextView \"Canton: LU, OW\"", screen);
            App.Do("tap challengeDirectionButton");
            // The direction button opens a navigation intent built from the challenge's latitude
            // and longitude.
            Assert.Contains("google.navigation:q=46.9791,8.2523", Device.OpenedIntents.Last());
            screen = App.Do("tap detailbackButton");
            // Going back removes the detail group and restores the stack on the same card.
            Assert.DoesNotContain("[challengeAnimGroup]", screen);
            Assert.Equal("Pilatus", Top(screen));
        }

        [Fact]
        public async Task BookmarkAndUnbookmarkFromTheCard()
        {
            await OpenTabAsync();
            App.Do("item listview 0");
            // Liking from the card bookmarks the challenge: the icon switches to the completed
            // image and a confirmation dialog opens.
            var screen = App.Do("tap cardLikeButton");
            Assert.Contains("image=card_like_completed", Line(screen, "cardLikeButton"));
            Assert.Equal("Current", Device.DialogTitle);
            Assert.Equal("The challenge was added to your current challenges.", Device.DialogMessage);
            App.Do("dialog Continue");
            App.Do("tap closeButton");
            Assert.Equal(new[] { "Pilatus" }, Rows(App.Do("tap currentChallengesButton")));

            screen = App.Do("item listview 0");
            // Opened from the current list, the card shows another like image. Tapping it
            // unbookmarks the challenge without any dialog.
            Assert.Contains("image=AppModelSubmitSelected", Line(screen, "cardLikeButton"));
            screen = App.Do("tap cardLikeButton");
            Assert.Contains("image=card_like_btn", Line(screen, "cardLikeButton"));
            Assert.Null(Device.DialogTitle);
            App.Do("tap closeButton");
            Assert.Empty(Rows(App.Do("tap currentChallengesButton")));
            Assert.Contains("Pilatus", Rows(App.Do("tap allChallengesButton")));
        }

        [Fact]
        public async Task ValidateOnSiteShowsTheValidatedCardAndSharesOnInstagram()
        {
            // Slightly north of the site still counts as on site, so the validate tap succeeds and
            // the validated card replaces the stack.
            Device.SetLocation(MolesonLat + 0.0001, MolesonLong);
            await OpenTabAsync();
            OpenRow("Moléson");
            var screen = App.Do("tap validateButton");
            Assert.Contains("[cardValidateDescriptionLabel] TextView \"Moléson\"", screen);
            Assert.Contains("[cardValidatePointsLabel] TextView \"+40 pts\"", screen);
            Assert.DoesNotContain("[card_stack_view]", screen);

            // Until the sharing app's package is installed, the share button opens no intent. The
            // count is compared before and after the tap.
            var opened = Device.OpenedIntents.Count;
            App.Do("tap validateInstagramButton");
            Assert.Equal(opened, Device.OpenedIntents.Count);
            App.Do("install com.instagram.android");
            App.Do("tap validateInstagramButton");
            Assert.Contains("com.instagram.android", Device.OpenedIntents.Last());

            screen = App.Do("tap closeValidateButton");
            Assert.DoesNotContain("[modalContainer]", screen);
            Assert.Equal(new[] { "Moléson" }, Rows(App.Do("tap validatedChallengesButton")));
            Assert.DoesNotContain("Moléson", Rows(App.Do("tap allChallengesButton")));
            // The awarded points also reach the map tab's points line.
            Assert.Contains(" – 40 pts", Line(App.Do("tap menu_item_3"), "PointsTextView"));
        }

        [Fact]
        public async Task SwipingPastTheLastCardGoesOnAndKeepsTheButtonInStep()
        {
            // All but Moléson are bookmarked: the stack of a favourite holds two cards.
            Device.SetLocation(MolesonLat, MolesonLong);
            // Eleven ids are bookmarked, which leaves Moléson as the only open row.
            await OpenTabAsync(new[] { 102, 103, 104, 201, 202, 203, 301, 302, 401, 402, 403 });
            Assert.Equal(new[] { "Moléson" }, Rows(App.Do("screen")));
            App.Do("tap currentChallengesButton");
            var fav = Top(App.Do("item listview 0"));
            // Right swipes alternate: odd i shows Moléson and even i shows the favourite again, so
            // the stack wraps instead of ending. Each time the button must match the top card:
            // "Validate" on the Moléson site and "Not on site" for the favourite.
            for (int i = 1; i <= 6; i++)
            {
                var screen = App.Do("swipe card_stack_view right");
                Assert.Equal(i % 2 == 1 ? "Moléson" : fav, Top(screen));
                Assert.Contains(i % 2 == 1 ? "\"Validate\"" : "\"Not on site\"", Line(screen, "validateButton"));
            }
        }

        [Fact]
        public void ARecycledChallengeOrEventCardRunsEachHandlerOnce()
        {
            // The app is started only so that the adapters have a current activity.
            App.Start();
            // Tap is a non-public instance method of View, called by reflection to fire a view's
            // click handling directly.
            var tap = typeof(Android.Views.View).GetMethod("Tap", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            int taps = 0;
            var challenges = new ChallengeCardAdapter(Device.CurrentActivity);
            challenges.AddAll(new[] { new ChallengeVO { Title = "A" }, new ChallengeVO { Title = "B" } });
            challenges.SetOnFavorizeHandler(() => taps++);
            challenges.SetOnCloseHandler(() => taps++);
            challenges.SetOnGoDetailHandler(() => taps++);
            // Position 1 reuses the view built for position 0 as its convertView. If binding
            // attached a handler again on reuse, a tap would count twice, so three taps must total
            // exactly three.
            var card = challenges.GetView(1, challenges.GetView(0, null, null), null);
            foreach (var id in new[] { Resource.Id.cardLikeButton, Resource.Id.closeButton, Resource.Id.detailButton })
                tap.Invoke(card.FindViewById(id), null);
            Assert.Equal(3, taps);

            var events = new EventCardAdapter(Device.CurrentActivity);
            events.AddAll(new[] { new EventVO { StartDate = "2026-05-01", EndDate = "2026-05-01" }, new EventVO { StartDate = "2026-06-01", EndDate = "2026-06-02" } });
            events.SetOnCloseHandler(() => taps++);
            events.SetOnGoDetailHandler(() => taps++);
            card = events.GetView(1, events.GetView(0, null, null), null);
            foreach (var id in new[] { Resource.Id.close_button, Resource.Id.detail_button })
                tap.Invoke(card.FindViewById(id), null);
            // The two taps on the recycled event card add two, bringing the total from 3 to 5.
            Assert.Equal(5, taps);
        }

        [Fact]
        public async Task SeasonEndedAndMockLocationDisableTheValidateButton()
        {
            // A mocked location exactly on site still yields "Not on site".
            Device.SetLocation(MolesonLat, MolesonLong, mock: true);
            await OpenTabAsync();
            Assert.Contains("\"Not on site\"", Line(OpenRow("Moléson"), "validateButton"));

            Device.SetLocation(MolesonLat, MolesonLong);
            // A second OpenTabAsync starts a new player against the server restarted with
            // --closed. The button then reads "Season ended" and is disabled even on site.
            await OpenTabAsync(serverOptions: "--closed");
            Assert.Contains("\"Season ended\" bg=#FF5A5A5A disabled", Line(OpenRow("Moléson"), "validateButton"));
        }
    }
}
