/*
 * A fixed-size dialog asks for a password and checks it when Enter is released in the masked text
 * box, against a value read from a new Class_Password at load time. A match sets the flag that
 * Password exposes and closes the form, while a mismatch shows an error and returns focus to the
 * box.
 */
namespace AlreRex
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Form_Password : Form
    {
        private IContainer components;
        private TableLayoutPanel tlp_Passw;
        private Label lbl_InputPassword_Msg;
        private TextBox tb_Password;
        /// <summary>
        /// Expected password, filled on Load and compared by exact, case-sensitive string equality.
        /// </summary>
        private string strPassword;
        private bool bPasswordOk;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager res = new ComponentResourceManager(typeof(Form_Password));
            this.tlp_Passw = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_InputPassword_Msg = new System.Windows.Forms.Label();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.tlp_Passw.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Passw
            // 
            this.tlp_Passw.ColumnCount = 2;
            this.tlp_Passw.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Passw.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Passw.Controls.Add(this.lbl_InputPassword_Msg, 0, 0);
            this.tlp_Passw.Controls.Add(this.tb_Password, 1, 0);
            this.tlp_Passw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Passw.Location = new System.Drawing.Point(0, 0);
            this.tlp_Passw.Name = "tlp_Passw";
            this.tlp_Passw.RowCount = 1;
            this.tlp_Passw.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_Passw.Size = new System.Drawing.Size(268, 51);
            this.tlp_Passw.TabIndex = 2;
            // 
            // lbl_InputPassword_Msg
            // 
            this.lbl_InputPassword_Msg.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbl_InputPassword_Msg.AutoSize = true;
            this.lbl_InputPassword_Msg.Location = new System.Drawing.Point(15, 17);
            this.lbl_InputPassword_Msg.Name = "lbl_InputPassword_Msg";
            this.lbl_InputPassword_Msg.Size = new System.Drawing.Size(116, 16);
            this.lbl_InputPassword_Msg.TabIndex = 0;
            this.lbl_InputPassword_Msg.Text = "Input Password:";
            // 
            // tb_Password
            // 
            this.tb_Password.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Password.Location = new System.Drawing.Point(137, 14);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.Size = new System.Drawing.Size(128, 23);
            this.tb_Password.TabIndex = 1;
            this.tb_Password.UseSystemPasswordChar = true;
            this.tb_Password.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tb_Password_KeyUp);
            // 
            // Form_Password
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(268, 51);
            this.Controls.Add(this.tlp_Passw);
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(res.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Password";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form_Password";
            this.Load += new System.EventHandler(this.Form_Password_Load);
            this.tlp_Passw.ResumeLayout(false);
            this.tlp_Passw.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// True only after a matching entry; closing the dialog any other way leaves it false.
        /// </summary>
        public bool Password
        {
            get
            {
                return this.bPasswordOk;
            }
        }

        public Form_Password()
        {
            this.InitializeComponent();
        }

        private void Form_Password_Load(object sender, System.EventArgs e)
        {
            Class_Password o = new Class_Password();
            // Reset on each load, so a reused form starts out unverified.
            this.bPasswordOk = false;
            this.strPassword = o.Password;
        }

        private void tb_Password_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    if (this.tb_Password.Text == this.strPassword)
                    {
                        this.bPasswordOk = true;
                        // The flag is set before closing, so the result is in place once the form
                        // closes.
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show(this, "Input Password error !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        this.tb_Password.Focus();
                    }
                    break;
            }
        }
    }
}
