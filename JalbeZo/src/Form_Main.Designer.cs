namespace JalbeZo
{
    partial class Form_Main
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.itemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dispenserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iCAMS1000ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.tlp_Main = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_RFID = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Title_No = new System.Windows.Forms.Label();
            this.lbl_Title_Comport = new System.Windows.Forms.Label();
            this.lbl_Title_RFIDTag_Value = new System.Windows.Forms.Label();
            this.lbl_Title_RFIDFor = new System.Windows.Forms.Label();
            this.lbl_No1 = new System.Windows.Forms.Label();
            this.lbl_No2 = new System.Windows.Forms.Label();
            this.lbl_No3 = new System.Windows.Forms.Label();
            this.lbl_No4 = new System.Windows.Forms.Label();
            this.lbl_No5 = new System.Windows.Forms.Label();
            this.lbl_No6 = new System.Windows.Forms.Label();
            this.lbl_No7 = new System.Windows.Forms.Label();
            this.lbl_No8 = new System.Windows.Forms.Label();
            this.lbl_No9 = new System.Windows.Forms.Label();
            this.lbl_No10 = new System.Windows.Forms.Label();
            this.cb_Target1 = new System.Windows.Forms.ComboBox();
            this.lbl_Comport1 = new System.Windows.Forms.Label();
            this.lbl_Comport2 = new System.Windows.Forms.Label();
            this.lbl_Comport3 = new System.Windows.Forms.Label();
            this.lbl_Comport4 = new System.Windows.Forms.Label();
            this.lbl_Comport5 = new System.Windows.Forms.Label();
            this.lbl_Comport6 = new System.Windows.Forms.Label();
            this.lbl_Comport7 = new System.Windows.Forms.Label();
            this.lbl_Comport8 = new System.Windows.Forms.Label();
            this.lbl_Comport9 = new System.Windows.Forms.Label();
            this.lbl_Comport10 = new System.Windows.Forms.Label();
            this.lbl_ScanValue1 = new System.Windows.Forms.Label();
            this.lbl_ScanValue2 = new System.Windows.Forms.Label();
            this.lbl_ScanValue3 = new System.Windows.Forms.Label();
            this.lbl_ScanValue4 = new System.Windows.Forms.Label();
            this.lbl_ScanValue5 = new System.Windows.Forms.Label();
            this.lbl_ScanValue6 = new System.Windows.Forms.Label();
            this.lbl_ScanValue7 = new System.Windows.Forms.Label();
            this.lbl_ScanValue8 = new System.Windows.Forms.Label();
            this.lbl_ScanValue9 = new System.Windows.Forms.Label();
            this.lbl_ScanValue10 = new System.Windows.Forms.Label();
            this.cb_Target2 = new System.Windows.Forms.ComboBox();
            this.cb_Target3 = new System.Windows.Forms.ComboBox();
            this.cb_Target4 = new System.Windows.Forms.ComboBox();
            this.cb_Target5 = new System.Windows.Forms.ComboBox();
            this.cb_Target6 = new System.Windows.Forms.ComboBox();
            this.cb_Target7 = new System.Windows.Forms.ComboBox();
            this.cb_Target8 = new System.Windows.Forms.ComboBox();
            this.cb_Target9 = new System.Windows.Forms.ComboBox();
            this.cb_Target10 = new System.Windows.Forms.ComboBox();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tlp_Main.SuspendLayout();
            this.tlp_RFID.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemToolStripMenuItem,
            this.clearToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(617, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // itemToolStripMenuItem
            // 
            this.itemToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dispenserToolStripMenuItem,
            this.iCAMS1000ToolStripMenuItem});
            this.itemToolStripMenuItem.Name = "itemToolStripMenuItem";
            this.itemToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.itemToolStripMenuItem.Text = "Item";
            // 
            // dispenserToolStripMenuItem
            // 
            this.dispenserToolStripMenuItem.Name = "dispenserToolStripMenuItem";
            this.dispenserToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.dispenserToolStripMenuItem.Text = "Dispenser";
            this.dispenserToolStripMenuItem.Click += new System.EventHandler(this.dispenserToolStripMenuItem_Click);
            // 
            // iCAMS1000ToolStripMenuItem
            // 
            this.iCAMS1000ToolStripMenuItem.Name = "iCAMS1000ToolStripMenuItem";
            this.iCAMS1000ToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.iCAMS1000ToolStripMenuItem.Text = "iCAMS 1000";
            this.iCAMS1000ToolStripMenuItem.Click += new System.EventHandler(this.iCAMS1000ToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 360);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(617, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(27, 17);
            this.toolStripStatusLabel1.Text = "C#";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(123, 17);
            this.toolStripStatusLabel2.Text = "Cyverio Co. Ltd.";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(87, 17);
            this.toolStripStatusLabel3.Text = "Modify Date";
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 500;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // tlp_Main
            // 
            this.tlp_Main.ColumnCount = 1;
            this.tlp_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Main.Controls.Add(this.tlp_RFID, 0, 0);
            this.tlp_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Main.Location = new System.Drawing.Point(0, 24);
            this.tlp_Main.Name = "tlp_Main";
            this.tlp_Main.RowCount = 1;
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Main.Size = new System.Drawing.Size(617, 336);
            this.tlp_Main.TabIndex = 2;
            // 
            // tlp_RFID
            // 
            this.tlp_RFID.ColumnCount = 4;
            this.tlp_RFID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.468124F));
            this.tlp_RFID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.42857F));
            this.tlp_RFID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.62827F));
            this.tlp_RFID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.71582F));
            this.tlp_RFID.Controls.Add(this.lbl_Title_No, 0, 0);
            this.tlp_RFID.Controls.Add(this.lbl_Title_Comport, 1, 0);
            this.tlp_RFID.Controls.Add(this.lbl_Title_RFIDTag_Value, 2, 0);
            this.tlp_RFID.Controls.Add(this.lbl_Title_RFIDFor, 3, 0);
            this.tlp_RFID.Controls.Add(this.lbl_No1, 0, 1);
            this.tlp_RFID.Controls.Add(this.lbl_No2, 0, 2);
            this.tlp_RFID.Controls.Add(this.lbl_No3, 0, 3);
            this.tlp_RFID.Controls.Add(this.lbl_No4, 0, 4);
            this.tlp_RFID.Controls.Add(this.lbl_No5, 0, 5);
            this.tlp_RFID.Controls.Add(this.lbl_No6, 0, 6);
            this.tlp_RFID.Controls.Add(this.lbl_No7, 0, 7);
            this.tlp_RFID.Controls.Add(this.lbl_No8, 0, 8);
            this.tlp_RFID.Controls.Add(this.lbl_No9, 0, 9);
            this.tlp_RFID.Controls.Add(this.lbl_No10, 0, 10);
            this.tlp_RFID.Controls.Add(this.cb_Target1, 3, 1);
            this.tlp_RFID.Controls.Add(this.lbl_Comport1, 1, 1);
            this.tlp_RFID.Controls.Add(this.lbl_Comport2, 1, 2);
            this.tlp_RFID.Controls.Add(this.lbl_Comport3, 1, 3);
            this.tlp_RFID.Controls.Add(this.lbl_Comport4, 1, 4);
            this.tlp_RFID.Controls.Add(this.lbl_Comport5, 1, 5);
            this.tlp_RFID.Controls.Add(this.lbl_Comport6, 1, 6);
            this.tlp_RFID.Controls.Add(this.lbl_Comport7, 1, 7);
            this.tlp_RFID.Controls.Add(this.lbl_Comport8, 1, 8);
            this.tlp_RFID.Controls.Add(this.lbl_Comport9, 1, 9);
            this.tlp_RFID.Controls.Add(this.lbl_Comport10, 1, 10);
            this.tlp_RFID.Controls.Add(this.lbl_ScanValue1, 2, 1);
            this.tlp_RFID.Controls.Add(this.lbl_ScanValue2, 2, 2);
            this.tlp_RFID.Controls.Add(this.lbl_ScanValue3, 2, 3);
            this.tlp_RFID.Controls.Add(this.lbl_ScanValue4, 2, 4);
            this.tlp_RFID.Controls.Add(this.lbl_ScanValue5, 2, 5);
            this.tlp_RFID.Controls.Add(this.lbl_ScanValue6, 2, 6);
            this.tlp_RFID.Controls.Add(this.lbl_ScanValue7, 2, 7);
            this.tlp_RFID.Controls.Add(this.lbl_ScanValue8, 2, 8);
            this.tlp_RFID.Controls.Add(this.lbl_ScanValue9, 2, 9);
            this.tlp_RFID.Controls.Add(this.lbl_ScanValue10, 2, 10);
            this.tlp_RFID.Controls.Add(this.cb_Target2, 3, 2);
            this.tlp_RFID.Controls.Add(this.cb_Target3, 3, 3);
            this.tlp_RFID.Controls.Add(this.cb_Target4, 3, 4);
            this.tlp_RFID.Controls.Add(this.cb_Target5, 3, 5);
            this.tlp_RFID.Controls.Add(this.cb_Target6, 3, 6);
            this.tlp_RFID.Controls.Add(this.cb_Target7, 3, 7);
            this.tlp_RFID.Controls.Add(this.cb_Target8, 3, 8);
            this.tlp_RFID.Controls.Add(this.cb_Target9, 3, 9);
            this.tlp_RFID.Controls.Add(this.cb_Target10, 3, 10);
            this.tlp_RFID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_RFID.Location = new System.Drawing.Point(3, 3);
            this.tlp_RFID.Name = "tlp_RFID";
            this.tlp_RFID.RowCount = 11;
            this.tlp_RFID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.091075F));
            this.tlp_RFID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.091075F));
            this.tlp_RFID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.091075F));
            this.tlp_RFID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.091075F));
            this.tlp_RFID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.091075F));
            this.tlp_RFID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.091075F));
            this.tlp_RFID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.091075F));
            this.tlp_RFID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.091075F));
            this.tlp_RFID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.091075F));
            this.tlp_RFID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090167F));
            this.tlp_RFID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090167F));
            this.tlp_RFID.Size = new System.Drawing.Size(611, 330);
            this.tlp_RFID.TabIndex = 3;
            // 
            // lbl_Title_No
            // 
            this.lbl_Title_No.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_Title_No.AutoSize = true;
            this.lbl_Title_No.Location = new System.Drawing.Point(7, 7);
            this.lbl_Title_No.Name = "lbl_Title_No";
            this.lbl_Title_No.Size = new System.Drawing.Size(30, 16);
            this.lbl_Title_No.TabIndex = 0;
            this.lbl_Title_No.Text = "No.";
            this.lbl_Title_No.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Title_Comport
            // 
            this.lbl_Title_Comport.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_Title_Comport.AutoSize = true;
            this.lbl_Title_Comport.Location = new System.Drawing.Point(63, 7);
            this.lbl_Title_Comport.Name = "lbl_Title_Comport";
            this.lbl_Title_Comport.Size = new System.Drawing.Size(63, 16);
            this.lbl_Title_Comport.TabIndex = 1;
            this.lbl_Title_Comport.Text = "Comport";
            this.lbl_Title_Comport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Title_RFIDTag_Value
            // 
            this.lbl_Title_RFIDTag_Value.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_Title_RFIDTag_Value.AutoSize = true;
            this.lbl_Title_RFIDTag_Value.Location = new System.Drawing.Point(238, 7);
            this.lbl_Title_RFIDTag_Value.Name = "lbl_Title_RFIDTag_Value";
            this.lbl_Title_RFIDTag_Value.Size = new System.Drawing.Size(66, 16);
            this.lbl_Title_RFIDTag_Value.TabIndex = 2;
            this.lbl_Title_RFIDTag_Value.Text = "RFID Tag";
            this.lbl_Title_RFIDTag_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Title_RFIDFor
            // 
            this.lbl_Title_RFIDFor.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_Title_RFIDFor.AutoSize = true;
            this.lbl_Title_RFIDFor.Location = new System.Drawing.Point(459, 7);
            this.lbl_Title_RFIDFor.Name = "lbl_Title_RFIDFor";
            this.lbl_Title_RFIDFor.Size = new System.Drawing.Size(91, 16);
            this.lbl_Title_RFIDFor.TabIndex = 3;
            this.lbl_Title_RFIDFor.Text = "RFID for . . .";
            this.lbl_Title_RFIDFor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_No1
            // 
            this.lbl_No1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_No1.AutoSize = true;
            this.lbl_No1.Location = new System.Drawing.Point(14, 37);
            this.lbl_No1.Name = "lbl_No1";
            this.lbl_No1.Size = new System.Drawing.Size(16, 16);
            this.lbl_No1.TabIndex = 4;
            this.lbl_No1.Text = "1";
            this.lbl_No1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_No2
            // 
            this.lbl_No2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_No2.AutoSize = true;
            this.lbl_No2.Location = new System.Drawing.Point(14, 67);
            this.lbl_No2.Name = "lbl_No2";
            this.lbl_No2.Size = new System.Drawing.Size(16, 16);
            this.lbl_No2.TabIndex = 5;
            this.lbl_No2.Text = "2";
            this.lbl_No2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_No3
            // 
            this.lbl_No3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_No3.AutoSize = true;
            this.lbl_No3.Location = new System.Drawing.Point(14, 97);
            this.lbl_No3.Name = "lbl_No3";
            this.lbl_No3.Size = new System.Drawing.Size(16, 16);
            this.lbl_No3.TabIndex = 6;
            this.lbl_No3.Text = "3";
            this.lbl_No3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_No4
            // 
            this.lbl_No4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_No4.AutoSize = true;
            this.lbl_No4.Location = new System.Drawing.Point(14, 127);
            this.lbl_No4.Name = "lbl_No4";
            this.lbl_No4.Size = new System.Drawing.Size(16, 16);
            this.lbl_No4.TabIndex = 7;
            this.lbl_No4.Text = "4";
            this.lbl_No4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_No5
            // 
            this.lbl_No5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_No5.AutoSize = true;
            this.lbl_No5.Location = new System.Drawing.Point(14, 157);
            this.lbl_No5.Name = "lbl_No5";
            this.lbl_No5.Size = new System.Drawing.Size(16, 16);
            this.lbl_No5.TabIndex = 8;
            this.lbl_No5.Text = "5";
            this.lbl_No5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_No6
            // 
            this.lbl_No6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_No6.AutoSize = true;
            this.lbl_No6.Location = new System.Drawing.Point(14, 187);
            this.lbl_No6.Name = "lbl_No6";
            this.lbl_No6.Size = new System.Drawing.Size(16, 16);
            this.lbl_No6.TabIndex = 9;
            this.lbl_No6.Text = "6";
            this.lbl_No6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_No7
            // 
            this.lbl_No7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_No7.AutoSize = true;
            this.lbl_No7.Location = new System.Drawing.Point(14, 217);
            this.lbl_No7.Name = "lbl_No7";
            this.lbl_No7.Size = new System.Drawing.Size(16, 16);
            this.lbl_No7.TabIndex = 10;
            this.lbl_No7.Text = "7";
            this.lbl_No7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_No8
            // 
            this.lbl_No8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_No8.AutoSize = true;
            this.lbl_No8.Location = new System.Drawing.Point(14, 247);
            this.lbl_No8.Name = "lbl_No8";
            this.lbl_No8.Size = new System.Drawing.Size(16, 16);
            this.lbl_No8.TabIndex = 11;
            this.lbl_No8.Text = "8";
            this.lbl_No8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_No9
            // 
            this.lbl_No9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_No9.AutoSize = true;
            this.lbl_No9.Location = new System.Drawing.Point(14, 276);
            this.lbl_No9.Name = "lbl_No9";
            this.lbl_No9.Size = new System.Drawing.Size(16, 16);
            this.lbl_No9.TabIndex = 12;
            this.lbl_No9.Text = "9";
            this.lbl_No9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_No10
            // 
            this.lbl_No10.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_No10.AutoSize = true;
            this.lbl_No10.Location = new System.Drawing.Point(10, 306);
            this.lbl_No10.Name = "lbl_No10";
            this.lbl_No10.Size = new System.Drawing.Size(24, 16);
            this.lbl_No10.TabIndex = 13;
            this.lbl_No10.Text = "10";
            this.lbl_No10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cb_Target1
            // 
            this.cb_Target1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Target1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Target1.FormattingEnabled = true;
            this.cb_Target1.Location = new System.Drawing.Point(401, 33);
            this.cb_Target1.Name = "cb_Target1";
            this.cb_Target1.Size = new System.Drawing.Size(207, 24);
            this.cb_Target1.TabIndex = 14;
            this.cb_Target1.DropDownClosed += new System.EventHandler(this.cb_Target1_DropDownClosed);
            // 
            // lbl_Comport1
            // 
            this.lbl_Comport1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_Comport1.AutoSize = true;
            this.lbl_Comport1.Location = new System.Drawing.Point(57, 37);
            this.lbl_Comport1.Name = "lbl_Comport1";
            this.lbl_Comport1.Size = new System.Drawing.Size(76, 16);
            this.lbl_Comport1.TabIndex = 15;
            this.lbl_Comport1.Text = "Comport 1";
            this.lbl_Comport1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Comport2
            // 
            this.lbl_Comport2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_Comport2.AutoSize = true;
            this.lbl_Comport2.Location = new System.Drawing.Point(57, 67);
            this.lbl_Comport2.Name = "lbl_Comport2";
            this.lbl_Comport2.Size = new System.Drawing.Size(76, 16);
            this.lbl_Comport2.TabIndex = 16;
            this.lbl_Comport2.Text = "Comport 2";
            this.lbl_Comport2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Comport3
            // 
            this.lbl_Comport3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_Comport3.AutoSize = true;
            this.lbl_Comport3.Location = new System.Drawing.Point(57, 97);
            this.lbl_Comport3.Name = "lbl_Comport3";
            this.lbl_Comport3.Size = new System.Drawing.Size(76, 16);
            this.lbl_Comport3.TabIndex = 17;
            this.lbl_Comport3.Text = "Comport 3";
            this.lbl_Comport3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Comport4
            // 
            this.lbl_Comport4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_Comport4.AutoSize = true;
            this.lbl_Comport4.Location = new System.Drawing.Point(57, 127);
            this.lbl_Comport4.Name = "lbl_Comport4";
            this.lbl_Comport4.Size = new System.Drawing.Size(76, 16);
            this.lbl_Comport4.TabIndex = 18;
            this.lbl_Comport4.Text = "Comport 4";
            this.lbl_Comport4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Comport5
            // 
            this.lbl_Comport5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_Comport5.AutoSize = true;
            this.lbl_Comport5.Location = new System.Drawing.Point(57, 157);
            this.lbl_Comport5.Name = "lbl_Comport5";
            this.lbl_Comport5.Size = new System.Drawing.Size(76, 16);
            this.lbl_Comport5.TabIndex = 19;
            this.lbl_Comport5.Text = "Comport 5";
            this.lbl_Comport5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Comport6
            // 
            this.lbl_Comport6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_Comport6.AutoSize = true;
            this.lbl_Comport6.Location = new System.Drawing.Point(57, 187);
            this.lbl_Comport6.Name = "lbl_Comport6";
            this.lbl_Comport6.Size = new System.Drawing.Size(76, 16);
            this.lbl_Comport6.TabIndex = 20;
            this.lbl_Comport6.Text = "Comport 6";
            this.lbl_Comport6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Comport7
            // 
            this.lbl_Comport7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_Comport7.AutoSize = true;
            this.lbl_Comport7.Location = new System.Drawing.Point(57, 217);
            this.lbl_Comport7.Name = "lbl_Comport7";
            this.lbl_Comport7.Size = new System.Drawing.Size(76, 16);
            this.lbl_Comport7.TabIndex = 21;
            this.lbl_Comport7.Text = "Comport 7";
            this.lbl_Comport7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Comport8
            // 
            this.lbl_Comport8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_Comport8.AutoSize = true;
            this.lbl_Comport8.Location = new System.Drawing.Point(57, 247);
            this.lbl_Comport8.Name = "lbl_Comport8";
            this.lbl_Comport8.Size = new System.Drawing.Size(76, 16);
            this.lbl_Comport8.TabIndex = 22;
            this.lbl_Comport8.Text = "Comport 8";
            this.lbl_Comport8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Comport9
            // 
            this.lbl_Comport9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_Comport9.AutoSize = true;
            this.lbl_Comport9.Location = new System.Drawing.Point(57, 276);
            this.lbl_Comport9.Name = "lbl_Comport9";
            this.lbl_Comport9.Size = new System.Drawing.Size(76, 16);
            this.lbl_Comport9.TabIndex = 23;
            this.lbl_Comport9.Text = "Comport 9";
            this.lbl_Comport9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Comport10
            // 
            this.lbl_Comport10.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_Comport10.AutoSize = true;
            this.lbl_Comport10.Location = new System.Drawing.Point(53, 306);
            this.lbl_Comport10.Name = "lbl_Comport10";
            this.lbl_Comport10.Size = new System.Drawing.Size(84, 16);
            this.lbl_Comport10.TabIndex = 24;
            this.lbl_Comport10.Text = "Comport 10";
            this.lbl_Comport10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ScanValue1
            // 
            this.lbl_ScanValue1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_ScanValue1.AutoSize = true;
            this.lbl_ScanValue1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ScanValue1.Location = new System.Drawing.Point(224, 37);
            this.lbl_ScanValue1.Name = "lbl_ScanValue1";
            this.lbl_ScanValue1.Size = new System.Drawing.Size(94, 16);
            this.lbl_ScanValue1.TabIndex = 25;
            this.lbl_ScanValue1.Text = "Scan value 1";
            this.lbl_ScanValue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ScanValue2
            // 
            this.lbl_ScanValue2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_ScanValue2.AutoSize = true;
            this.lbl_ScanValue2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ScanValue2.Location = new System.Drawing.Point(224, 67);
            this.lbl_ScanValue2.Name = "lbl_ScanValue2";
            this.lbl_ScanValue2.Size = new System.Drawing.Size(94, 16);
            this.lbl_ScanValue2.TabIndex = 26;
            this.lbl_ScanValue2.Text = "Scan value 2";
            this.lbl_ScanValue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ScanValue3
            // 
            this.lbl_ScanValue3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_ScanValue3.AutoSize = true;
            this.lbl_ScanValue3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ScanValue3.Location = new System.Drawing.Point(224, 97);
            this.lbl_ScanValue3.Name = "lbl_ScanValue3";
            this.lbl_ScanValue3.Size = new System.Drawing.Size(94, 16);
            this.lbl_ScanValue3.TabIndex = 27;
            this.lbl_ScanValue3.Text = "Scan value 3";
            this.lbl_ScanValue3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ScanValue4
            // 
            this.lbl_ScanValue4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_ScanValue4.AutoSize = true;
            this.lbl_ScanValue4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ScanValue4.Location = new System.Drawing.Point(224, 127);
            this.lbl_ScanValue4.Name = "lbl_ScanValue4";
            this.lbl_ScanValue4.Size = new System.Drawing.Size(94, 16);
            this.lbl_ScanValue4.TabIndex = 28;
            this.lbl_ScanValue4.Text = "Scan value 4";
            this.lbl_ScanValue4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ScanValue5
            // 
            this.lbl_ScanValue5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_ScanValue5.AutoSize = true;
            this.lbl_ScanValue5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ScanValue5.Location = new System.Drawing.Point(224, 157);
            this.lbl_ScanValue5.Name = "lbl_ScanValue5";
            this.lbl_ScanValue5.Size = new System.Drawing.Size(94, 16);
            this.lbl_ScanValue5.TabIndex = 29;
            this.lbl_ScanValue5.Text = "Scan value 5";
            this.lbl_ScanValue5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ScanValue6
            // 
            this.lbl_ScanValue6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_ScanValue6.AutoSize = true;
            this.lbl_ScanValue6.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ScanValue6.Location = new System.Drawing.Point(224, 187);
            this.lbl_ScanValue6.Name = "lbl_ScanValue6";
            this.lbl_ScanValue6.Size = new System.Drawing.Size(94, 16);
            this.lbl_ScanValue6.TabIndex = 30;
            this.lbl_ScanValue6.Text = "Scan value 6";
            this.lbl_ScanValue6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ScanValue7
            // 
            this.lbl_ScanValue7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_ScanValue7.AutoSize = true;
            this.lbl_ScanValue7.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ScanValue7.Location = new System.Drawing.Point(224, 217);
            this.lbl_ScanValue7.Name = "lbl_ScanValue7";
            this.lbl_ScanValue7.Size = new System.Drawing.Size(94, 16);
            this.lbl_ScanValue7.TabIndex = 31;
            this.lbl_ScanValue7.Text = "Scan value 7";
            this.lbl_ScanValue7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ScanValue8
            // 
            this.lbl_ScanValue8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_ScanValue8.AutoSize = true;
            this.lbl_ScanValue8.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ScanValue8.Location = new System.Drawing.Point(224, 247);
            this.lbl_ScanValue8.Name = "lbl_ScanValue8";
            this.lbl_ScanValue8.Size = new System.Drawing.Size(94, 16);
            this.lbl_ScanValue8.TabIndex = 32;
            this.lbl_ScanValue8.Text = "Scan value 8";
            this.lbl_ScanValue8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ScanValue9
            // 
            this.lbl_ScanValue9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_ScanValue9.AutoSize = true;
            this.lbl_ScanValue9.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ScanValue9.Location = new System.Drawing.Point(224, 276);
            this.lbl_ScanValue9.Name = "lbl_ScanValue9";
            this.lbl_ScanValue9.Size = new System.Drawing.Size(94, 16);
            this.lbl_ScanValue9.TabIndex = 33;
            this.lbl_ScanValue9.Text = "Scan value 9";
            this.lbl_ScanValue9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ScanValue10
            // 
            this.lbl_ScanValue10.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_ScanValue10.AutoSize = true;
            this.lbl_ScanValue10.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ScanValue10.Location = new System.Drawing.Point(220, 306);
            this.lbl_ScanValue10.Name = "lbl_ScanValue10";
            this.lbl_ScanValue10.Size = new System.Drawing.Size(102, 16);
            this.lbl_ScanValue10.TabIndex = 34;
            this.lbl_ScanValue10.Text = "Scan value 10";
            this.lbl_ScanValue10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cb_Target2
            // 
            this.cb_Target2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Target2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Target2.FormattingEnabled = true;
            this.cb_Target2.Location = new System.Drawing.Point(401, 65);
            this.cb_Target2.Name = "cb_Target2";
            this.cb_Target2.Size = new System.Drawing.Size(207, 24);
            this.cb_Target2.TabIndex = 35;
            this.cb_Target2.DropDownClosed += new System.EventHandler(this.cb_Target2_DropDownClosed);
            // 
            // cb_Target3
            // 
            this.cb_Target3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Target3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Target3.FormattingEnabled = true;
            this.cb_Target3.Location = new System.Drawing.Point(401, 95);
            this.cb_Target3.Name = "cb_Target3";
            this.cb_Target3.Size = new System.Drawing.Size(207, 24);
            this.cb_Target3.TabIndex = 36;
            this.cb_Target3.DropDownClosed += new System.EventHandler(this.cb_Target3_DropDownClosed);
            // 
            // cb_Target4
            // 
            this.cb_Target4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Target4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Target4.FormattingEnabled = true;
            this.cb_Target4.Location = new System.Drawing.Point(401, 125);
            this.cb_Target4.Name = "cb_Target4";
            this.cb_Target4.Size = new System.Drawing.Size(207, 24);
            this.cb_Target4.TabIndex = 37;
            this.cb_Target4.DropDownClosed += new System.EventHandler(this.cb_Target4_DropDownClosed);
            // 
            // cb_Target5
            // 
            this.cb_Target5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Target5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Target5.FormattingEnabled = true;
            this.cb_Target5.Location = new System.Drawing.Point(401, 155);
            this.cb_Target5.Name = "cb_Target5";
            this.cb_Target5.Size = new System.Drawing.Size(207, 24);
            this.cb_Target5.TabIndex = 38;
            this.cb_Target5.DropDownClosed += new System.EventHandler(this.cb_Target5_DropDownClosed);
            // 
            // cb_Target6
            // 
            this.cb_Target6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Target6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Target6.FormattingEnabled = true;
            this.cb_Target6.Location = new System.Drawing.Point(401, 185);
            this.cb_Target6.Name = "cb_Target6";
            this.cb_Target6.Size = new System.Drawing.Size(207, 24);
            this.cb_Target6.TabIndex = 39;
            this.cb_Target6.DropDownClosed += new System.EventHandler(this.cb_Target6_DropDownClosed);
            // 
            // cb_Target7
            // 
            this.cb_Target7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Target7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Target7.FormattingEnabled = true;
            this.cb_Target7.Location = new System.Drawing.Point(401, 215);
            this.cb_Target7.Name = "cb_Target7";
            this.cb_Target7.Size = new System.Drawing.Size(207, 24);
            this.cb_Target7.TabIndex = 40;
            this.cb_Target7.DropDownClosed += new System.EventHandler(this.cb_Target7_DropDownClosed);
            // 
            // cb_Target8
            // 
            this.cb_Target8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Target8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Target8.FormattingEnabled = true;
            this.cb_Target8.Location = new System.Drawing.Point(401, 245);
            this.cb_Target8.Name = "cb_Target8";
            this.cb_Target8.Size = new System.Drawing.Size(207, 24);
            this.cb_Target8.TabIndex = 41;
            this.cb_Target8.DropDownClosed += new System.EventHandler(this.cb_Target8_DropDownClosed);
            // 
            // cb_Target9
            // 
            this.cb_Target9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Target9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Target9.FormattingEnabled = true;
            this.cb_Target9.Location = new System.Drawing.Point(401, 274);
            this.cb_Target9.Name = "cb_Target9";
            this.cb_Target9.Size = new System.Drawing.Size(207, 24);
            this.cb_Target9.TabIndex = 42;
            this.cb_Target9.DropDownClosed += new System.EventHandler(this.cb_Target9_DropDownClosed);
            // 
            // cb_Target10
            // 
            this.cb_Target10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_Target10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Target10.FormattingEnabled = true;
            this.cb_Target10.Location = new System.Drawing.Point(401, 302);
            this.cb_Target10.Name = "cb_Target10";
            this.cb_Target10.Size = new System.Drawing.Size(207, 24);
            this.cb_Target10.TabIndex = 43;
            this.cb_Target10.DropDownClosed += new System.EventHandler(this.cb_Target10_DropDownClosed);
            // 
            // Form_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 382);
            this.Controls.Add(this.tlp_Main);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Scan Comport of RFID";
            this.Load += new System.EventHandler(this.Form_Main_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Main_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tlp_Main.ResumeLayout(false);
            this.tlp_RFID.ResumeLayout(false);
            this.tlp_RFID.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.TableLayoutPanel tlp_Main;
        private System.Windows.Forms.TableLayoutPanel tlp_RFID;
        private System.Windows.Forms.Label lbl_Title_No;
        private System.Windows.Forms.Label lbl_Title_Comport;
        private System.Windows.Forms.Label lbl_Title_RFIDTag_Value;
        private System.Windows.Forms.Label lbl_Title_RFIDFor;
        private System.Windows.Forms.Label lbl_No1;
        private System.Windows.Forms.Label lbl_No2;
        private System.Windows.Forms.Label lbl_No3;
        private System.Windows.Forms.Label lbl_No4;
        private System.Windows.Forms.Label lbl_No5;
        private System.Windows.Forms.Label lbl_No6;
        private System.Windows.Forms.Label lbl_No7;
        private System.Windows.Forms.Label lbl_No8;
        private System.Windows.Forms.Label lbl_No9;
        private System.Windows.Forms.Label lbl_No10;
        private System.Windows.Forms.ComboBox cb_Target1;
        private System.Windows.Forms.Label lbl_Comport1;
        private System.Windows.Forms.Label lbl_Comport2;
        private System.Windows.Forms.Label lbl_Comport3;
        private System.Windows.Forms.Label lbl_Comport4;
        private System.Windows.Forms.Label lbl_Comport5;
        private System.Windows.Forms.Label lbl_Comport6;
        private System.Windows.Forms.Label lbl_Comport7;
        private System.Windows.Forms.Label lbl_Comport8;
        private System.Windows.Forms.Label lbl_Comport9;
        private System.Windows.Forms.Label lbl_Comport10;
        private System.Windows.Forms.Label lbl_ScanValue1;
        private System.Windows.Forms.Label lbl_ScanValue2;
        private System.Windows.Forms.Label lbl_ScanValue3;
        private System.Windows.Forms.Label lbl_ScanValue4;
        private System.Windows.Forms.Label lbl_ScanValue5;
        private System.Windows.Forms.Label lbl_ScanValue6;
        private System.Windows.Forms.Label lbl_ScanValue7;
        private System.Windows.Forms.Label lbl_ScanValue8;
        private System.Windows.Forms.Label lbl_ScanValue9;
        private System.Windows.Forms.Label lbl_ScanValue10;
        private System.Windows.Forms.ComboBox cb_Target2;
        private System.Windows.Forms.ComboBox cb_Target3;
        private System.Windows.Forms.ComboBox cb_Target4;
        private System.Windows.Forms.ComboBox cb_Target5;
        private System.Windows.Forms.ComboBox cb_Target6;
        private System.Windows.Forms.ComboBox cb_Target7;
        private System.Windows.Forms.ComboBox cb_Target8;
        private System.Windows.Forms.ComboBox cb_Target9;
        private System.Windows.Forms.ComboBox cb_Target10;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripMenuItem itemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dispenserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iCAMS1000ToolStripMenuItem;
    }
}
