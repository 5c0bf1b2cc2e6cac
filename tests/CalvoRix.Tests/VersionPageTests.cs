/*
 * Drives the version page and the main form through their private handlers to check the device
 * info view, the restoring of settings saved on the computer, which languages are offered, and
 * firmware writing to the device image. Each test starts from Device.Connect or Device.Reset, so
 * Global and the stored folders begin fresh. Firmware files placed under Upgrade decide which
 * languages and versions exist. A Dialogs object is opened just before any handler that shows a
 * modal window; its timer ticks in that window's message loop, records the window and closes it,
 * so the handler can return.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CalvoRix.Tests
{
    public class VersionPageTests
    {
        /// <summary>
        /// The version page as MainForm shows it: created, then updateWin (Local Update view).
        /// </summary>
        static VersionControl Page()
        {
            VersionControl page = new VersionControl();
            // The info test calls updateWin again after Reset to see the blank view, so the page
            // shows the state from its last updateWin.
            page.updateWin();
            return page;
        }

        static byte[] Firmware(int language, int version, int length)
        {
            byte[] fw = new byte[length];
            // The seed ties the bytes to language and version, so the same content comes back on
            // each run and can be compared with what reaches the flash.
            new Random(language * 100 + version).NextBytes(fw);
            // Files are named fw-language-version.bin. Version 14 is shown as 1.4 and version 15
            // as 1.5.
            File.WriteAllBytes(Global.getRootPath() + "Upgrade\\fw-" + language + "-" + version + ".bin", fw);
            return fw;
        }

        [Fact]
        public void DeviceInfoShowsTheSerialAndVersionAndIsBlankWithoutADevice()
        {
            Device.Connect(42);
            VersionControl page = Page();
            DeviceInfoControl info = Priv.Get<DeviceInfoControl>(page, "deviceInfoControl1");
            string[] texts = info.Controls.Cast<Control>().Select(c => c.Text).ToArray();
            Assert.Contains("0000000042", texts);
            // The default image shows firmware 1.4 next to the serial padded to ten digits.
            Assert.Contains("1.4", texts);

            Device.Reset();
            page.updateWin();
            Assert.DoesNotContain("0000000042", info.Controls.Cast<Control>().Select(c => c.Text));
        }

        [Fact]
        public void RecoverWritesTheSavedSettingsBack()
        {
            string img = Device.Connect(42);
            Global.sysData.saveSysData();    // as MainForm.usbPlugged does at each connection
            byte[] saved = Device.SysBlock(img);
            // Byte 0 is changed on a copy and written to the device, so the restore has something
            // to undo.
            byte[] changed = (byte[])Global.sysData.data.Clone();
            changed[0] = 55;
            Global.sysData.setSysTemData(changed, false);
            Assert.Equal(55, Device.SysBlock(img)[0]);

            VersionControl page = Page();
            // recoverBtn_Click only opens the recover view. The MouseUP that writes shows a
            // message box, so Dialogs is created between the two calls.
            Priv.Click(page, "recoverBtn_Click");
            using (Dialogs d = new Dialogs())
            {
                Priv.Click(Priv.Get<RecoverControl>(page, "recoverControl1"), "recoverBtn_MouseUP");
                Assert.Equal(new[] { Properties.Resources.msg_reset_ok }, d.Shown);
            }
            Assert.Equal(saved, Device.SysBlock(img));
        }

        [Fact]
        public void RecoverWithNothingSavedSaysSoAndWritesNothing()
        {
            string img = Device.Connect(42);
            // No saveSysData follows Connect here, so the restore has nothing to write.
            byte[] before = Device.SysBlock(img);
            VersionControl page = Page();
            Priv.Click(page, "recoverBtn_Click");
            using (Dialogs d = new Dialogs())
            {
                Priv.Click(Priv.Get<RecoverControl>(page, "recoverControl1"), "recoverBtn_MouseUP");
                Assert.Equal(new[] { "No settings of this device are saved on this computer." }, d.Shown);
            }
            Assert.Equal(before, Device.SysBlock(img));
        }

        [Fact]
        public void OnlyLanguagesWithFirmwareAreOfferedAndTheChoiceNamesTheMenu()
        {
            Device.Reset();
            Firmware(1, 14, 100);
            Firmware(3, 14, 100);
            // MainForm is shown inside Dialogs so that any message box it opens at start gets
            // closed.
            using (new Dialogs())
            {
                MainForm f = new MainForm();
                f.Show();
                LangSelectControl popup = Priv.Get<LangSelectControl>(f, "langSelectControl1");
                CustomButton[] buttons = new[] { "englishBtn", "frenchBtn", "germanBtn", "russianBtn", "polichBtn", "greekBtn" }
                    .Select(n => Priv.Get<CustomButton>(popup, n)).ToArray();
                // Only French (1) and Russian (3) have files, following the button order english,
                // french, german, russian, polich, greek.
                Assert.Equal(new[] { false, true, false, true, false, false }, buttons.Select(b => b.Enabled));

                // Both press and release are sent with the Russian button as sender. langSelected
                // becomes its index 3, and the menu button shows its name.
                Priv.Click(popup, "Btn_MouseDown", buttons[3]);
                Priv.Click(popup, "Btn_MouseUP", buttons[3]);
                Assert.Equal(3, Global.langSelected);
                Assert.Equal("Russian", Priv.Get<CustomButton>(Priv.Get<MenuControl>(f, "menuControl1"), "langBtn").Text);
                f.Dispose();
            }
        }

        [Fact]
        public void UpgradeShowsTheNewestVersionAndWritesTheChosenLanguagesFile()
        {
            string img = Device.Connect(42);
            Firmware(0, 16, 3000);
            Firmware(1, 14, 3000);
            byte[] fw = Firmware(1, 15, 2500);
            Global.langSelected = 1;
            VersionControl page = Page();
            Priv.Click(page, "upgradeBtn_MouseUP");
            UpgradeControl upgrade = Priv.Get<UpgradeControl>(page, "upgradeControl1");
            // Language 0's version 16 is ignored. Of language 1's versions 14 and 15, the newest,
            // 15, is shown as 1.5.
            Assert.Equal("1.5", Priv.Get<Label>(upgrade, "versionTxt").Text);

            using (Dialogs d = new Dialogs().Answer(typeof(UpgradeEndForm), DialogResult.OK))
            {
                Priv.Click(upgrade, "syncBtn_MouseUP");
                Assert.Equal(new[] { "UpgradeEndForm" }, d.Shown);
            }
            // The 2500 bytes of version 15 land at FLASH and the byte after them still reads 0xFF,
            // so nothing past the file is written.
            Assert.Equal(fw, Device.Read(img, Device.FLASH, fw.Length));
            Assert.Equal(0xFF, Device.Read(img, Device.FLASH + fw.Length, 1)[0]);
        }

        [Fact]
        public void ADeviceThatStopsAnsweringMidwayFailsAtItsBlock()
        {
            string img = Device.Connect(42);
            Firmware(0, 14, 3000);
            // Language 0 is chosen, so its 3000-byte version 14 file is the one sent.
            Global.langSelected = 0;
            // Block 0 takes four commands, block 1's flash write is the first one refused.
            uint answered = BitConverter.ToUInt32(Device.Read(img, 0x10, 4), 0);
            Device.Write(img, 0xC, BitConverter.GetBytes(answered + 5));
            using (Dialogs d = new Dialogs())
            {
                // Shown directly, UpgradeForm does the upgrade itself and closes with No on
                // failure. The message ends with 400, which is block 1's start in hex when blocks
                // are 1024 bytes.
                Assert.Equal(DialogResult.No, new UpgradeForm().ShowDialog());
                Assert.Equal(new[] { Properties.Resources.msg_data_transfer_error_addr + "400" }, d.Shown);
            }
        }
    }
}
