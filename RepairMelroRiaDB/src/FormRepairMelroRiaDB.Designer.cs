namespace RepairMelroRiaDB
{
    partial class FormRepairMelroRiaDB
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRepairMelroRiaDB));
            this.btnRepair = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.grpDbInfo = new System.Windows.Forms.GroupBox();
            this.lblDbPath = new System.Windows.Forms.Label();
            this.btnSelectPath = new System.Windows.Forms.Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.lblDbName = new System.Windows.Forms.Label();
            this.cmbSelectDB = new System.Windows.Forms.ComboBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslProcessMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpDbInfo.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRepair
            // 
            this.btnRepair.Location = new System.Drawing.Point(255, 284);
            this.btnRepair.Name = "btnRepair";
            this.btnRepair.Size = new System.Drawing.Size(75, 23);
            this.btnRepair.TabIndex = 0;
            this.btnRepair.Text = "Repair";
            this.btnRepair.UseVisualStyleBackColor = true;
            this.btnRepair.Click += new System.EventHandler(this.btnRepair_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(345, 284);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // grpDbInfo
            // 
            this.grpDbInfo.Controls.Add(this.lblDbPath);
            this.grpDbInfo.Controls.Add(this.btnSelectPath);
            this.grpDbInfo.Controls.Add(this.txtFileName);
            this.grpDbInfo.Controls.Add(this.lblDbName);
            this.grpDbInfo.Controls.Add(this.cmbSelectDB);
            this.grpDbInfo.Location = new System.Drawing.Point(28, 12);
            this.grpDbInfo.Name = "grpDbInfo";
            this.grpDbInfo.Size = new System.Drawing.Size(392, 106);
            this.grpDbInfo.TabIndex = 2;
            this.grpDbInfo.TabStop = false;
            this.grpDbInfo.Text = "Repair the Database";
            this.grpDbInfo.UseCompatibleTextRendering = true;
            // 
            // lblDbPath
            // 
            this.lblDbPath.AutoSize = true;
            this.lblDbPath.Location = new System.Drawing.Point(22, 71);
            this.lblDbPath.Name = "lblDbPath";
            this.lblDbPath.Size = new System.Drawing.Size(93, 12);
            this.lblDbPath.TabIndex = 4;
            this.lblDbPath.Text = "Database Location:";
            // 
            // btnSelectPath
            // 
            this.btnSelectPath.Location = new System.Drawing.Point(333, 66);
            this.btnSelectPath.Name = "btnSelectPath";
            this.btnSelectPath.Size = new System.Drawing.Size(40, 23);
            this.btnSelectPath.TabIndex = 3;
            this.btnSelectPath.Text = "...";
            this.btnSelectPath.UseVisualStyleBackColor = true;
            this.btnSelectPath.Click += new System.EventHandler(this.btnSelectPath_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(118, 68);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(209, 22);
            this.txtFileName.TabIndex = 2;
            // 
            // lblDbName
            // 
            this.lblDbName.AutoSize = true;
            this.lblDbName.Location = new System.Drawing.Point(22, 32);
            this.lblDbName.Name = "lblDbName";
            this.lblDbName.Size = new System.Drawing.Size(79, 12);
            this.lblDbName.TabIndex = 1;
            this.lblDbName.Text = "Database Name:";
            // 
            // cmbSelectDB
            // 
            this.cmbSelectDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectDB.FormattingEnabled = true;
            this.cmbSelectDB.Items.AddRange(new object[] {
            "Recipe",
            "ShadeLibrary",
            "Product",
            "Solution",
            "ShadeLib",
            "RecipeCard"});
            this.cmbSelectDB.Location = new System.Drawing.Point(118, 29);
            this.cmbSelectDB.Name = "cmbSelectDB";
            this.cmbSelectDB.Size = new System.Drawing.Size(209, 20);
            this.cmbSelectDB.TabIndex = 0;
            this.cmbSelectDB.SelectedIndexChanged += new System.EventHandler(this.cmbSelectDB_SelectedIndexChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslProcessMsg});
            this.statusStrip1.Location = new System.Drawing.Point(0, 317);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(448, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslProcessMsg
            // 
            this.tsslProcessMsg.ForeColor = System.Drawing.Color.Red;
            this.tsslProcessMsg.Name = "tsslProcessMsg";
            this.tsslProcessMsg.Size = new System.Drawing.Size(0, 17);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(26, 284);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(136, 12);
            this.linkLabel1.TabIndex = 4;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "http://www.vendor.example";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // txtMessage
            // 
            this.txtMessage.BackColor = System.Drawing.SystemColors.Window;
            this.txtMessage.Location = new System.Drawing.Point(28, 124);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMessage.Size = new System.Drawing.Size(392, 154);
            this.txtMessage.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 299);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "20221227 Build 130225";
            // 
            // FormRepairMelroRiaDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 339);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.grpDbInfo);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnRepair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRepairMelroRiaDB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Repair MelroRiaDB";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRepairMelroRiaDB_FormClosing);
            this.Load += new System.EventHandler(this.FormRepairMelroRiaDB_Load);
            this.grpDbInfo.ResumeLayout(false);
            this.grpDbInfo.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnRepair;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.GroupBox grpDbInfo;
        private System.Windows.Forms.Label lblDbName;
        private System.Windows.Forms.ComboBox cmbSelectDB;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.ToolStripStatusLabel tsslProcessMsg;
        private System.Windows.Forms.Label lblDbPath;
        private System.Windows.Forms.Button btnSelectPath;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Label label1;
    }
}
