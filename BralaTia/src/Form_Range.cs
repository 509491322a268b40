using System.Windows.Forms;

namespace BralaTia
{
    /// <summary>
    /// Range dialog opened by Form_Main: the block of valves (nFrom..nTo) and the eight times to write
    /// into it. It keeps its own copy of the times, so Form_Main's array changes only by taking Range
    /// back after OK.
    /// </summary>
    public partial class Form_Range : Form
    {
        public Form_Range()
        {
            InitializeComponent();
        }

        public Range_Stru Range
        {
            get
            {
                Range_Stru struRange;

                struRange.nFrom = (int)this.nud_From.Value;
                struRange.nTo = (int)this.nud_To.Value;
                struRange.nSection = new int[8];
                for (int i = 0; i < 8; i++)
                {
                    struRange.nSection[i] = (int)this.nud_Section[i].Value;
                }
                return struRange;
            }
            set
            {
                this.nud_From.Value = value.nFrom;
                this.nud_To.Value = value.nTo;
                for (int i = 0; i < 8; i++)
                {
                    this.nud_Section[i].Value = value.nSection[i];
                }
            }
        }
    }
}
