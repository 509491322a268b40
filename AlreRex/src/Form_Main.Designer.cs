using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinProgressBar;

namespace AlreRex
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

        #region Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("No.");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Product Code");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Bottle No.");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Conc.");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Unit");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Target Wt.");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Dlt. M.");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Dlt. Btl.");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Disp. Wt.");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Setp", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("No.");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Product Code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Bottle No.");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Conc.");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Unit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Target Wt.");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Dlt. M.");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Dlt. Btl.");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Disp. Wt.");
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion1 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(710);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion2 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(630);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion3 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(555);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion4 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(642);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion5 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(624);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion6 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(326);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion7 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(310);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion8 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(328);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion9 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(354);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion10 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(334);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion11 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(334);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Setp", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Path");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Date");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Band 0");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Mach. No.");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Btl. No.");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Prod. Code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Conc.");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Unit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Target Wt.");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Dlt. M.");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Dlt. Btl.");
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion12 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(20);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion13 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(220);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion14 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(98);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion15 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(98);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion16 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(162);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion17 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(190);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion18 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(190);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion19 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(680);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion20 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(630);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion21 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(555);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion22 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(642);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion23 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(624);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion24 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(326);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion25 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(310);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion26 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(328);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion27 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(354);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion28 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(334);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion29 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(334);
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand1 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("Band 0");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Mach. No.");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Btl. No.");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Prod. Code");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Conc.");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Unit");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Target Wt.");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Dlt. M.");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Dlt. Btl.");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Path");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Date");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
            this.menuStrip_SetFolder = new System.Windows.Forms.MenuStrip();
            this.functionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolPaste201StripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolPaste601StripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uds_Solution = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.toolStripStatus_Language = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatu_Spare1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatus_Modify = new System.Windows.Forms.ToolStripStatusLabel();
            this.tlp_Main = new System.Windows.Forms.TableLayoutPanel();
            this.gb_SolutionInfo = new System.Windows.Forms.GroupBox();
            this.ugrd_Solution = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tlp_Function = new System.Windows.Forms.TableLayoutPanel();
            this.gb_Setting = new System.Windows.Forms.GroupBox();
            this.tlp_Setting = new System.Windows.Forms.TableLayoutPanel();
            this.btn_PathSolution = new System.Windows.Forms.Button();
            this.tlp_DiluteDo = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_DiluteOptimize = new System.Windows.Forms.Button();
            this.btn_DiluteOptimizeInfo = new System.Windows.Forms.Button();
            this.btn_ResetDilute = new System.Windows.Forms.Button();
            this.tlp_Other = new System.Windows.Forms.TableLayoutPanel();
            this.gb_Screen = new System.Windows.Forms.GroupBox();
            this.tlp_Tmp = new System.Windows.Forms.TableLayoutPanel();
            this.ugrd_Print = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.uds_Print = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.btn_Reload_SolutionInfo = new System.Windows.Forms.Button();
            this.gb_Progress = new System.Windows.Forms.GroupBox();
            this.ultra_ProgressBar = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.menuStrip_SetFolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uds_Solution)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.tlp_Main.SuspendLayout();
            this.gb_SolutionInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugrd_Solution)).BeginInit();
            this.tlp_Function.SuspendLayout();
            this.gb_Setting.SuspendLayout();
            this.tlp_Setting.SuspendLayout();
            this.tlp_DiluteDo.SuspendLayout();
            this.tlp_Other.SuspendLayout();
            this.gb_Screen.SuspendLayout();
            this.tlp_Tmp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugrd_Print)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uds_Print)).BeginInit();
            this.gb_Progress.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip_SetFolder
            // 
            this.menuStrip_SetFolder.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip_SetFolder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.functionToolStripMenuItem,
            this.parameterToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.menuStrip_SetFolder.Location = new System.Drawing.Point(0, 0);
            this.menuStrip_SetFolder.Name = "menuStrip_SetFolder";
            this.menuStrip_SetFolder.Size = new System.Drawing.Size(724, 24);
            this.menuStrip_SetFolder.TabIndex = 3;
            this.menuStrip_SetFolder.Text = "Set Folder";
            // 
            // functionToolStripMenuItem
            // 
            this.functionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printingToolStripMenuItem});
            this.functionToolStripMenuItem.Name = "functionToolStripMenuItem";
            this.functionToolStripMenuItem.Size = new System.Drawing.Size(77, 20);
            this.functionToolStripMenuItem.Text = "Function";
            // 
            // printingToolStripMenuItem
            // 
            this.printingToolStripMenuItem.Name = "printingToolStripMenuItem";
            this.printingToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.printingToolStripMenuItem.Text = "Printing";
            this.printingToolStripMenuItem.Click += new System.EventHandler(this.printingToolStripMenuItem_Click);
            // 
            // parameterToolStripMenuItem
            // 
            this.parameterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pasteToolStripMenuItem,
            this.colorToolStripMenuItem});
            this.parameterToolStripMenuItem.Name = "parameterToolStripMenuItem";
            this.parameterToolStripMenuItem.Size = new System.Drawing.Size(87, 20);
            this.parameterToolStripMenuItem.Text = "Parameter";
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolPaste201StripMenuItem,
            this.toolPaste601StripMenuItem});
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            // 
            // toolPaste201StripMenuItem
            // 
            this.toolPaste201StripMenuItem.Name = "toolPaste201StripMenuItem";
            this.toolPaste201StripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.toolPaste201StripMenuItem.Text = "201 ~ 208";
            this.toolPaste201StripMenuItem.Click += new System.EventHandler(this.toolPaste201StripMenuItem_Click);
            // 
            // toolPaste601StripMenuItem
            // 
            this.toolPaste601StripMenuItem.Name = "toolPaste601StripMenuItem";
            this.toolPaste601StripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.toolPaste601StripMenuItem.Text = "601 ~ 608";
            this.toolPaste601StripMenuItem.Click += new System.EventHandler(this.toolPaste601StripMenuItem_Click);
            // 
            // colorToolStripMenuItem
            // 
            this.colorToolStripMenuItem.Name = "colorToolStripMenuItem";
            this.colorToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.colorToolStripMenuItem.Text = "Color";
            this.colorToolStripMenuItem.Click += new System.EventHandler(this.colorToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // uds_Solution
            // 
            this.uds_Solution.AllowDelete = false;
            this.uds_Solution.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9});
            this.uds_Solution.Band.Key = "Setp";
            // 
            // toolStripStatus_Language
            // 
            this.toolStripStatus_Language.Name = "toolStripStatus_Language";
            this.toolStripStatus_Language.Size = new System.Drawing.Size(71, 17);
            this.toolStripStatus_Language.Text = "Language";
            // 
            // toolStripStatu_Spare1
            // 
            this.toolStripStatu_Spare1.Name = "toolStripStatu_Spare1";
            this.toolStripStatu_Spare1.Size = new System.Drawing.Size(46, 17);
            this.toolStripStatu_Spare1.Text = "Spare";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatus_Language,
            this.toolStripStatu_Spare1,
            this.toolStripStatus_Modify});
            this.statusStrip1.Location = new System.Drawing.Point(0, 630);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(724, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatus_Modify
            // 
            this.toolStripStatus_Modify.Name = "toolStripStatus_Modify";
            this.toolStripStatus_Modify.Size = new System.Drawing.Size(51, 17);
            this.toolStripStatus_Modify.Text = "Modify";
            // 
            // tlp_Main
            // 
            this.tlp_Main.ColumnCount = 1;
            this.tlp_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Main.Controls.Add(this.gb_SolutionInfo, 0, 1);
            this.tlp_Main.Controls.Add(this.tlp_Function, 0, 0);
            this.tlp_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Main.Location = new System.Drawing.Point(0, 24);
            this.tlp_Main.Name = "tlp_Main";
            this.tlp_Main.RowCount = 2;
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28.54786F));
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 71.45215F));
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp_Main.Size = new System.Drawing.Size(724, 606);
            this.tlp_Main.TabIndex = 5;
            // 
            // gb_SolutionInfo
            // 
            this.gb_SolutionInfo.Controls.Add(this.ugrd_Solution);
            this.gb_SolutionInfo.Location = new System.Drawing.Point(3, 176);
            this.gb_SolutionInfo.Name = "gb_SolutionInfo";
            this.gb_SolutionInfo.Size = new System.Drawing.Size(718, 419);
            this.gb_SolutionInfo.TabIndex = 34;
            this.gb_SolutionInfo.TabStop = false;
            this.gb_SolutionInfo.Text = "Solution Information";
            // 
            // ugrd_Solution
            // 
            this.ugrd_Solution.DataSource = this.uds_Solution;
            this.ugrd_Solution.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 60;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 65;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 67;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 75;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 72;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Width = 72;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Width = 72;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Width = 72;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.Width = 119;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9});
            this.ugrd_Solution.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugrd_Solution.DisplayLayout.ColScrollRegions.Add(colScrollRegion1);
            this.ugrd_Solution.DisplayLayout.ColScrollRegions.Add(colScrollRegion2);
            this.ugrd_Solution.DisplayLayout.ColScrollRegions.Add(colScrollRegion3);
            this.ugrd_Solution.DisplayLayout.ColScrollRegions.Add(colScrollRegion4);
            this.ugrd_Solution.DisplayLayout.ColScrollRegions.Add(colScrollRegion5);
            this.ugrd_Solution.DisplayLayout.ColScrollRegions.Add(colScrollRegion6);
            this.ugrd_Solution.DisplayLayout.ColScrollRegions.Add(colScrollRegion7);
            this.ugrd_Solution.DisplayLayout.ColScrollRegions.Add(colScrollRegion8);
            this.ugrd_Solution.DisplayLayout.ColScrollRegions.Add(colScrollRegion9);
            this.ugrd_Solution.DisplayLayout.ColScrollRegions.Add(colScrollRegion10);
            this.ugrd_Solution.DisplayLayout.ColScrollRegions.Add(colScrollRegion11);
            this.ugrd_Solution.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Both;
            this.ugrd_Solution.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugrd_Solution.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.ugrd_Solution.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.ugrd_Solution.Location = new System.Drawing.Point(3, 19);
            this.ugrd_Solution.Margin = new System.Windows.Forms.Padding(4);
            this.ugrd_Solution.Name = "ugrd_Solution";
            this.ugrd_Solution.Size = new System.Drawing.Size(712, 397);
            this.ugrd_Solution.TabIndex = 29;
            this.ugrd_Solution.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugrdSolution_DoubleClickRow);
            // 
            // tlp_Function
            // 
            this.tlp_Function.ColumnCount = 2;
            this.tlp_Function.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.67131F));
            this.tlp_Function.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.32869F));
            this.tlp_Function.Controls.Add(this.gb_Setting, 0, 0);
            this.tlp_Function.Controls.Add(this.tlp_Other, 1, 0);
            this.tlp_Function.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Function.Location = new System.Drawing.Point(3, 3);
            this.tlp_Function.Name = "tlp_Function";
            this.tlp_Function.RowCount = 1;
            this.tlp_Function.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Function.Size = new System.Drawing.Size(718, 167);
            this.tlp_Function.TabIndex = 40;
            // 
            // gb_Setting
            // 
            this.gb_Setting.Controls.Add(this.tlp_Setting);
            this.gb_Setting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Setting.Location = new System.Drawing.Point(3, 3);
            this.gb_Setting.Name = "gb_Setting";
            this.gb_Setting.Size = new System.Drawing.Size(365, 161);
            this.gb_Setting.TabIndex = 38;
            this.gb_Setting.TabStop = false;
            this.gb_Setting.Text = "About Diluet function";
            // 
            // tlp_Setting
            // 
            this.tlp_Setting.ColumnCount = 1;
            this.tlp_Setting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.1585F));
            this.tlp_Setting.Controls.Add(this.btn_PathSolution, 0, 0);
            this.tlp_Setting.Controls.Add(this.tlp_DiluteDo, 0, 1);
            this.tlp_Setting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Setting.Location = new System.Drawing.Point(3, 19);
            this.tlp_Setting.Name = "tlp_Setting";
            this.tlp_Setting.RowCount = 2;
            this.tlp_Setting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.01361F));
            this.tlp_Setting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 65.9864F));
            this.tlp_Setting.Size = new System.Drawing.Size(359, 139);
            this.tlp_Setting.TabIndex = 0;
            // 
            // btn_PathSolution
            // 
            this.btn_PathSolution.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_PathSolution.Location = new System.Drawing.Point(6, 8);
            this.btn_PathSolution.Name = "btn_PathSolution";
            this.btn_PathSolution.Size = new System.Drawing.Size(346, 30);
            this.btn_PathSolution.TabIndex = 0;
            this.btn_PathSolution.Text = "C:\\MelroRia\\Data\\M1\\Solution.mdb";
            this.btn_PathSolution.UseVisualStyleBackColor = true;
            this.btn_PathSolution.Click += new System.EventHandler(this.btn_PathSolution_Click);
            // 
            // tlp_DiluteDo
            // 
            this.tlp_DiluteDo.ColumnCount = 2;
            this.tlp_DiluteDo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_DiluteDo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_DiluteDo.Controls.Add(this.btn_Save, 1, 1);
            this.tlp_DiluteDo.Controls.Add(this.btn_DiluteOptimize, 0, 1);
            this.tlp_DiluteDo.Controls.Add(this.btn_DiluteOptimizeInfo, 0, 0);
            this.tlp_DiluteDo.Controls.Add(this.btn_ResetDilute, 1, 0);
            this.tlp_DiluteDo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_DiluteDo.Location = new System.Drawing.Point(3, 50);
            this.tlp_DiluteDo.Name = "tlp_DiluteDo";
            this.tlp_DiluteDo.RowCount = 2;
            this.tlp_DiluteDo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_DiluteDo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_DiluteDo.Size = new System.Drawing.Size(353, 86);
            this.tlp_DiluteDo.TabIndex = 1;
            // 
            // btn_Save
            // 
            this.btn_Save.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Save.Location = new System.Drawing.Point(179, 49);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(170, 30);
            this.btn_Save.TabIndex = 1;
            this.btn_Save.Text = "Save Diluet Info.";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_DiluteOptimize
            // 
            this.btn_DiluteOptimize.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_DiluteOptimize.Location = new System.Drawing.Point(3, 49);
            this.btn_DiluteOptimize.Name = "btn_DiluteOptimize";
            this.btn_DiluteOptimize.Size = new System.Drawing.Size(170, 30);
            this.btn_DiluteOptimize.TabIndex = 0;
            this.btn_DiluteOptimize.Text = "Auto Diluet Optimize";
            this.btn_DiluteOptimize.UseVisualStyleBackColor = true;
            this.btn_DiluteOptimize.Click += new System.EventHandler(this.btn_DiluteOptimize_Click);
            // 
            // btn_DiluteOptimizeInfo
            // 
            this.btn_DiluteOptimizeInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_DiluteOptimizeInfo.Location = new System.Drawing.Point(3, 6);
            this.btn_DiluteOptimizeInfo.Name = "btn_DiluteOptimizeInfo";
            this.btn_DiluteOptimizeInfo.Size = new System.Drawing.Size(170, 30);
            this.btn_DiluteOptimizeInfo.TabIndex = 1;
            this.btn_DiluteOptimizeInfo.Text = "Diluet Optimize Info.";
            this.btn_DiluteOptimizeInfo.UseVisualStyleBackColor = true;
            this.btn_DiluteOptimizeInfo.Click += new System.EventHandler(this.btn_DiluteOptimizeInfo_Click);
            // 
            // btn_ResetDilute
            // 
            this.btn_ResetDilute.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ResetDilute.Location = new System.Drawing.Point(179, 6);
            this.btn_ResetDilute.Name = "btn_ResetDilute";
            this.btn_ResetDilute.Size = new System.Drawing.Size(170, 30);
            this.btn_ResetDilute.TabIndex = 2;
            this.btn_ResetDilute.Text = "Reset Diluet From";
            this.btn_ResetDilute.UseVisualStyleBackColor = true;
            this.btn_ResetDilute.Click += new System.EventHandler(this.btn_ResetDilute_Click);
            // 
            // tlp_Other
            // 
            this.tlp_Other.ColumnCount = 1;
            this.tlp_Other.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Other.Controls.Add(this.gb_Screen, 0, 1);
            this.tlp_Other.Controls.Add(this.gb_Progress, 0, 0);
            this.tlp_Other.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Other.Location = new System.Drawing.Point(374, 3);
            this.tlp_Other.Name = "tlp_Other";
            this.tlp_Other.RowCount = 2;
            this.tlp_Other.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Other.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Other.Size = new System.Drawing.Size(341, 161);
            this.tlp_Other.TabIndex = 39;
            // 
            // gb_Screen
            // 
            this.gb_Screen.Controls.Add(this.tlp_Tmp);
            this.gb_Screen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Screen.Location = new System.Drawing.Point(3, 83);
            this.gb_Screen.Name = "gb_Screen";
            this.gb_Screen.Size = new System.Drawing.Size(335, 75);
            this.gb_Screen.TabIndex = 35;
            this.gb_Screen.TabStop = false;
            this.gb_Screen.Text = "Screen";
            // 
            // tlp_Tmp
            // 
            this.tlp_Tmp.ColumnCount = 3;
            this.tlp_Tmp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp_Tmp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Tmp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp_Tmp.Controls.Add(this.ugrd_Print, 2, 0);
            this.tlp_Tmp.Controls.Add(this.btn_Reload_SolutionInfo, 1, 0);
            this.tlp_Tmp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Tmp.Location = new System.Drawing.Point(3, 19);
            this.tlp_Tmp.Name = "tlp_Tmp";
            this.tlp_Tmp.RowCount = 1;
            this.tlp_Tmp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Tmp.Size = new System.Drawing.Size(329, 53);
            this.tlp_Tmp.TabIndex = 0;
            // 
            // ugrd_Print
            // 
            this.ugrd_Print.DataSource = this.uds_Print;
            this.ugrd_Print.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn10.Header.VisiblePosition = 0;
            ultraGridColumn10.Width = 81;
            ultraGridColumn11.Header.VisiblePosition = 1;
            ultraGridColumn11.Width = 84;
            ultraGridColumn12.Header.VisiblePosition = 2;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12});
            ultraGridColumn13.Header.VisiblePosition = 0;
            ultraGridColumn13.Width = 20;
            ultraGridColumn14.Header.VisiblePosition = 1;
            ultraGridColumn14.Width = 18;
            ultraGridColumn15.Header.VisiblePosition = 2;
            ultraGridColumn15.Width = 18;
            ultraGridColumn16.Header.VisiblePosition = 3;
            ultraGridColumn16.Width = 18;
            ultraGridColumn17.Header.VisiblePosition = 4;
            ultraGridColumn17.Width = 18;
            ultraGridColumn18.Header.VisiblePosition = 5;
            ultraGridColumn18.Width = 18;
            ultraGridColumn19.Header.VisiblePosition = 6;
            ultraGridColumn19.Width = 18;
            ultraGridColumn20.Header.VisiblePosition = 7;
            ultraGridColumn20.Width = 18;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20});
            this.ugrd_Print.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ugrd_Print.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.ugrd_Print.DisplayLayout.ColScrollRegions.Add(colScrollRegion12);
            this.ugrd_Print.DisplayLayout.ColScrollRegions.Add(colScrollRegion13);
            this.ugrd_Print.DisplayLayout.ColScrollRegions.Add(colScrollRegion14);
            this.ugrd_Print.DisplayLayout.ColScrollRegions.Add(colScrollRegion15);
            this.ugrd_Print.DisplayLayout.ColScrollRegions.Add(colScrollRegion16);
            this.ugrd_Print.DisplayLayout.ColScrollRegions.Add(colScrollRegion17);
            this.ugrd_Print.DisplayLayout.ColScrollRegions.Add(colScrollRegion18);
            this.ugrd_Print.DisplayLayout.ColScrollRegions.Add(colScrollRegion19);
            this.ugrd_Print.DisplayLayout.ColScrollRegions.Add(colScrollRegion20);
            this.ugrd_Print.DisplayLayout.ColScrollRegions.Add(colScrollRegion21);
            this.ugrd_Print.DisplayLayout.ColScrollRegions.Add(colScrollRegion22);
            this.ugrd_Print.DisplayLayout.ColScrollRegions.Add(colScrollRegion23);
            this.ugrd_Print.DisplayLayout.ColScrollRegions.Add(colScrollRegion24);
            this.ugrd_Print.DisplayLayout.ColScrollRegions.Add(colScrollRegion25);
            this.ugrd_Print.DisplayLayout.ColScrollRegions.Add(colScrollRegion26);
            this.ugrd_Print.DisplayLayout.ColScrollRegions.Add(colScrollRegion27);
            this.ugrd_Print.DisplayLayout.ColScrollRegions.Add(colScrollRegion28);
            this.ugrd_Print.DisplayLayout.ColScrollRegions.Add(colScrollRegion29);
            this.ugrd_Print.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Both;
            this.ugrd_Print.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugrd_Print.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.ugrd_Print.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.ugrd_Print.Location = new System.Drawing.Point(303, 4);
            this.ugrd_Print.Margin = new System.Windows.Forms.Padding(4);
            this.ugrd_Print.Name = "ugrd_Print";
            this.ugrd_Print.Size = new System.Drawing.Size(22, 45);
            this.ugrd_Print.TabIndex = 45;
            this.ugrd_Print.Visible = false;
            // 
            // uds_Print
            // 
            this.uds_Print.AllowDelete = false;
            ultraDataBand1.Columns.AddRange(new object[] {
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15,
            ultraDataColumn16,
            ultraDataColumn17});
            this.uds_Print.Band.ChildBands.AddRange(new object[] {
            ultraDataBand1});
            this.uds_Print.Band.Columns.AddRange(new object[] {
            ultraDataColumn18,
            ultraDataColumn19});
            this.uds_Print.Band.Key = "Setp";
            // 
            // btn_Reload_SolutionInfo
            // 
            this.btn_Reload_SolutionInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Reload_SolutionInfo.Location = new System.Drawing.Point(49, 11);
            this.btn_Reload_SolutionInfo.Name = "btn_Reload_SolutionInfo";
            this.btn_Reload_SolutionInfo.Size = new System.Drawing.Size(230, 30);
            this.btn_Reload_SolutionInfo.TabIndex = 0;
            this.btn_Reload_SolutionInfo.Text = "Reload Solution Information";
            this.btn_Reload_SolutionInfo.UseVisualStyleBackColor = true;
            this.btn_Reload_SolutionInfo.Click += new System.EventHandler(this.btn_Reload_SolutionInfo_Click);
            // 
            // gb_Progress
            // 
            this.gb_Progress.Controls.Add(this.ultra_ProgressBar);
            this.gb_Progress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_Progress.Location = new System.Drawing.Point(3, 3);
            this.gb_Progress.Name = "gb_Progress";
            this.gb_Progress.Size = new System.Drawing.Size(335, 74);
            this.gb_Progress.TabIndex = 42;
            this.gb_Progress.TabStop = false;
            this.gb_Progress.Text = "Progress";
            // 
            // ultra_ProgressBar
            // 
            this.ultra_ProgressBar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ultra_ProgressBar.Location = new System.Drawing.Point(18, 30);
            this.ultra_ProgressBar.Name = "ultra_ProgressBar";
            this.ultra_ProgressBar.Size = new System.Drawing.Size(300, 25);
            this.ultra_ProgressBar.TabIndex = 38;
            this.ultra_ProgressBar.Text = "[Formatted]";
            // 
            // Form_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 652);
            this.Controls.Add(this.tlp_Main);
            this.Controls.Add(this.menuStrip_SetFolder);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "Form_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form_Main";
            this.Load += new System.EventHandler(this.Form_Main_Load);
            this.menuStrip_SetFolder.ResumeLayout(false);
            this.menuStrip_SetFolder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uds_Solution)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tlp_Main.ResumeLayout(false);
            this.gb_SolutionInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugrd_Solution)).EndInit();
            this.tlp_Function.ResumeLayout(false);
            this.gb_Setting.ResumeLayout(false);
            this.tlp_Setting.ResumeLayout(false);
            this.tlp_DiluteDo.ResumeLayout(false);
            this.tlp_Other.ResumeLayout(false);
            this.gb_Screen.ResumeLayout(false);
            this.tlp_Tmp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugrd_Print)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uds_Print)).EndInit();
            this.gb_Progress.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip_SetFolder;
        internal Infragistics.Win.UltraWinDataSource.UltraDataSource uds_Solution;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatus_Language;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatu_Spare1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatus_Modify;
        private System.Windows.Forms.TableLayoutPanel tlp_Main;
        private System.Windows.Forms.GroupBox gb_SolutionInfo;
        internal Infragistics.Win.UltraWinGrid.UltraGrid ugrd_Solution;
        private System.Windows.Forms.ToolStripMenuItem parameterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolPaste201StripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolPaste601StripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem functionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printingToolStripMenuItem;
        internal Infragistics.Win.UltraWinDataSource.UltraDataSource uds_Print;
        private System.Windows.Forms.GroupBox gb_Progress;
        private Infragistics.Win.UltraWinProgressBar.UltraProgressBar ultra_ProgressBar;
        private System.Windows.Forms.Button btn_DiluteOptimize;
        private System.Windows.Forms.Button btn_PathSolution;
        private System.Windows.Forms.GroupBox gb_Setting;
        private System.Windows.Forms.Button btn_DiluteOptimizeInfo;
        private System.Windows.Forms.TableLayoutPanel tlp_Other;
        private System.Windows.Forms.TableLayoutPanel tlp_Function;
        private System.Windows.Forms.TableLayoutPanel tlp_Setting;
        private System.Windows.Forms.TableLayoutPanel tlp_DiluteDo;
        private System.Windows.Forms.Button btn_ResetDilute;
        private System.Windows.Forms.Button btn_Save;
        internal Infragistics.Win.UltraWinGrid.UltraGrid ugrd_Print;
        private System.Windows.Forms.GroupBox gb_Screen;
        private System.Windows.Forms.TableLayoutPanel tlp_Tmp;
        private System.Windows.Forms.Button btn_Reload_SolutionInfo;
    }
}
