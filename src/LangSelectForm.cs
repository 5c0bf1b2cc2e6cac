/*
 * Hosts LangSelectControl in a borderless popup and raises ClickHandler, then closes, either when
 * a language button is released or when the form loses activation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvoRix
{
    public class LangSelectForm: Form
    {
        public event LangSelectFormClickHandler ClickHandler;
        private System.ComponentModel.IContainer components = null;
        private LangSelectControl langSelectControl1;

        public LangSelectForm(){
            InitializeComponent();
            this.Deactivate += Form_Deactivate;
            langSelectControl1.ClickHandler+=LangSelectControlControlClick;
        }
		/// <summary>
		/// Losing activation dismisses the popup and still notifies the owner.
		/// </summary>
		private void Form_Deactivate(object sender, EventArgs e)
		{
			if(ClickHandler != null){ ClickHandler (this); }
			this.Close();
        }
		
        public void LangSelectControlControlClick(object sender){
            if(ClickHandler != null) ClickHandler (this);
            // Closing deactivates the form; the owner has been told already.
            this.Deactivate -= Form_Deactivate;
            this.Close();
        }

        protected override void Dispose(bool disposing){
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// StartPosition is Manual, so the caller sets Location before showing; the client size
        /// matches the control's 237 by 209.
        /// </summary>
        private void InitializeComponent(){
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LangSelectForm));
            this.langSelectControl1 = new LangSelectControl();
            this.SuspendLayout();
            this.langSelectControl1.BackColor = Color.Transparent;
            this.langSelectControl1.BackgroundImage = ((Image)(resources.GetObject("langSelectControl1.BackgroundImage")));
            this.langSelectControl1.Location = new Point(0, 0);
            this.langSelectControl1.Name = "langSelectControl1";
            this.langSelectControl1.Size = new Size(237, 209);
            this.langSelectControl1.TabIndex = 0;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.BackgroundImage = Properties.Resources.popupMenu;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(237, 209);
            this.ControlBox = false;
            this.Controls.Add(this.langSelectControl1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "LangSelectForm";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "LangSelectForm";
            this.ResumeLayout(false);
        }
    } 
}
