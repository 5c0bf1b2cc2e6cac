/*
 * A 1280 by 35 user control that draws nothing itself; it only fixes its size, switches off
 * automatic scaling and turns on double buffering plus the composited window style.
 */
using System.Windows.Forms;

namespace CalvoRix
{
    /// <summary>
    /// The Ui BottomControl
    /// </summary>
    public class BottomControl : UserControl
    {
        /// <summary>
        /// BottomControl Construct
        /// </summary>
        public BottomControl()
        {
            InitializeComponent();
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // With this bit set, Windows paints the window and its child windows bottom to top
                // in one double-buffered pass, which cuts flicker where children overlap.
                cp.ExStyle |= 0x02000000;// WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BottomControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.Name = "BottomControl";
            this.Size = new System.Drawing.Size(1280, 35);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
