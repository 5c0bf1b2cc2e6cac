/*
 * Shows a two-button dialog that answers its caller through DialogResult. Pressing a button swaps
 * in its pressed image, white text and the shared black shadow. Releasing it sets Yes for exitBtn
 * or No for closeTheWindowBtn, then closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvoRix
{
    public partial class ExitForm : Form
    {
        public ExitForm()
        {
            InitializeComponent();
            // The handlers take EventArgs, so the designer's Click hookup on exitBtn can reuse the
            // same MouseDown method.
            this.exitBtn.MouseDown += new MouseEventHandler(this.exitBtn_MouseDown);
            this.exitBtn.MouseUp += new MouseEventHandler(this.exitBtn_MouseUP);
            this.closeTheWindowBtn.MouseDown += new MouseEventHandler(this.closeTheWindowBtn_MouseDown);
            this.closeTheWindowBtn.MouseUp += new MouseEventHandler(this.closeTheWindowBtn_MouseUP);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Composited painting, with DoubleBuffered, lets the buttons repaint without
                // flicker as their images change.
                cp.ExStyle |= 0x02000000;    // WS_EX_COMPOSITED
                return cp;
            }
        }


        private void exitBtn_MouseDown(object sender, EventArgs e)
        {
            exitBtn.BackgroundImage = CalvoRix.Properties.Resources.closeBtnPressed;
            exitBtn.ForeColor = Color.White;
            exitBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
            // Refresh repaints at once, so the pressed look shows while the button is still held.
            exitBtn.Refresh();
        }

        private void exitBtn_MouseUP(object sender, EventArgs e)
        {
            // DialogResult is set before Close, so a ShowDialog caller reads Yes.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void closeTheWindowBtn_MouseDown(object sender, EventArgs e)
        {
            closeTheWindowBtn.BackgroundImage = CalvoRix.Properties.Resources.closeTheWindowBtnPressed;
            closeTheWindowBtn.ForeColor = Color.White;
            closeTheWindowBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
            closeTheWindowBtn.Refresh();
        }

        private void closeTheWindowBtn_MouseUP(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }
    }
}
