using System.Drawing;
using System.Windows.Forms;

namespace CalvoRix
{
    /// <summary>
    /// Modal dialog for a flavor name in three short parts; the caller reads DialogResult:
    /// Yes takes getTxtBox, No leaves the name.
    /// </summary>
    public class RVWEditForm : ResetPuffForm
    {
        private TextBox txtBox1 = new TextBox();
        private TextBox txtBox2 = new TextBox();
        private TextBox txtBox3 = new TextBox();

        public RVWEditForm()
        {
            enlarge();
            this.Name = "RVWEditForm";
            this.Text = "Edit flavor";
            this.questionTxt.Height = 23;
            this.questionTxt.Text = "Flavor name";
            TextBox[] boxes = { txtBox1, txtBox2, txtBox3 };
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].Font = this.questionTxt.Font;
                boxes[i].Location = new Point(112 + i * 58, 36);
                boxes[i].MaxLength = (i < 2) ? 3 : 2;
                boxes[i].Size = new Size((i < 2) ? 50 : 40, 23);
                boxes[i].TabIndex = i;
                this.Controls.Add(boxes[i]);
            }
        }

        public void setTxtBox(string part1, string part2, string part3)
        {
            txtBox1.Text = part1;
            txtBox2.Text = part2;
            txtBox3.Text = part3;
        }

        /// <summary>
        /// The three parts joined as the name is shown: "ABC-DEF-GH".
        /// </summary>
        public string getTxtBox()
        {
            return txtBox1.Text + "-" + txtBox2.Text + "-" + txtBox3.Text;
        }
    }
}
