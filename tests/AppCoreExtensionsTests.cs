/*
 * Checks AppCore extension helpers: rounding a time to a minute interval in each mode, parsing
 * text to an enum with a fallback, and counting milliseconds since the Unix epoch.
 */
using System;
using AppCore.Configuration;
using AppCore.Extensions;
using Xunit;

namespace Tests
{
    public class AppCoreExtensionsTests
    {
        [Fact]
        public void FloorRoundsDownAndCeilingUpToTheMinuteInterval()
        {
            var time = new DateTime(2026, 12, 13, 10, 7, 0);

            Assert.Equal(new DateTime(2026, 12, 13, 10, 0, 0), time.ToNearestMinuteInterval(15, RoundingMode.Floor));
            Assert.Equal(new DateTime(2026, 12, 13, 10, 15, 0), time.ToNearestMinuteInterval(15, RoundingMode.Ceiling));
            // Auto picks the nearer boundary: 7 minutes past is closer to :00 than to :15, so it
            // matches the floor.
            Assert.Equal(new DateTime(2026, 12, 13, 10, 0, 0), time.ToNearestMinuteInterval(15, RoundingMode.Auto));
        }

        [Fact]
        public void ToEnumFallsBackToTheDefaultForUnknownText()
        {
            Assert.Equal(InlineOptionSelection.Second, "second".ToEnum(InlineOptionSelection.None));
            Assert.Equal(InlineOptionSelection.None, "fourth".ToEnum(InlineOptionSelection.None));
            Assert.Equal(InlineOptionSelection.None, ((string)null).ToEnum(InlineOptionSelection.None));
        }

        [Fact]
        public void ToUnixMillisecondsCountsFromTheEpoch()
        {
            // One day after the epoch is 24 × 60 × 60 × 1000 = 86,400,000 milliseconds.
            Assert.Equal(86_400_000L, new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc).ToUnixMilliseconds());
        }
    }
}
