/*
 * Pairs a code and version with a message string.
 */
using System;

namespace DalleTor.ObjectModel
{
    public class ReportObject
    {
        public String Code { get; set; }
        public Int32 Version { get; set; }
        public String Msg { get; set; }
    }
}
