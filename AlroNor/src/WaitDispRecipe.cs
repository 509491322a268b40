using System.Windows.Media;
using DalleTor.ObjectModel;

namespace AlroNor
{
    /// <summary>
    /// A queue row waiting to be dispensed, with the recipe name, transport flag, pot size and
    /// table colour that the board shows for it.
    /// </summary>
    public class WaitDispRecipe : DispQueue
    {
        // The colour is kept boxed, so a queue row holds no PresentationCore field and the
        // repositories can read rows where WPF is absent.
        private object _patternMemoColor;

        public string RecipeName { get; set; }
        public bool TransportFlag { get; set; }
        public string PotSize { get; set; }

        public Color PatternMemoColor
        {
            get { return (Color)(_patternMemoColor ?? default(Color)); }
            set { _patternMemoColor = value; }
        }
    }
}
