/*
 * Lays out ten draggable bars over a horizontal scale of 100 ticks, each 11 pixels wide, and keeps
 * them in step with two byte tables copied from Global.sysData.data: one for wattage curves and
 * one for a voltage curve. updateWin copies and tidies the tables, then calls refresh, which turns
 * each bar's cumulative end tick and value into a position and size through setButtonLocation.
 * setButtonLocation also places the value labels, the end markers and the tick dots. The mouse
 * handlers pick a bar by hovering its top-right corner, resize it while the button is down, and
 * write every width and height back into the tables on release. modify adds averages and names and
 * hands the tables to Global.sysData.setSysTemData, while saveTable and setMVRVWData move one
 * wattage table to and from a 20-byte array.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CalvoRix
{
    public partial class BarGroupControl : UserControl
    {
        /// <summary>
        /// X pixel of tick 0. Tick k sits at 90 + 11k, so tick 100 ends at 1190, which is the right
        /// edge of barControl10 in the designer layout (1080 + 110).
        /// </summary>
        private const int BAR_START_X = 90;
        /// <summary>
        /// Pixels per tick. It is also the smallest bar width, except for the first bar, whose
        /// minimum is five ticks (55 px).
        /// </summary>
        private const int MIN_BARWIDTH = 11;
        /// <summary>
        /// Y of the top label row. Overlapping labels drop to 87 or 111, giving three rows in all.
        /// </summary>
        private const int BAR_LABEL_START_Y = 63;

        /// <summary>
        /// Pixels per value unit. updateWin sets it to 1.1 once valid data is loaded and to 1.6
        /// otherwise, which is why it is not a const.
        /// </summary>
        private double MIN_BARHEIGHT = 1.6;
        /// <summary>
        /// Drag anchors in pixels, one per bar. They move only when a bar actually changes, so
        /// motion smaller than one step builds up until it becomes a full step.
        /// </summary>
        private int[] mX = new int[10];
        private int[] mY = new int[10];

        /// <summary>
        /// Pixel bounds that a dragged bar height is clamped to. refresh derives them from the
        /// configured range.
        /// </summary>
        private int mMaxHeight;
        private int mMinHeight;
        private bool mInDrag;
        /// <summary>
        /// One-based index of the hovered bar, or 0 when none is hovered. The mouse handlers and
        /// setButtonLocation read it.
        /// </summary>
        private int mCanDrag;
        /// <summary>
        /// Number of y labels in use: 32 for voltage, 31 for wattage and 22 when no valid data is
        /// present.
        /// </summary>
        private int mTotal;

        /// <summary>
        /// Bars in left-to-right order. Index i matches DataSlotList[i], barEndImg[i], mX[i], mY[i]
        /// and entry i of each table.
        /// </summary>
        private List<BarControl> list = new List<BarControl>();
        private List<CustomButton> DataSlotList = new List<CustomButton>();
        private Label[] yLabel = new Label[32];
        private Label[] xLabel = new Label[21];
        /// <summary>
        /// One dot for each tick from 0 to 100 inclusive.
        /// </summary>
        private StateImg[] xTrick = new StateImg[101];
        private PictureBox[] barEndImg = new PictureBox[10];

        /// <summary>
        /// Copy of 96 bytes taken from offset 128 of the system data. For deviceType 3 it holds end
        /// ticks at 2..11, two-byte values at 12..31, an average at 32..33 and a name at 34..41.
        /// For other devices it holds three 32-byte tables, each with end ticks at +2, one-byte
        /// values at +12, an average at +22 and a name at +24.
        /// </summary>
        private byte[] mvrVWData = new byte[96];
        /// <summary>
        /// Copy of 30 bytes taken from offset 224: end ticks at 2..11, values at 12..21 and their
        /// average at 22.
        /// </summary>
        private byte[] mvrVVData = new byte[30];

        public BarGroupControl()
        {
            // Must run first, because the designer creates the bar and slot controls that are put
            // into the lists below.
            InitializeComponent();
            // Matches the 32-label voltage scale selected by the trick2 image at the end of this
            // constructor.
            mTotal = 32;
            this.MouseDown += new MouseEventHandler(bargroup_MouseDown);
            this.MouseUp += new MouseEventHandler(bargroup_MouseUP);
            this.MouseMove += new MouseEventHandler(bargroup_MouseMove);

            for (int i = 0; i < 10; i++)
            {
                barEndImg[i] = new PictureBox();
                barEndImg[i].Size = new Size(12, 16);
                barEndImg[i].Image = Properties.Resources.rvwDrop;
                // Gives only a starting spot of 86 + 11i. setButtonLocation later moves each
                // marker to its bar's right edge minus 6.
                barEndImg[i].Location = new Point(BAR_START_X - 4 + MIN_BARWIDTH * i, 376);
                this.Controls.Add(barEndImg[i]);
            }
            
            for (int i = 0; i < 32; i++)
            {
                yLabel[i] = new Label();
                yLabel[i].ForeColor = Color.FromArgb(164, 164, 164);
                yLabel[i].Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9F, FontStyle.Regular);
                // Placeholder text; showYTricks rewrites each label's text, position and font.
                yLabel[i].Text = i.ToString();
                yLabel[i].AutoSize = false;
                yLabel[i].Visible = false;
                yLabel[i].Size = new Size(40, MIN_BARWIDTH + 5);
                yLabel[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // Spaces the labels 16 px apart with index 0 lowest. showYTricks later reverses
                // this so that index 0 is at the top.
                yLabel[i].Location = new Point(30, 22 + (21 - i) * 16);
                this.Controls.Add(yLabel[i]);
            }

            for (int i = 0; i < 21; i++)
            {
                xLabel[i] = new Label();
                xLabel[i].ForeColor = Color.FromArgb(164, 164, 164);
                xLabel[i].Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9F, FontStyle.Regular);
                // Label i marks tick 5i and reads i * 0.5, the same tick/10 scale that dropBtn
                // shows. For example, xLabel[4] sits at tick 20 and reads 2.
                xLabel[i].Text = (i * 0.5).ToString();
                xLabel[i].AutoSize = false;
                xLabel[i].Size = new Size(42, 16);
                xLabel[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // The tick line is at 90 + 55i, and the 42-px label starts 20 px to its left,
                // which roughly centres it on the line.
                xLabel[i].Location = new Point(BAR_START_X - 20 + MIN_BARWIDTH * i * 5, 395);
                this.Controls.Add(xLabel[i]);
            }

            for (int i = 0; i < 101; i++)
            {
                xTrick[i] = new StateImg();
                xTrick[i].Size = new Size(8, 8);
                xTrick[i].Image = Properties.Resources.rvwBlackDot;
                xTrick[i].Image0 = Properties.Resources.rvwBlackDot;
                xTrick[i].Image1 = Properties.Resources.rvwBlackDotL;
                xTrick[i].Image2 = Properties.Resources.rvwGreyDot;
                xTrick[i].Image3 = Properties.Resources.rvwGreyDotL;
                // Centres each 8-px dot on its tick line (90 + 11k - 4).
                xTrick[i].Location = new Point(BAR_START_X - 4 + MIN_BARWIDTH * i, 380);
                this.Controls.Add(xTrick[i]);
            }

            // The order of these additions sets the left-to-right index that every other per-bar
            // array relies on.
            list.Add(barControl1);
            list.Add(barControl2);
            list.Add(barControl3);
            list.Add(barControl4);
            list.Add(barControl5);
            list.Add(barControl6);
            list.Add(barControl7);
            list.Add(barControl8);
            list.Add(barControl9);
            list.Add(barControl10);
            DataSlotList.Add(dataSlot1); dataSlot1.Parent = this;
            DataSlotList.Add(dataSlot2); dataSlot2.Parent = this;
            DataSlotList.Add(dataSlot3); dataSlot3.Parent = this;
            DataSlotList.Add(dataSlot4); dataSlot4.Parent = this;
            DataSlotList.Add(dataSlot5); dataSlot5.Parent = this;
            DataSlotList.Add(dataSlot6); dataSlot6.Parent = this;
            DataSlotList.Add(dataSlot7); dataSlot7.Parent = this;
            DataSlotList.Add(dataSlot8); dataSlot8.Parent = this;
            DataSlotList.Add(dataSlot9); dataSlot9.Parent = this;
            DataSlotList.Add(dataSlot10); dataSlot10.Parent = this;

            // The 32-label voltage scale image; updateWin swaps images by mode.
            trick.Image = Properties.Resources.trick2;
        }

        /// <summary>
        /// Lays out the labels top-down, with index 0 at the top. Voltage text is the integer
        /// (total - i + 29) divided by 10.0, so with 32 labels it runs from 6.1 down to 3.0.
        /// Wattage text is total - 1 - i, so with 31 labels it runs from 30 down to 0. Labels at or
        /// past total are hidden.
        /// </summary>
        public void showYTricks(int total)
        {
            for (int i = 0; i < 32; i++)
            {
                yLabel[i].Text = Global.switchSelected == 2 ? ((total - i + 29) / 10.0).ToString() : (total - 1 - i).ToString();
                yLabel[i].Visible = i < total ? true : false;
                // 31 or 32 labels only fit with 11-px spacing and a smaller font. The voltage list
                // starts at y 11 and the wattage list 22 px lower. Other counts use 16-px spacing.
                if(total == 32 || total == 31)
                {
                    int offset = Global.switchSelected == 2 ? 0 : 22;
                    yLabel[i].Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 8F, FontStyle.Regular);
                    yLabel[i].Location = new Point(30, MIN_BARWIDTH + offset + (i * MIN_BARWIDTH));
                }
                else
                {
                    int offset = Global.switchSelected == 2 ? 16 : 0;
                    yLabel[i].Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9F, FontStyle.Regular);
                    yLabel[i].Location = new Point(30, 22 - offset + (i * 16));
                }
            }
        }

        /// <summary>
        /// Reloads both tables from Global.sysData and rebuilds the scale and bars. Without valid
        /// data it only resets the scale fields and leaves the bars as they are.
        /// </summary>
        public void updateWin()
        {
            if (Global.sysData.valid)
            {
                // Assigns both variables so that showYTricks and the bar bounds use the same label
                // count.
                int total = mTotal = Global.switchSelected == 2 ? 32 : 31;
                trick.Image = Global.switchSelected == 2 ? Properties.Resources.trick2 : Properties.Resources.trick;

                MIN_BARHEIGHT = 1.1;

                for (int k = 0; k < 10; k++)
                {
                    // Both layouts end at y 371 (41 + 330 and 30 + 341). Bar bottoms therefore
                    // stay put and only the top of the scale moves.
                    list[k].Height = mTotal == 31 ? 330 : 341;
                    list[k].SetBounds(list[k].Location.X, mTotal == 31 ? 41 : 30, list[k].Width, list[k].Height);
                }
                // A copy, so edits stay local until modify hands a full data image to
                // setSysTemData.
                Array.Copy(Global.sysData.data, 128, mvrVWData, 0, 96);

                int temp, i, j;
                // Multiplies by 10 to reach the stored units; for example, a start of 5.0 becomes
                // 50.
                int wStart = (int)(Global.sysData.getWattageStart() * 10);
                int wEnd = (int)(Global.sysData.getWattageEnd() * 10);

                if(Global.sysData.deviceType == 3)
                {
                    //First Tracks
                    if (mvrVWData[2] < 5)
                    {
                        // The first end tick is at least 5, which matches the first bar's
                        // five-tick minimum width.
                        mvrVWData[2] = 5;
                    }

                    //Pixels
                    for (i = 1; i < 10; i++)
                    {
                        // Each end tick is made at least one above the one before it, so every bar
                        // keeps at least one tick. For example, 5, 5, 3 becomes 5, 6, 7.
                        if (mvrVWData[2 + i] < mvrVWData[2 + i - 1] + 1)
                        {
                            mvrVWData[2 + i] = (byte)(mvrVWData[2 + i - 1] + 1);
                        }
                    }

                    //compare with Configuration
                    for (i = 0; i < 10; i++)
                    {
                        // Values are two bytes, high byte first; for example, bytes 1 and 44 give
                        // 300.
                        temp = mvrVWData[12 + 2 * i] * 256 + mvrVWData[13 + 2 * i];
                        if (temp < wStart)
                        {
                            mvrVWData[12 + 2 * i] = (byte)((wStart >> 8) & 0xff);
                            mvrVWData[13 + 2 * i] = (byte)((wStart) & 0xff);
                        }
                        if (temp > wEnd)
                        {
                            mvrVWData[12 + 2 * i] = (byte)((wEnd >> 8) & 0xff);
                            mvrVWData[13 + 2 * i] = (byte)((wEnd) & 0xff);
                        }
                    }
                }
                else
                {
                    //First Tracks
                    for (j = 0; j < 3; j++)
                    {
                        // Applies the same three rules to each of the three 32-byte tables at
                        // offset j * 32.
                        if (mvrVWData[j * 32 + 2] < 5)
                        {
                            mvrVWData[j * 32 + 2] = 5;
                        }

                        //Pixels
                        for (i = 1; i < 10; i++)
                        {
                            if (mvrVWData[j * 32 + 2 + i] < mvrVWData[j * 32 + 2 + i - 1] + 1)
                            {
                                mvrVWData[j * 32 + 2 + i] = (byte)(mvrVWData[j * 32 + 2 + i - 1] + 1);
                            }
                        }

                        //compare with Configuration
                        for (i = 0; i < 10; i++)
                        {
                            if (mvrVWData[j * 32 + 12 + i] < wStart)
                            {
                                mvrVWData[j * 32 + 12 + i] = (byte)wStart;
                            }
                            if (mvrVWData[j * 32 + 12 + i] > wEnd)
                            {
                                mvrVWData[j * 32 + 12 + i] = (byte)wEnd;
                            }
                        }
                    }
                }
                
                // The voltage table gets the same first-tick and increasing-tick rules. Its values
                // are bounded by SystemData.VOLTAGE_MIN and the voltage end.
                Array.Copy(Global.sysData.data, 224, mvrVVData, 0, 30);

                // Reuses wEnd as the voltage upper bound, again scaled by 10.
                wEnd = (int)(Global.sysData.getVoltageEnd() * 10);

                //First Tracks
                if (mvrVVData[2] < 5)
                {
                    mvrVVData[2] = 5;
                }

                //Pixels
                for (i = 1; i < 10; i++)
                {
                    if (mvrVVData[2 + i] < mvrVVData[2 + i - 1] + 1)
                    {
                        mvrVVData[2 + i] = (byte)(mvrVVData[2 + i - 1] + 1);
                    }
                }

                //compare with Configuration
                for (i = 0; i < 10; i++)
                {
                    if (mvrVVData[12 + i] < SystemData.VOLTAGE_MIN)
                    {
                        mvrVVData[12 + i] = SystemData.VOLTAGE_MIN;
                    }
                    if (mvrVVData[12 + i] > wEnd)
                    {
                        mvrVVData[12 + i] = (byte)wEnd;
                    }
                }
                // Refresh redraws the rotated axis title right away.
                yTitle.NewText = Global.switchSelected == 2 ? "Voltage" : "Wattage";
                yTitle.Refresh();

                showYTricks(total);
                if (Global.switchSelected == 2)//Voltage
                {
                    // In voltage mode the top label is blanked.
                    yLabel[0].Text = "";
                }
                // refresh only moves bars whose geometry changed, because setButtonLocation
                // returns early for unchanged bars.
                refresh();
            }
            else
            {
                // Without valid data only the scale factor and label count are reset.
                MIN_BARHEIGHT = 1.6;
                mTotal = 22;
            }
        }

        /// <summary>
        /// Converts the active table into bar geometry. Wattage is used when switchSelected is
        /// above 2 and voltage when it equals 2; any other value leaves the bars untouched. It also
        /// sets the drag height bounds.
        /// </summary>
        public void refresh()
        {
            int pixelTo;
            int i;

            if (Global.switchSelected > 2)//!Voltage
            {
                // Pixel bounds for wattage: for example, an end of 20.0 gives 20 * 1.1 * 10 = 220
                // px.
                mMaxHeight = (int)(Global.sysData.getWattageEnd() * MIN_BARHEIGHT * 10);
                mMinHeight = (int)(Global.sysData.getWattageStart() * MIN_BARHEIGHT * 10);

                i = 0;
                float barWidth = 0, width = 0;
                for (i = 0; i < 10; i++)
                {
                    float height;
                    if (Global.sysData.deviceType == 3)
                    {
                        // deviceType 3 reads its single table of two-byte values and ignores
                        // rvwSelected. Other devices read table rvwSelected.
                        height = (mvrVWData[12 + i * 2] * 256 + mvrVWData[13 + i * 2]);
                    }
                    else
                    {
                        height = (mvrVWData[Global.rvwSelected * 32 + 12 + i]);
                    }

                    pixelTo = (int)(height * MIN_BARHEIGHT);
                    // End ticks are cumulative. Bar i spans from the previous end (barWidth, in
                    // pixels) to width * 11.
                    width = mvrVWData[Global.rvwSelected * 32 + 2 + i];

                    if (i == 0 && width < 5)
                        width = 5;
                    else if (i != 0)
                    {
                        // Equal end ticks would give a bar of zero width, so the end is bumped one
                        // tick. For example, ends of 5 and 10 give bar 0 at x 90 with width 55 and
                        // bar 1 at x 145 with width 55.
                        if (width * MIN_BARWIDTH == barWidth)
                            width++;

                        // Caps the end at tick 100, which is x 1190.
                        if (width > 100)
                            width = 100;
                    }

                    setButtonLocation(i, (int)(barWidth + BAR_START_X), (int)(width * MIN_BARWIDTH - barWidth), pixelTo);
                    barWidth += (width * MIN_BARWIDTH - barWidth);
                }
            }
            else if (Global.switchSelected == 2)//Voltage
            {
                // Voltage values are stored with 29 added, so pixels = (value - 29) * 11 at scale
                // 1.1. The lower bound of 11 px corresponds to a value of 30.
                mMaxHeight = (int)(((Global.sysData.getVoltageEnd() * 10) - 29) * MIN_BARHEIGHT * 10);
                mMinHeight = (int)(MIN_BARHEIGHT * 10);

                i = 0;
                float barWidth = 0, width = 0;
                for (i = 0; i < 10; i++)
                {
                    // For example, a value of 40 gives (40 - 29) * 11 = 121 px.
                    pixelTo = (int)(((mvrVVData[12 + i])-29) * MIN_BARHEIGHT * 10);
                    // This path has no minimum-width bump or cap, so it relies on the ordering
                    // that updateWin enforces.
                    setButtonLocation(i, (int)(barWidth + BAR_START_X), (int)(mvrVVData[2 + i] * MIN_BARWIDTH - barWidth), pixelTo);
                    barWidth += (mvrVVData[2 + i] * MIN_BARWIDTH - barWidth);
                }
            }
        }

        /// <summary>
        /// Places the hover overlays on bar i: a circle on its top-right corner, a marker with the
        /// end-tick reading at the bottom, a value readout at the left and a horizontal line at the
        /// bar's top.
        /// </summary>
        private void showCurrentInfo(byte i)
        {
            // The 20-px circle is centred on the corner: right edge - 10 and top - 10.
            centerImg.Location = new Point(list[i].Location.X + list[i].Width - 10, list[i].Location.Y + list[i].Height - list[i].BarHeight - 10);
            //bottom
            dropBtn.Location = new Point(list[i].Location.X + list[i].Width - 28, 366);
            // The right edge in ticks divided by 10; for example, a right edge of 145 gives (145 -
            // 90) / 11 / 10 = "0.5".
            dropBtn.Text = ((list[i].Location.X + list[i].Width - BAR_START_X) / (double)MIN_BARWIDTH / 10).ToString("0.0");
            //left
            bottleBtn.Location = new Point(29, list[i].Location.Y + list[i].Height - list[i].BarHeight - 15);
            // Reverses the scaling used in refresh. A voltage bar of 121 px gives (110 + 290) /
            // 100 = "4.0", and a wattage bar of 165 px gives 150 / 10 = "15.0".
            if (Global.switchSelected == 2)
                bottleBtn.Text = ((list[i].BarHeight / MIN_BARHEIGHT + 290) / 100).ToString("0.0");
            else
                bottleBtn.Text = (list[i].BarHeight / MIN_BARHEIGHT / 10).ToString("0.0");
            //line
            lineImg.Location = new Point(BAR_START_X - 8, list[i].Location.Y + list[i].Height - list[i].BarHeight - 1);
        }

        /// <summary>
        /// The single place where a bar's left x, width and height (in pixels) change; its Y is
        /// kept. Afterwards it updates the bar's value label, end marker, label rows, tick dots
        /// and, if the bar is hovered, the overlays.
        /// </summary>
        private void setButtonLocation(int i, int x, int w , int h)
        {
            
            // Returns early when nothing changed. refresh and the drag code call this for bars
            // that may not have moved, and the early return skips the relayout.
            if (new Point(x, list[i].Location.Y) == list[i].Location &&
                list[i].Width == w && list[i].BarHeight == h)
                return;

            list[i].Location = new Point(x, list[i].Location.Y);

            list[i].Width = w;
            list[i].BarHeight = h;

            int width, labelX = 0, thisX, nextX;
            int labelY;
            int textIndex;

            x = list[i].Location.X;
            width = list[i].Width;

            // Centres the 38-px slot on the bar; for example, a 55-px bar at x 145 puts the slot
            // at 153.
            labelX = x + (width - 38) / 2;
            labelY = BAR_LABEL_START_Y;

            DataSlotList[i].Location = new Point(labelX, labelY);

            if (Global.switchSelected == 2)
                DataSlotList[i].Text = ((list[i].BarHeight / MIN_BARHEIGHT + 290) / 100).ToString("0.0");
            else
                DataSlotList[i].Text = (list[i].BarHeight / MIN_BARHEIGHT / 10).ToString("0.0");




            //end image
            barEndImg[i].Location = new Point(list[i].Location.X + list[i].Width - 6, barEndImg[i].Location.Y);

            ///////max 3 line, i just know that arrangement
            list[i].State = 0;

            // Walks the labels left to right. Each label is compared with its next two neighbours
            // and, if they share a row and lie within 38 px, the neighbour is moved to another
            // row. Rows 0, 1 and 2 map to y 63, 87 and 111. The loop stops at J = 7 so that J + 2
            // stays at or below 9. The bar's State holds the row index.
            for (int J = 0; J < 8; J++)
            {
                thisX = DataSlotList[J].Location.X;
                nextX = DataSlotList[J + 1].Location.X;
                textIndex = list[J + 1].State;
                if (list[J].State == textIndex && thisX + 38 >= nextX)
                {
                    textIndex += 1;
                    if (textIndex > 2)
                        textIndex = 0;

                    list[J + 1].State = (byte)textIndex;//textIndex
                    DataSlotList[J + 1].Location = new Point(nextX, (textIndex == 0 ? BAR_LABEL_START_Y : textIndex == 1 ? 87 : 111));
                }

                nextX = DataSlotList[J + 2].Location.X;
                textIndex = list[J + 2].State;
                // For the second neighbour it picks the first row used by neither J nor J + 1, and
                // falls back to row 2.
                if ((list[J].State == textIndex && thisX + 38 >= nextX) || (list[J + 1].State == textIndex && DataSlotList[J + 1].Location.X + 38 >= nextX))
                {
                    textIndex = 2;
                    for (int j = 0; j < 2; j++)
                    {
                        if (list[J].State != j && list[J + 1].State != j)
                        {
                            textIndex = j;
                            break;
                        }
                    }
                    list[J + 2].State = (byte)textIndex;
                    DataSlotList[J + 2].Location = new Point(nextX, (textIndex == 0 ? BAR_LABEL_START_Y : textIndex == 1 ? 87 : 111));
                }
            }


            ////// x tricks remember its state. not every barchange every trick 
            int xIndex = (list[i].Location.X - BAR_START_X) / MIN_BARWIDTH;
            // The tick dots under this bar; for example, x 145 with width 55 covers ticks 5 to 9.
            int xIndexEnd = xIndex + list[i].Width / MIN_BARWIDTH;

            for (int k = xIndex; k < xIndexEnd; k++)
            {
                // Even-index bars use dot states 2 and 3 and odd-index bars use 0 and 1, so
                // neighbouring bars alternate. Ticks that are multiples of 5, where the x labels
                // sit, take the second state of the pair. The inner checks skip assignments that
                // would not change the state.
                if (i % 2 == 0)//even number
                {
                    if (k % 5 != 0)
                    {
                        if (xTrick[k].State != 2)
                            xTrick[k].State = 2;
                    }
                    else if (xTrick[k].State != 3)
                        xTrick[k].State = 3;
                }
                else//odd number
                {
                    if (k % 5 != 0)
                    {
                        if (xTrick[k].State != 0)
                            xTrick[k].State = 0;
                    }
                    else if (xTrick[k].State != 1)
                        xTrick[k].State = 1;
                }
            }

            // After the last bar is laid out, every tick from its end up to 100 gets states 2 and
            // 3.
            if (i + 1 == 10)
            {
                for (int k = xIndexEnd; k < 101; k++)
                {
                    if (k % 5 != 0)
                    {
                        if (xTrick[k].State != 2)
                            xTrick[k].State = 2;
                    }
                    else if (xTrick[k].State != 3)
                        xTrick[k].State = 3;
                }
            }

            // Keeps the overlays attached to the hovered bar while it is resized.
            if (mCanDrag > 0 && i + 1 == mCanDrag)
            {
                showCurrentInfo((byte)i);
            }


        }




        /// <summary>
        /// Sets mInDrag even when no bar is hovered. MouseMove still needs mCanDrag &gt; 0 before
        /// it drags anything.
        /// </summary>
        private void bargroup_MouseDown(object sender, MouseEventArgs e)
        {
            mInDrag = true;
            if (mCanDrag > 0)
            {
                mX[mCanDrag - 1] = e.Location.X;
                mY[mCanDrag - 1] = e.Location.Y;
            }
        }

        /// <summary>
        /// Writes all ten bars back, not only the dragged one, reversing refresh. A wattage bar of
        /// 165 px gives round(165 / 1.1) = 150. A voltage bar of 121 px gives round(121 / 11) + 29
        /// = 40. End ticks are running sums of width / 11; for example, widths of 55 and 55 give 5
        /// and 10.
        /// </summary>
        private void bargroup_MouseUP(object sender, MouseEventArgs e)
        {
            mInDrag = false;
            int endTick = 0;
            int temp = 0;
            if (Global.switchSelected > 2)//!Voltage
            {
                for (int i = 0; i < 10; i++)
                {
                    if (Global.sysData.deviceType == 3)
                    {
                        temp = (int)(Math.Round((list[i].BarHeight) / (MIN_BARHEIGHT)));
                        mvrVWData[12 + i * 2] = (byte)((temp >> 8) & 0xff);
                        mvrVWData[13 + i * 2] = (byte)((temp) & 0xff);
                    }
                    else
                    {
                        mvrVWData[Global.rvwSelected * 32 + 12 + i] = (byte)(Math.Round((list[i].BarHeight) / (MIN_BARHEIGHT)));
                    }
                    
                    endTick += list[i].Width / MIN_BARWIDTH;
                    if (endTick > 100)
                        endTick = 100;
                    // End ticks go into table rvwSelected for both device types, the same place
                    // refresh reads them from.
                    mvrVWData[Global.rvwSelected * 32 + 2 + i] = (byte)endTick;
                }
            }
            else//Voltage
            {
                for (int i = 0; i < 10; i++)
                {
                    mvrVVData[12 + i] = (byte)((Math.Round((list[i].BarHeight) / (MIN_BARHEIGHT * 10))) + 29);
                    endTick += list[i].Width / MIN_BARWIDTH;
                    if (endTick > 100)
                        endTick = 100;

                    mvrVVData[2 + i] = (byte)endTick;
                }
            }
        }

        /// <summary>
        /// Stores the bar as one-based, so 0 can mean that no bar is hovered.
        /// </summary>
        private void showhit(byte i)
        {
            mCanDrag = i + 1;
            showCurrentInfo(i);
            centerImg.Show();
            dropBtn.Show();
            bottleBtn.Show();
            lineImg.Show();
        }

        private void hidehit()
        {
            mCanDrag = 0;

            centerImg.Hide();
            dropBtn.Hide();
            bottleBtn.Hide();
            lineImg.Hide();
        }

        /// <summary>
        /// While the button is down over a hovered bar, this resizes that bar. Otherwise it
        /// hit-tests the bar corners to choose which bar is hovered.
        /// </summary>
        private void bargroup_MouseMove(object sender, MouseEventArgs e)
        {
            bool hit = false;
            int i;
            if (mInDrag && mCanDrag > 0)
            {
                i = mCanDrag - 1;
                int dx, dy;
                // Integer division truncates toward zero, so +25 px becomes 22 and -10 px becomes
                // 0. mX only advances when dx is non-zero, so smaller moves build up.
                dx = (e.Location.X - mX[i]) / MIN_BARWIDTH * MIN_BARWIDTH;
                dy = (int)(((e.Location.Y - mY[i]) / MIN_BARHEIGHT) * MIN_BARHEIGHT);
                if (dx != 0)
                {
                    int rightEdge;
                    if (dx < 0)
                    {
                        // Shrinks the bar, then moves the next bar's left edge onto the new right
                        // edge and widens it so its own right edge stays put.
                        backwardWidth(i, dx);
                        if (i != 9)
                        {
                            rightEdge = list[i].Location.X + list[i].Width;
                            if (rightEdge != list[i + 1].Location.X)
                                setButtonLocation(i + 1, rightEdge, list[i + 1].Location.X + list[i + 1].Width - rightEdge, list[i + 1].BarHeight);
                        }

                    }
                    else if (dx > 0)
                    {
                        if (i == 9)
                        {
                            // Lets the last bar grow only while its end stays at tick 100 or
                            // below.
                            if (((list[i].Width + list[i].Location.X - BAR_START_X + dx) / MIN_BARWIDTH) < 101)
                                setButtonLocation(i, list[i].Location.X, list[i].Width + dx, list[i].BarHeight);
                        }
                        else
                        {
                            // Only reached for bars 0 to 8; forwardWidth pushes the later bars
                            // right.
                            forwardWidth(i, dx, i);
                        }
                    }
                    mX[i] = e.Location.X;
                }

                if (dy != 0)
                {
                    // Screen Y grows downward, so dragging up (negative dy) makes the bar taller.
                    int height = list[i].BarHeight - dy;

                    if (height > mMaxHeight)
                        height = mMaxHeight;
                    if (height < mMinHeight)
                        height = mMinHeight;
                    mY[i] = e.Location.Y;
                    setButtonLocation(i, list[i].Location.X, list[i].Width, height);
                }
            }
            else
            {
                //include hit btn area
                for (i = 0; i < list.Count; i++)
                {

                    // The hit box covers the last 11 px of the bar's width and 11 px down from its
                    // top.
                    if (e.Location.X >= list[i].Location.X + list[i].Width - MIN_BARWIDTH
                        && e.Location.X <= list[i].Location.X + list[i].Width
                        && e.Location.Y >= list[i].Location.Y + list[i].Height - list[i].BarHeight
                        && e.Location.Y <= list[i].Location.Y + list[i].Height - list[i].BarHeight + MIN_BARWIDTH)
                    {
                        // Moving straight from one bar's corner to another's hides the first bar's
                        // overlays before showing the second's.
                        if (mCanDrag > 0 && mCanDrag != i + 1)
                        {
                            hidehit();
                        }

                        showhit((byte)i);

                        hit = true;
                        break;
                    }
                }

                // Leaving every hit box hides the overlays and clears mCanDrag, which stops
                // dragging until the next hover.
                if (mCanDrag > 0 && !hit)
                {
                    hidehit();
                }
            }
        }

        /// <summary>
        /// Narrows bar i by -dx pixels. The first bar is clamped at 55 px. Any other bar that would
        /// fall below 11 px instead shrinks its left neighbour recursively, then sits at minimum
        /// width against that neighbour's new right edge.
        /// </summary>
        private void backwardWidth(int i, int dx)
        {
            int minWidth = i == 0 ? MIN_BARWIDTH * 5 : MIN_BARWIDTH;
            int width = list[i].Width + dx;
            if (i > 0)
            {
                if (width >= minWidth)
                {
                    setButtonLocation(i, list[i].Location.X, width, list[i].BarHeight);
                }
                else
                {
                    backwardWidth(i - 1, dx);
                    int rightEdge = list[i - 1].Location.X + list[i - 1].Width;
                    if (rightEdge != list[i].Location.X)
                        setButtonLocation(i, rightEdge, minWidth, list[i].BarHeight);
                }
            }
            else
            {
                if (width < minWidth)
                    width = minWidth;
                setButtonLocation(i, list[i].Location.X, width, list[i].BarHeight);
            }
        }

        /// <summary>
        /// Pushes the bars right of start rightward by dx. It recurses to the last bar first, so
        /// each bar sees its right neighbour's new position. The start bar is then widened to meet
        /// its right neighbour. A bar that has a gap on its right moves across by the gap and keeps
        /// its width. If it touches a neighbour at minimum width, it shifts by dx and narrows to
        /// keep its right edge. If it cannot narrow further, it is pinned at minimum width against
        /// that neighbour.
        /// </summary>
        private void forwardWidth(int i, int dx, int start)
        {
            int cur = list[i].Width - dx;
            int minWidth = i == 0 ? MIN_BARWIDTH * 5 : MIN_BARWIDTH;


            if (i + 1 != 10)
            {
                forwardWidth(i + 1, dx, start);

                if (i == start)
                {
                    setButtonLocation(i, list[i].Location.X, list[i + 1].Location.X - list[i].Location.X, list[i].BarHeight);
                    return;
                }

                int rightEdge = list[i].Location.X + list[i].Width;
                if (rightEdge != list[i + 1].Location.X)
                {
                    setButtonLocation(i, list[i].Location.X + list[i + 1].Location.X - rightEdge, list[i].Width, list[i].BarHeight);
                }
                else if (list[i + 1].Width != minWidth)
                {
                    setButtonLocation(i, list[i + 1].Location.X - list[i].Width, list[i].Width, list[i].BarHeight);
                }
                else if (cur >= minWidth)
                {
                    setButtonLocation(i, list[i].Location.X + dx, cur, list[i].BarHeight);
                }
                else
                {
                    setButtonLocation(i, list[i + 1].Location.X - minWidth, minWidth, list[i].BarHeight);
                }
            }
            else
            {
                // The last bar moves right whole if its end stays at tick 100 or below. Otherwise
                // it narrows from the left, keeping its right edge. Failing that, it is pinned at
                // minimum width ending at x 1190.
                if (((list[i].Width + list[i].Location.X - BAR_START_X + dx) / MIN_BARWIDTH) < 101)
                {
                    setButtonLocation(i, list[i].Location.X + dx, list[i].Width, list[i].BarHeight);
                }
                else if (cur >= minWidth)
                {
                    setButtonLocation(i, list[i].Location.X + dx, cur, list[i].BarHeight);
                }
                else
                {
                    setButtonLocation(i, BAR_START_X + 100 * MIN_BARWIDTH - minWidth, minWidth, list[i].BarHeight);
                }
            }
        }

        /// <summary>
        /// Finalizes and hands on the active table. It computes each table's average, writes the
        /// names with hyphens removed, builds a full data image and passes it to setSysTemData,
        /// then reloads through updateWin on success. txt2 and txt3 are used only for the
        /// three-table wattage layout.
        /// </summary>
        public void modify(String txt1, String txt2, String txt3)
        {
            int totalHeight = 0;
            int totalWeight = 0;
            int i;

            if (Global.switchSelected > 2)//!Voltage
            {
                if (Global.sysData.deviceType == 3)
                {
                    totalHeight = 0;
                    totalWeight = 0;
                    for (i = 0; i < 10; i++)
                    {
                        // Each value is weighted by its end-tick byte. For example, values 100 and
                        // 200 with end ticks 5 and 10 give (500 + 2000) / 15 = 166.
                        totalHeight += (mvrVWData[12 + i * 2] * 256 + mvrVWData[13 + i * 2]) * mvrVWData[2 + i];
                        totalWeight += mvrVWData[2 + i];
                    }

                    // Like the values, the average is stored big-endian in two bytes (32, 33).
                    totalHeight = totalWeight != 0 ? totalHeight / totalWeight : 0;
                    mvrVWData[32] = (byte)((totalHeight >> 8) & 0xff);
                    mvrVWData[33] = (byte)((totalHeight) & 0xff);

                    // Each character is cast to a byte, keeping its low 8 bits. The 8-byte area is
                    // cleared first, so a shorter name leaves zeros after it.
                    String str = txt1.Replace("-", null);
                    Array.Clear(mvrVWData, 34, 8);
                    var charArr = str.ToCharArray(0, str.Length);
                    for (i = 0; i < str.Length; i++)
                    {
                        mvrVWData[34 + i] = (byte)charArr[i];
                    }
                }
                else
                {
                    for (int j = 0; j < 3; j++)
                    {
                        totalHeight = 0;
                        totalWeight = 0;
                        for (i = 0; i < 10; i++)
                        {
                            totalHeight += mvrVWData[j * 32 + 12 + i] * mvrVWData[j * 32 + 2 + i];
                            totalWeight += mvrVWData[j * 32 + 2 + i];
                        }

                        // A table whose weights sum to zero gets an average of 0.
                        mvrVWData[j * 32 + 22] = totalWeight != 0 ? ((byte)(totalHeight / totalWeight)) : (byte)0;
                    }

                    String str = txt1.Replace("-", null);
                    Array.Clear(mvrVWData, 24, 8);
                    var charArr = str.ToCharArray(0, str.Length);
                    for (i = 0; i < str.Length; i++)
                    {
                        mvrVWData[24 + i] = (byte)charArr[i];
                    }

                    str = txt2.Replace("-", null);
                    Array.Clear(mvrVWData, 56, 8);
                    charArr = str.ToCharArray(0, str.Length);
                    for (i = 0; i < str.Length; i++)
                    {
                        mvrVWData[56 + i] = (byte)charArr[i];
                    }

                    str = txt3.Replace("-", null);
                    Array.Clear(mvrVWData, 88, 8);
                    charArr = str.ToCharArray(0, str.Length);
                    for (i = 0; i < str.Length; i++)
                    {
                        mvrVWData[88 + i] = (byte)charArr[i];
                    }

                }

                

                // The image is built only when CheckDevice(false) returns 0. Otherwise the edits
                // stay in mvrVWData alone.
                if (Global.scsi.CheckDevice(false) == 0)
                {
                    byte[] tempDat = new byte[SystemData.SYSDATA_SIZE];
                    // Starts from the current system data so every byte outside the overlaid table
                    // keeps its present value.
                    Array.Copy(Global.sysData.data, tempDat, SystemData.SYSDATA_SIZE);
                    Array.Copy(mvrVWData, 0, tempDat, 128, 96);
                    // Sets byte 117 to 3 + rvwSelected here; the voltage path below sets it to 2.
                    tempDat[117] = (byte)(3 + Global.rvwSelected);

                    if(Global.sysData.setSysTemData(tempDat, true))
                    {
                        // On success, reloading re-reads and re-applies the tidy-up rules to the
                        // stored data.
                        updateWin();
                    }
                }
            }
            else//Voltage
            {
                totalHeight = 0;
                totalWeight = 0;
                for (i = 0; i < 10; i++)
                {
                    totalHeight += mvrVVData[12 + i] * mvrVVData[2 + i];
                    totalWeight += mvrVVData[2 + i];
                }

                // Uses the same weighting by end tick as the wattage averages.
                mvrVVData[22] = (byte)(totalHeight / totalWeight);

                if (Global.scsi.CheckDevice(false) == 0)
                {
                    byte[] tempDat = new byte[SystemData.SYSDATA_SIZE];
                    Array.Copy(Global.sysData.data, tempDat, SystemData.SYSDATA_SIZE);
                    Array.Copy(mvrVVData, 0, tempDat, 224, 30);
                    tempDat[117] = 2;
                    if(Global.sysData.setSysTemData(tempDat, true))
                    {
                        updateWin();
                    }
                }

            }
        }

        /// <summary>
        /// Exports wattage table index into data. Values minus 20 go to 0..9 and end ticks minus 5
        /// go to 10..19. For example, a value of 150 becomes 130 and an end tick of 30 becomes 25.
        /// An end tick of exactly 5 gives 0, which is written as 255.
        /// </summary>
        public void saveTable(byte index, byte[] data)
        {
            for (int i = 0; i < 10; i++)
            {
                data[10 + i] = (byte)(mvrVWData[index * 32 + 2 + i] - 5);
                if (data[10 + i] == 0)
                {
                    data[10 + i] = 255;
                }

                data[i] = (byte)(mvrVWData[index * 32 + 12 + i] - 20);
            }
            
        }

        /// <summary>
        /// Imports the reverse of saveTable into table index and redraws. The table is not handed
        /// to setSysTemData until modify runs.
        /// </summary>
        public void setMVRVWData(byte index, byte[] dataOut)
        {
            for (int i = 0; i < 10; i++)
            {
                mvrVWData[index * 32 + 2 + i] = (byte)(dataOut[10 + i] + 5);
                // The import reads 255 back as an end tick of 5, the value saveTable wrote it for.
                if(dataOut[10 + i] == 255)
                {
                    mvrVWData[index * 32 + 2 + i] = 5;
                }
                // Reverses the minus-20 offset, so 130 becomes 150.
                mvrVWData[index * 32 + 12 + i] = (byte)(dataOut[i] + 20);
            }

            // Redraws the bars without applying updateWin's ordering and range rules.
            refresh();
        }
    }
}
