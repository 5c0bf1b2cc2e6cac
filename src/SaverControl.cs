using System;
using System.Drawing;
using System.Windows.Forms;
using CalvoRix.Properties;

namespace CalvoRix
{
    /// <summary>
    /// Screen saver page (extended menu): the saver time (byte 36 seconds, byte 37 minutes or
    /// 0xEE for off), the saver style (62), the boot logo style (63), and the two screen saver
    /// picture slots 4 and 5, sent to the device by Modify.
    /// </summary>
    public class SaverControl : CustUserControl
    {
        private Label titleTxt;
        private Label timeTxt;
        private Label saverStyleTxt;
        private Label bootStyleTxt;
        private CustomButton saverOnBtn;
        private CustomButton minuteTxt;
        private CustomButton secondTxt;
        private CustomButton minuteUpBtn;
        private CustomButton minuteDownBtn;
        private CustomButton secondUpBtn;
        private CustomButton secondDownBtn;
        private CustomButton[] saverStyleBtns;
        private CustomButton[] bootStyleBtns;
        private CustomButton import1Btn;
        private CustomButton import2Btn;
        private CustomButton modifyBtn;
        private bool saverOn;
        private int minutes;
        private int seconds;
        /// <summary>
        /// 0xff matches no style button, so no style shows as selected.
        /// </summary>
        private byte saverStyle = 0xff;
        private byte bootStyle = 0xff;

        public SaverControl()
        {
            InitializeComponent();
            modifyBtn.MouseDown += new MouseEventHandler(modifyBtn_MouseDown);
            modifyBtn.MouseUp += new MouseEventHandler(modifyBtn_MouseUP);
            import1Btn.MouseDown += new MouseEventHandler(importBtn_MouseDown);
            import1Btn.MouseUp += new MouseEventHandler(importBtn_MouseUP);
            import2Btn.MouseDown += new MouseEventHandler(importBtn_MouseDown);
            import2Btn.MouseUp += new MouseEventHandler(importBtn_MouseUP);
        }

        /// <summary>
        /// A saver time of 0 (byte 37 = 0xEE) shows as off. Without valid data nothing is
        /// selected.
        /// </summary>
        public override void updateWin()
        {
            if (Global.sysData.valid)
            {
                // The saver time is in seconds, so 150 shows as 02 min 30 s.
                saverOn = Global.sysData.saverTime != 0;
                minutes = Global.sysData.saverTime / 60;
                seconds = Global.sysData.saverTime % 60;
                saverStyle = Global.sysData.saverStyle;
                bootStyle = Global.sysData.bootLogoStyle;
            }
            else
            {
                saverOn = false;
                minutes = 0;
                seconds = 0;
                saverStyle = 0xff;
                bootStyle = 0xff;
            }
            showTime();
            showStyle(saverStyleBtns, saverStyle);
            showStyle(bootStyleBtns, bootStyle);
        }

        private void showTime()
        {
            // The toggle images are shared with the stealth buttons.
            saverOnBtn.BackgroundImage = saverOn ? Resources.stealthToggleBtnOn : Resources.stealthToggleBtnOff;
            saverOnBtn.Text = saverOn ? Resources.msg_on : Resources.msg_off;
            minuteTxt.Text = minutes.ToString("00") + " min";
            secondTxt.Text = seconds.ToString("00") + " s";
        }

        /// <summary>
        /// The selected style is orange, the others disabled, as on HomeScr1Control.
        /// </summary>
        private void showStyle(CustomButton[] btns, byte selected)
        {
            // A selected value of 0xff, or any value at or above btns.Length, leaves every button
            // disabled.
            for (int i = 0; i < btns.Length; i++)
                HomeScr1Control.setBtn(btns[i], i == selected ? 2 : 0);
        }

        private void saverOnBtn_Click(object sender, EventArgs e)
        {
            // Only the local state changes; nothing reaches the device until Modify.
            saverOn = !saverOn;
            showTime();
        }

        /// <summary>
        /// Minutes and seconds each run 0..59 and wrap around.
        /// </summary>
        private void timeBtn_Click(object sender, EventArgs e)
        {
            // The sender is matched by reference against the four arrow buttons; any other sender
            // only redraws.
            if (sender == minuteUpBtn)
                minutes = (minutes + 1) % 60;
            else if (sender == minuteDownBtn)
                minutes = (minutes + 59) % 60;
            else if (sender == secondUpBtn)
                seconds = (seconds + 1) % 60;
            else if (sender == secondDownBtn)
                seconds = (seconds + 59) % 60;
            showTime();
        }

