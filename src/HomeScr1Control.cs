/*
 * Edits the device's home-screen layout, with four preview slots that each show one of six info
 * items and a bottom area that shows one of four styles. updateWin reads Global.sysData. It either
 * raises ClickHandler for other device variants or unpacks the stored layout into topSel and
 * bottom and paints every button from them. Clicks change only topSel, top and bottom on screen.
 * modifyBtn_MouseUP packs these fields into a copy of the system data, writes it, and then calls
 * updateWin again. A one-second timer, running only while the control is visible, repaints the
 * clock-based previews on the UI thread.
 */
using CalvoRix.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalvoRix {
    public partial class HomeScr1Control : CustUserControl {
        /// <summary>
        /// updateWin raises this with 0 when deviceType is not 3, and with 1 when deviceType is 3
        /// and the software version's high nibble is 0x20. In both cases the editing widgets are
        /// left untouched.
        /// </summary>
        public event HomeScr1ControlClickHandler ClickHandler;
        /// <summary>
        /// Adding the composited extended style makes Windows paint this control and its children
        /// in one double-buffered pass, so the once-a-second repaints do not flicker.
        /// </summary>
        protected override CreateParams CreateParams {
            get {
                CreateParams handleParam = base.CreateParams;
                handleParam.ExStyle |= 0x02000000;      // WS_EX_COMPOSITED       
                return handleParam;
            }
        }
        /// <summary>
        /// Lets timerBtnChange pass itself to Control.Invoke to cross from the timer thread to the
        /// UI thread.
        /// </summary>
        private delegate void timerConfigurationCallback(UserControl f);
        /// <summary>
        /// Zero-based index (0-3) of the preview slot being edited. Clicking an item button
        /// replaces topSel[top], and that slot's preview gets the selected background.
        /// </summary>
        private int top = 0;        
        /// <summary>
        /// Bottom style index 0-3, matching bottomBtn1..4 ("V/W", "Clock", "Def Logo", "User
        /// Logo"). Value 1 makes the timer refresh the clock preview, and value 3 enables logo
        /// import.
        /// </summary>
        private int bottom = 0;
        /// <summary>
        /// Elapsed fires on a thread-pool thread, so the handler must marshal to the UI thread
        /// before touching controls. The timer is not started here; OnVisibleChanged switches it on
        /// and off.
        /// </summary>
        System.Timers.Timer timer = new System.Timers.Timer(1000);
        /// <summary>
        /// For each of the four slots, the item index shown there: 0 puff count, 1 date/time, 2 V/W
        /// and ohm, 3 battery, 4 alarm time, 5 alarm puff, matching topBtn1..6. The values 0-3 are
        /// the startup defaults until updateWin loads the device's values.
        /// </summary>
        int[] topSel = {0, 1, 2, 3};

        /// <summary>
        /// Only the press/release handlers for the modify and import buttons are wired here. The
        /// Click handlers for the other buttons are wired in the designer.
        /// </summary>
        public HomeScr1Control() {
            InitializeComponent();
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
            timer.AutoReset = true;
            modifyBtn.MouseDown += new MouseEventHandler(modifyBtn_MouseDown);
            modifyBtn.MouseUp += new MouseEventHandler(modifyBtn_MouseUP);
            logoImportBtn.MouseDown += new MouseEventHandler(logoImportBtn_MouseDown);
            logoImportBtn.MouseUp += new MouseEventHandler(logoImportBtn_MouseUP);
        }
        public void timer_Elapsed(object source, System.Timers.ElapsedEventArgs e) {
            timerBtnChange(this);
        }
        /// <summary>
        /// Off the UI thread, Invoke re-enters this method synchronously with the same control, and
        /// InvokeRequired is then false. The else branch casts, so f must be a HomeScr1Control.
        /// </summary>
        public static void timerBtnChange(UserControl f) {
            if (f.InvokeRequired) {
                timerConfigurationCallback c = new timerConfigurationCallback(timerBtnChange);
                f.Invoke(c, new object[] { f });
            } else {
                HomeScr1Control h = (HomeScr1Control)f;
                h.changeBtn();
            }         
        }
        /// <summary>
        /// Runs once per timer tick and refreshes only the time-dependent text. That is the bottom
        /// preview when the Clock style (1) is chosen, and every slot whose item is 1 (date/time).
        /// </summary>
        public void changeBtn() {
            if (bottom == 1) {
                setBottomSelBtn(bottom);
            }
            for (int i = 0; i < 4; i++) {
                if (topSel[i] == 1) {
                    setLeftRightBtn(topSel[i], i);
                }
            }
        }
        /// <summary>
        /// Ties the timer to visibility, so no ticks arrive while the screen is hidden.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e) {
            timer.Enabled = Visible;
            base.OnVisibleChanged(e);
        }           
        /// <summary>
        /// Entry point for redrawing from device data. It never reads the current top; on valid
        /// data it rebuilds topSel and bottom from sysData, which drops any unsaved clicks.
        /// </summary>
        public override void updateWin() {            
            if (Global.sysData.valid == true) {
                if (Global.sysData.deviceType != 3) {
                    if (ClickHandler != null) {
                        ClickHandler(this, 0);
                    }
                } else {
                    // The mask keeps the high nibble. For example, 0x23 masks to 0x20 and hands
                    // off with 1, while 0x31 masks to 0x30 and stays on this screen.
                    if (Global.sysData.deviceType == 3 && ((Global.sysData.softwareVersion & 0xf0) == 0x20)) {
                        if (ClickHandler != null) {
                            ClickHandler(this, 1);
                        }
                    } else {
                        // Power and voltage are stored in tenths. For example, outputPower 755
                        // shows "75.5W" for menu type 1, and outputVoltage 42 shows "4.2V" for
                        // unlisted menu types.
                        switch (Global.sysData.menuType) {
                            case 1:
                                mainTxt.Text = (Global.sysData.outputPower / 10f).ToString("0.0") + "W";
                                break;
                            case 2:
                                mainTxt.Text = "RVV";
                                break;
                            case 3:
                                mainTxt.Text = "RVW1";
                                break;
                            case 4:
                                mainTxt.Text = "RVW2";
                                break;
                            case 5:
                                mainTxt.Text = "RVW3";
                                break;
                            default:
                                mainTxt.Text = (Global.sysData.outputVoltage / 10f).ToString("0.0") + "V";
                                break;
                        }

                        // Each style byte holds two slots in 3-bit fields: bits 0-2 for the even
                        // slot and bits 3-5 for the odd one. For example, homePageStyle1 = 0x0A
                        // (001 010) gives topSel[0]=2 and topSel[1]=1. The top two bits are
                        // ignored here and kept when writing.
                        topSel[1] = ((Global.sysData.homePageStyle1 & 0x38) >> 3);
                        topSel[0] = (Global.sysData.homePageStyle1 & 0x07);
                        topSel[3] = (Global.sysData.homePageStyle2 & 0x38) >> 3;
                        topSel[2] = (Global.sysData.homePageStyle2 & 0x07);

                        // Used directly as the bottom style index.
                        bottom = Global.sysData.homePageStyleMain;

                        // Item buttons get state 1 (blue) for the item in the edited slot, 3
                        // (grey) for items held by other slots, and 0 (disabled look) for unused
                        // items. Buttons are found by name, "topBtn1".."topBtn6".
                        byte btnState = 0;
                        for (int i = 0; i < 6; i++) {
                            if (i == topSel[top]) {
                                btnState = 1;
                            } else if (i == topSel[0] || i == topSel[1] || i == topSel[2] || i == topSel[3]) {
                                btnState = 3;
                            } else {
                                btnState = 0;
                            }
                            setBtn((CustomButton)Controls["topBtn" + (i + 1).ToString()], btnState);
                        }

                        for (int i = 0; i < 4; i++) {
                            setLeftRightBtn(topSel[i], i);
                        }
                        // Only the chosen bottom button is orange (state 2); the rest get the
                        // disabled look.
                        for (int i = 0; i < 4; i++) {
                            setBtn((CustomButton)Controls["bottomBtn" + (i + 1).ToString()], i == bottom ? 2 : 0);
                        }
                        setBottomSelBtn(bottom);
                    }
                }
            } else {
                // Without valid data, everything is blanked. Passing 6 reaches the default
                // branches, which leave empty text. top, bottom and topSel keep their old values.
                mainTxt.Text = "";
                for (int i = 0; i < 6; i++) {
                    setBtn((CustomButton)Controls["topBtn" + (i + 1).ToString()], 0);
                }
                for (int i = 0; i < 4; i++) {
                    setLeftRightBtn(6, i);
                }
                for (int i = 0; i < 4; i++) {
                    setBtn((CustomButton)Controls["bottomBtn" + (i + 1).ToString()], 0);
                }
                setBottomSelBtn(6);
            }
        }
        /// <summary>
        /// index is the item (0-5) and topSelected is the slot (0-3) whose preview button
        /// "topSelBtn" + (slot+1) receives two-line text. Image and textXOffset are reset first
        /// because only the battery case changes them.
        /// </summary>
        private void setLeftRightBtn(int index, int topSelected) {
            string str = "";
            CustomButton btn = (CustomButton)Controls["topSelBtn" + (topSelected + 1).ToString()];
            btn.Image = null;
            btn.textXOffset = 4;
            switch (index) {
                case 0:
                    // The count is zero-padded to four digits, so 37 becomes "0037" on the first
                    // line.
                    str = Global.sysData.puffs.ToString("0000") + "\n0000";
                    break;
                case 1:
                    DateTime now = DateTime.Now;
                    // Shows HH:mm on the first line and MM.dd on the second, read from the PC
                    // clock rather than the device. This is why changeBtn refreshes it every tick.
                    str = now.Hour.ToString("00") + ":" + now.Minute.ToString("00") + "\n" + now.Month.ToString("00") + "." + now.Day.ToString("00");
                    break;
                case 2:
                    float power, res,vol;
                    power = Global.sysData.outputPower / 10f;
                    res = Global.sysData.resistance / 10f;
                    vol = Global.sysData.outputVoltage / 10f;
                    // Menu types 1 and 3 show watts. All other menu types show volts.
                    if (Global.sysData.menuType == 1 || Global.sysData.menuType == 3) {
                        str = power.ToString("0.0") + "W\n" + res.ToString("0.0") + "Ω";
                    } else {
                        str = vol.ToString("0.0") + "V\n" + res.ToString("0.0") + "Ω";
                    }
                    break;
                case 3:
                    // Clamped to 100. The icon is chosen by the tens digit: 57 loads
                    // "batteryMark05", 100 loads "batteryMark10", and values below 10 show no
                    // icon.
                    ushort battery = Global.sysData.batteryVoltage;
                    if (battery > 100) {
                        battery = 100;
                    }
                    str = "\n" + battery.ToString();
                    btn.textXOffset = 3;
                    if (battery >= 10) {
                        btn.Image = (Image)Resources.ResourceManager.GetObject("batteryMark" + (battery / 10).ToString("00"));
                    }
                    break;
                case 4:
                    // The alarm values go on the second line, under a fixed "0000".
                    str = "0000\n" + Global.sysData.userDefineTime.ToString("0000");
                    break;
                case 5:
                    str = "0000\n" + Global.sysData.userDefinePuff.ToString("0000");
                    break;
                default: str = "";
                    break;
            }
            // The slot being edited keeps the selected background whenever its text is rebuilt.
            btn.BackgroundImage = (topSelected == top) ? Resources.screenSettingCenterBtnSelected : Resources.screenSettingCenterBtn;
            btn.Text = str;
        }
        /// <summary>
        /// Fills the large bottom preview for style index. height is the glow font height, font is
        /// the size before DPI scaling, and xOffset shifts the text. Case 1 shows weekday, HH:mm
        /// and dd-MM-yyyy on three lines. Case 0 shows large W or V like mainTxt. Case 2 shows
        /// bottomBtn3's label. Case 3 shows nothing when a logo is loaded, because logoPic covers
        /// that spot.
        /// </summary>
        private void setBottomSelBtn(int index) {
            string logoTxt = "";
            int height = 18;
            float font = 12f;
            float xOffset = 0;
            switch (index) {
                case 1:
                    height = 16;
                    xOffset = 6;
                    DateTime now = DateTime.Now;
                    logoTxt = now.DayOfWeek + "\n" + (now.Hour).ToString("00") + ":" + now.Minute.ToString("00") + "\n" + now.Day.ToString("00") + "-" + now.Month.ToString("00") + "-" + now.Year.ToString("0000");
                    break;
                case 0:
                    float power, vol;
                    power = Global.sysData.outputPower / 10f;
                    vol = Global.sysData.outputVoltage / 10f;
                    if (Global.sysData.menuType == 1 || Global.sysData.menuType == 3) {
                        logoTxt = power.ToString("0.0") + "W";
                    } else {
                        logoTxt = vol.ToString("0.0") + "V";
                    }
                    height = 40;
                    font = 28;
                    xOffset = 6;
                    break;
                case 2:
                    logoTxt = bottomBtn3.Text;
                    break;
                case 3:
                    logoTxt = (Global.PicData[6].PicDataHead.PicAllNumber > 0) ? "" : bottomBtn4.Text;
                    break;
                default:
                    logoTxt = ""; 
                    break;
            }
            // The logo picture shows only in User Logo mode and only when PicData[6] holds at
            // least one picture.
            logoPic.Visible = (index == 3) ? (Global.PicData[6].PicDataHead.PicAllNumber > 0) : false;
            bottomSelBtn.Text = logoTxt;
            bottomSelBtn.glowFontHeight = height;
            // A new Font is built on every call, and it is scaled by dpiRatio like the designer
            // fonts. The one it replaces is disposed.
            Font oldFont = bottomSelBtn.Font;
            bottomSelBtn.Font = new Font(oldFont.FontFamily, Global.dpiRatio * font);
            oldFont.Dispose();
            bottomSelBtn.textXOffset = xOffset;
        }
        /// <summary>
        /// Shared look for item and bottom buttons: 1 blue, 2 orange, 3 grey, with white text. Any
        /// other value gives the disabled image and grey text.
        /// </summary>
        public static void setBtn(CustomButton btn, int state) {
            if (state == 1) {
                btn.BackgroundImage = Resources.stealthLeftBtnBlueHi;
                btn.ForeColor = Color.White;
            } else if (state == 2) {
                btn.BackgroundImage = Resources.stealthLeftBtnOrangeHi;
                btn.ForeColor = Color.White;
            } else if (state == 3) {
                btn.BackgroundImage = Resources.stealthLeftBtnGreyHi;
                btn.ForeColor = Color.White;
            }else {
                btn.BackgroundImage = Resources.stealthLeftDisableBtn;
                btn.ForeColor = Color.FromArgb(150, 150, 150);
            }
        }
        /// <summary>
        /// State 1 gives the selected preview background; any other value gives the normal one.
        /// </summary>
        public void setSelBtn(CustomButton btn, int state) {
            if (state == 1) {
                btn.BackgroundImage = Resources.screenSettingCenterBtnSelected;
            } else {
                btn.BackgroundImage = Resources.screenSettingCenterBtn;
            }
        }
        /// <summary>
        /// Moves editing to another slot. The old slot's preview is unselected and its item drops
        /// to grey, because another slot still holds it. The new slot is selected and its item
        /// turns blue. topSel does not change.
        /// </summary>
        private void topSelBtn_Click(int index) {
            setSelBtn((CustomButton)Controls["topSelBtn" + (top + 1).ToString()], 0);
            setBtn((CustomButton)Controls["topBtn" + (topSel[top] + 1).ToString()], 3);
            top = index;
            setSelBtn((CustomButton)Controls["topSelBtn" + (top + 1).ToString()], 1);
            setBtn((CustomButton)Controls["topBtn" + (topSel[top] + 1).ToString()], 1);
        }
        /// <summary>
        /// Refuses, without any message, an item that another slot already shows, so the four slots
        /// never repeat an item. For example, with topSel {0,1,2,3} and top=0, clicking topBtn2
        /// (index 1) returns. Clicking topBtn5 (index 4) disables topBtn1, sets topSel[0]=4, turns
        /// topBtn5 blue and shows the alarm-time text.
        /// </summary>
        private void topBtn_Click(int index) {
            for (int i = 0; i < 4; i++) {
                if (i != top) {
                    if (index == topSel[i]) {
                        return;
                    }
                }
            }           
            // The old item gets state 0 rather than 3, since the duplicate check proved no other
            // slot holds it.
            setBtn((CustomButton)Controls["topBtn" + (topSel[top] + 1).ToString()], 0);
            topSel[top] = index;
            setBtn((CustomButton)Controls["topBtn" + (topSel[top] + 1).ToString()], 1);
            setLeftRightBtn(index, top);
        }
        /// <summary>
        /// Swaps the orange highlight to the new style and redraws the bottom preview. Nothing is
        /// written to the device.
        /// </summary>
        private void bottomBtn_Click(int index) {
            setBtn((CustomButton)Controls["bottomBtn" + (bottom + 1).ToString()], 0);
            bottom = index;
            setBtn((CustomButton)Controls["bottomBtn" + (bottom + 1).ToString()], 2);
            setBottomSelBtn(index);
        }
        /// <summary>
        /// Refresh repaints at once, so the pressed image shows before the mouse is released.
        /// </summary>
        private void modifyBtn_MouseDown(object sender, EventArgs e) {
            modifyBtn.BackgroundImage = Resources.modifyBtnPressed;
            modifyBtn.Refresh();
        }
        /// <summary>
        /// Saves the layout. It needs valid sysData, otherwise it shows the no-hardware message,
        /// and CheckDevice must return 0, otherwise nothing happens. If a user logo is loaded, the
        /// logo is written first, and then the layout bytes.
        /// </summary>
        private void modifyBtn_MouseUP(object sender, EventArgs e) {
            modifyBtn.BackgroundImage = Resources.modifyBtn;
            if (Global.sysData.valid == true) {
                if (Global.scsi.CheckDevice(false) == 0) {
                    if (Global.PicData[6].PicDataHead.PicAllNumber > 0) {
                        GetDataForm getFrm = new GetDataForm(3, null, 2, null);//Write-LOGO
                        getFrm.StartPosition = FormStartPosition.CenterParent;
                        getFrm.ShowDialog();
                    }
                    // The whole system data buffer is copied, so only the three bytes set below
                    // differ from the current values.
                    byte[] data = new byte[SystemData.SYSDATA_SIZE];
                    Array.Copy(Global.sysData.data, data, SystemData.SYSDATA_SIZE);
                    {
                        // The inverse of the unpacking in updateWin. The top two bits are kept,
                        // and the slot fields are ORed in. For example, topSel[0]=2 and
                        // topSel[1]=1 give 2 | (1 << 3) = 0x0A.
                        byte home = (byte)(Global.sysData.homePageStyle1 & 0xc0);
                        byte home2 = (byte)(Global.sysData.homePageStyle2 & 0xc0);
                        byte hometype = 0;
                        home |= (byte)(topSel[0] | (topSel[1] << 3));
                        home2 |= (byte)(topSel[2] | (topSel[3] << 3));
                        // hometype equals bottom for 1-3 and is 0 for any other value.
                        if (bottom == 1) {
                            hometype = 1;
                        } else if (bottom == 2) {
                            hometype = 2;
                        } else if (bottom == 3) {
                            hometype = 3;
                        }
                        // Bytes 38 and 39 keep their own top two bits and take the packed slots;
                        // byte 57 takes the bottom style.
                        data[38] = (byte)((data[38] & 0xc0) | home);
                        data[39] = (byte)((data[39] & 0xc0) | home2);
                        data[57] = hometype;
                    }
                    // After a successful write, updateWin re-reads sysData so the screen shows the
                    // stored values.
                    if (Global.sysData.setSysTemData(data, true)) {
                        updateWin();
                    }
                }
            } else {
                Global.ShowMsg(Resources.msg_no_hw);
            }
        }
        /// <summary>
        /// The designer-wired handlers turn a button number into the zero-based index used by
        /// topSel, bottom and top.
        /// </summary>
        private void topBtn1_Click(object sender, EventArgs e) {
            topBtn_Click(0);
        }
        private void topBtn2_Click(object sender, EventArgs e) {
            topBtn_Click(1);
        }
        private void topBtn3_Click(object sender, EventArgs e) {
            topBtn_Click(2);
        }
        private void topBtn4_Click(object sender, EventArgs e) {
            topBtn_Click(3);
        }
        private void topBtn5_Click(object sender, EventArgs e) {
            topBtn_Click(4);
        }
        private void topBtn6_Click(object sender, EventArgs e) {
            topBtn_Click(5);
        }
        private void bottomBtn1_Click(object sender, EventArgs e) {
            bottomBtn_Click(0);
        }
        private void bottomBtn2_Click(object sender, EventArgs e) {
            bottomBtn_Click(1);
        }
        private void bottomBtn3_Click(object sender, EventArgs e) {
            bottomBtn_Click(2);
        }
        private void bottomBtn4_Click(object sender, EventArgs e) {
            bottomBtn_Click(3);
        }
        private void topSelBtn1_Click(object sender, EventArgs e) {
            topSelBtn_Click(0);
        }
        private void topSelBtn2_Click(object sender, EventArgs e) {
            topSelBtn_Click(1);
        }
        private void topSelBtn3_Click(object sender, EventArgs e) {
            topSelBtn_Click(2);
        }
        private void topSelBtn4_Click(object sender, EventArgs e) {
            topSelBtn_Click(3);
        }
        /// <summary>
        /// The import button only reacts in User Logo mode (bottom == 3).
        /// </summary>
        private void logoImportBtn_MouseDown(object sender, EventArgs e) {
            if (bottom == 3) {
                logoImportBtn.BackgroundImage = Resources.ImportBtnPressed;
                logoImportBtn.Refresh();
            }
        }
        /// <summary>
        /// Asks for confirmation and aborts on No. It then lets the user pick a folder and imports
        /// it into picture slot 6 through GetDataForm mode 4. On success it shows the first picture
        /// file in logoPic; otherwise it hides logoPic and shows the "User Logo" label.
        /// </summary>
        private void logoImportBtn_MouseUP(object sender, EventArgs e) {
            if (bottom == 3) {
                logoImportBtn.BackgroundImage = Resources.ImportBtn;
                logoImportBtn.Refresh();
                ReminderForm dialog = new ReminderForm();
                dialog.setDialogMode(2);
                if(dialog.ShowDialog()==DialogResult.No)
                    return;
                System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
                // Slot 6 is the same picture slot that setBottomSelBtn and modifyBtn_MouseUP check
                // for a loaded logo.
                int order = 6;
                dlg.Description = "Open a folder which contains home screen logo files";
                dlg.ShowNewFolderButton = false;
                dlg.RootFolder = System.Environment.SpecialFolder.MyComputer;
                dlg.SelectedPath = Global.getRootPath() + @"Pic\Home Screen\";
                Console.WriteLine("2222: " + dlg.SelectedPath);
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    // The buffer, path and offset are reset before the import runs, so a failed
                    // import leaves no old picture data in the slot.
                    Array.Clear(Global.PicData[order].DataBuf, 0, 0x38000);
                    Global.PicData[order].Path = dlg.SelectedPath;
                    Global.PicData[order].offset = 0xf0000;
                    GetDataForm getFrm = new GetDataForm(4, dlg.SelectedPath, (byte)order, null);//import-LOGO
                    getFrm.StartPosition = FormStartPosition.CenterParent;
                    getFrm.ShowDialog();
                    if (Global.PicData[order].PicDataHead.PicAllNumber > 0) {
                        // The previous image is disposed before it is replaced. Image.FromFile
                        // keeps its file open for as long as the image is alive.
                        if (logoPic.Image != null)
                            logoPic.Image.Dispose();
                        logoPic.Image = Image.FromFile(Global.PicData[6].FilePath[0]);
                        logoPic.Visible=true;
                        bottomSelBtn.Text = "";
                        Global.ShowMsg("Import OK.");
                    } else {
                        logoPic.Visible=false;
                        bottomSelBtn.Text = bottomBtn4.Text;
                    }
                }
            }
        }
    }
}
