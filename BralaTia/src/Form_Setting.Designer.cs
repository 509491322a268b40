namespace BralaTia {
    public partial class Form_Setting {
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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            this.tlp_Main = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_Setting = new System.Windows.Forms.TableLayoutPanel();
            this.tb_Paste_Start = new System.Windows.Forms.TextBox();
            this.tb_Paste_End = new System.Windows.Forms.TextBox();
            this.tb_Water_Start = new System.Windows.Forms.TextBox();
            this.tb_Water_End = new System.Windows.Forms.TextBox();
            this.tb_Dye_End = new System.Windows.Forms.TextBox();
            this.lbl_End = new System.Windows.Forms.Label();
            this.lbl_Start = new System.Windows.Forms.Label();
            this.lbl_Item = new System.Windows.Forms.Label();
            this.lbl_Dye = new System.Windows.Forms.Label();
            this.lbl_Water = new System.Windows.Forms.Label();
            this.lbl_Paste = new System.Windows.Forms.Label();
            this.tb_Dye_Start = new System.Windows.Forms.TextBox();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.lbl_Aux = new System.Windows.Forms.Label();
            this.tb_Aux_Start = new System.Windows.Forms.TextBox();
            this.tb_Aux_End = new System.Windows.Forms.TextBox();
            this.ck_Dye = new System.Windows.Forms.CheckBox();
            this.ck_Aux = new System.Windows.Forms.CheckBox();
            this.ck_Water = new System.Windows.Forms.CheckBox();
            this.ck_Paste = new System.Windows.Forms.CheckBox();
            this.tlp_Main.SuspendLayout();
            this.tlp_Setting.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Main
            // 
            this.tlp_Main.ColumnCount = 1;
            this.tlp_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Main.Controls.Add(this.tlp_Setting, 0, 0);
            this.tlp_Main.Controls.Add(this.btn_Ok, 0, 1);
            this.tlp_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Main.Location = new System.Drawing.Point(0, 0);
            this.tlp_Main.Name = "tlp_Main";
            this.tlp_Main.RowCount = 2;
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 81.39535F));
            this.tlp_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.60465F));
            this.tlp_Main.Size = new System.Drawing.Size(294, 215);
            this.tlp_Main.TabIndex = 0;
            // 
            // tlp_Setting
            // 
            this.tlp_Setting.ColumnCount = 4;
            this.tlp_Setting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.58589F));
            this.tlp_Setting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.97126F));
            this.tlp_Setting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.82952F));
            this.tlp_Setting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.61333F));
            this.tlp_Setting.Controls.Add(this.lbl_End, 3, 0);
            this.tlp_Setting.Controls.Add(this.tb_Dye_End, 3, 1);
            this.tlp_Setting.Controls.Add(this.tb_Paste_Start, 2, 4);
            this.tlp_Setting.Controls.Add(this.tb_Paste_End, 3, 4);
            this.tlp_Setting.Controls.Add(this.lbl_Paste, 1, 4);
            this.tlp_Setting.Controls.Add(this.lbl_Water, 1, 3);
            this.tlp_Setting.Controls.Add(this.tb_Water_Start, 2, 3);
            this.tlp_Setting.Controls.Add(this.tb_Water_End, 3, 3);
            this.tlp_Setting.Controls.Add(this.tb_Dye_Start, 2, 1);
            this.tlp_Setting.Controls.Add(this.lbl_Dye, 1, 1);
            this.tlp_Setting.Controls.Add(this.lbl_Aux, 1, 2);
            this.tlp_Setting.Controls.Add(this.lbl_Start, 2, 0);
            this.tlp_Setting.Controls.Add(this.lbl_Item, 1, 0);
            this.tlp_Setting.Controls.Add(this.tb_Aux_Start, 2, 2);
            this.tlp_Setting.Controls.Add(this.tb_Aux_End, 3, 2);
            this.tlp_Setting.Controls.Add(this.ck_Dye, 0, 1);
            this.tlp_Setting.Controls.Add(this.ck_Aux, 0, 2);
            this.tlp_Setting.Controls.Add(this.ck_Water, 0, 3);
            this.tlp_Setting.Controls.Add(this.ck_Paste, 0, 4);
            this.tlp_Setting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Setting.Location = new System.Drawing.Point(3, 3);
            this.tlp_Setting.Name = "tlp_Setting";
            this.tlp_Setting.RowCount = 5;
            this.tlp_Setting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tlp_Setting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 21F));
            this.tlp_Setting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 21F));
            this.tlp_Setting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 21F));
            this.tlp_Setting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 21F));
            this.tlp_Setting.Size = new System.Drawing.Size(288, 168);
            this.tlp_Setting.TabIndex = 1;
            // 
            // tb_Paste_Start
            // 
            this.tb_Paste_Start.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_Paste_Start.Location = new System.Drawing.Point(111, 138);
            this.tb_Paste_Start.Name = "tb_Paste_Start";
            this.tb_Paste_Start.Size = new System.Drawing.Size(82, 23);
            this.tb_Paste_Start.TabIndex = 11;
            // 
            // tb_Paste_End
            // 
            this.tb_Paste_End.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_Paste_End.Location = new System.Drawing.Point(199, 138);
            this.tb_Paste_End.Name = "tb_Paste_End";
            this.tb_Paste_End.Size = new System.Drawing.Size(86, 23);
            this.tb_Paste_End.TabIndex = 10;
            // 
            // tb_Water_Start
            // 
            this.tb_Water_Start.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_Water_Start.Location = new System.Drawing.Point(111, 102);
            this.tb_Water_Start.Name = "tb_Water_Start";
            this.tb_Water_Start.Size = new System.Drawing.Size(82, 23);
            this.tb_Water_Start.TabIndex = 9;
            // 
            // tb_Water_End
            // 
            this.tb_Water_End.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_Water_End.Location = new System.Drawing.Point(199, 102);
            this.tb_Water_End.Name = "tb_Water_End";
            this.tb_Water_End.Size = new System.Drawing.Size(86, 23);
            this.tb_Water_End.TabIndex = 8;
            // 
            // tb_Dye_End
            // 
            this.tb_Dye_End.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_Dye_End.Location = new System.Drawing.Point(199, 32);
            this.tb_Dye_End.Name = "tb_Dye_End";
            this.tb_Dye_End.Size = new System.Drawing.Size(86, 23);
            this.tb_Dye_End.TabIndex = 7;
            // 
            // lbl_End
            // 
            this.lbl_End.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_End.AutoSize = true;
            this.lbl_End.Location = new System.Drawing.Point(226, 5);
            this.lbl_End.Name = "lbl_End";
            this.lbl_End.Size = new System.Drawing.Size(32, 16);
            this.lbl_End.TabIndex = 5;
            this.lbl_End.Text = "End";
            // 
            // lbl_Start
            // 
            this.lbl_Start.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_Start.AutoSize = true;
            this.lbl_Start.Location = new System.Drawing.Point(131, 5);
            this.lbl_Start.Name = "lbl_Start";
            this.lbl_Start.Size = new System.Drawing.Size(42, 16);
            this.lbl_Start.TabIndex = 4;
            this.lbl_Start.Text = "Start";
            // 
            // lbl_Item
            // 
            this.lbl_Item.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_Item.AutoSize = true;
            this.lbl_Item.Location = new System.Drawing.Point(67, 5);
            this.lbl_Item.Name = "lbl_Item";
            this.lbl_Item.Size = new System.Drawing.Size(38, 16);
            this.lbl_Item.TabIndex = 0;
            this.lbl_Item.Text = "Item";
            // 
            // lbl_Dye
            // 
            this.lbl_Dye.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_Dye.AutoSize = true;
            this.lbl_Dye.Location = new System.Drawing.Point(66, 35);
            this.lbl_Dye.Name = "lbl_Dye";
            this.lbl_Dye.Size = new System.Drawing.Size(39, 16);
            this.lbl_Dye.TabIndex = 1;
            this.lbl_Dye.Text = "Dye:";
            // 
            // lbl_Water
            // 
            this.lbl_Water.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_Water.AutoSize = true;
            this.lbl_Water.Location = new System.Drawing.Point(51, 105);
            this.lbl_Water.Name = "lbl_Water";
            this.lbl_Water.Size = new System.Drawing.Size(54, 16);
            this.lbl_Water.TabIndex = 2;
            this.lbl_Water.Text = "Water:";
            // 
            // lbl_Paste
            // 
            this.lbl_Paste.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_Paste.AutoSize = true;
            this.lbl_Paste.Location = new System.Drawing.Point(54, 141);
            this.lbl_Paste.Name = "lbl_Paste";
            this.lbl_Paste.Size = new System.Drawing.Size(51, 16);
            this.lbl_Paste.TabIndex = 3;
            this.lbl_Paste.Text = "Paste:";
            // 
            // tb_Dye_Start
            // 
            this.tb_Dye_Start.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_Dye_Start.Location = new System.Drawing.Point(111, 32);
            this.tb_Dye_Start.Name = "tb_Dye_Start";
            this.tb_Dye_Start.Size = new System.Drawing.Size(82, 23);
            this.tb_Dye_Start.TabIndex = 6;
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Ok.Location = new System.Drawing.Point(97, 179);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(100, 30);
            this.btn_Ok.TabIndex = 2;
            this.btn_Ok.Text = "Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            // 
            // lbl_Aux
            // 
            this.lbl_Aux.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_Aux.AutoSize = true;
            this.lbl_Aux.Location = new System.Drawing.Point(67, 70);
            this.lbl_Aux.Name = "lbl_Aux";
            this.lbl_Aux.Size = new System.Drawing.Size(38, 16);
            this.lbl_Aux.TabIndex = 12;
            this.lbl_Aux.Text = "Aux:";
            // 
            // tb_Aux_Start
            // 
            this.tb_Aux_Start.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_Aux_Start.Location = new System.Drawing.Point(111, 67);
            this.tb_Aux_Start.Name = "tb_Aux_Start";
            this.tb_Aux_Start.Size = new System.Drawing.Size(82, 23);
            this.tb_Aux_Start.TabIndex = 13;
            // 
            // tb_Aux_End
            // 
            this.tb_Aux_End.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_Aux_End.Location = new System.Drawing.Point(199, 67);
            this.tb_Aux_End.Name = "tb_Aux_End";
            this.tb_Aux_End.Size = new System.Drawing.Size(86, 23);
            this.tb_Aux_End.TabIndex = 14;
            // 
            // ck_Dye
            // 
            this.ck_Dye.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ck_Dye.AutoSize = true;
            this.ck_Dye.Location = new System.Drawing.Point(12, 36);
            this.ck_Dye.Name = "ck_Dye";
            this.ck_Dye.Size = new System.Drawing.Size(15, 14);
            this.ck_Dye.TabIndex = 15;
            this.ck_Dye.UseVisualStyleBackColor = true;
            // 
            // ck_Aux
            // 
            this.ck_Aux.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ck_Aux.AutoSize = true;
            this.ck_Aux.Location = new System.Drawing.Point(12, 71);
            this.ck_Aux.Name = "ck_Aux";
            this.ck_Aux.Size = new System.Drawing.Size(15, 14);
            this.ck_Aux.TabIndex = 16;
            this.ck_Aux.UseVisualStyleBackColor = true;
            // 
            // ck_Water
            // 
            this.ck_Water.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ck_Water.AutoSize = true;
            this.ck_Water.Location = new System.Drawing.Point(12, 106);
            this.ck_Water.Name = "ck_Water";
            this.ck_Water.Size = new System.Drawing.Size(15, 14);
            this.ck_Water.TabIndex = 17;
            this.ck_Water.UseVisualStyleBackColor = true;
            // 
            // ck_Paste
            // 
            this.ck_Paste.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ck_Paste.AutoSize = true;
            this.ck_Paste.Location = new System.Drawing.Point(12, 142);
            this.ck_Paste.Name = "ck_Paste";
            this.ck_Paste.Size = new System.Drawing.Size(15, 14);
            this.ck_Paste.TabIndex = 18;
            this.ck_Paste.UseVisualStyleBackColor = true;
            // 
            // Form_Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 215);
            this.Controls.Add(this.tlp_Main);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Setting";
            this.Text = "Form_Setting";
            this.tlp_Main.ResumeLayout(false);
            this.tlp_Setting.ResumeLayout(false);
            this.tlp_Setting.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_Main;
        private System.Windows.Forms.TableLayoutPanel tlp_Setting;
        private System.Windows.Forms.Label lbl_End;
        private System.Windows.Forms.Label lbl_Start;
        private System.Windows.Forms.Label lbl_Item;
        private System.Windows.Forms.Label lbl_Dye;
        private System.Windows.Forms.Label lbl_Water;
        private System.Windows.Forms.Label lbl_Paste;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.TextBox tb_Paste_Start;
        private System.Windows.Forms.TextBox tb_Paste_End;
        private System.Windows.Forms.TextBox tb_Water_Start;
        private System.Windows.Forms.TextBox tb_Water_End;
        private System.Windows.Forms.TextBox tb_Dye_End;
        private System.Windows.Forms.TextBox tb_Dye_Start;
        private System.Windows.Forms.Label lbl_Aux;
        private System.Windows.Forms.TextBox tb_Aux_Start;
        private System.Windows.Forms.TextBox tb_Aux_End;
        private System.Windows.Forms.CheckBox ck_Dye;
        private System.Windows.Forms.CheckBox ck_Aux;
        private System.Windows.Forms.CheckBox ck_Water;
        private System.Windows.Forms.CheckBox ck_Paste;
    }
}
