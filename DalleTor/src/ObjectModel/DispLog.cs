/*
 * Carries a log record's code, recipe code, version, TTPOs text and DispFlag.
 */
using System;

namespace DalleTor.ObjectModel
{
    public class DispLog
    {
        public int Code { get; set; }
        public string RecipeCode { get; set; }
        public int Version { get; set; }
        public string TTPOs { get; set; }
        public int DispFlag { get; set; }
    }
}
