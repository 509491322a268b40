// Stands in for Infragistics' UltraProgressBar as BralaTia and AlreRex call it: a WinForms ProgressBar
// (Value, Minimum, Maximum, Text) with ResetAppearance.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
    public class UltraProgressBar : ProgressBar
    {
        /// <summary>Puts the bar's colours back to their defaults.</summary>
        public void ResetAppearance()
        {
            ResetForeColor();
            ResetBackColor();
        }
    }
}
