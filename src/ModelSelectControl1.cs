namespace CalvoRix
{
    /// <summary>
    /// The extended Vapor Settings popup of device type 3: the four entries of ModelSelectControl,
    /// then screen saver and password.
    /// </summary>
    public class ModelSelectControl1 : ModelSelectControl
    {
        public new event ModelSelectControl1ClickHandler ClickHandler;

        public ModelSelectControl1() : base(6)
        {
        }

        protected override void RaiseClick(int index)
        {
            if (ClickHandler != null) ClickHandler(this, index);
        }
    }
}
