/*
 * Header strip showing the user's name and last login time, which updateWin fills from
 * Global.sysData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CalvoRix
{
    public delegate  void TopControlClickHandler(object Sender, EventArgs e);

    public class TopControl : CustUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label wellcom_label;
        private System.Windows.Forms.Label lastLogin_label;
        private System.Windows.Forms.Label name;
        private System.Windows.Forms.Label lastLogin;

        protected override CreateParams CreateParams
        {
            get
            {
                // Add WS_EX_COMPOSITED to the CreateParams
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        public TopControl()
        {
            InitializeComponent();
        }

        private void UserControl1_Load(object sender, EventArgs e)
        {
        }

        public override void updateWin()
        {
            // When the data is not valid, both labels are cleared; the name label then holds a
            // single space, because setName always joins the names with one.
            if (Global.sysData.valid)
            {
                setName(Global.sysData.firstName, Global.sysData.lastName, Global.sysData.lastLoginTime);
            }
            else
            {
                setName("","","");
            }
        }

        public void setName(string first, string last,string login)
        {
            this.name.Text = first + " " + last;
            this.lastLogin.Text = login;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The name and lastLogin labels start empty in blue text until updateWin fills them, and
        /// their captions sit to their left.
        /// </summary>
        private void InitializeComponent()
        {
            this.wellcom_label = new System.Windows.Forms.Label();
            this.lastLogin_label = new System.Windows.Forms.Label();
            this.name = new System.Windows.Forms.Label();
            this.lastLogin = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // wellcom_label
            // 
            this.wellcom_label.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wellcom_label.Location = new System.Drawing.Point(815, 33);
            this.wellcom_label.Name = "wellcom_label";
            this.wellcom_label.Size = new System.Drawing.Size(93, 22);
            this.wellcom_label.TabIndex = 0;
            this.wellcom_label.Text = "Welcome:";
            this.wellcom_label.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lastLogin_label
            // 
            this.lastLogin_label.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lastLogin_label.Location = new System.Drawing.Point(1030, 33);
            this.lastLogin_label.Name = "lastLogin_label";
            this.lastLogin_label.Size = new System.Drawing.Size(135, 22);
            this.lastLogin_label.TabIndex = 1;
            this.lastLogin_label.Text = "Last Login Time:";
            this.lastLogin_label.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // name
            // 
            this.name.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.name.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(116)))), ((int)(((byte)(219)))));
            this.name.Location = new System.Drawing.Point(909, 33);
            this.name.Name = "name";
            this.name.Size = new System.Drawing.Size(104, 22);
            this.name.TabIndex = 2;
            this.name.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lastLogin
            // 
            this.lastLogin.Font = new System.Drawing.Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lastLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(116)))), ((int)(((byte)(219)))));
            this.lastLogin.Location = new System.Drawing.Point(1161, 33);
            this.lastLogin.Name = "lastLogin";
            this.lastLogin.Size = new System.Drawing.Size(104, 22);
            this.lastLogin.TabIndex = 3;
            this.lastLogin.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // TopControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.Controls.Add(this.lastLogin);
            this.Controls.Add(this.name);
            this.Controls.Add(this.lastLogin_label);
            this.Controls.Add(this.wellcom_label);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TopControl";
            this.Size = new System.Drawing.Size(1280, 69);
            this.Load += new System.EventHandler(this.UserControl1_Load);
            this.ResumeLayout(false);
        }
    }
}
