/*
 * Lists the days of a date's month in ascending order. Dates that spill into the next month only
 * repeat low day numbers, which GroupBy merges.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RecipeRemovalTool
{
    public static class Library
    {
        public static IEnumerable<int> GetDays(this DateTime dateTime)
        {
            return Enumerable.Range(1, 31).Select(x => new DateTime(dateTime.Year, dateTime.Month, 1).AddDays(x)).GroupBy(x => x.Day).Select(x => x.Key).OrderBy(x => x);
        }
    }
}
