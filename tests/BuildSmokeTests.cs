using AppCore.Extensions;
using Xunit;

namespace Tests
{
    public class BuildSmokeTests
    {
        [Fact]
        public void CoreLibraryLoads()
        {
            Assert.Equal("AppCore", typeof(RoundingMode).Assembly.GetName().Name);
        }
    }
}
