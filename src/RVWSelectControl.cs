using System.Windows.Forms;

namespace CalvoRix
{
    /// <summary>
    /// Placeholder until its issue fills it.
    /// </summary>
    public class RVWSelectControl : CustUserControl
    {
        public event RVWSelectControlClickHandler ClickHandler;
        string[] flavor = new string[3];
        public void setFlavor(int index, string name)
        {
            flavor[index] = name;
        }
        public string getFlavor(int index)
        {
            return flavor[index];
        }
        public void updateSelected()
        {
        }
    }
}
