namespace BralaTia
{
    partial class Form_Main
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Setp", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Type");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Valve");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("2");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("3");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("4");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("5");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("6");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("7");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("8");
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion1 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(680);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion2 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(710);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion3 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(630);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion4 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(555);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion5 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(642);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion6 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(624);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion7 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(326);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion8 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(310);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion9 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(328);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion10 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(354);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion11 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(334);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion12 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(334);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Type");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Valve");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("1");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("2");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("3");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("4");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("5");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("6");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("7");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("8");
            this.menuStrip_Main = new System.Windows.Forms.MenuStrip();
            this.statusStrip_Main = new System.Windows.Forms.StatusStrip();
            this.tbc_Main = new System.Windows.Forms.TabControl();
            this.SetCalibrationTime = new System.Windows.Forms.TabPage();
            this.tlp_Main = new System.Windows.Forms.TableLayoutPanel();
            this.ugrd_CalibrationTime = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.uds_CalibrationTime = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.tlp_Button = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Reload = new System.Windows.Forms.Button();
            this.ultra_ProgressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Range = new System.Windows.Forms.Button();
            this.tbc_Main.SuspendLayout();
            this.SetCalibrationTime.SuspendLayout();
            this.tlp_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugrd_CalibrationTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uds_CalibrationTime)).BeginInit();
            this.tlp_Button.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip_Main
            // 
            this.menuStrip_Main.Location = new System.Drawing.Point(0, 0);
            this.menuStrip_Main.Name = "menuStrip_Main";
            this.menuStrip_Main.Size = new System.Drawing.Size(704, 24);
            this.menuStrip_Main.TabIndex = 0;
            this.menuStrip_Main.Text = "menuStrip1";
            // 
            // statusStrip_Main
            // 
            this.statusStrip_Main.Location = new System.Drawing.Point(0, 540);
            this.statusStrip_Main.Name = "statusStrip_Main";
            this.statusStrip_Main.Size = new System.Drawing.Size(704, 22);
            this.statusStrip_Main.TabIndex = 1;
            this.statusStrip_Main.Text = "statusStrip1";
            // 
            // tbc_Main
            // 
            this.tbc_Main.Controls.Add(this.SetCalibrationTime);
            this.tbc_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbc_Main.Location = new System.Drawing.Point(0, 24);
            this.tbc_Main.Name = "tbc_Main";
            this.tbc_Main.SelectedIndex = 0;
            this.tbc_Main.Size = new System.Drawing.Size(704, 516);
            this.tbc_Main.TabIndex = 2;
            // 
            // SetCalibrationTime
            // 
            this.SetCalibrationTime.Controls.Add(this.tlp_Main);
            this.SetCalibrationTime.Location = new System.Drawing.Point(4, 25);
            this.SetCalibrationTime.Name = "SetCalibrationTime";
            this.SetCalibrationTime.Padding = new System.Windows.Forms.Padding(3);
            this.SetCalibrationTime.Size = new System.Drawing.Size(696, 487);
            this.SetCalibrationTime.TabIndex = 0;
            this.SetCalibrationTime.Text = "Set Calibration Time";
            this.SetCalibrationTime.UseVisualStyleBackColor = true;
            // 
            // tlp_Main
            // 
            this.tlp_Main.ColumnCount = 1;
            this.tlp_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Main.Controls.Add(this.ugrd_CalibrationTime, 0, 0);
            this.tlp_Main.Controls.Add(this.tlp_Button, 0, 1);
            this.tlp_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Main.Location = new System.Drawing.Point(3, 3);
            this.tlp_Main.Name = "tlp_Main";
            this.tlp_Main.RowCount = 2;
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tlp_Main.Size = new System.Drawing.Size(690, 481);
            this.tlp_Main.TabIndex = 0;
            // 
            // ugrd_CalibrationTime
            // 
            this.ugrd_CalibrationTime.DataSource = this.uds_CalibrationTime;
            this.ugrd_CalibrationTime.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 122;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 25;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 30;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 36;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 43;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Width = 52;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Width = 62;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Width = 73;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.Width = 89;
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.Width = 112;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10});
            this.ugrd_CalibrationTime.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugrd_CalibrationTime.DisplayLayout.ColScrollRegions.Add(colScrollRegion1);
            this.ugrd_CalibrationTime.DisplayLayout.ColScrollRegions.Add(colScrollRegion2);
            this.ugrd_CalibrationTime.DisplayLayout.ColScrollRegions.Add(colScrollRegion3);
            this.ugrd_CalibrationTime.DisplayLayout.ColScrollRegions.Add(colScrollRegion4);
            this.ugrd_CalibrationTime.DisplayLayout.ColScrollRegions.Add(colScrollRegion5);
            this.ugrd_CalibrationTime.DisplayLayout.ColScrollRegions.Add(colScrollRegion6);
            this.ugrd_CalibrationTime.DisplayLayout.ColScrollRegions.Add(colScrollRegion7);
            this.ugrd_CalibrationTime.DisplayLayout.ColScrollRegions.Add(colScrollRegion8);
            this.ugrd_CalibrationTime.DisplayLayout.ColScrollRegions.Add(colScrollRegion9);
            this.ugrd_CalibrationTime.DisplayLayout.ColScrollRegions.Add(colScrollRegion10);
            this.ugrd_CalibrationTime.DisplayLayout.ColScrollRegions.Add(colScrollRegion11);
            this.ugrd_CalibrationTime.DisplayLayout.ColScrollRegions.Add(colScrollRegion12);
            this.ugrd_CalibrationTime.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.ugrd_CalibrationTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugrd_CalibrationTime.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.ugrd_CalibrationTime.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.ugrd_CalibrationTime.Location = new System.Drawing.Point(4, 4);
            this.ugrd_CalibrationTime.Margin = new System.Windows.Forms.Padding(4);
            this.ugrd_CalibrationTime.Name = "ugrd_CalibrationTime";
            this.ugrd_CalibrationTime.Size = new System.Drawing.Size(682, 429);
            this.ugrd_CalibrationTime.TabIndex = 30;
            this.ugrd_CalibrationTime.BeforeRowActivate += new System.EventHandler(this.ugrd_CalibrationTime_BeforeRowActivate);
            this.ugrd_CalibrationTime.AfterRowActivate += new System.EventHandler(this.ugrd_CalibrationTime_AfterRowActivate);
            this.ugrd_CalibrationTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugrd_CalibrationTime_KeyDown);
            this.ugrd_CalibrationTime.AfterCellActivate += new System.EventHandler(this.ugrd_CalibrationTime_AfterCellActivate);
            // 
            // uds_CalibrationTime
            // 
            this.uds_CalibrationTime.AllowDelete = false;
            this.uds_CalibrationTime.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10});
            this.uds_CalibrationTime.Band.Key = "Setp";
            // 
            // tlp_Button
            // 
            this.tlp_Button.ColumnCount = 4;
            this.tlp_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.77728F));
            this.tlp_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38.86398F));
            this.tlp_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.78774F));
            this.tlp_Button.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.42152F));
            this.tlp_Button.Controls.Add(this.btn_Reload, 0, 0);
            this.tlp_Button.Controls.Add(this.ultra_ProgressBar, 1, 0);
            this.tlp_Button.Controls.Add(this.btn_Save, 3, 0);
            this.tlp_Button.Controls.Add(this.btn_Range, 2, 0);
            this.tlp_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Button.Location = new System.Drawing.Point(3, 440);
            this.tlp_Button.Name = "tlp_Button";
            this.tlp_Button.RowCount = 1;
            this.tlp_Button.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Button.Size = new System.Drawing.Size(684, 38);
            this.tlp_Button.TabIndex = 31;
            // 
            // btn_Reload
            // 
            this.btn_Reload.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Reload.Location = new System.Drawing.Point(21, 4);
            this.btn_Reload.Name = "btn_Reload";
            this.btn_Reload.Size = new System.Drawing.Size(100, 30);
            this.btn_Reload.TabIndex = 40;
            this.btn_Reload.Text = "Reload";
            this.btn_Reload.UseVisualStyleBackColor = true;
            this.btn_Reload.Click += new System.EventHandler(this.btn_Reload_Click);
            // 
            // ultra_ProgressBar
            // 
            this.ultra_ProgressBar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultra_ProgressBar.Location = new System.Drawing.Point(154, 6);
            this.ultra_ProgressBar.Name = "ultra_ProgressBar";
            this.ultra_ProgressBar.Size = new System.Drawing.Size(242, 25);
            this.ultra_ProgressBar.TabIndex = 39;
            this.ultra_ProgressBar.Text = "[Formatted]";
            // 
            // btn_Save
            // 
            this.btn_Save.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Save.Location = new System.Drawing.Point(556, 4);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(100, 30);
            this.btn_Save.TabIndex = 0;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Range
            // 
            this.btn_Range.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Range.Location = new System.Drawing.Point(418, 4);
            this.btn_Range.Name = "btn_Range";
            this.btn_Range.Size = new System.Drawing.Size(100, 30);
            this.btn_Range.TabIndex = 41;
            this.btn_Range.Text = "Range";
            this.btn_Range.UseVisualStyleBackColor = true;
            this.btn_Range.Click += new System.EventHandler(this.btn_Range_Click);
            // 
            // Form_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 562);
            this.Controls.Add(this.tbc_Main);
            this.Controls.Add(this.statusStrip_Main);
            this.Controls.Add(this.menuStrip_Main);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMenuStrip = this.menuStrip_Main;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Form_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form Set Calibration";
            this.Load += new System.EventHandler(this.Form_Main_Load);
            this.tbc_Main.ResumeLayout(false);
            this.SetCalibrationTime.ResumeLayout(false);
            this.tlp_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugrd_CalibrationTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uds_CalibrationTime)).EndInit();
            this.tlp_Button.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip_Main;
        private System.Windows.Forms.StatusStrip statusStrip_Main;
        private System.Windows.Forms.TabControl tbc_Main;
        private System.Windows.Forms.TabPage SetCalibrationTime;
        private System.Windows.Forms.TableLayoutPanel tlp_Main;
        internal Infragistics.Win.UltraWinGrid.UltraGrid ugrd_CalibrationTime;
        internal Infragistics.Win.UltraWinDataSource.UltraDataSource uds_CalibrationTime;
        private System.Windows.Forms.TableLayoutPanel tlp_Button;
        private System.Windows.Forms.Button btn_Save;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultra_ProgressBar;
        private System.Windows.Forms.Button btn_Reload;
        private System.Windows.Forms.Button btn_Range;
    }
}
