namespace AlreRex {
    partial class Form_DiluteFrom {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Setp", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("No.");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Machine");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Bottle");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Conc.");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Unit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Target Wt.");
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion1 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(430);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion2 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(415);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion3 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(365);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion4 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(263);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion5 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(559);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion6 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(624);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion7 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(326);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion8 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(310);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion9 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(328);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion10 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(354);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion11 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(334);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion12 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(334);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("No.");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Machine");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Bottle");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Conc.");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Unit");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Target Wt.");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_DiluteFrom));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatus_Language = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatus_Spare = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatus_Modify = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlp_Main = new System.Windows.Forms.TableLayoutPanel();
            this.btn_OK = new System.Windows.Forms.Button();
            this.gb_DiluteFrom = new System.Windows.Forms.GroupBox();
            this.ugrd_DiluteFrom = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.uds_DiluteFrom = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.gb_SourceInfo = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Unit = new System.Windows.Forms.Label();
            this.lbl_BottlenoText = new System.Windows.Forms.Label();
            this.lbl_BottleNo = new System.Windows.Forms.Label();
            this.lbl_UnitText = new System.Windows.Forms.Label();
            this.lbl_Conc = new System.Windows.Forms.Label();
            this.lbl_ConcText = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            this.tlp_Main.SuspendLayout();
            this.gb_DiluteFrom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugrd_DiluteFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uds_DiluteFrom)).BeginInit();
            this.gb_SourceInfo.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(444, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatus_Language,
            this.toolStripStatus_Spare,
            this.toolStripStatus_Modify});
            this.statusStrip1.Location = new System.Drawing.Point(0, 370);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(444, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatus_Language
            // 
            this.toolStripStatus_Language.Name = "toolStripStatus_Language";
            this.toolStripStatus_Language.Size = new System.Drawing.Size(65, 17);
            this.toolStripStatus_Language.Text = "Language";
            // 
            // toolStripStatus_Spare
            // 
            this.toolStripStatus_Spare.Name = "toolStripStatus_Spare";
            this.toolStripStatus_Spare.Size = new System.Drawing.Size(41, 17);
            this.toolStripStatus_Spare.Text = "Spare";
            // 
            // toolStripStatus_Modify
            // 
            this.toolStripStatus_Modify.Name = "toolStripStatus_Modify";
            this.toolStripStatus_Modify.Size = new System.Drawing.Size(49, 17);
            this.toolStripStatus_Modify.Text = "Modify";
            // 
            // tlp_Main
            // 
            this.tlp_Main.ColumnCount = 1;
            this.tlp_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Main.Controls.Add(this.btn_OK, 0, 2);
            this.tlp_Main.Controls.Add(this.gb_DiluteFrom, 0, 1);
            this.tlp_Main.Controls.Add(this.gb_SourceInfo, 0, 0);
            this.tlp_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Main.Location = new System.Drawing.Point(0, 24);
            this.tlp_Main.Name = "tlp_Main";
            this.tlp_Main.RowCount = 3;
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.65318F));
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 67.05202F));
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.58381F));
            this.tlp_Main.Size = new System.Drawing.Size(444, 346);
            this.tlp_Main.TabIndex = 5;
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(172, 307);
            this.btn_OK.Margin = new System.Windows.Forms.Padding(4);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(100, 30);
            this.btn_OK.TabIndex = 32;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // gb_DiluteFrom
            // 
            this.gb_DiluteFrom.Controls.Add(this.ugrd_DiluteFrom);
            this.gb_DiluteFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_DiluteFrom.Location = new System.Drawing.Point(3, 70);
            this.gb_DiluteFrom.Name = "gb_DiluteFrom";
            this.gb_DiluteFrom.Size = new System.Drawing.Size(438, 225);
            this.gb_DiluteFrom.TabIndex = 33;
            this.gb_DiluteFrom.TabStop = false;
            this.gb_DiluteFrom.Text = "Diluet From";
            // 
            // ugrd_DiluteFrom
            // 
            this.ugrd_DiluteFrom.DataSource = this.uds_DiluteFrom;
            this.ugrd_DiluteFrom.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 54;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 63;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 53;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 45;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 78;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Width = 101;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
            this.ugrd_DiluteFrom.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugrd_DiluteFrom.DisplayLayout.ColScrollRegions.Add(colScrollRegion1);
            this.ugrd_DiluteFrom.DisplayLayout.ColScrollRegions.Add(colScrollRegion2);
            this.ugrd_DiluteFrom.DisplayLayout.ColScrollRegions.Add(colScrollRegion3);
            this.ugrd_DiluteFrom.DisplayLayout.ColScrollRegions.Add(colScrollRegion4);
            this.ugrd_DiluteFrom.DisplayLayout.ColScrollRegions.Add(colScrollRegion5);
            this.ugrd_DiluteFrom.DisplayLayout.ColScrollRegions.Add(colScrollRegion6);
            this.ugrd_DiluteFrom.DisplayLayout.ColScrollRegions.Add(colScrollRegion7);
            this.ugrd_DiluteFrom.DisplayLayout.ColScrollRegions.Add(colScrollRegion8);
            this.ugrd_DiluteFrom.DisplayLayout.ColScrollRegions.Add(colScrollRegion9);
            this.ugrd_DiluteFrom.DisplayLayout.ColScrollRegions.Add(colScrollRegion10);
            this.ugrd_DiluteFrom.DisplayLayout.ColScrollRegions.Add(colScrollRegion11);
            this.ugrd_DiluteFrom.DisplayLayout.ColScrollRegions.Add(colScrollRegion12);
            this.ugrd_DiluteFrom.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal;
            this.ugrd_DiluteFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugrd_DiluteFrom.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.ugrd_DiluteFrom.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.ugrd_DiluteFrom.Location = new System.Drawing.Point(3, 19);
            this.ugrd_DiluteFrom.Margin = new System.Windows.Forms.Padding(4);
            this.ugrd_DiluteFrom.Name = "ugrd_DiluteFrom";
            this.ugrd_DiluteFrom.Size = new System.Drawing.Size(432, 203);
            this.ugrd_DiluteFrom.TabIndex = 30;
            this.ugrd_DiluteFrom.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ugrd_DiluteFrom_MouseClick);
            // 
            // uds_DiluteFrom
            // 
            this.uds_DiluteFrom.AllowDelete = false;
            this.uds_DiluteFrom.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6});
            this.uds_DiluteFrom.Band.Key = "Setp";
            // 
            // gb_SourceInfo
            // 
            this.gb_SourceInfo.Controls.Add(this.tableLayoutPanel1);
            this.gb_SourceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_SourceInfo.Location = new System.Drawing.Point(3, 3);
            this.gb_SourceInfo.Name = "gb_SourceInfo";
            this.gb_SourceInfo.Size = new System.Drawing.Size(438, 61);
            this.gb_SourceInfo.TabIndex = 34;
            this.gb_SourceInfo.TabStop = false;
            this.gb_SourceInfo.Text = "Source Info.";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.Controls.Add(this.lbl_Unit, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_BottlenoText, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_BottleNo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_UnitText, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_Conc, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_ConcText, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(432, 39);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lbl_Unit
            // 
            this.lbl_Unit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_Unit.AutoSize = true;
            this.lbl_Unit.Location = new System.Drawing.Point(358, 11);
            this.lbl_Unit.Name = "lbl_Unit";
            this.lbl_Unit.Size = new System.Drawing.Size(21, 16);
            this.lbl_Unit.TabIndex = 38;
            this.lbl_Unit.Text = "%";
            // 
            // lbl_BottlenoText
            // 
            this.lbl_BottlenoText.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_BottlenoText.AutoSize = true;
            this.lbl_BottlenoText.Location = new System.Drawing.Point(5, 11);
            this.lbl_BottlenoText.Name = "lbl_BottlenoText";
            this.lbl_BottlenoText.Size = new System.Drawing.Size(63, 16);
            this.lbl_BottlenoText.TabIndex = 34;
            this.lbl_BottlenoText.Text = "Btl. No.:";
            // 
            // lbl_BottleNo
            // 
            this.lbl_BottleNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_BottleNo.AutoSize = true;
            this.lbl_BottleNo.Location = new System.Drawing.Point(74, 11);
            this.lbl_BottleNo.Name = "lbl_BottleNo";
            this.lbl_BottleNo.Size = new System.Drawing.Size(16, 16);
            this.lbl_BottleNo.TabIndex = 33;
            this.lbl_BottleNo.Text = "1";
            // 
            // lbl_UnitText
            // 
            this.lbl_UnitText.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_UnitText.AutoSize = true;
            this.lbl_UnitText.Location = new System.Drawing.Point(312, 11);
            this.lbl_UnitText.Name = "lbl_UnitText";
            this.lbl_UnitText.Size = new System.Drawing.Size(40, 16);
            this.lbl_UnitText.TabIndex = 37;
            this.lbl_UnitText.Text = "Unit:";
            // 
            // lbl_Conc
            // 
            this.lbl_Conc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_Conc.AutoSize = true;
            this.lbl_Conc.Location = new System.Drawing.Point(216, 11);
            this.lbl_Conc.Name = "lbl_Conc";
            this.lbl_Conc.Size = new System.Drawing.Size(53, 16);
            this.lbl_Conc.TabIndex = 35;
            this.lbl_Conc.Text = "5.0000";
            // 
            // lbl_ConcText
            // 
            this.lbl_ConcText.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_ConcText.AutoSize = true;
            this.lbl_ConcText.Location = new System.Drawing.Point(158, 11);
            this.lbl_ConcText.Name = "lbl_ConcText";
            this.lbl_ConcText.Size = new System.Drawing.Size(52, 16);
            this.lbl_ConcText.TabIndex = 36;
            this.lbl_ConcText.Text = "Conc.:";
            // 
            // Form_DiluteFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 392);
            this.Controls.Add(this.tlp_Main);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_DiluteFrom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form_DiluetFrom";
            this.Load += new System.EventHandler(this.Form_DiluteFrom_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tlp_Main.ResumeLayout(false);
            this.gb_DiluteFrom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugrd_DiluteFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uds_DiluteFrom)).EndInit();
            this.gb_SourceInfo.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TableLayoutPanel tlp_Main;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.GroupBox gb_DiluteFrom;
        internal Infragistics.Win.UltraWinGrid.UltraGrid ugrd_DiluteFrom;
        private System.Windows.Forms.GroupBox gb_SourceInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbl_ConcText;
        private System.Windows.Forms.Label lbl_Conc;
        private System.Windows.Forms.Label lbl_BottlenoText;
        private System.Windows.Forms.Label lbl_BottleNo;
        internal Infragistics.Win.UltraWinDataSource.UltraDataSource uds_DiluteFrom;
        private System.Windows.Forms.Label lbl_Unit;
        private System.Windows.Forms.Label lbl_UnitText;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatus_Language;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatus_Spare;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatus_Modify;

    }
}
