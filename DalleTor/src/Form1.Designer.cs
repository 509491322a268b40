namespace DalleTor
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblImportFile = new System.Windows.Forms.Label();
            this.txtImportFile = new System.Windows.Forms.TextBox();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.lblPotCode = new System.Windows.Forms.Label();
            this.txtPotCode = new System.Windows.Forms.TextBox();
            this.lblPasteCode = new System.Windows.Forms.Label();
            this.txtPasteCode = new System.Windows.Forms.TextBox();
            this.chkAddPaste = new System.Windows.Forms.CheckBox();
            this.chkAddWater = new System.Windows.Forms.CheckBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.dgvQueue = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslWorkstation = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQueue)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblImportFile
            // 
            this.lblImportFile.AutoSize = true;
            this.lblImportFile.Location = new System.Drawing.Point(12, 15);
            this.lblImportFile.Name = "lblImportFile";
            this.lblImportFile.Size = new System.Drawing.Size(62, 13);
            this.lblImportFile.TabIndex = 0;
            this.lblImportFile.Text = "Import File:";
            // 
            // txtImportFile
            // 
            this.txtImportFile.Location = new System.Drawing.Point(90, 12);
            this.txtImportFile.Name = "txtImportFile";
            this.txtImportFile.Size = new System.Drawing.Size(390, 20);
            this.txtImportFile.TabIndex = 1;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Location = new System.Drawing.Point(486, 10);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(40, 23);
            this.btnSelectFile.TabIndex = 2;
            this.btnSelectFile.Text = "...";
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // lblPotCode
            // 
            this.lblPotCode.AutoSize = true;
            this.lblPotCode.Location = new System.Drawing.Point(12, 45);
            this.lblPotCode.Name = "lblPotCode";
            this.lblPotCode.Size = new System.Drawing.Size(54, 13);
            this.lblPotCode.TabIndex = 3;
            this.lblPotCode.Text = "Pot Code:";
            // 
            // txtPotCode
            // 
            this.txtPotCode.Location = new System.Drawing.Point(90, 42);
            this.txtPotCode.Name = "txtPotCode";
            this.txtPotCode.Size = new System.Drawing.Size(100, 20);
            this.txtPotCode.TabIndex = 4;
            // 
            // lblPasteCode
            // 
            this.lblPasteCode.AutoSize = true;
            this.lblPasteCode.Location = new System.Drawing.Point(210, 45);
            this.lblPasteCode.Name = "lblPasteCode";
            this.lblPasteCode.Size = new System.Drawing.Size(65, 13);
            this.lblPasteCode.TabIndex = 5;
            this.lblPasteCode.Text = "Paste Code:";
            // 
            // txtPasteCode
            // 
            this.txtPasteCode.Location = new System.Drawing.Point(290, 42);
            this.txtPasteCode.Name = "txtPasteCode";
            this.txtPasteCode.Size = new System.Drawing.Size(100, 20);
            this.txtPasteCode.TabIndex = 6;
            // 
            // chkAddPaste
            // 
            this.chkAddPaste.AutoSize = true;
            this.chkAddPaste.Location = new System.Drawing.Point(15, 72);
            this.chkAddPaste.Name = "chkAddPaste";
            this.chkAddPaste.Size = new System.Drawing.Size(74, 17);
            this.chkAddPaste.TabIndex = 7;
            this.chkAddPaste.Text = "Add Paste";
            this.chkAddPaste.UseVisualStyleBackColor = true;
            // 
            // chkAddWater
            // 
            this.chkAddWater.AutoSize = true;
            this.chkAddWater.Location = new System.Drawing.Point(120, 72);
            this.chkAddWater.Name = "chkAddWater";
            this.chkAddWater.Size = new System.Drawing.Size(76, 17);
            this.chkAddWater.TabIndex = 8;
            this.chkAddWater.Text = "Add Water";
            this.chkAddWater.UseVisualStyleBackColor = true;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(451, 68);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 9;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // dgvQueue
            // 
            this.dgvQueue.AllowUserToAddRows = false;
            this.dgvQueue.AllowUserToDeleteRows = false;
            this.dgvQueue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvQueue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvQueue.Location = new System.Drawing.Point(12, 100);
            this.dgvQueue.Name = "dgvQueue";
            this.dgvQueue.ReadOnly = true;
            this.dgvQueue.Size = new System.Drawing.Size(760, 300);
            this.dgvQueue.TabIndex = 10;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslWorkstation,
            this.tsslMessage});
            this.statusStrip1.Location = new System.Drawing.Point(0, 413);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(784, 22);
            this.statusStrip1.TabIndex = 11;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslWorkstation
            // 
            this.tsslWorkstation.Name = "tsslWorkstation";
            this.tsslWorkstation.Size = new System.Drawing.Size(0, 17);
            // 
            // tsslMessage
            // 
            this.tsslMessage.ForeColor = System.Drawing.Color.Red;
            this.tsslMessage.Name = "tsslMessage";
            this.tsslMessage.Size = new System.Drawing.Size(0, 17);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 435);
            this.Controls.Add(this.lblImportFile);
            this.Controls.Add(this.txtImportFile);
            this.Controls.Add(this.btnSelectFile);
            this.Controls.Add(this.lblPotCode);
            this.Controls.Add(this.txtPotCode);
            this.Controls.Add(this.lblPasteCode);
            this.Controls.Add(this.txtPasteCode);
            this.Controls.Add(this.chkAddPaste);
            this.Controls.Add(this.chkAddWater);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.dgvQueue);
            this.Controls.Add(this.statusStrip1);
            this.Name = "Form1";
            this.Text = "DalleTor";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvQueue)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblImportFile;
        private System.Windows.Forms.TextBox txtImportFile;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.Label lblPotCode;
        private System.Windows.Forms.TextBox txtPotCode;
        private System.Windows.Forms.Label lblPasteCode;
        private System.Windows.Forms.TextBox txtPasteCode;
        private System.Windows.Forms.CheckBox chkAddPaste;
        private System.Windows.Forms.CheckBox chkAddWater;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.DataGridView dgvQueue;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslWorkstation;
        private System.Windows.Forms.ToolStripStatusLabel tsslMessage;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
