/*
 * Shows a fixed dialog with three option checkboxes and reports the user's choice back through a
 * struct. The caller sets MultiItemEnable before the form loads, because Load copies its flags
 * into each checkbox's Enabled state. After the dialog closes, the caller reads MultiItem. At
 * load, labels come from Class_Language and replace the designer texts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JalbeZo
{
    public class Form_MultiSupport : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlp_MultiSupport;
        private System.Windows.Forms.GroupBox gb_MultiSupport;
        private System.Windows.Forms.CheckBox ck_ColorCans;
        private System.Windows.Forms.TableLayoutPanel tlp_SelectItem;
        private System.Windows.Forms.CheckBox ck_LowConc;
        private System.Windows.Forms.CheckBox ck_HighConc;
        private System.Windows.Forms.Button btn_OK;

        /// <summary>
        /// Result of the dialog. It is written only when OK is clicked, so closing the form any
        /// other way leaves the values set by the constructor or by the MultiItem setter.
        /// </summary>
        private RFID_MULTI_ITEM_Stru struMultiItem;
        /// <summary>
        /// Supplied by the caller to decide which options can be ticked. It is read once in Load,
        /// so later changes do not affect a form that is already open.
        /// </summary>
        private RFID_MULTI_ITEM_Stru struEnableMultiItem;

        private Class_Language cls_Language = new Class_Language();
        public Form_MultiSupport()
        {
            InitializeComponent();
            struMultiItem.bColorCans = false;
            struMultiItem.bHighConc = false;
            struMultiItem.bLowConc = false;
        }

        public RFID_MULTI_ITEM_Stru MultiItemEnable
        {
            get { return struEnableMultiItem; }
            set { struEnableMultiItem = value; }
        }

        public RFID_MULTI_ITEM_Stru MultiItem
        {
            get { return struMultiItem; }
            set { struMultiItem = value; }
        }

        private void Form_MultiSupport_Load(object sender, EventArgs e)
        {
            gb_MultiSupport.Text = cls_Language.MultiItem;
            ck_ColorCans.Text = cls_Language.ColorCan;
            ck_LowConc.Text = cls_Language.LowConc;
            ck_HighConc.Text = cls_Language.HighConc;
            btn_OK.Text = cls_Language.OK;

            ck_ColorCans.Enabled = struEnableMultiItem.bColorCans;
            ck_LowConc.Enabled = struEnableMultiItem.bLowConc;
            ck_HighConc.Enabled = struEnableMultiItem.bHighConc;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            struMultiItem.bColorCans = ck_ColorCans.Checked;
            struMultiItem.bHighConc = ck_HighConc.Checked;
            struMultiItem.bLowConc = ck_LowConc.Checked;
            // bMultiItem summarises the three choices. Ticking only Low Conc. gives false | false
            // | true = true, and ticking nothing gives false.
            struMultiItem.bMultiItem = struMultiItem.bColorCans | struMultiItem.bHighConc | struMultiItem.bLowConc;
            // btn_OK also carries DialogResult.OK, so a modal ShowDialog call reports OK after
            // this close.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tlp_MultiSupport = new System.Windows.Forms.TableLayoutPanel();
            this.gb_MultiSupport = new System.Windows.Forms.GroupBox();
            this.tlp_SelectItem = new System.Windows.Forms.TableLayoutPanel();
            this.ck_ColorCans = new System.Windows.Forms.CheckBox();
            this.ck_LowConc = new System.Windows.Forms.CheckBox();
            this.ck_HighConc = new System.Windows.Forms.CheckBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.tlp_MultiSupport.SuspendLayout();
            this.gb_MultiSupport.SuspendLayout();
            this.tlp_SelectItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_MultiSupport
            // 
            this.tlp_MultiSupport.ColumnCount = 1;
            this.tlp_MultiSupport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_MultiSupport.Controls.Add(this.gb_MultiSupport, 0, 0);
            this.tlp_MultiSupport.Controls.Add(this.btn_OK, 0, 1);
            this.tlp_MultiSupport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_MultiSupport.Location = new System.Drawing.Point(0, 0);
            this.tlp_MultiSupport.Name = "tlp_MultiSupport";
            this.tlp_MultiSupport.RowCount = 2;
            this.tlp_MultiSupport.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70.65868F));
            this.tlp_MultiSupport.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.34132F));
            this.tlp_MultiSupport.Size = new System.Drawing.Size(237, 167);
            this.tlp_MultiSupport.TabIndex = 0;
            // 
            // gb_MultiSupport
            // 
            this.gb_MultiSupport.Controls.Add(this.tlp_SelectItem);
            this.gb_MultiSupport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_MultiSupport.Location = new System.Drawing.Point(3, 3);
            this.gb_MultiSupport.Name = "gb_MultiSupport";
            this.gb_MultiSupport.Size = new System.Drawing.Size(231, 112);
            this.gb_MultiSupport.TabIndex = 0;
            this.gb_MultiSupport.TabStop = false;
            this.gb_MultiSupport.Text = "Multi Item";
            // 
            // tlp_SelectItem
            // 
            this.tlp_SelectItem.ColumnCount = 2;
            this.tlp_SelectItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.863895F));
            this.tlp_SelectItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 94.13611F));
            this.tlp_SelectItem.Controls.Add(this.ck_ColorCans, 1, 0);
            this.tlp_SelectItem.Controls.Add(this.ck_LowConc, 1, 1);
            this.tlp_SelectItem.Controls.Add(this.ck_HighConc, 1, 2);
            this.tlp_SelectItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_SelectItem.Location = new System.Drawing.Point(3, 19);
            this.tlp_SelectItem.Name = "tlp_SelectItem";
            this.tlp_SelectItem.RowCount = 3;
            this.tlp_SelectItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_SelectItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_SelectItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_SelectItem.Size = new System.Drawing.Size(225, 90);
            this.tlp_SelectItem.TabIndex = 0;
            // 
            // ck_ColorCans
            // 
            this.ck_ColorCans.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ck_ColorCans.AutoSize = true;
            this.ck_ColorCans.Location = new System.Drawing.Point(16, 5);
            this.ck_ColorCans.Name = "ck_ColorCans";
            this.ck_ColorCans.Size = new System.Drawing.Size(90, 20);
            this.ck_ColorCans.TabIndex = 0;
            this.ck_ColorCans.Text = "Color Can";
            this.ck_ColorCans.UseVisualStyleBackColor = true;
            // 
            // ck_LowConc
            // 
            this.ck_LowConc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ck_LowConc.AutoSize = true;
            this.ck_LowConc.Location = new System.Drawing.Point(16, 35);
            this.ck_LowConc.Name = "ck_LowConc";
            this.ck_LowConc.Size = new System.Drawing.Size(96, 20);
            this.ck_LowConc.TabIndex = 1;
            this.ck_LowConc.Text = "Low Conc.";
            this.ck_LowConc.UseVisualStyleBackColor = true;
            // 
            // ck_HighConc
            // 
            this.ck_HighConc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ck_HighConc.AutoSize = true;
            this.ck_HighConc.Location = new System.Drawing.Point(16, 65);
            this.ck_HighConc.Name = "ck_HighConc";
            this.ck_HighConc.Size = new System.Drawing.Size(103, 20);
            this.ck_HighConc.TabIndex = 2;
            this.ck_HighConc.Text = "Hogh Conc.";
            this.ck_HighConc.UseVisualStyleBackColor = true;
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(68, 127);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(100, 30);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // Form_MultiSupport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(237, 167);
            this.Controls.Add(this.tlp_MultiSupport);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_MultiSupport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form_MultiSupport";
            this.Load += new System.EventHandler(this.Form_MultiSupport_Load);
            this.tlp_MultiSupport.ResumeLayout(false);
            this.gb_MultiSupport.ResumeLayout(false);
            this.tlp_SelectItem.ResumeLayout(false);
            this.tlp_SelectItem.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
