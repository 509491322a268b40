using System;
using System.Linq;
using RecipeRemovalTool;
using Xunit;

namespace Enterprise.Tests
{
    public class RecipeRemovalToolLibraryTests
    {
        [Fact]
        public void GetDaysGivesLeapFebruaryItsTwentyNinthDay()
        {
            Assert.Equal(Enumerable.Range(1, 29), new DateTime(2000, 2, 1).GetDays());
        }

        [Fact]
        public void GetDaysGivesThirtyOneDaysForJanuary()
        {
            Assert.Equal(Enumerable.Range(1, 31), new DateTime(2023, 1, 15).GetDays());
        }
    }
}
