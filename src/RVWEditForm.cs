using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvoRix
{
    public partial class RVWEditForm : Form
    {
        /// <summary>
        /// Modal dialog for a flavor name in three short parts; the caller reads DialogResult:
        /// Yes takes getTxtBox, No leaves the name.
        /// </summary>
        public RVWEditForm()
        {
            InitializeComponent();
            this.yesBtn.MouseDown += new MouseEventHandler(this.yesBtn_MouseDown);
            this.yesBtn.MouseUp += new MouseEventHandler(this.yesBtn_MouseUP);
            this.noBtn.MouseDown += new MouseEventHandler(this.noBtn_MouseDown);
            this.noBtn.MouseUp += new MouseEventHandler(this.noBtn_MouseUP);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;    // WS_EX_COMPOSITED
                return cp;
            }
        }

        public void setTxtBox(string a, string b, string c)
        {
            txtBox1.Text = a;
            txtBox2.Text = b;
            txtBox3.Text = c;
        }

        /// <summary>
        /// The three parts joined as the name is shown: "ABC-DEF-GH".
        /// </summary>
        public string getTxtBox()
        {
            return txtBox1.Text + "-" + txtBox2.Text + "-" + txtBox3.Text;
        }

        private void yesBtn_MouseDown(object sender, EventArgs e)
        {
            yesBtn.BackgroundImage = CalvoRix.Properties.Resources.closeBtnPressed;
            yesBtn.ForeColor = Color.White;
            yesBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
            yesBtn.Refresh();
        }

        private void yesBtn_MouseUP(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void noBtn_MouseDown(object sender, EventArgs e)
        {
            noBtn.BackgroundImage = CalvoRix.Properties.Resources.closeBtnPressed;
            noBtn.ForeColor = Color.White;
            noBtn.shadowColor = Global.BLACK_SHADOW_COLOR;
            noBtn.Refresh();
        }

        private void noBtn_MouseUP(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }
    }
}
