/*
 * Checks the slider and the vertical scroll bar for mapping a negative range onto the ends of
 * their track and for clamping moves that go out of range. The picture boxes are checked for
 * showing the image they are given, and the checkbox column for painting only inside its own cell.
 * Private members are reached through Priv. Drawing is checked by rendering into bitmaps and
 * reading their pixels.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CalvoRix.Tests
{
    /// <summary>
    /// The shared controls on input the pages do not give them today.
    /// </summary>
    public class ControlsTests
    {
        [Fact]
        public void SliderAndScrollBarMapARangeBelowZeroToTheirEnds()
        {
            // With a range of -50 to 50, the minimum must put the knob at the left edge and the
            // maximum at Width minus the knob's width.
            Slider slider = new Slider { Minimum = -50, Maximum = 50 };
            PictureBox knob = Priv.Get<PictureBox>(slider, "knob");
            slider.Value = -50;
            Assert.Equal(0, knob.Left);
            slider.Value = 50;
            Assert.Equal(slider.Width - knob.Width, knob.Left);
            // MoveSlider given pixel positions far outside the track must clamp the value to
            // Minimum and Maximum.
            Priv.Call(slider, "MoveSlider", -1000);
            Assert.Equal(-50, slider.Value);
            Priv.Call(slider, "MoveSlider", 1000);
            Assert.Equal(50, slider.Value);

            VScrollBar bar = new VScrollBar { Size = new Size(12, 290), Minimum = -50, Maximum = 50 };
            bar.Value = -50;
            // At its minimum, the scroll bar's knob top is expected at 5 for a bar 290 pixels
            // high.
            Assert.Equal(5, Priv.Get<int>(bar, "knobTop"));
            Priv.Call(bar, "MoveSlider", 1000);
            Assert.Equal(50, bar.Value);
            Priv.Call(bar, "MoveSlider", -1000);
            Assert.Equal(-50, bar.Value);
        }

        [Fact]
        public void PictureBoxesShowTheImageTheyAreGiven()
        {
            using (Bitmap red = new Bitmap(20, 20))
            using (Bitmap shot = new Bitmap(20, 20))
            using (Panel panel = new Panel { BackColor = Color.White })
            {
                using (Graphics g = Graphics.FromImage(red))
                    g.Clear(Color.Red);
                // Setting only Image0 must make that bitmap the displayed Image.
                StateImg state = new StateImg { Image0 = red };
                Assert.Same(red, state.Image);

                // With transparentBG set on a white panel, the centre pixel must still come out
                // red, so the image is drawn over the background.
                TransImg img = new TransImg { Size = new Size(20, 20), transparentBG = true, Image = red };
                panel.Controls.Add(img);
                img.DrawToBitmap(shot, new Rectangle(0, 0, 20, 20));
                Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(10, 10).ToArgb());
            }
        }

        [Fact]
        public void CheckboxColumnDrawsInItsOwnCellAndAnEmptyRow()
        {
            using (DataGridView grid = new DataGridView { Size = new Size(400, 150), BorderStyle = BorderStyle.None,
                                                          RowHeadersVisible = false, ColumnHeadersVisible = false })
            using (Bitmap shot = new Bitmap(400, 150))
            {
                grid.Columns.Add("name", "name");
                grid.Columns[0].Width = 150;
                grid.Columns.Add(new DatagridViewCustomCheckboxColumn { Width = 250 });
                // The new-row placeholder below holds no value.
                grid.Rows.Add("", "1Alarm");
                grid.DrawToBitmap(shot, new Rectangle(0, 0, 400, 150));
                // For each x, this marks whether any pixel within the first row's height is darker
                // than brightness 0.3. Columns 0 to 149 are the empty name cell, and 150 to 399
                // are the checkbox cell.
                bool[] dark = Enumerable.Range(0, 400).Select(x => Enumerable.Range(0, grid.Rows[0].Height)
                    .Any(y => shot.GetPixel(x, y).GetBrightness() < 0.3)).ToArray();
                // No dark pixel may fall in the first column, while the checkbox column must draw
                // something.
                Assert.DoesNotContain(true, dark.Take(150));
                Assert.Contains(true, dark.Skip(150));
            }
        }
    }
}
