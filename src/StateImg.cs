/*
 * A picture box that displays one of four stored images, chosen by the byte State. Setting State
 * to 0 through 3 swaps the displayed Image to the matching stored image. Setting an image property
 * replaces the display at once only when that slot matches the current State. State starts at 0,
 * so Image0 is shown as soon as it is assigned.
 */
namespace CalvoRix
{
   using System.Windows.Forms;
   using System.Drawing;
   using System.ComponentModel;


   internal class StateImg : PictureBox
   {
      #region Public Properties

      /// <summary>
      /// Any byte value is accepted. Only 0 through 3 select an image.
      /// </summary>
      private byte _state;

      [Category("Appearance")]
      [Description("State")]
      [Bindable(true)]
      [DefaultValue(0)]
      public byte State
      {
         get { return _state; }

         set
         {
            // Setting the same state again does nothing; an image property of the current state
            // shows its new image itself.
            if (_state != value)
            {
               _state = value;

               // States 4 to 255 are stored, but the previous image stays displayed.
               switch (_state)
               {
                  case 0: this.Image = _image0; break;
                  case 1: this.Image = _image1; break;
                  case 2: this.Image = _image2; break;
                  case 3: this.Image = _image3; break;
               }

               Invalidate();
            }
         }
      }

      private Image _image0;
      [Category("Appearance")]
      [Description("Image0")]
      [Bindable(true)]
      [DefaultValue(null)]
      public Image Image0
      {
         get { return _image0; }
         set
         {
            // The displayed Image is replaced at once when State is 0, else when State is next set
            // to 0.
            _image0 = value;
            if (_state == 0) this.Image = value;
            this.Invalidate();
         }
      }

      private Image _image1;
      [Category("Appearance")]
      [Description("Image1")]
      [Bindable(true)]
      [DefaultValue(null)]
      public Image Image1
      {
         get { return _image1; }

         set
         {
            _image1 = value;
            // Same rule as Image0, for state 1.
            if (_state == 1) this.Image = value;
            this.Invalidate();
         }
      }

      private Image _image2;
      [Category("Appearance")]
      [Description("Image2")]
      [Bindable(true)]
      [DefaultValue(null)]
      public Image Image2
      {
         get { return _image2; }

         set
         {
            _image2 = value;
            // Same rule as Image0, for state 2.
            if (_state == 2) this.Image = value;
            this.Invalidate();
         }
      }

      private Image _image3;
      [Category("Appearance")]
      [Description("Image3")]
      [Bindable(true)]
      [DefaultValue(null)]
      public Image Image3
      {
         get { return _image3; }

         set
         {
            _image3 = value;
            // Same rule as Image0, for state 3.
            if (_state == 3) this.Image = value;
            this.Invalidate();
         }
      }
      #endregion
   }
}
