namespace CydeRen
{
    partial class FormLabel
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        private void InitializeComponent()
        {
            this.panelQuery = new System.Windows.Forms.Panel();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.numVersion = new System.Windows.Forms.NumericUpDown();
            this.lblPrinter = new System.Windows.Forms.Label();
            this.cboPrinter = new System.Windows.Forms.ComboBox();
            this.lblPaperSize = new System.Windows.Forms.Label();
            this.cboPaperSize = new System.Windows.Forms.ComboBox();
            this.lblPrintOutType = new System.Windows.Forms.Label();
            this.cboPrintOutType = new System.Windows.Forms.ComboBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
            ((System.ComponentModel.ISupportInitialize)(this.numVersion)).BeginInit();
            this.panelQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelQuery
            // 
            this.panelQuery.Controls.Add(this.lblCode);
            this.panelQuery.Controls.Add(this.txtCode);
            this.panelQuery.Controls.Add(this.lblVersion);
            this.panelQuery.Controls.Add(this.numVersion);
            this.panelQuery.Controls.Add(this.lblPrinter);
            this.panelQuery.Controls.Add(this.cboPrinter);
            this.panelQuery.Controls.Add(this.lblPaperSize);
            this.panelQuery.Controls.Add(this.cboPaperSize);
            this.panelQuery.Controls.Add(this.lblPrintOutType);
            this.panelQuery.Controls.Add(this.cboPrintOutType);
            this.panelQuery.Controls.Add(this.btnPrint);
            this.panelQuery.Controls.Add(this.lblMessage);
            this.panelQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelQuery.Name = "panelQuery";
            this.panelQuery.Size = new System.Drawing.Size(584, 100);
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(12, 12);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "Recipe code";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(100, 9);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(150, 20);
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(270, 12);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "Version";
            // 
            // numVersion
            // 
            this.numVersion.Location = new System.Drawing.Point(340, 9);
            this.numVersion.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            this.numVersion.Name = "numVersion";
            this.numVersion.Size = new System.Drawing.Size(80, 20);
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(12, 42);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Text = "Printer";
            // 
            // cboPrinter
            // 
            this.cboPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrinter.Location = new System.Drawing.Point(100, 39);
            this.cboPrinter.Name = "cboPrinter";
            this.cboPrinter.Size = new System.Drawing.Size(150, 21);
            this.cboPrinter.SelectedIndexChanged += new System.EventHandler(this.cboPrinter_SelectedIndexChanged);
            // 
            // lblPaperSize
            // 
            this.lblPaperSize.AutoSize = true;
            this.lblPaperSize.Location = new System.Drawing.Point(270, 42);
            this.lblPaperSize.Name = "lblPaperSize";
            this.lblPaperSize.Text = "Paper size";
            // 
            // cboPaperSize
            // 
            this.cboPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPaperSize.Location = new System.Drawing.Point(340, 39);
            this.cboPaperSize.Name = "cboPaperSize";
            this.cboPaperSize.Size = new System.Drawing.Size(120, 21);
            // 
            // lblPrintOutType
            // 
            this.lblPrintOutType.AutoSize = true;
            this.lblPrintOutType.Location = new System.Drawing.Point(12, 72);
            this.lblPrintOutType.Name = "lblPrintOutType";
            this.lblPrintOutType.Text = "Print-out";
            // 
            // cboPrintOutType
            // 
            this.cboPrintOutType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrintOutType.Items.AddRange(new object[] { "Preview", "Print" });
            this.cboPrintOutType.Location = new System.Drawing.Point(100, 69);
            this.cboPrintOutType.Name = "cboPrintOutType";
            this.cboPrintOutType.Size = new System.Drawing.Size(150, 21);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(480, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(90, 52);
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(270, 72);
            this.lblMessage.Name = "lblMessage";
            // 
            // reportViewer
            // 
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.Name = "reportViewer";
            // 
            // FormLabel
            // 
            this.ClientSize = new System.Drawing.Size(584, 661);
            this.Controls.Add(this.reportViewer);
            this.Controls.Add(this.panelQuery);
            this.Name = "FormLabel";
            this.Text = "Label";
            this.Load += new System.EventHandler(this.FormLabel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numVersion)).EndInit();
            this.panelQuery.ResumeLayout(false);
            this.panelQuery.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelQuery;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.NumericUpDown numVersion;
        private System.Windows.Forms.Label lblPrinter;
        private System.Windows.Forms.ComboBox cboPrinter;
        private System.Windows.Forms.Label lblPaperSize;
        private System.Windows.Forms.ComboBox cboPaperSize;
        private System.Windows.Forms.Label lblPrintOutType;
        private System.Windows.Forms.ComboBox cboPrintOutType;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label lblMessage;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer;
    }
}
