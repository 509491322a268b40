namespace BralaTia
{
    partial class Form_Range
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tlp_Range = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_From = new System.Windows.Forms.Label();
            this.nud_From = new System.Windows.Forms.NumericUpDown();
            this.lbl_To = new System.Windows.Forms.Label();
            this.nud_To = new System.Windows.Forms.NumericUpDown();
            this.nud_Section = new System.Windows.Forms.NumericUpDown[8];
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.tlp_Range.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Range
            // 
            this.tlp_Range.ColumnCount = 4;
            this.tlp_Range.RowCount = 7;
            for (int i = 0; i < 4; i++)
            {
                this.tlp_Range.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            }
            for (int i = 0; i < 7; i++)
            {
                this.tlp_Range.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            }
            this.tlp_Range.Controls.Add(this.lbl_From, 0, 0);
            this.tlp_Range.Controls.Add(this.nud_From, 1, 0);
            this.tlp_Range.Controls.Add(this.lbl_To, 2, 0);
            this.tlp_Range.Controls.Add(this.nud_To, 3, 0);
            // The eight times: a label "1".."8" in the even columns, its box beside it, two per row.
            for (int i = 0; i < 8; i++)
            {
                System.Windows.Forms.Label lbl_Section = new System.Windows.Forms.Label();
                lbl_Section.Anchor = System.Windows.Forms.AnchorStyles.Right;
                lbl_Section.AutoSize = true;
                lbl_Section.Text = (i + 1).ToString();
                this.nud_Section[i] = new System.Windows.Forms.NumericUpDown();
                this.nud_Section[i].Anchor = System.Windows.Forms.AnchorStyles.None;
                this.nud_Section[i].Maximum = new decimal(int.MaxValue);
                this.nud_Section[i].Minimum = new decimal(int.MinValue);
                this.nud_Section[i].Size = new System.Drawing.Size(80, 23);
                this.nud_Section[i].TabIndex = 3 + i;
                this.tlp_Range.Controls.Add(lbl_Section, (i % 2) * 2, 1 + i / 2);
                this.tlp_Range.Controls.Add(this.nud_Section[i], (i % 2) * 2 + 1, 1 + i / 2);
            }
            this.tlp_Range.Controls.Add(this.btn_OK, 1, 6);
            this.tlp_Range.Controls.Add(this.btn_Cancel, 3, 6);
            this.tlp_Range.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Range.Location = new System.Drawing.Point(0, 0);
            this.tlp_Range.Name = "tlp_Range";
            this.tlp_Range.Size = new System.Drawing.Size(384, 262);
            this.tlp_Range.TabIndex = 0;
            // 
            // lbl_From
            // 
            this.lbl_From.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_From.AutoSize = true;
            this.lbl_From.Name = "lbl_From";
            this.lbl_From.Text = "From:";
            // 
            // nud_From
            // 
            this.nud_From.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.nud_From.Maximum = new decimal(500);
            this.nud_From.Name = "nud_From";
            this.nud_From.Size = new System.Drawing.Size(80, 23);
            this.nud_From.TabIndex = 1;
            // 
            // lbl_To
            // 
            this.lbl_To.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_To.AutoSize = true;
            this.lbl_To.Name = "lbl_To";
            this.lbl_To.Text = "To:";
            // 
            // nud_To
            // 
            this.nud_To.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.nud_To.Maximum = new decimal(500);
            this.nud_To.Name = "nud_To";
            this.nud_To.Size = new System.Drawing.Size(80, 23);
            this.nud_To.TabIndex = 2;
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(80, 30);
            this.btn_OK.TabIndex = 11;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 30);
            this.btn_Cancel.TabIndex = 12;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // Form_Range
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 262);
            this.Controls.Add(this.tlp_Range);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Range";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Range";
            this.tlp_Range.ResumeLayout(false);
            this.tlp_Range.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_Range;
        private System.Windows.Forms.Label lbl_From;
        private System.Windows.Forms.NumericUpDown nud_From;
        private System.Windows.Forms.Label lbl_To;
        private System.Windows.Forms.NumericUpDown nud_To;
        private System.Windows.Forms.NumericUpDown[] nud_Section;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
