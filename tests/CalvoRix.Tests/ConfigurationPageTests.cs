/*
 * Drives the configuration page through its private handlers and checks which bytes of the
 * device's system block each section's Modify writes. Each test connects a device and builds the
 * page with Page, which calls updateWin before clicking a section button, as MainForm does. It
 * then changes controls and runs Modify, which captures every dialog text shown while the modify
 * handler runs. SysBlock snapshots taken before and after the write are compared with Changed, so
 * a section that writes outside its own fields fails. Two tests clear the CALVORIX_DEVICE
 * environment variable to reach the no-device path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CalvoRix.Tests
{
    public class ConfigurationPageTests
    {
        const string WRITE_OK = "The settings were written to the device.";

        /// <summary>
        /// The page as MainForm shows it (created, then updateWin), with a section button clicked.
        /// </summary>
        static ConfigurationControl Page(string sectionBtn)
        {
            ConfigurationControl page = new ConfigurationControl();
            page.updateWin();
            Priv.Click(page, "sectionBtn_Click", Priv.Get<CustomButton>(page, sectionBtn));
            return page;
        }

        /// <summary>
        /// Returns the dialog texts the Dialogs scope recorded while the Modify button's mouse-up
        /// handler ran.
        /// </summary>
        static List<string> Modify(ConfigurationControl page)
        {
            using (Dialogs d = new Dialogs())
            {
                Priv.Click(page, "modifyBtn_MouseUP");
                return d.Shown;
            }
        }

        static void ClickPair(ConfigurationControl page, int index)
        {
            Priv.Click(page, "pairBtn_Click", Priv.Get<CustomButton[]>(page, "pairBtns")[index]);
        }

        /// <summary>
        /// Gives the indices among bytes 0 to 253 where the two snapshots differ. Bytes 254 and 255
        /// are never compared, so a change only there gives an empty result.
        /// </summary>
        static int[] Changed(byte[] before, byte[] after)
        {
            return Enumerable.Range(0, 254).Where(i => before[i] != after[i]).ToArray();
        }

        [Fact]
        public void BatteryShowsVoltageAndPowerAndBlanksWithoutData()
        {
            string img = Device.Connect();
            // Bytes 22 to 25 hold two values, high byte first: 0x019A is 410 and 0x004B is 75,
            // which are the numbers the voltage and power labels must show.
            Device.Store(img, 22, 0x01, 0x9A, 0x00, 0x4B);
            ConfigurationControl page = Page("batteryBtn");

            Assert.Equal("410", Priv.Get<Label>(page, "voltageTxt").Text);
            Assert.Equal("75", Priv.Get<Label>(page, "powerTxt").Text);
            // The battery section only displays values, so its Modify button stays hidden.
            Assert.False(Priv.Get<CustomButton>(page, "modifyBtn").Visible);

            // After the device is reset, updateWin must blank the voltage instead of keeping the
            // last reading.
            Device.Reset();
            page.updateWin();
            Assert.Equal("", Priv.Get<Label>(page, "voltageTxt").Text);
        }

        [Fact]
        public void ScreenModifyWritesOffTimeAndInverseOnly()
        {
            string img = Device.Connect();
            ConfigurationControl page = Page("screenBtn");
            NumericUpDown seconds = Priv.Get<NumericUpDown>(page, "screenOffNum");
            Assert.Equal(30, seconds.Value);
            // Pair 0 starts with a white fore colour, the colour these tests take as the selected
            // side of a pair.
            Assert.Equal(Color.White, Priv.Get<CustomButton[]>(page, "pairBtns")[0].ForeColor);

            seconds.Value = 300;
            ClickPair(page, 1);
            byte[] before = Device.SysBlock(img);
            Assert.Equal(new[] { WRITE_OK }, Modify(page));
            byte[] after = Device.SysBlock(img);
            // Only 109, 111 and 112 change. Clicking pair 1 sets byte 109 to 1, and byte 110 keeps
            // its 0. 300 seconds is 0x012C, stored high byte first in 111 and 112.
            Assert.Equal(new[] { 109, 111, 112 }, Changed(before, after));
            Assert.Equal(new byte[] { 1, 0, 0x01, 0x2C }, after.Skip(109).Take(4));
        }

        [Fact]
        public void ShutdownModifyWritesPowerOffTimeOnlyAndNeedsTheDevice()
        {
            string img = Device.Connect();
            ConfigurationControl page = Page("shutdownBtn");
            NumericUpDown time = Priv.Get<NumericUpDown>(page, "shutdownNum");
            Assert.Equal(300, time.Value);

            time.Value = 1200;
            byte[] before = Device.SysBlock(img);
            Assert.Equal(new[] { WRITE_OK }, Modify(page));
            byte[] after = Device.SysBlock(img);
            // 1200 is 0x04B0, written high byte first at 113 and 114, and no other byte in the
            // block changes.
            Assert.Equal(new[] { 113, 114 }, Changed(before, after));
            Assert.Equal(new byte[] { 0x04, 0xB0 }, after.Skip(113).Take(2));

            // With the variable cleared, the same Modify reports that no device is connected
            // instead of writing.
            Environment.SetEnvironmentVariable("CALVORIX_DEVICE", null);
            Assert.Equal(new[] { "No device is connected." }, Modify(page));
        }

        [Fact]
        public void TemperatureAndTimeWritesUnitClockAndSetsTheDeviceDate()
        {
            string img = Device.Connect();
            // Bytes 121 and 122 start at 1, so pairs 3 and 5 show as selected. Clicking pairs 2
            // and 4 must then write both bytes back to 0.
            Device.Store(img, 121, 1, 1);
            ConfigurationControl page = Page("temperatureBtn");
            CustomButton[] pairs = Priv.Get<CustomButton[]>(page, "pairBtns");
            CustomButton dateBtn = Priv.Get<CustomButton>(page, "dateBtn");
            Assert.Equal(Color.White, pairs[3].ForeColor);
            Assert.Equal(Color.White, pairs[5].ForeColor);
            Assert.Equal(DateTime.Now.ToString("dd-MM-yy"), dateBtn.Text);

            ClickPair(page, 2);
            ClickPair(page, 4);
            Priv.Click(page, "dateBtn_MouseUP");
            DatePickerControl picker = Priv.Get<DatePickerControl>(page, "datePickerControl1");
            // Setting 2027-05-17 and confirming the calendar makes the next Modify also set the
            // device date. It is read back as year 27, month 5 and day 17, and shown in dd-MM-yy
            // form as 17-05-27.
            picker.setDate(2027, 5, 17);
            picker.CalendarControlSelected(null);
            Assert.Equal(new[] { WRITE_OK }, Modify(page));
            Assert.Equal(new byte[] { 0, 0 }, Device.SysBlock(img).Skip(121).Take(2));
            Assert.True(Global.sysData.getSysData(true));
            Assert.Equal(new byte[] { 27, 5, 17 }, Global.sysData.date.Take(3));
            Assert.Equal("17-05-27", dateBtn.Text);

            // The PC time button brings the date back to today, and Modify writes it again.
            Priv.Click(page, "pcTimeBtn_MouseUP");
            Assert.Equal(new[] { WRITE_OK }, Modify(page));
            Assert.Equal(DateTime.Now.ToString("dd-MM-yy"), dateBtn.Text);
        }

        [Fact]
        public void DatePickerClosesOnAClickOutsideIt()
        {
            Device.Connect();
            ConfigurationControl page = Page("temperatureBtn");
            Priv.Click(page, "dateBtn_MouseUP");
            DatePickerControl picker = Priv.Get<DatePickerControl>(page, "datePickerControl1");
            Assert.True(picker.Visible);

            // A click inside the picker's calendar leaves the picker open. Only a click elsewhere,
            // here on the page itself, hides it.
            page.CloseDialog(Priv.Get<CalendarControl>(picker, "calendarControl1"));
            Assert.True(picker.Visible);
            page.CloseDialog(page);
            Assert.False(picker.Visible);
        }
    }
}
