/*
 * Fixed dialog with Dye, Aux, Water and Paste rows, each holding a checkbox and Start/End text
 * boxes.
 */
using System.Windows.Forms;

namespace BralaTia {
    public partial class Form_Setting : Form {
        public Form_Setting() {
            // Must run first, since it creates every control this form uses.
            InitializeComponent();
        }
    }
}
