/*
 * Tests the device page: editing the stored user, and stepping through and deleting stored device
 * profiles. The first test wires ClickHandler to a TopControl as the main form does, so a
 * successful Modify refreshes the top bar. The second test creates .dat and .st files in the DAT
 * folder for three serials and adds matching entries to Global.deviceList. It then drives the
 * arrow and delete handlers, and a delete on the connected device must keep that device's files
 * and entry.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace CalvoRix.Tests
{
    public class DevicePageTests
    {
        [Fact]
        public void ModifyWritesTheUserAndTheTopBarShowsTheNewName()
        {
            string img = Device.Connect(42, 1, 0, "--first", "Annabel", "--last", "Leeward");
            DeviceControl page = new DeviceControl();
            TopControl top = new TopControl();
            page.ClickHandler += s => top.updateWin();    // as MainForm.DeviceControlClick
            page.updateWin();
            TextBox first = Priv.Get<TextBox>(page, "firstNameTxt"), last = Priv.Get<TextBox>(page, "lastNameTxt");
            Assert.Equal("Annabel", first.Text);
            Assert.Equal("Leeward", last.Text);

            first.Text = "Bo";
            last.Text = "Ray";
            Priv.Get<ComboBox>(page, "genderBox").SelectedIndex = 2;
            Priv.Get<NumericUpDown>(page, "ageBox").Value = 30;
            using (Dialogs d = new Dialogs())
            {
                Priv.Click(page, "modifyBtn_MouseUP");
                Assert.Equal(new[] { "The settings were written to the device." }, d.Shown);
            }

            // Names are stored as zero-padded UTF-8: the last name in 16 bytes from 71 and the
            // first name in 20 bytes from 87. Gender follows at 107 and age at 108.
            byte[] b = Device.SysBlock(img);
            Assert.Equal(Encoding.UTF8.GetBytes("Bo").Concat(new byte[18]), b.Skip(87).Take(20));
            Assert.Equal(Encoding.UTF8.GetBytes("Ray").Concat(new byte[13]), b.Skip(71).Take(16));
            Assert.Equal(2, b[107]);
            Assert.Equal(30, b[108]);
            Assert.Equal("Bo Ray", Priv.Get<Label>(top, "name").Text);
        }

        [Fact]
        public void ArrowsStepThroughStoredDevicesAndDeleteSparesTheConnectedOne()
        {
            Device.Connect(42);
            string dat = Global.getRootPath() + "DAT\\";
            foreach (string serial in new[] { "0000000042", "0000000007", "0000000008" })
            {
                // The .dat sizes set the record counts. Serial 7 gets 24 bytes and is shown as 3
                // records, so each record takes 8 bytes.
                File.WriteAllBytes(dat + serial + ".dat", new byte[serial == "0000000007" ? 24 : 8]);
                File.WriteAllBytes(dat + serial + ".st", new byte[0x11E]);
            }
            Global.deviceList.AddRange(new[] { 10000000042UL, 10000000007UL, 8UL });
            DeviceControl page = new DeviceControl();
            page.updateWin();
            Label serialTxt = Priv.Get<Label>(page, "serialTxt"), recordsTxt = Priv.Get<Label>(page, "recordsTxt");

            using (Dialogs d = new Dialogs())
            {
                Assert.Equal("42", serialTxt.Text);
                Priv.Click(page, "deleteBtn_MouseUP");
                Assert.True(File.Exists(dat + "0000000042.dat"));
                Assert.Equal(3, Global.deviceList.Count);

                // From the connected device 42, two steps right reach 8, and one step left goes
                // back to 7.
                Priv.Click(page, "rightBtn_MouseUP");
                Priv.Click(page, "rightBtn_MouseUP");
                Assert.Equal("8", serialTxt.Text);
                Priv.Click(page, "leftBtn_MouseUP");
                Assert.Equal("7", serialTxt.Text);
                Assert.Equal("3", recordsTxt.Text);

                // Deleting 7 removes both of its files and its list entry, and the page then shows
                // the next stored device, 8.
                Priv.Click(page, "deleteBtn_MouseUP");
                Assert.Equal(new[] { "The profile was deleted." }, d.Shown);
            }
            Assert.False(File.Exists(dat + "0000000007.dat") || File.Exists(dat + "0000000007.st"));
            Assert.True(File.Exists(dat + "0000000008.dat"));
            Assert.Equal(new[] { 10000000042UL, 8UL }, Global.deviceList);
            Assert.Equal("8", serialTxt.Text);
        }
    }
}
