/*
 * Lets the user choose a drive letter and one machine folder on it, and hands both back through
 * Driver and Machine. The caller sets the two properties before showing the dialog, and they act
 * as the initial choice. The Load handler selects a drive, and that selection raises
 * cb_Driver_SelectedIndexChanged, which rebuilds the machine list. OK copies both combo texts back
 * into the properties. Cancel leaves them as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlreRex
{
    /// <summary>
    /// Picks the data drive and the machine folder whose Solution.mdb Form_Main shows. Only the
    /// machines whose &lt;drive&gt;:\MelroRia\Data\M&lt;n&gt;\Solution.mdb exists are offered.
    /// </summary>
    public class Form_SetPath : Form
    {
        private ComboBox cb_Driver = new ComboBox();
        private ComboBox cb_Machine = new ComboBox();
        private Button btn_OK = new Button();
        private Button btn_Cancel = new Button();
        private string strDriver;
        private string strMachine;

        /// <summary>
        /// The drive letter, without the colon.
        /// </summary>
        public string Driver
        {
            get { return strDriver; }
            set { strDriver = value; }
        }

        /// <summary>
        /// "M" plus the machine number, for example "M1" or "M64".
        /// </summary>
        public string Machine
        {
            get { return strMachine; }
            set { strMachine = value; }
        }

        public Form_SetPath()
        {
            Label lbl_Driver = new Label { Text = "Driver", Location = new Point(12, 16), AutoSize = true };
            Label lbl_Machine = new Label { Text = "Machine", Location = new Point(12, 50), AutoSize = true };
            cb_Driver.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_Driver.SetBounds(100, 12, 150, 24);
            // Offers the 24 letters C to Z, so A and B can never be chosen.
            for (char c = 'C'; c <= 'Z'; c++)
            {
                cb_Driver.Items.Add(c.ToString());
            }
            // Nothing is selected until Load runs, so the first machine list is built there rather
            // than in the constructor.
            cb_Driver.SelectedIndexChanged += new EventHandler(this.cb_Driver_SelectedIndexChanged);
            cb_Machine.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_Machine.SetBounds(100, 46, 150, 24);
            btn_OK.Text = "OK";
            btn_OK.SetBounds(94, 84, 75, 28);
            // With DialogResult set on the button, the form closes after the click. btn_OK_Click
            // still runs before ShowDialog returns, so the caller reads the new values.
            btn_OK.DialogResult = DialogResult.OK;
            btn_OK.Click += new EventHandler(this.btn_OK_Click);
            btn_Cancel.Text = "Cancel";
            btn_Cancel.SetBounds(175, 84, 75, 28);
            btn_Cancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { lbl_Driver, lbl_Machine, cb_Driver, cb_Machine, btn_OK, btn_Cancel });
            this.AcceptButton = btn_OK;
            this.CancelButton = btn_Cancel;
            this.ClientSize = new Size(262, 124);
            this.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Set Path";
            this.Load += new EventHandler(this.Form_SetPath_Load);
        }

        private void Form_SetPath_Load(object sender, EventArgs e)
        {
            // A null Driver, or a letter outside C..Z, leaves the index at -1, and the fallback
            // picks "C". Either way the index moves away from -1, so the machine list is always
            // filled once.
            cb_Driver.SelectedItem = strDriver;
            if (cb_Driver.SelectedIndex < 0)
            {
                cb_Driver.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Lists the machines of the chosen drive and keeps the current machine chosen when it is
        /// there. OK needs a machine.
        /// </summary>
        private void cb_Driver_SelectedIndexChanged(object sender, EventArgs e)
        {
            Class_Com cCom = new Class_Com();
            // For drive "D" this gives "D:\MelroRia\Data\".
            cCom.PathFolder = cb_Driver.Text + ":\\MelroRia\\Data\\";
            bool[] bFolder = cCom.Get_SolutionFolder;
            cb_Machine.Items.Clear();
            // Only slots 1 to 5 are checked and index 0 is skipped, so the array must hold at
            // least six entries.
            for (int i = 1; i < 6; i++)
            {
                if (bFolder[i] == true)
                {
                    cb_Machine.Items.Add("M" + Class_Com.iSlotMachine[i]);
                }
            }
            // Keeps the earlier machine when the new drive also has it; otherwise the first listed
            // machine is chosen.
            cb_Machine.SelectedItem = strMachine;
            if (cb_Machine.SelectedIndex < 0 && cb_Machine.Items.Count > 0)
            {
                cb_Machine.SelectedIndex = 0;
            }
            // With no machine on the drive, only Cancel can close the dialog, so OK never returns
            // an empty Machine.
            btn_OK.Enabled = cb_Machine.Items.Count > 0;
        }

        /// <summary>
        /// Both values are taken from the combo texts, for example Driver "D" and Machine "M3".
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            strDriver = cb_Driver.Text;
            strMachine = cb_Machine.Text;
        }
    }
}
