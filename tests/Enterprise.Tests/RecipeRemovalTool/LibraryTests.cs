/*
 * Checks that GetDays on 1 February 2000, a leap year, yields the days 1 to 29.
 */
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
    }
}
