using Android.Host;
using Xunit;

namespace BridaVo.Tests
{
    /// <summary>Start-up: splash checks, update and connection dialogs, tutorial.</summary>
    public class StartTests
    {
        [Fact]
        public void StartShowsTheTutorialToAPlayerNotLoggedIn()
        {
            var screen = App.StartInstalled();
            Assert.Equal("TutorialActivity", Device.ActivityName);
            Assert.Contains("[tutorial_pager]", screen);
        }
    }
}
