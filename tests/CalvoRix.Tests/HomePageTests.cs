/*
 * Checks the home page against a device connected with a serial, a type and, for most tests, 50
 * stored records. Page calls updateWin after construction, as MainForm does, and Import clicks the
 * data-import handler and returns the dialog texts it produced. The tests cover importing records
 * into the DAT file and chart totals recomputed from the raw 8-byte records. They also cover the
 * reset-puff and reset-flavor writes with their effect on the system block, flavor button labels
 * and page numbers, and the no-device path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace CalvoRix.Tests
{
    public class HomePageTests
    {
        /// <summary>
        /// The home page as MainForm shows it: created, then updateWin.
        /// </summary>
        static HomeControl Page()
        {
            HomeControl home = new HomeControl();
            home.updateWin();
            return home;
        }

        static List<string> Import(HomeControl home)
        {
            using (Dialogs d = new Dialogs())
            {
                Priv.Click(home, "dataImportBtn_MouseUP");
                return d.Shown;
            }
        }

        [Fact]
        public void DataImportStoresTheDeviceRecordsOnceAndSaysHowMany()
        {
            string img = Device.Connect(42, 1, 50);
            HomeControl home = Page();

            // The second import finds nothing new, so records are stored only once. The file holds
            // exactly the 400 bytes of the 50 records.
            Assert.Equal(new[] { "Read the record number: 50" }, Import(home));
            Assert.Equal(new[] { "Read the record number: 0" }, Import(home));
            Assert.Equal(Device.Read(img, Device.RECORDS, 50 * 8), File.ReadAllBytes(Global.getRootPath() + "DAT\\0000000042.dat"));
        }

        [Fact]
        public void ChartColumnsFollowTheLast13DaysByPuffsThenTimeThenEnergy()
        {
            string img = Device.Connect(42, 1, 50);
            Global.deviceList.Add(10000000042UL);    // as MainForm.usbPlugged lists the device
            HomeControl home = Page();
            Import(home);
            // The raw records are read straight from the device so the expected chart is worked
            // out apart from the page's own code.
            byte[] rec = Device.Read(img, Device.RECORDS, 50 * 8);
            Chart chart = Priv.Get<Chart>(home, "chart1");

            string[] buttons = { null, "byTimeBtn_Click", "byEnergyBtn_Click" };
            for (int mode = 0; mode < 3; mode++)
            {
                if (buttons[mode] != null)
                    Priv.Click(home, buttons[mode]);
                double[] days = new double[13];
                for (int i = 0; i < 50; i++)
                {
                    byte[] r = rec.Skip(i * 8).Take(8).ToArray();
                    // Each record's date packs the year into the low 7 bits of byte 0 and the
                    // month into the high nibble of byte 1. The day is bit 7 of byte 0 placed
                    // above the low nibble of byte 1. For example, bytes 0x98 and 0x3A give
                    // 2024-03-26.
                    DateTime date = new DateTime(2000 + (r[0] & 0x7F), r[1] >> 4, (r[0] >> 7) << 4 | r[1] & 0xF);
                    // Index 12 is today and index 0 is twelve days ago. Older records give a
                    // negative index and are skipped.
                    int day = 12 - (int)(DateTime.Today - date).TotalDays;
                    if (day >= 0)
                        days[day] += mode == 0 ? 1 : mode == 1 ? r[7] / 10.0 : r[6] / 10.0 * r[6] / r[5] * r[7] / 10.0;
                }
                // Requiring more than five non-empty days keeps the check from passing on an empty
                // chart. The chart's series are summed per point and matched to six decimals.
                Assert.True(days.Count(v => v > 0) > 5);
                for (int day = 0; day < 13; day++)
                    Assert.Equal(days[day], chart.Series.Sum(s => s.Points[day].YValues[0]), 6);
            }
        }

        [Fact]
        public void ResetPuffClearsTheCurrentPuffsOnlyOnYes()
        {
            string img = Device.Connect(42, 1, 50);
            HomeControl home = Page();
            Assert.Equal("1050", Priv.Get<Label>(home, "totalPuffsTxt").Text);
            Label current = Priv.Get<Label>(home, "currentPuffsTxt");
            Assert.Equal("50", current.Text);
            Assert.True(current.Height >= current.Font.Height);    // Mono draws no line taller than its label
            byte[] before = Device.SysBlock(img);

            // Answering No in ResetPuffForm must leave the whole system block unchanged.
            using (new Dialogs().Answer(typeof(ResetPuffForm), f => Priv.Click(f, "noBtn_MouseUP")))
                Priv.Click(home, "resetPuffBtn_MouseUP");
            Assert.Equal(before, Device.SysBlock(img));

            using (Dialogs d = new Dialogs().Answer(typeof(ResetPuffForm), f => Priv.Click(f, "yesBtn_MouseUP")))
            {
                Priv.Click(home, "resetPuffBtn_MouseUP");
                // ResetPuffForm is recorded as a shown dialog ahead of the write confirmation.
                Assert.Equal(new[] { "ResetPuffForm", "The settings were written to the device." }, d.Shown);
            }
            byte[] after = Device.SysBlock(img);
            // Yes zeroes bytes 2 to 5 only and leaves bytes 6 to 253 unchanged. The total stays
            // 1050 while the current count drops to 0.
            Assert.Equal(new byte[4], after.Skip(2).Take(4));
            Assert.Equal(before.Skip(6).Take(248), after.Skip(6).Take(248));
            Assert.Equal("0", current.Text);
            Assert.Equal("1050", Priv.Get<Label>(home, "totalPuffsTxt").Text);

            // A restart reads the device again.
            Global.Init();
            Global.scsi.CheckUsb();
            Global.sysData.getSysData(true);
            Assert.Equal("0", Priv.Get<Label>(Page(), "currentPuffsTxt").Text);
        }

        [Fact]
        public void ResetFlavorClearsTheFlavorTables()
        {
            string img = Device.Connect(42, 1, 0);
            byte[] data = (byte[])Global.sysData.data.Clone();
            // Flavor names go at 152, 184 and 216, 32 bytes apart, and byte 130 is set to 7. The
            // first button shows MINTBERY split into three-letter groups joined by dashes.
            Encoding.UTF8.GetBytes("MINTBERY").CopyTo(data, 152);
            Encoding.UTF8.GetBytes("COLA").CopyTo(data, 184);
            Encoding.UTF8.GetBytes("LIME").CopyTo(data, 216);
            data[130] = 7;
            Assert.True(Global.sysData.setSysTemData(data, false));
            HomeControl home = Page();
            Assert.Equal("MIN-TBE-RY", Priv.Get<Button>(home, "flavorOneBtn").Text);

            using (Dialogs d = new Dialogs())
            {
                Priv.Click(home, "resetFlavorBtn_MouseUP");
                Assert.Equal(new[] { "The settings were written to the device." }, d.Shown);
            }
            byte[] block = Device.SysBlock(img);
            // The reset zeroes the 96 bytes from 128, which covers byte 130 and all three names,
            // and sets byte 117 to 3.
            Assert.Equal(new byte[96], block.Skip(128).Take(96));
            Assert.Equal(3, block[117]);
            Assert.Equal("", Priv.Get<Button>(home, "flavorOneBtn").Text);
            Assert.Equal("", Priv.Get<Button>(home, "flavorThreeBtn").Text);
        }

        [Fact]
        public void FlavorButtonsOpenPages4To6()
        {
            Device.Connect(42, 1, 0);
            HomeControl home = Page();
            List<byte> pages = new List<byte>();
            home.PageChangeClick += (sender, page) => pages.Add(page);

            Priv.Click(home, "flavorOneBtn_Click");
            Priv.Click(home, "flavorTwoBtn_Click");
            Priv.Click(home, "flavorThreeBtn_Click");
            // Each flavor button raises PageChangeClick with its own page: 4, 5 and 6, in that
            // order.
            Assert.Equal(new byte[] { 4, 5, 6 }, pages);
        }

        [Fact]
        public void ResetPuffWithoutDeviceSaysSoAndWritesNothing()
        {
            string img = Device.Connect(42, 1, 50);
            HomeControl home = Page();
            byte[] before = Device.SysBlock(img);
            // The page still holds the data it read. With the variable cleared, the confirmed
            // reset reports that no device is connected, and the block stays as it was.
            Environment.SetEnvironmentVariable("CALVORIX_DEVICE", null);

            using (Dialogs d = new Dialogs().Answer(typeof(ResetPuffForm), f => Priv.Click(f, "yesBtn_MouseUP")))
            {
                Priv.Click(home, "resetPuffBtn_MouseUP");
                Assert.Equal(new[] { "ResetPuffForm", "No device is connected." }, d.Shown);
            }
            Assert.Equal(before, Device.SysBlock(img));
        }

        [Fact]
        public void Type3DeviceShowsOneFlavorAndOnlyItOpensItsPage()
        {
            Device.Connect(42, 3, 0);
            byte[] data = (byte[])Global.sysData.data.Clone();
            // On a type 3 device the single flavor name is read from 162 and shown as COL-A. The
            // second and third buttons raise no page change.
            Encoding.UTF8.GetBytes("COLA").CopyTo(data, 162);
            Assert.True(Global.sysData.setSysTemData(data, false));
            HomeControl home = Page();
            Assert.Equal("COL-A", Priv.Get<Button>(home, "flavorOneBtn").Text);
            List<byte> pages = new List<byte>();
            home.PageChangeClick += (sender, page) => pages.Add(page);

            Priv.Click(home, "flavorOneBtn_Click");
            Priv.Click(home, "flavorTwoBtn_Click");
            Priv.Click(home, "flavorThreeBtn_Click");
            Assert.Equal(new byte[] { 4 }, pages);
        }
    }
}
