/*
 * Shows a small completion dialog whose OK button swaps to a pressed image on mouse down, restores
 * its normal image on mouse up, then closes the form.
 */
using System;
using System.Windows.Forms;

namespace CalvoRix
{
    public partial class UpgradeEndForm : Form
	{
        public UpgradeEndForm()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent because okBtn only exists once that
            // call has created it.
            okBtn.MouseDown += new MouseEventHandler(okBtn_MouseDown);
            okBtn.MouseUp += new MouseEventHandler(okBtn_MouseUP);
        }

		private void okBtn_MouseDown(object sender, EventArgs e)
        {
            okBtn.BackgroundImage = CalvoRix.Properties.Resources.upgradeGeneralBtnPressed;
            // Refresh repaints at once so the pressed image shows immediately.
            okBtn.Refresh();
        }

		private void okBtn_MouseUP(object sender, EventArgs e)
        {
            okBtn.BackgroundImage = CalvoRix.Properties.Resources.upgradeGeneralBtn;
            okBtn.Refresh();
			Close();
        }
    }
}
