/*
 * A settings dialog that edits a dilute weight range and five per-machine inclusion flags. On Load
 * it reads both from Class_Ini. It then asks Class_Com which machine folders exist under the path
 * given through SetPath, enables only those checkboxes, and pre-ticks a box only when the machine
 * is both stored as included and available. OK parses the range and writes the range and the flags
 * back through Class_Ini. SetPath has to be set before the form loads, and Machine can be read
 * only after Load.
 */
namespace AlreRex
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog that edits the dilute weight range and the machine inclusion flags, both loaded from
    /// and saved through Class_Ini.
    /// </summary>
    public class Form_DiluteOptimizeInfo : Form
    {
        private IContainer components;
        private TableLayoutPanel tlp_Form;
        private GroupBox gb_Range;
        private TableLayoutPanel tlp_Range;
        private Label lbl_From;
        private Label lbl_To;
        private TextBox tb_From;
        private TextBox tb_To;
        private GroupBox gb_Machine;
        private TableLayoutPanel tlp_Machine;
        private CheckBox cb_M1;
        private CheckBox cb_M2;
        private CheckBox cb_M3;
        private CheckBox cb_M4;
        private CheckBox cb_M6x;
        private Button btn_OK;
        /// <summary>
        /// Indexed by machine slot, as described on Machine. Load replaces it with the array
        /// returned by cIni.Machine, and OK saves that same array back.
        /// </summary>
        private bool[] bMachine;
        private int iMachineNo;
        /// <summary>
        /// Folder availability per slot, taken from Get_SolutionFolder. It is used both to enable
        /// boxes on Load and to mask flags on save.
        /// </summary>
        private bool[] bMachineFolder;
        private string strPath;
        /// <summary>
        /// Keeps whatever Class_Ini returned on Load. OK overwrites only iFrom and iTo, so any
        /// other fields it has are saved with their loaded values.
        /// </summary>
        private DiluteRangeStru struDiluteRange;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager res = new ComponentResourceManager(typeof(Form_DiluteOptimizeInfo));
            this.tlp_Form = new System.Windows.Forms.TableLayoutPanel();
            this.gb_Range = new System.Windows.Forms.GroupBox();
            this.tlp_Range = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_From = new System.Windows.Forms.Label();
            this.lbl_To = new System.Windows.Forms.Label();
            this.tb_From = new System.Windows.Forms.TextBox();
            this.tb_To = new System.Windows.Forms.TextBox();
            this.gb_Machine = new System.Windows.Forms.GroupBox();
            this.tlp_Machine = new System.Windows.Forms.TableLayoutPanel();
            this.cb_M4 = new System.Windows.Forms.CheckBox();
            this.cb_M3 = new System.Windows.Forms.CheckBox();
            this.cb_M2 = new System.Windows.Forms.CheckBox();
            this.cb_M1 = new System.Windows.Forms.CheckBox();
            this.cb_M6x = new System.Windows.Forms.CheckBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.tlp_Form.SuspendLayout();
            this.gb_Range.SuspendLayout();
            this.tlp_Range.SuspendLayout();
            this.gb_Machine.SuspendLayout();
            this.tlp_Machine.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Form
            // 
            this.tlp_Form.ColumnCount = 1;
            this.tlp_Form.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Form.Controls.Add(this.gb_Range, 0, 0);
            this.tlp_Form.Controls.Add(this.gb_Machine, 0, 1);
            this.tlp_Form.Controls.Add(this.btn_OK, 0, 2);
            this.tlp_Form.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Form.Location = new System.Drawing.Point(0, 0);
            this.tlp_Form.Name = "tlp_Form";
            this.tlp_Form.RowCount = 3;
            this.tlp_Form.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 37.08609F));
            this.tlp_Form.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 62.91391F));
            this.tlp_Form.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tlp_Form.Size = new System.Drawing.Size(184, 312);
            this.tlp_Form.TabIndex = 0;
            // 
            // gb_Range
            // 
            this.gb_Range.Controls.Add(this.tlp_Range);
            this.gb_Range.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Range.Location = new System.Drawing.Point(3, 3);
            this.gb_Range.Name = "gb_Range";
            this.gb_Range.Size = new System.Drawing.Size(178, 92);
            this.gb_Range.TabIndex = 1;
            this.gb_Range.TabStop = false;
            this.gb_Range.Text = "Diluet Wt. Range";
            // 
            // tlp_Range
            // 
            this.tlp_Range.ColumnCount = 2;
            this.tlp_Range.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Range.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Range.Controls.Add(this.lbl_From, 0, 0);
            this.tlp_Range.Controls.Add(this.lbl_To, 0, 1);
            this.tlp_Range.Controls.Add(this.tb_From, 1, 0);
            this.tlp_Range.Controls.Add(this.tb_To, 1, 1);
            this.tlp_Range.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Range.Location = new System.Drawing.Point(3, 19);
            this.tlp_Range.Name = "tlp_Range";
            this.tlp_Range.RowCount = 2;
            this.tlp_Range.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Range.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Range.Size = new System.Drawing.Size(172, 70);
            this.tlp_Range.TabIndex = 1;
            // 
            // lbl_From
            // 
            this.lbl_From.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_From.AutoSize = true;
            this.lbl_From.Location = new System.Drawing.Point(37, 9);
            this.lbl_From.Name = "lbl_From";
            this.lbl_From.Size = new System.Drawing.Size(46, 16);
            this.lbl_From.TabIndex = 0;
            this.lbl_From.Text = "From:";
            // 
            // lbl_To
            // 
            this.lbl_To.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_To.AutoSize = true;
            this.lbl_To.Location = new System.Drawing.Point(52, 44);
            this.lbl_To.Name = "lbl_To";
            this.lbl_To.Size = new System.Drawing.Size(31, 16);
            this.lbl_To.TabIndex = 1;
            this.lbl_To.Text = "To:";
            // 
            // tb_From
            // 
            this.tb_From.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tb_From.Location = new System.Drawing.Point(89, 6);
            this.tb_From.Name = "tb_From";
            this.tb_From.Size = new System.Drawing.Size(80, 23);
            this.tb_From.TabIndex = 2;
            // 
            // tb_To
            // 
            this.tb_To.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tb_To.Location = new System.Drawing.Point(89, 41);
            this.tb_To.Name = "tb_To";
            this.tb_To.Size = new System.Drawing.Size(80, 23);
            this.tb_To.TabIndex = 3;
            // 
            // gb_Machine
            // 
            this.gb_Machine.Controls.Add(this.tlp_Machine);
            this.gb_Machine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Machine.Location = new System.Drawing.Point(3, 101);
            this.gb_Machine.Name = "gb_Machine";
            this.gb_Machine.Size = new System.Drawing.Size(178, 161);
            this.gb_Machine.TabIndex = 2;
            this.gb_Machine.TabStop = false;
            this.gb_Machine.Text = "Include Machine Info.";
            // 
            // tlp_Machine
            // 
            this.tlp_Machine.ColumnCount = 2;
            this.tlp_Machine.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.87302F));
            this.tlp_Machine.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 84.12698F));
            this.tlp_Machine.Controls.Add(this.cb_M4, 1, 4);
            this.tlp_Machine.Controls.Add(this.cb_M3, 1, 3);
            this.tlp_Machine.Controls.Add(this.cb_M2, 1, 2);
            this.tlp_Machine.Controls.Add(this.cb_M1, 1, 1);
            this.tlp_Machine.Controls.Add(this.cb_M6x, 1, 0);
            this.tlp_Machine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Machine.Location = new System.Drawing.Point(3, 19);
            this.tlp_Machine.Name = "tlp_Machine";
            this.tlp_Machine.RowCount = 5;
            this.tlp_Machine.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlp_Machine.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlp_Machine.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlp_Machine.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlp_Machine.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlp_Machine.Size = new System.Drawing.Size(172, 139);
            this.tlp_Machine.TabIndex = 0;
            // 
            // cb_M4
            // 
            this.cb_M4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_M4.AutoSize = true;
            this.cb_M4.Location = new System.Drawing.Point(30, 113);
            this.cb_M4.Name = "cb_M4";
            this.cb_M4.Size = new System.Drawing.Size(94, 20);
            this.cb_M4.TabIndex = 3;
            this.cb_M4.Text = "Machine 4";
            this.cb_M4.UseVisualStyleBackColor = true;
            // 
            // cb_M3
            // 
            this.cb_M3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_M3.AutoSize = true;
            this.cb_M3.Location = new System.Drawing.Point(30, 84);
            this.cb_M3.Name = "cb_M3";
            this.cb_M3.Size = new System.Drawing.Size(94, 20);
            this.cb_M3.TabIndex = 2;
            this.cb_M3.Text = "Machine 3";
            this.cb_M3.UseVisualStyleBackColor = true;
            // 
            // cb_M2
            // 
            this.cb_M2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_M2.AutoSize = true;
            this.cb_M2.Location = new System.Drawing.Point(30, 57);
            this.cb_M2.Name = "cb_M2";
            this.cb_M2.Size = new System.Drawing.Size(94, 20);
            this.cb_M2.TabIndex = 1;
            this.cb_M2.Text = "Machine 2";
            this.cb_M2.UseVisualStyleBackColor = true;
            // 
            // cb_M1
            // 
            this.cb_M1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_M1.AutoSize = true;
            this.cb_M1.Location = new System.Drawing.Point(30, 30);
            this.cb_M1.Name = "cb_M1";
            this.cb_M1.Size = new System.Drawing.Size(94, 20);
            this.cb_M1.TabIndex = 0;
            this.cb_M1.Text = "Machine 1";
            this.cb_M1.UseVisualStyleBackColor = true;
            // 
            // cb_M6x
            // 
            this.cb_M6x.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_M6x.AutoSize = true;
            this.cb_M6x.Location = new System.Drawing.Point(30, 3);
            this.cb_M6x.Name = "cb_M6x";
            this.cb_M6x.Size = new System.Drawing.Size(101, 20);
            this.cb_M6x.TabIndex = 4;
            this.cb_M6x.Text = "Machine 6x";
            this.cb_M6x.UseVisualStyleBackColor = true;
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(42, 273);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(100, 30);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // Form_DiluteOptimizeInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(184, 312);
            this.Controls.Add(this.tlp_Form);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(res.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_DiluteOptimizeInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form_DiluetOptimizeInfo";
            this.Load += new System.EventHandler(this.Form_DiluteOptimizeInfo_Load);
            this.tlp_Form.ResumeLayout(false);
            this.gb_Range.ResumeLayout(false);
            this.tlp_Range.ResumeLayout(false);
            this.tlp_Range.PerformLayout();
            this.gb_Machine.ResumeLayout(false);
            this.tlp_Machine.ResumeLayout(false);
            this.tlp_Machine.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Write-only, and read only in Load, so a value set after the form has loaded does not
        /// change which boxes are enabled.
        /// </summary>
        public string SetPath
        {
            set
            {
                this.strPath = value;
            }
        }

        /// <summary>
        /// Slot 1 holds Machine 6x and slots 2 to 5 hold Machines 1 to 4. Slot 0 is never written
        /// here. This needs Load to have run first, since the array is created there.
        /// </summary>
        public bool[] Machine
        {
            // Reads the checkboxes without the folder mask. A disabled box still holds the
            // unchecked state Load gave it, because its folder flag was false.
            get
            {
                this.bMachine[2] = this.cb_M1.Checked;
                bMachine[3] = this.cb_M2.Checked;
                bMachine[4] = this.cb_M3.Checked;
                bMachine[5] = this.cb_M4.Checked;
                bMachine[1] = this.cb_M6x.Checked;

                return this.bMachine;
            }
        }

        public int MachineNo
        {
            set
            {
                this.iMachineNo = value;
            }
        }

        public Form_DiluteOptimizeInfo()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// A machine's checkbox is enabled only when Get_SolutionFolder reports its folder for the
        /// path passed to SetPath.
        /// </summary>
        private void Form_DiluteOptimizeInfo_Load(object sender, System.EventArgs e)
        {
            Class_Ini cIni = new Class_Ini();
            Class_Com cCom = new Class_Com();
            this.struDiluteRange = cIni.DiluteRange;
            this.tb_From.Text = Convert.ToString(this.struDiluteRange.iFrom);
            this.tb_To.Text = Convert.ToString(this.struDiluteRange.iTo);
            this.bMachineFolder = new bool[6];
            for (int i = 0; i < 6; i++)
            {
                this.bMachineFolder[i] = false;
            }
            // PathFolder must be set before Get_SolutionFolder is read, so SetPath has to be
            // called before the dialog is shown.
            cCom.PathFolder = this.strPath;
            this.bMachineFolder = cCom.Get_SolutionFolder;
            this.cb_M1.Enabled = this.bMachineFolder[2];
            this.cb_M2.Enabled = this.bMachineFolder[3];
            this.cb_M3.Enabled = this.bMachineFolder[4];
            this.cb_M4.Enabled = this.bMachineFolder[5];
            this.cb_M6x.Enabled = this.bMachineFolder[1];
            // This zero-filled array is discarded when cIni.Machine replaces it below. The indexes
            // 1 to 5 used afterwards therefore depend on that returned array having at least six
            // slots.
            this.bMachine = new bool[ 6 ];
            for (int i = 0; i < 6; i++)
            {
                this.bMachine[i] = false;
            }
            this.bMachine = cIni.Machine;
            // A machine starts checked only if it is stored as included and its folder exists.
            this.cb_M1.Checked = this.bMachine[2] & this.bMachineFolder[2];
            this.cb_M2.Checked = this.bMachine[3] & this.bMachineFolder[3];
            this.cb_M3.Checked = this.bMachine[4] & this.bMachineFolder[4];
            this.cb_M4.Checked = this.bMachine[5] & this.bMachineFolder[5];
            this.cb_M6x.Checked = this.bMachine[1] & this.bMachineFolder[1];
        }

        private void btn_OK_Click(object sender, System.EventArgs e)
        {
            Class_Ini cIni = new Class_Ini();
            // Non-numeric or empty text is refused with a message before either the range or the
            // machine flags are saved, and the dialog does not end as OK.
            try
            {
                // Convert.ToInt32 throws on empty text, on "abc" and on "12.5". For example, with
                // From "10" and To "abc", iFrom becomes 10 in the field before the throw, but
                // nothing is written to Class_Ini.
                this.struDiluteRange.iFrom = Convert.ToInt32(this.tb_From.Text);
                this.struDiluteRange.iTo = Convert.ToInt32(this.tb_To.Text);
            }
            catch
            {
                MessageBox.Show(this, "Please input a number in From and To", this.Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // btn_OK carries DialogResult.OK from InitializeComponent, so the click would
                // otherwise close the dialog. Resetting to None keeps it open for correction.
                this.DialogResult = DialogResult.None;
                return;
            }
            // The range is saved before the machine flags are built, as two separate Class_Ini
            // writes.
            cIni.DiluteRange = this.struDiluteRange;
            // Machine 6x is saved unmasked. The others are masked by folder availability, so a
            // disabled machine is never saved as included.
            this.bMachine[1] = this.cb_M6x.Checked;
            this.bMachine[2] = this.cb_M1.Checked & this.bMachineFolder[2];
            this.bMachine[3] = this.cb_M2.Checked & this.bMachineFolder[3];
            this.bMachine[4] = this.cb_M3.Checked & this.bMachineFolder[4];
            this.bMachine[5] = this.cb_M4.Checked & this.bMachineFolder[5];
            cIni.Machine = this.bMachine;
        }
    }
}
