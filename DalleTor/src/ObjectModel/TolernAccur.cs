/*
 * Holds a tolerance and an accuracy value for one valve number.
 */
using System;

namespace DalleTor.ObjectModel
{
    public class TolernAccur
    {
        public Int32 ValveNo { get; set; }
        public Double Tolerance { get; set; }
        public Double Accuracy { get; set; }
    }
}
