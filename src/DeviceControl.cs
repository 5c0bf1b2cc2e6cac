/*
 * Lets the user edit the connected device's user fields, and browse and delete the record files
 * kept on this computer for each device in Global.deviceList. updateWin fills the user panel from
 * Global.sysData and then calls showDevice, which clamps deviceIndex to the list and shows that
 * entry's serial and record count. The arrow buttons move deviceIndex, and the delete button
 * removes the entry and its files. Modify copies the system block and writes the names, gender and
 * age into it. Once the device accepts it, the page reloads and ClickHandler is raised.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CalvoRix.Properties;

namespace CalvoRix
{
    /// <summary>
    /// Device page: the connected device's user (names, gender, age) and the devices whose records
    /// are stored on this computer.
    /// </summary>
    public class DeviceControl : CustUserControl
    {
        /// <summary>
        /// Raised with this control as argument after a successful user write.
        /// </summary>
        public event DeviceControlClickHandler ClickHandler;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Position in Global.deviceList of the device shown on the right; showDevice pulls it back
        /// inside the list before using it.
        /// </summary>
        private int deviceIndex = 0;

        private Panel userPanel;
        private Label userTitle;
        private Label firstNameLabel;
        private Label lastNameLabel;
        private Label genderLabel;
        private Label ageLabel;
        private TextBox firstNameTxt;
        private TextBox lastNameTxt;
        private ComboBox genderBox;
        private NumericUpDown ageBox;
        private CustomButton modifyBtn;
        private Panel devicePanel;
        private Label deviceTitle;
        private Label serialLabel;
        private Label serialTxt;
        private Label recordsLabel;
        private Label recordsTxt;
        private CustomButton leftBtn;
        private CustomButton rightBtn;
        private CustomButton deleteBtn;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Compositing paints the window and its children together, which keeps the many
                // image buttons from flickering.
                cp.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED
                return cp;
            }
        }

        public DeviceControl()
        {
            this.InitializeComponent();
            // The four items make SelectedIndex 0-3 match the gender byte values.
            for (int i = 0; i < 4; i++)
                this.genderBox.Items.Add(Resources.ResourceManager.GetString("gender" + i));

            this.modifyBtn.MouseDown += new MouseEventHandler(this.modifyBtn_MouseDown);
            this.modifyBtn.MouseUp += new MouseEventHandler(this.modifyBtn_MouseUP);
            this.leftBtn.MouseDown += new MouseEventHandler(this.leftBtn_MouseDown);
            this.leftBtn.MouseUp += new MouseEventHandler(this.leftBtn_MouseUP);
            this.rightBtn.MouseDown += new MouseEventHandler(this.rightBtn_MouseDown);
            this.rightBtn.MouseUp += new MouseEventHandler(this.rightBtn_MouseUP);
            this.deleteBtn.MouseDown += new MouseEventHandler(this.deleteBtn_MouseDown);
            this.deleteBtn.MouseUp += new MouseEventHandler(this.deleteBtn_MouseUP);
        }

        /// <summary>
        /// Fills the user's fields from Global.sysData (blank while no device data is valid) and
        /// shows the stored device at the current position.
        /// </summary>
        public override void updateWin()
        {
            // Valid device data also swaps the panel background to its editable image.
            if (Global.sysData.valid)
            {
                this.userPanel.BackgroundImage = Resources.deviceUserInfoEditBg;
                this.firstNameTxt.Text = Global.sysData.firstName;
                this.lastNameTxt.Text = Global.sysData.lastName;
                // Only gender0..3 have texts; any other byte shows as gender0.
                this.genderBox.SelectedIndex = Global.sysData.gender < 4 ? Global.sysData.gender : 0;
                this.ageBox.Value = Global.sysData.age;
            }
            else
            {
                this.userPanel.BackgroundImage = Resources.deviceUserInfoBgDisable;
                this.firstNameTxt.Text = "";
                this.lastNameTxt.Text = "";
                this.genderBox.SelectedIndex = -1;
                this.ageBox.Value = 0;
            }
            this.showDevice();
        }

        /// <summary>
        /// Serial of a deviceList entry: the entry without its 10000000000 "charted" part.
        /// </summary>
        private UInt64 shownSerial()
        {
            // Example: the entry 10001234567 gives 1234567.
            return Global.deviceList[this.deviceIndex] % 10000000000UL;
        }

        /// <summary>
        /// The connected device's files cannot be deleted.
        /// </summary>
        private bool canDelete()
        {
            // False when the list is empty, or when the shown serial is the connected device's
            // while its data is valid.
            return Global.deviceList.Count > 0 && !(Global.sysData.valid && this.shownSerial() == Global.sysData.serialNum);
        }

        private static string fileName(UInt64 serial)
        {
            // The serial is padded to ten digits, so 1234567 becomes "0001234567"; callers add the
            // .dat or .st extension.
            return Global.getRootPath() + "DAT\\" + serial.ToString("0000000000");
        }

        /// <summary>
        /// Shows the serial and the record count (8 bytes a record in its .dat file) of the stored
        /// device at deviceIndex, kept inside the list, which may have changed since.
        /// </summary>
        private void showDevice()
        {
            // With an empty list, Min gives -1 and Max lifts it to 0; with three entries, an index
            // of 5 becomes 2.
            this.deviceIndex = Math.Max(0, Math.Min(this.deviceIndex, Global.deviceList.Count - 1));
            if (Global.deviceList.Count > 0)
            {
                FileInfo dat = new FileInfo(fileName(this.shownSerial()) + ".dat");
                this.serialTxt.Text = this.shownSerial().ToString();
                // Integer division drops a partial record: a 100-byte file counts 12, and a
                // missing file counts 0.
                this.recordsTxt.Text = (dat.Exists ? dat.Length / 8 : 0).ToString();
            }
            else
            {
                this.serialTxt.Text = "";
                this.recordsTxt.Text = "";
            }
            this.deleteBtn.BackgroundImage = this.canDelete() ? Resources.deviceDeleteBtn : Resources.deviceDeleteBtnDisable;
        }

        /// <summary>
        /// Copies text as UTF-8 into a field of max bytes, the rest of the field zeroed.
        /// </summary>
        private static void setText(byte[] data, int offset, int max, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            // Clearing first stops a shorter new name from leaving bytes of the old one. For
            // example, "Ann" fills 3 bytes and the other 13 of the last-name field stay zero.
            Array.Clear(data, offset, max);
            Array.Copy(bytes, 0, data, offset, Math.Min(bytes.Length, max));
        }

        private void modifyBtn_MouseDown(object sender, EventArgs e)
        {
            this.modifyBtn.BackgroundImage = Resources.modifyBtnPressed;
            this.modifyBtn.Refresh();
        }

        /// <summary>
        /// Writes last name (71-86), first name (87-106), gender (107) and age (108); after a
        /// successful write the owner refreshes the name in the top bar.
        /// </summary>
        private void modifyBtn_MouseUP(object sender, EventArgs e)
        {
            this.modifyBtn.BackgroundImage = Resources.modifyBtn;
            if (Global.sysData.valid)
            {
                // Nothing is written, and no message is shown, when the device check returns
                // nonzero.
                if (Global.scsi.CheckDevice(false) == 0)
                {
                    byte[] data = new byte[SystemData.SYSDATA_SIZE];
                    // Copying the device's block keeps every byte outside 71-108 unchanged.
                    Array.Copy(Global.sysData.data, data, SystemData.SYSDATA_SIZE);
                    setText(data, 71, 16, this.lastNameTxt.Text);
                    setText(data, 87, 20, this.firstNameTxt.Text);
                    data[107] = (byte)this.genderBox.SelectedIndex;
                    data[108] = (byte)this.ageBox.Value;
                    if (Global.sysData.setSysTemData(data, true))
                    {
                        this.updateWin();
                        if (ClickHandler != null)
                            ClickHandler(this);
                    }
                }
            }
            else
            {
                Global.ShowMsg(Resources.msg_no_hw);
            }
        }

        private void leftBtn_MouseDown(object sender, EventArgs e)
        {
            this.leftBtn.BackgroundImage = Resources.deviceLeftBtnPressed;
            this.leftBtn.Refresh();
        }

        private void leftBtn_MouseUP(object sender, EventArgs e)
        {
            this.leftBtn.BackgroundImage = Resources.deviceLeftBtn;
            if (this.deviceIndex > 0)
            {
                this.deviceIndex--;
                this.showDevice();
            }
        }

        private void rightBtn_MouseDown(object sender, EventArgs e)
        {
            this.rightBtn.BackgroundImage = Resources.deviceRightBtnPressed;
            this.rightBtn.Refresh();
        }

        private void rightBtn_MouseUP(object sender, EventArgs e)
        {
            this.rightBtn.BackgroundImage = Resources.deviceRightBtn;
            // The right button stops at the last entry.
            if (this.deviceIndex < Global.deviceList.Count - 1)
            {
                this.deviceIndex++;
                this.showDevice();
            }
        }

        private void deleteBtn_MouseDown(object sender, EventArgs e)
        {
            // No pressed look is shown while deletion is not allowed.
            if (!this.canDelete())
                return;
            this.deleteBtn.BackgroundImage = Resources.deviceDeleteBtnPressed;
            this.deleteBtn.Refresh();
        }

        /// <summary>
        /// Removes the shown device's .dat and .st files and its deviceList entry.
        /// </summary>
        private void deleteBtn_MouseUP(object sender, EventArgs e)
        {
            // The same check as on press decides; when it fails, nothing is deleted.
            if (!this.canDelete())
                return;
            string name = fileName(this.shownSerial());
            File.Delete(name + ".dat");
            File.Delete(name + ".st");
            // showDevice then clamps deviceIndex: deleting the last of three entries, at index 2,
            // leaves index 1 showing.
            Global.deviceList.RemoveAt(this.deviceIndex);
            this.showDevice();
            Global.ShowMsg(Resources.msg_delete_profile_ok);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The two panels sit side by side. modifyBtn and deleteBtn share coordinates but belong to
        /// different panels. The age box's Maximum of 255 matches the single byte written at 108.
        /// </summary>
        private void InitializeComponent()
        {
            this.userPanel = new Panel();
            this.userTitle = new Label();
            this.firstNameLabel = new Label();
            this.lastNameLabel = new Label();
            this.genderLabel = new Label();
            this.ageLabel = new Label();
            this.firstNameTxt = new TextBox();
            this.lastNameTxt = new TextBox();
            this.genderBox = new ComboBox();
            this.ageBox = new NumericUpDown();
            this.modifyBtn = new CustomButton();
            this.devicePanel = new Panel();
            this.deviceTitle = new Label();
            this.serialLabel = new Label();
            this.serialTxt = new Label();
            this.recordsLabel = new Label();
            this.recordsTxt = new Label();
            this.leftBtn = new CustomButton();
            this.rightBtn = new CustomButton();
            this.deleteBtn = new CustomButton();
            ((System.ComponentModel.ISupportInitialize)(this.ageBox)).BeginInit();
            this.userPanel.SuspendLayout();
            this.devicePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // userTitle
            // 
            this.userTitle.AutoSize = true;
            this.userTitle.BackColor = Color.Transparent;
            this.userTitle.Font = new Font("Arial", Global.dpiRatio * 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.userTitle.ForeColor = Color.White;
            this.userTitle.Location = new Point(30, 20);
            this.userTitle.Name = "userTitle";
            this.userTitle.TabIndex = 0;
            this.userTitle.Text = "User information";
            // 
            // firstNameLabel
            // 
            this.firstNameLabel.BackColor = Color.Transparent;
            this.firstNameLabel.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.firstNameLabel.ForeColor = Color.White;
            this.firstNameLabel.Location = new Point(40, 80);
            this.firstNameLabel.Name = "firstNameLabel";
            this.firstNameLabel.Size = new Size(150, 26);
            this.firstNameLabel.TabIndex = 1;
            this.firstNameLabel.Text = "First name";
            this.firstNameLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // firstNameTxt
            // 
            this.firstNameTxt.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.firstNameTxt.Location = new Point(200, 80);
            this.firstNameTxt.MaxLength = 20;
            this.firstNameTxt.Name = "firstNameTxt";
            this.firstNameTxt.Size = new Size(280, 26);
            this.firstNameTxt.TabIndex = 2;
            // 
            // lastNameLabel
            // 
            this.lastNameLabel.BackColor = Color.Transparent;
            this.lastNameLabel.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lastNameLabel.ForeColor = Color.White;
            this.lastNameLabel.Location = new Point(40, 140);
            this.lastNameLabel.Name = "lastNameLabel";
            this.lastNameLabel.Size = new Size(150, 26);
            this.lastNameLabel.TabIndex = 3;
            this.lastNameLabel.Text = "Last name";
            this.lastNameLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lastNameTxt
            // 
            this.lastNameTxt.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lastNameTxt.Location = new Point(200, 140);
            this.lastNameTxt.MaxLength = 16;
            this.lastNameTxt.Name = "lastNameTxt";
            this.lastNameTxt.Size = new Size(280, 26);
            this.lastNameTxt.TabIndex = 4;
            // 
            // genderLabel
            // 
            this.genderLabel.BackColor = Color.Transparent;
            this.genderLabel.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.genderLabel.ForeColor = Color.White;
            this.genderLabel.Location = new Point(40, 200);
            this.genderLabel.Name = "genderLabel";
            this.genderLabel.Size = new Size(150, 26);
            this.genderLabel.TabIndex = 5;
            this.genderLabel.Text = "Gender";
            this.genderLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // genderBox
            // 
            this.genderBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.genderBox.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.genderBox.Location = new Point(200, 200);
            this.genderBox.Name = "genderBox";
            this.genderBox.Size = new Size(280, 26);
            this.genderBox.TabIndex = 6;
            // 
            // ageLabel
            // 
            this.ageLabel.BackColor = Color.Transparent;
            this.ageLabel.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ageLabel.ForeColor = Color.White;
            this.ageLabel.Location = new Point(40, 260);
            this.ageLabel.Name = "ageLabel";
            this.ageLabel.Size = new Size(150, 26);
            this.ageLabel.TabIndex = 7;
            this.ageLabel.Text = "Age";
            this.ageLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ageBox
            // 
            this.ageBox.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ageBox.Location = new Point(200, 260);
            this.ageBox.Maximum = 255;
            this.ageBox.Name = "ageBox";
            this.ageBox.Size = new Size(100, 26);
            this.ageBox.TabIndex = 8;
            // 
            // modifyBtn
            // 
            this.modifyBtn.BackgroundImage = Resources.modifyBtn;
            this.modifyBtn.drawShadow = true;
            this.modifyBtn.FlatAppearance.BorderSize = 0;
            this.modifyBtn.FlatStyle = FlatStyle.Flat;
            this.modifyBtn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.modifyBtn.ForeColor = Color.White;
            this.modifyBtn.glowWidth = 10F;
            this.modifyBtn.Location = new Point(400, 345);
            this.modifyBtn.Name = "modifyBtn";
            this.modifyBtn.shadowColor = Color.FromArgb(76, 0, 0, 0);
            this.modifyBtn.Size = new Size(80, 30);
            this.modifyBtn.TabIndex = 9;
            this.modifyBtn.Text = "Modify";
            this.modifyBtn.textXOffset = 0F;
            this.modifyBtn.textYOffset = 0F;
            this.modifyBtn.UseVisualStyleBackColor = true;
            this.modifyBtn.xOffset = 2F;
            this.modifyBtn.yOffset = 2F;
            // 
            // userPanel
            // 
            this.userPanel.BackgroundImage = Resources.deviceUserInfoBgDisable;
            this.userPanel.BackgroundImageLayout = ImageLayout.Stretch;
            this.userPanel.Controls.Add(this.userTitle);
            this.userPanel.Controls.Add(this.firstNameLabel);
            this.userPanel.Controls.Add(this.firstNameTxt);
            this.userPanel.Controls.Add(this.lastNameLabel);
            this.userPanel.Controls.Add(this.lastNameTxt);
            this.userPanel.Controls.Add(this.genderLabel);
            this.userPanel.Controls.Add(this.genderBox);
            this.userPanel.Controls.Add(this.ageLabel);
            this.userPanel.Controls.Add(this.ageBox);
            this.userPanel.Controls.Add(this.modifyBtn);
            this.userPanel.Location = new Point(80, 70);
            this.userPanel.Name = "userPanel";
            this.userPanel.Size = new Size(540, 410);
            this.userPanel.TabIndex = 0;
            // 
            // deviceTitle
            // 
            this.deviceTitle.AutoSize = true;
            this.deviceTitle.BackColor = Color.Transparent;
            this.deviceTitle.Font = new Font("Arial", Global.dpiRatio * 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.deviceTitle.ForeColor = Color.White;
            this.deviceTitle.Location = new Point(30, 20);
            this.deviceTitle.Name = "deviceTitle";
            this.deviceTitle.TabIndex = 0;
            this.deviceTitle.Text = "Devices on this computer";
            // 
            // leftBtn
            // 
            this.leftBtn.BackgroundImage = Resources.deviceLeftBtn;
            this.leftBtn.FlatAppearance.BorderSize = 0;
            this.leftBtn.FlatStyle = FlatStyle.Flat;
            this.leftBtn.glowWidth = 10F;
            this.leftBtn.Location = new Point(30, 170);
            this.leftBtn.Name = "leftBtn";
            this.leftBtn.Size = new Size(40, 60);
            this.leftBtn.TabIndex = 1;
            this.leftBtn.textXOffset = 0F;
            this.leftBtn.textYOffset = 0F;
            this.leftBtn.transparentBG = true;
            this.leftBtn.UseVisualStyleBackColor = true;
            // 
            // serialLabel
            // 
            this.serialLabel.BackColor = Color.Transparent;
            this.serialLabel.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.serialLabel.ForeColor = Color.White;
            this.serialLabel.Location = new Point(100, 110);
            this.serialLabel.Name = "serialLabel";
            this.serialLabel.Size = new Size(340, 26);
            this.serialLabel.TabIndex = 2;
            this.serialLabel.Text = "Serial number";
            this.serialLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // serialTxt
            // 
            this.serialTxt.BackgroundImage = Resources.deviceEnterSlot;
            this.serialTxt.BackgroundImageLayout = ImageLayout.Stretch;
            this.serialTxt.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.serialTxt.ForeColor = Color.White;
            this.serialTxt.Location = new Point(100, 140);
            this.serialTxt.Name = "serialTxt";
            this.serialTxt.Size = new Size(340, 34);
            this.serialTxt.TabIndex = 3;
            this.serialTxt.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // recordsLabel
            // 
            this.recordsLabel.BackColor = Color.Transparent;
            this.recordsLabel.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.recordsLabel.ForeColor = Color.White;
            this.recordsLabel.Location = new Point(100, 200);
            this.recordsLabel.Name = "recordsLabel";
            this.recordsLabel.Size = new Size(340, 26);
            this.recordsLabel.TabIndex = 4;
            this.recordsLabel.Text = "Stored records";
            this.recordsLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // recordsTxt
            // 
            this.recordsTxt.BackgroundImage = Resources.deviceEnterSlot;
            this.recordsTxt.BackgroundImageLayout = ImageLayout.Stretch;
            this.recordsTxt.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.recordsTxt.ForeColor = Color.White;
            this.recordsTxt.Location = new Point(100, 230);
            this.recordsTxt.Name = "recordsTxt";
            this.recordsTxt.Size = new Size(340, 34);
            this.recordsTxt.TabIndex = 5;
            this.recordsTxt.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // rightBtn
            // 
            this.rightBtn.BackgroundImage = Resources.deviceRightBtn;
            this.rightBtn.FlatAppearance.BorderSize = 0;
            this.rightBtn.FlatStyle = FlatStyle.Flat;
            this.rightBtn.glowWidth = 10F;
            this.rightBtn.Location = new Point(470, 170);
            this.rightBtn.Name = "rightBtn";
            this.rightBtn.Size = new Size(40, 60);
            this.rightBtn.TabIndex = 6;
            this.rightBtn.textXOffset = 0F;
            this.rightBtn.textYOffset = 0F;
            this.rightBtn.transparentBG = true;
            this.rightBtn.UseVisualStyleBackColor = true;
            // 
            // deleteBtn
            // 
            this.deleteBtn.BackgroundImage = Resources.deviceDeleteBtnDisable;
            this.deleteBtn.drawShadow = true;
            this.deleteBtn.FlatAppearance.BorderSize = 0;
            this.deleteBtn.FlatStyle = FlatStyle.Flat;
            this.deleteBtn.Font = new Font("Lucida Sans Unicode", Global.dpiRatio * 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.deleteBtn.ForeColor = Color.White;
            this.deleteBtn.glowWidth = 10F;
            this.deleteBtn.Location = new Point(400, 345);
            this.deleteBtn.Name = "deleteBtn";
            this.deleteBtn.shadowColor = Color.FromArgb(76, 0, 0, 0);
            this.deleteBtn.Size = new Size(80, 30);
            this.deleteBtn.TabIndex = 7;
            this.deleteBtn.Text = "Delete";
            this.deleteBtn.textXOffset = 0F;
            this.deleteBtn.textYOffset = 0F;
            this.deleteBtn.UseVisualStyleBackColor = true;
            this.deleteBtn.xOffset = 2F;
            this.deleteBtn.yOffset = 2F;
            // 
            // devicePanel
            // 
            this.devicePanel.BackgroundImage = Resources.deviceInfoBg;
            this.devicePanel.BackgroundImageLayout = ImageLayout.Stretch;
            this.devicePanel.Controls.Add(this.deviceTitle);
            this.devicePanel.Controls.Add(this.leftBtn);
            this.devicePanel.Controls.Add(this.serialLabel);
            this.devicePanel.Controls.Add(this.serialTxt);
            this.devicePanel.Controls.Add(this.recordsLabel);
            this.devicePanel.Controls.Add(this.recordsTxt);
            this.devicePanel.Controls.Add(this.rightBtn);
            this.devicePanel.Controls.Add(this.deleteBtn);
            this.devicePanel.Location = new Point(660, 70);
            this.devicePanel.Name = "devicePanel";
            this.devicePanel.Size = new Size(540, 410);
            this.devicePanel.TabIndex = 1;
            // 
            // DeviceControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(50, 50, 50);
            this.Controls.Add(this.userPanel);
            this.Controls.Add(this.devicePanel);
            this.DoubleBuffered = true;
            this.Name = "DeviceControl";
            this.Size = new Size(1280, 577);
            ((System.ComponentModel.ISupportInitialize)(this.ageBox)).EndInit();
            this.userPanel.ResumeLayout(false);
            this.userPanel.PerformLayout();
            this.devicePanel.ResumeLayout(false);
            this.devicePanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
