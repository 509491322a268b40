// Stands in for the Infragistics.Win appearance members that BralaTia and AlreRex call: a cell's or column's
// BackColor, ForeColor and text alignment, applied to the DataGridView cells of the grid stand-in.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum HAlign { Left, Center, Right }

    public enum VAlign { Middle }

    public class Appearance
    {
        private Color backColor = Color.Empty, foreColor = Color.Empty;
        private HAlign hAlign = HAlign.Left;
        private VAlign vAlign = VAlign.Middle;

        internal event EventHandler Changed;

        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public HAlign TextHAlign { get { return hAlign; } set { hAlign = value; OnChanged(); } }
        public VAlign TextVAlign { get { return vAlign; } set { vAlign = value; OnChanged(); } }

        internal DataGridViewContentAlignment Alignment
        {
            get
            {
                // Middle is the only vertical alignment callers set.
                return hAlign == HAlign.Right ? DataGridViewContentAlignment.MiddleRight
                    : hAlign == HAlign.Center ? DataGridViewContentAlignment.MiddleCenter
                    : DataGridViewContentAlignment.MiddleLeft;
            }
        }

        internal void ApplyColors(DataGridViewCellStyle style)
        {
            if (!backColor.IsEmpty) style.BackColor = backColor;
            if (!foreColor.IsEmpty) style.ForeColor = foreColor;
        }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }
}