        private void saverStyleBtn_Click(object sender, EventArgs e)
        {
            // Each style row has two buttons, so the index is 0 or 1.
            saverStyle = (byte)Array.IndexOf(saverStyleBtns, sender);
            showStyle(saverStyleBtns, saverStyle);
        }

        private void bootStyleBtn_Click(object sender, EventArgs e)
        {
            bootStyle = (byte)Array.IndexOf(bootStyleBtns, sender);
            showStyle(bootStyleBtns, bootStyle);
        }

        private void importBtn_MouseDown(object sender, EventArgs e)
        {
            ((CustomButton)sender).BackgroundImage = Resources.ImportBtnPressed;
            ((CustomButton)sender).Refresh();
        }

        /// <summary>
        /// Import 1 fills picture slot 4 (flash 0x80000), Import 2 slot 5 (0xB8000), as
        /// HomeScr1Control fills slot 6; Modify sends them.
        /// </summary>
        private void importBtn_MouseUP(object sender, EventArgs e)
        {
            ((CustomButton)sender).BackgroundImage = Resources.ImportBtn;
            ((CustomButton)sender).Refresh();
            // Any sender other than import1Btn uses slot 5.
            int order = (sender == import1Btn) ? 4 : 5;
            ReminderForm dialog = new ReminderForm();
            dialog.setDialogMode(order);
            // Only No cancels; any other dialog result goes on to the folder choice.
            if (dialog.ShowDialog() == DialogResult.No)
                return;
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "Open a folder which contains screen saver files";
            dlg.ShowNewFolderButton = false;
            dlg.RootFolder = Environment.SpecialFolder.MyComputer;
            dlg.SelectedPath = Global.getRootPath() + @"Pic\Screen Saver\";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // 0x38000 is the distance from slot 4 at 0x80000 to slot 5 at 0xB8000, so the
                // clear covers one slot and no pictures from an earlier import remain.
                Array.Clear(Global.PicData[order].DataBuf, 0, 0x38000);
                Global.PicData[order].Path = dlg.SelectedPath;
                Global.PicData[order].offset = (order == 4) ? 0x80000u : 0xb8000u;
                GetDataForm getFrm = new GetDataForm(4, dlg.SelectedPath, (byte)order, null);
                getFrm.StartPosition = FormStartPosition.CenterParent;
                getFrm.ShowDialog();
                // Success is shown only if at least one picture was imported; otherwise nothing is
                // reported.
                if (Global.PicData[order].PicDataHead.PicAllNumber > 0)
                    Global.ShowMsg(Resources.msg_import_ok);
            }
        }

        private void modifyBtn_MouseDown(object sender, EventArgs e)
        {
            modifyBtn.BackgroundImage = Resources.modifyBtnPressed;
            modifyBtn.Refresh();
        }

        /// <summary>
        /// Imported pictures are written first (GetDataForm mode 2), then the system bytes.
        /// </summary>
        private void modifyBtn_MouseUP(object sender, EventArgs e)
        {
            modifyBtn.BackgroundImage = Resources.modifyBtn;
            if (Global.sysData.valid)
            {
                if (Global.scsi.CheckDevice(false) == 0)
                {
                    // The pictures are written before the system bytes, and only when slot 4 or
                    // slot 5 holds at least one picture.
                    if (Global.PicData[4].PicDataHead.PicAllNumber > 0 || Global.PicData[5].PicDataHead.PicAllNumber > 0)
                    {
                        GetDataForm getFrm = new GetDataForm(2, null, 0, null);
                        getFrm.StartPosition = FormStartPosition.CenterParent;
                        getFrm.ShowDialog();
                    }
                    // The current block is copied so that only bytes 36, 37, 62 and 63 change.
                    byte[] data = new byte[SystemData.SYSDATA_SIZE];
                    Array.Copy(Global.sysData.data, data, SystemData.SYSDATA_SIZE);
                    data[36] = (byte)seconds;
                    // Off writes 0xEE to the minutes byte and keeps the chosen seconds in byte 36;
                    // on with 2 min 30 s writes byte 36 = 30 and byte 37 = 2.
                    data[37] = saverOn ? (byte)minutes : (byte)0xee;
                    data[62] = saverStyle;
                    data[63] = bootStyle;
                    // The page reloads from the device only on success; after a failure the edits
                    // stay on screen.
                    if (Global.sysData.setSysTemData(data, true))
                        updateWin();
                }
            }
            else
            {
                Global.ShowMsg(Resources.msg_no_hw);
            }
        }

