/*
 * Builds a fixed-size dialog with a two-column grid and an OK button, all set up by
 * InitializeComponent.
 */
using System.Windows.Forms;
namespace AlreRex
{
  public partial class Form_DiluteSequence : Form
  {
    public Form_DiluteSequence() {
      this.InitializeComponent();
    }
  }
}
