using System.Windows.Forms;
namespace AlreRex
{
    partial class Form_DiluteSequence : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Setp", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("No.");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Item");
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion1 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(365);
            Infragistics.Win.UltraWinGrid.ColScrollRegion colScrollRegion2 = new Infragistics.Win.UltraWinGrid.ColScrollRegion(680);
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
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("No.");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Item");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_DiluteSequence));
            this.tlp_Form = new System.Windows.Forms.TableLayoutPanel();
            this.btn_OK = new System.Windows.Forms.Button();
            this.gb_DiluteSequence = new System.Windows.Forms.GroupBox();
            this.ugrd_DiluteSequence = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.uds_DiluteSequence = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.tlp_Form.SuspendLayout();
            this.gb_DiluteSequence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugrd_DiluteSequence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uds_DiluteSequence)).BeginInit();
            this.SuspendLayout();
            this.tlp_Form.ColumnCount = 1;
            this.tlp_Form.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Form.Controls.Add(this.btn_OK, 0, 1);
            this.tlp_Form.Controls.Add(this.gb_DiluteSequence, 0, 0);
            this.tlp_Form.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Form.Location = new System.Drawing.Point(0, 0);
            this.tlp_Form.Name = "tlp_Form";
            this.tlp_Form.RowCount = 2;
            this.tlp_Form.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 72.10526F));
            this.tlp_Form.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27.89474F));
            this.tlp_Form.Size = new System.Drawing.Size(379, 190);
            this.tlp_Form.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_OK.Location = new System.Drawing.Point(139, 148);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(100, 30);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // gb_DiluteSequence
            // 
            this.gb_DiluteSequence.Controls.Add(this.ugrd_DiluteSequence);
            this.gb_DiluteSequence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_DiluteSequence.Location = new System.Drawing.Point(3, 3);
            this.gb_DiluteSequence.Name = "gb_DiluteSequence";
            this.gb_DiluteSequence.Size = new System.Drawing.Size(373, 130);
            this.gb_DiluteSequence.TabIndex = 1;
            this.gb_DiluteSequence.TabStop = false;
            this.gb_DiluteSequence.Text = "Auto. Diluet Sequence";
            // 
            // ugrd_DiluteSequence
            // 
            this.ugrd_DiluteSequence.DataSource = this.uds_DiluteSequence;
            this.ugrd_DiluteSequence.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 60;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 269;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            this.ugrd_DiluteSequence.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugrd_DiluteSequence.DisplayLayout.ColScrollRegions.Add(colScrollRegion1);
            this.ugrd_DiluteSequence.DisplayLayout.ColScrollRegions.Add(colScrollRegion2);
            this.ugrd_DiluteSequence.DisplayLayout.ColScrollRegions.Add(colScrollRegion3);
            this.ugrd_DiluteSequence.DisplayLayout.ColScrollRegions.Add(colScrollRegion4);
            this.ugrd_DiluteSequence.DisplayLayout.ColScrollRegions.Add(colScrollRegion5);
            this.ugrd_DiluteSequence.DisplayLayout.ColScrollRegions.Add(colScrollRegion6);
            this.ugrd_DiluteSequence.DisplayLayout.ColScrollRegions.Add(colScrollRegion7);
            this.ugrd_DiluteSequence.DisplayLayout.ColScrollRegions.Add(colScrollRegion8);
            this.ugrd_DiluteSequence.DisplayLayout.ColScrollRegions.Add(colScrollRegion9);
            this.ugrd_DiluteSequence.DisplayLayout.ColScrollRegions.Add(colScrollRegion10);
            this.ugrd_DiluteSequence.DisplayLayout.ColScrollRegions.Add(colScrollRegion11);
            this.ugrd_DiluteSequence.DisplayLayout.ColScrollRegions.Add(colScrollRegion12);
            this.ugrd_DiluteSequence.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            this.ugrd_DiluteSequence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugrd_DiluteSequence.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.ugrd_DiluteSequence.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.ugrd_DiluteSequence.Location = new System.Drawing.Point(3, 19);
            this.ugrd_DiluteSequence.Margin = new System.Windows.Forms.Padding(4);
            this.ugrd_DiluteSequence.Name = "ugrd_DiluteSequence";
            this.ugrd_DiluteSequence.Size = new System.Drawing.Size(367, 108);
            this.ugrd_DiluteSequence.TabIndex = 30;
            // 
            // uds_DiluteSequence
            // 
            this.uds_DiluteSequence.AllowDelete = false;
            this.uds_DiluteSequence.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
            this.uds_DiluteSequence.Band.Key = "Setp";
            // 
            // Form_DiluteSequence
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 190);
            this.Controls.Add(this.tlp_Form);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_DiluteSequence";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form_DiluteSequence";
            this.tlp_Form.ResumeLayout(false);
            this.gb_DiluteSequence.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugrd_DiluteSequence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uds_DiluteSequence)).EndInit();
            this.ResumeLayout(false);

        }
      private TableLayoutPanel tlp_Form;
      private Button btn_OK;
      private GroupBox gb_DiluteSequence;
      internal Infragistics.Win.UltraWinGrid.UltraGrid ugrd_DiluteSequence;
      internal Infragistics.Win.UltraWinDataSource.UltraDataSource uds_DiluteSequence;
    }
}
