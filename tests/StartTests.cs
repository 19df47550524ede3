/*
 * Checks the start screen, which has the open-menu navigation button and "Start new order" but no
 * "Find Locations". Tapping the button opens the main menu, turns the button into "Close menu" and
 * lists "Find Locations".
 */
using System.Linq;
using Android.Emulation;
using Xunit;

namespace Tests
{
    [Collection("Mvx")]
    public class StartTests
    {
        [Fact]
        public void StartShowsTheHomeMenuUnderTheToolbarAndTheNavigationButtonOpensTheMainMenu()
        {
            var screen = AppDriver.Start();

            Assert.Contains("<menu> \"Open menu\"", screen);
            Assert.Contains("Start new order", screen.Select(l => l.Trim()));
            Assert.DoesNotContain("Find Locations", screen.Select(l => l.Trim()));

            screen = AppDriver.Do("tap Open menu");

            Assert.Contains("<menu> \"Close menu\"", screen);
            Assert.Contains("Find Locations", screen.Select(l => l.Trim()));
        }
    }
}
