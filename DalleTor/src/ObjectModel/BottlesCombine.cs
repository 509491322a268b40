/*
 * Pairs a list of available bottles with a total weight value.
 */
using System.Collections.Generic;

namespace DalleTor.ObjectModel
{
    public class BottlesCombine
    {
        public List<AvailableBottle> AvailableBottleList { get; set; }
        public double TotalWt { get; set; }
    }
}
