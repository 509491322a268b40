/*
 * Carries one queue entry: its code, the recipe code and version, the integer fields Finish and
 * Over, four WaterSide values, an AddWater flag, and the side, type and side-spec values.
 */
using System;

namespace DalleTor.ObjectModel
{
    public class DispQueue
    {
        public int Code { get; set; }
        public string RecipeCode { get; set; }
        public int Version { get; set; }
        public string Sides { get; set; }
        public int Finish { get; set; }
        public int Over { get; set; }
        public double WaterSide1 { get; set; }
        public double WaterSide2 { get; set; }
        public double WaterSide3 { get; set; }
        public double WaterSide4 { get; set; }
        public bool AddWater { get; set; }
        public int Side { get; set; }
        public int Type { get; set; }
        public string SideSpec { get; set; }
    }
}
