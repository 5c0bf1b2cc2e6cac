using System.Windows.Forms;

namespace CalvoRix
{
    /// <summary>
    /// Placeholder until its issue fills it.
    /// </summary>
    public class RVWEditForm : Form
    {
        string txt = "";
        public void setTxtBox(string a, string b, string c)
        {
            txt = a + "-" + b + "-" + c;
        }
        public string getTxtBox()
        {
            return txt;
        }
    }
}
