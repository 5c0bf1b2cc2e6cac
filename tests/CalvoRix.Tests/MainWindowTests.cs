/*
 * Starts the full MainForm with Show, the way Program.Main runs it, and drives it through private
 * handlers. Device.Reset and Device.Plug prepare the device before the form starts. Global.Init,
 * called after files are put in DAT, makes those profiles appear in Global.deviceList. Menu
 * invokes the menu handler for a named button, and Entry presses and releases one popup button.
 * The tests check page switching, the extended menu for type 3, the exit prompt, what startup
 * reads and writes, the order of the device list, and the bad-block and safe-mode cases.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace CalvoRix.Tests
{
    /// <summary>
    /// The main window as Program.Main starts it: menus, popups, exit, and reading the device.
    /// </summary>
    public class MainWindowTests
    {
        static MainForm Start()
        {
            MainForm f = new MainForm();
            f.Show();
            return f;
        }

        static T Page<T>(MainForm f, string name)
        {
            return Priv.Get<T>(f, name);
        }

        static void Menu(MainForm f, string button)
        {
            MenuControl menu = Page<MenuControl>(f, "menuControl1");
            // The language button has its own handler. Every other menu button goes through the
            // shared Btn_Click, with the button itself as sender.
            Priv.Call(menu, button == "langBtn" ? "langBtn_Click" : "Btn_Click", Priv.Get<CustomButton>(menu, button), EventArgs.Empty);
        }

        static void Entry(ModelSelectControl popup, int index)
        {
            // Popup entries are addressed by their position in the popup's Controls. Mouse down
            // and then mouse up are sent, in that order.
            CustomButton btn = (CustomButton)popup.Controls[index];
            Priv.Click(popup, "Btn_MouseDown", btn);
            Priv.Click(popup, "Btn_MouseUP", btn);
        }

        [Fact]
        public void MenuButtonsAndPopupsShowTheirPages()
        {
            Device.Reset();
            using (new Dialogs())
            {
                MainForm f = Start();
                // The bottom bar must sit at y 688 across the full 1280-pixel width, 35 pixels
                // high.
                Assert.Equal(new System.Drawing.Rectangle(0, 688, 1280, 35), Page<BottomControl>(f, "bottomControl1").Bounds);
                Assert.True(Page<HomeControl>(f, "homeControl1").Visible);
                // With no device, home shows label7. The startup test expects it hidden once a
                // device has been read.
                Assert.True(Priv.Get<Label>(Page<HomeControl>(f, "homeControl1"), "label7").Visible);

                Menu(f, "vaporingRecordBtn");
                Assert.True(Page<VaporingRecordControl>(f, "vaporingRecordControl1").Visible);
                Assert.False(Page<HomeControl>(f, "homeControl1").Visible);
                Menu(f, "configurationBtn");
                Assert.True(Page<ConfigurationControl>(f, "configurationControl1").Visible);
                Menu(f, "versionBtn");
                Assert.True(Page<VersionControl>(f, "versionControl1").Visible);
                Menu(f, "deviceBtn");
                Assert.True(Page<DeviceControl>(f, "deviceControl1").Visible);

                ModelSelectControl popup = Page<ModelSelectControl>(f, "modelSelectControl1");
                string[] pages = { "vwControl1", "modeControl1", "homeScrControl1", "alarmSetControl1" };
                // Each of the first four entries of the model popup closes the popup, shows its
                // page and sets Global.menuSelected to its own index.
                for (int i = 0; i < pages.Length; i++)
                {
                    Menu(f, "modelSettingsBtn");
                    Assert.True(popup.Visible);
                    Entry(popup, i);
                    Assert.False(popup.Visible);
                    Assert.True(Page<CustUserControl>(f, pages[i]).Visible);
                    Assert.Equal(i, Global.menuSelected);
                }

                Menu(f, "langBtn");
                Assert.True(Page<LangSelectControl>(f, "langSelectControl1").Visible);
                f.Dispose();
            }
        }

        [Fact]
        public void DeviceTypeThreeGetsTheExtendedMenu()
        {
            Device.Reset();
            // A type 3 device opens ModelSelectControl1 instead of the standard popup, and that
            // popup's sixth entry leads to the password page.
            Device.Plug(42, 3);
            using (new Dialogs())
            {
                MainForm f = Start();
                ModelSelectControl1 popup = Page<ModelSelectControl1>(f, "modelSelectControl11");
                Menu(f, "modelSettingsBtn");
                Assert.True(popup.Visible);
                Assert.False(Page<ModelSelectControl>(f, "modelSelectControl1").Visible);
                Entry(popup, 5);
                Assert.True(Page<PasswordControl>(f, "passwordControl1").Visible);
                f.Dispose();
            }
        }

        [Fact]
        public void ClosingAsksAndOnlyExitCloses()
        {
            Device.Reset();
            MainForm f = Start();
            // Answering No in the exit dialog cancels the close. Only Yes lets Close dispose the
            // form.
            using (new Dialogs().Answer(typeof(ExitForm), DialogResult.No))
                f.Close();
            Assert.False(f.IsDisposed);

            using (new Dialogs().Answer(typeof(ExitForm), DialogResult.Yes))
                f.Close();
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void StartReadsTheDeviceAndStoresTheLogin()
        {
            Device.Reset();
            string img = Device.Plug(42, 1, 0, "--first", "Ann", "--last", "Lee");
            using (new Dialogs())
            {
                MainForm f = Start();
                TopControl top = Page<TopControl>(f, "topControl1");
                // Startup reads the system block and shows the first and last name in the top bar.
                // Trim allows for padding around the text.
                Assert.Equal("Ann Lee", Priv.Get<Label>(top, "name").Text.Trim());
                HomeControl home = Page<HomeControl>(f, "homeControl1");
                Assert.False(Priv.Get<Label>(home, "label7").Visible);
                Assert.Equal(Global.sysData.totalPuffs.ToString(), Priv.Get<Label>(home, "totalPuffsTxt").Text);
                Assert.Equal(Global.sysData.puffs.ToString(), Priv.Get<Label>(home, "currentPuffsTxt").Text);
                DateTime now = DateTime.Now;
                // The last login is shown as the day number, then the resource string month1 to
                // month12 for the current month, then a comma and the full year.
                Assert.Equal(now.Day + " " + Properties.Resources.ResourceManager.GetString("month" + now.Month) + ", " + now.Year,
                    Priv.Get<Label>(top, "lastLogin").Text);

                byte[] block = Device.SysBlock(img);
                // Startup writes today's date into bytes 68 to 70 as two-digit year, month and
                // day. It also creates the .dat file and a 0x11E-byte .st file for serial 42, and
                // puts the device first in the list.
                Assert.Equal(new byte[] { (byte)(now.Year % 100), (byte)now.Month, (byte)now.Day }, new[] { block[68], block[69], block[70] });
                Assert.True(File.Exists(Global.getRootPath() + "DAT\\0000000042.dat"));
                Assert.Equal(0x11E, new FileInfo(Global.getRootPath() + "DAT\\0000000042.st").Length);
                Assert.Equal(10000000042UL, Global.deviceList[0]);
                f.Dispose();
            }
        }

        [Fact]
        public void AStoredDeviceMovesToTheFrontWhenPlugged()
        {
            Device.Reset();
            // Empty .dat files for 7 and 42 exist before Init, so both are listed before the
            // device is plugged. Plugging 42 then moves it ahead of 7.
            File.Create(Global.getRootPath() + "DAT\\0000000007.dat").Dispose();
            File.Create(Global.getRootPath() + "DAT\\0000000042.dat").Dispose();
            Global.Init();
            Device.Plug(42);
            using (new Dialogs())
            {
                MainForm f = Start();
                Assert.Equal(new[] { 10000000042UL, 10000000007UL }, Global.deviceList.ToArray());
                f.Dispose();
            }
        }

        [Fact]
        public void ANewDeviceJoinsTheStoredListInFront()
        {
            Device.Reset();
            File.Create(Global.getRootPath() + "DAT\\0000000042.dat").Dispose();
            Global.Init();
            // A serial with no stored file is added at the front of the list, not appended.
            Device.Plug(77);
            using (new Dialogs())
            {
                MainForm f = Start();
                Assert.Equal(new[] { 10000000077UL, 10000000042UL }, Global.deviceList.ToArray());
                f.Dispose();
            }
        }

        [Fact]
        public void ADeviceWithABadChecksumIsLeftUntouched()
        {
            Device.Reset();
            string img = Device.Plug(42);
            // Flipping the low bit of byte 255 of the system block is enough for startup to mark
            // the data invalid.
            Device.Write(img, Device.SYS + 255, new[] { (byte)(Device.Read(img, Device.SYS + 255, 1)[0] ^ 1) });
            // The header's command count and the transfer buffer (0x200) change with any read.
            int length = (int)new FileInfo(img).Length - Device.RECORDS;
            byte[] sys = Device.Read(img, Device.SYS, 256), stored = Device.Read(img, Device.RECORDS, length);
            using (new Dialogs())
            {
                MainForm f = Start();
                Assert.False(Global.sysData.valid);
                f.Dispose();
            }
            Assert.Equal(sys, Device.Read(img, Device.SYS, 256));
            Assert.Equal(stored, Device.Read(img, Device.RECORDS, length));
            // Startup then changes neither the system block nor the records area, and creates no
            // file in DAT.
            Assert.Empty(Directory.GetFiles(Global.getRootPath() + "DAT"));
        }

        [Fact]
        public void SafeModeSaysSoWritesNothingAndLeavesOnlyTheUpgrade()
        {
            Device.Reset();
            // With --safe, startup shows msg_safe_mode, and the system block stays unchanged even
            // after a confirmed puff reset.
            string img = Device.Plug(42, 1, 0, "--safe");
            byte[] before = Device.Read(img, Device.SYS, 256);
            byte[] fw = new byte[2500];
            // A seeded Random gives the same 2500 firmware bytes on each run, and the file is
            // placed in the Upgrade folder for the sync to send.
            new Random(1).NextBytes(fw);
            File.WriteAllBytes(Global.getRootPath() + "Upgrade\\fw-0-15.bin", fw);
            Global.langSelected = 0;
            using (Dialogs d = new Dialogs().Answer(typeof(ResetPuffForm), r => Priv.Click(r, "yesBtn_MouseUP"))
                                            .Answer(typeof(UpgradeEndForm), DialogResult.OK))
            {
                MainForm f = Start();
                Assert.Contains(Properties.Resources.msg_safe_mode, d.Shown);
                Assert.Equal(before, Device.Read(img, Device.SYS, 256));
                Priv.Click(Page<HomeControl>(f, "homeControl1"), "resetPuffBtn_MouseUP");
                Assert.Equal(before, Device.Read(img, Device.SYS, 256));

                // In safe mode the record menu leaves home showing. The version page still opens,
                // and its sync writes the firmware to flash byte for byte.
                Menu(f, "vaporingRecordBtn");
                Assert.True(Page<HomeControl>(f, "homeControl1").Visible);
                Menu(f, "versionBtn");
                VersionControl version = Page<VersionControl>(f, "versionControl1");
                Assert.True(version.Visible);
                Priv.Click(version, "upgradeBtn_MouseUP");
                Priv.Click(Priv.Get<UpgradeControl>(version, "upgradeControl1"), "syncBtn_MouseUP");
                Assert.Equal(fw, Device.Read(img, Device.FLASH, fw.Length));
                f.Dispose();
            }
        }
    }
}
