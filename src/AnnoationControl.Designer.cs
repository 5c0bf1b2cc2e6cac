using System.Windows.Forms;
using System.ComponentModel;
using CalvoRix.Properties;
using System.Drawing;

namespace CalvoRix {
    public partial class AnnoationControl {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.dateTxt = new System.Windows.Forms.Label();
            this.unitTxt = new System.Windows.Forms.Label();
            this.dataTxt = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // dateTxt
            // 
            this.dateTxt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dateTxt.Font = new System.Drawing.Font("Lucida Sans Unicode", CalvoRix.Global.dpiRatio * 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTxt.ForeColor = System.Drawing.Color.White;
            this.dateTxt.Location = new System.Drawing.Point(13, 10);
            this.dateTxt.Name = "dateTxt";
            this.dateTxt.Size = new System.Drawing.Size(137, 24);
            this.dateTxt.TabIndex = 0;
            this.dateTxt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // unitTxt
            // 
            this.unitTxt.AutoSize = true;
            this.unitTxt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.unitTxt.Font = new System.Drawing.Font("Lucida Sans Unicode", CalvoRix.Global.dpiRatio * 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unitTxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(44)))), ((int)(((byte)(71)))));
            this.unitTxt.Location = new System.Drawing.Point(102, 57);
            this.unitTxt.Margin = new System.Windows.Forms.Padding(0);
            this.unitTxt.Name = "unitTxt";
            this.unitTxt.Size = new System.Drawing.Size(39, 18);
            this.unitTxt.TabIndex = 1;
            this.unitTxt.Text = "puff";
            this.unitTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataTxt
            // 
            this.dataTxt.AutoSize = true;
            this.dataTxt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dataTxt.Font = new System.Drawing.Font("Lucida Sans Unicode", CalvoRix.Global.dpiRatio * 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataTxt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.dataTxt.Location = new System.Drawing.Point(11, 44);
            this.dataTxt.Margin = new System.Windows.Forms.Padding(0);
            this.dataTxt.Name = "dataTxt";
            this.dataTxt.Size = new System.Drawing.Size(32, 34);
            this.dataTxt.TabIndex = 2;
            this.dataTxt.Text = "0";
            this.dataTxt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AnnoationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::CalvoRix.Properties.Resources.annotation;
            this.Controls.Add(this.unitTxt);
            this.Controls.Add(this.dateTxt);
            this.Controls.Add(this.dataTxt);
            this.DoubleBuffered = true;
            this.Name = "AnnoationControl";
            this.Size = new System.Drawing.Size(164, 105);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label dateTxt;
        private System.Windows.Forms.Label unitTxt;
        private System.Windows.Forms.Label dataTxt;

    }
}