        /// <summary>
        /// The label is added to this control on creation, so InitializeComponent only keeps the
        /// reference.
        /// </summary>
        private Label newLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Font = new Font("Arial", Global.dpiRatio * 12f, FontStyle.Bold);
            label.ForeColor = Color.White;
            label.Location = new Point(x, y);
            label.Text = text;
            Controls.Add(label);
            return label;
        }

        /// <summary>
        /// The button is added to this control on creation. When click is null no handler is
        /// attached, and the Import and Modify buttons get their mouse handlers in the constructor
        /// instead.
        /// </summary>
        private CustomButton newBtn(string text, Image image, int x, int y, int w, int h, EventHandler click)
        {
            CustomButton btn = new CustomButton();
            btn.BackgroundImage = image;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatStyle = FlatStyle.Flat;
            btn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75f);
            btn.ForeColor = Color.White;
            btn.glowWidth = 0f;
            btn.Location = new Point(x, y);
            btn.shadowColor = Color.FromArgb(76, 0, 0, 0);
            btn.Size = new Size(w, h);
            btn.Text = text;
            btn.UseVisualStyleBackColor = true;
            if (click != null)
                btn.Click += click;
            Controls.Add(btn);
            return btn;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            titleTxt = newLabel("Screen Saver", 362, 32);
            titleTxt.Font = new Font("Arial", Global.dpiRatio * 12.75f, FontStyle.Bold);
            timeTxt = newLabel("Time", 390, 110);
            saverOnBtn = newBtn("", Resources.stealthToggleBtnOff, 540, 104, 80, 30, saverOnBtn_Click);
            minuteUpBtn = newBtn("", Resources.timeChangeUp, 660, 80, 40, 20, timeBtn_Click);
            minuteTxt = newBtn("", Resources.timeSlot, 640, 104, 80, 30, null);
            minuteDownBtn = newBtn("", Resources.timeChangeDown, 660, 138, 40, 20, timeBtn_Click);
            secondUpBtn = newBtn("", Resources.timeChangeUp, 760, 80, 40, 20, timeBtn_Click);
            secondTxt = newBtn("", Resources.timeSlot, 740, 104, 80, 30, null);
            secondDownBtn = newBtn("", Resources.timeChangeDown, 760, 138, 40, 20, timeBtn_Click);
            saverStyleTxt = newLabel("Screen saver", 390, 220);
            saverStyleBtns = new CustomButton[] {
                newBtn("Default", Resources.stealthLeftDisableBtn, 540, 200, 80, 68, saverStyleBtn_Click),
                newBtn("User", Resources.stealthLeftDisableBtn, 637, 200, 80, 68, saverStyleBtn_Click)
            };
            import1Btn = newBtn("Import 1", Resources.ImportBtn, 740, 221, 76, 26, null);
            import2Btn = newBtn("Import 2", Resources.ImportBtn, 830, 221, 76, 26, null);
            import1Btn.ForeColor = Color.Black;
            import2Btn.ForeColor = Color.Black;
            bootStyleTxt = newLabel("Boot logo", 390, 330);
            bootStyleBtns = new CustomButton[] {
                newBtn("Default", Resources.stealthLeftDisableBtn, 540, 310, 80, 68, bootStyleBtn_Click),
                newBtn("User", Resources.stealthLeftDisableBtn, 637, 310, 80, 68, bootStyleBtn_Click)
            };
            modifyBtn = newBtn("Modify", Resources.modifyBtn, 1176, 517, 80, 30, null);
            modifyBtn.drawShadow = true;
            modifyBtn.glowWidth = 10f;
            modifyBtn.xOffset = 2f;
            modifyBtn.yOffset = 2f;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(50, 50, 50);
            DoubleBuffered = true;
            Name = "SaverControl";
            Size = new Size(1280, 577);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
