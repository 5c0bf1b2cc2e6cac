/*
 * Drives the mode, alarm and password pages through their private handlers by name. It checks both
 * what each page shows after updateWin and the bytes Device.SysBlock reads back from the connected
 * image after Modify. Each test first connects a fresh device, or resets it for the no-device
 * case, and Modify asserts the one message the page shows.
 */
using System;
using System.Windows.Forms;
using CalvoRix.Properties;
using Xunit;

namespace CalvoRix.Tests
{
    public class ModeAlarmPasswordTests
    {
        /// <summary>
        /// Runs the page's modify handler inside a Dialogs scope and requires exactly one message,
        /// equal to shown, so an extra or missing dialog fails the test.
        /// </summary>
        static void Modify(CustUserControl page, string shown)
        {
            using (Dialogs d = new Dialogs())
            {
                Priv.Click(page, "modifyBtn_MouseUP");
                Assert.Equal(new[] { shown }, d.Shown);
            }
        }

        static string Digits(PasswordControl page)
        {
            // Joins the Text of every label in digitTxt in array order, so label 0 gives the
            // leftmost character of the four shown.
            return string.Concat(Array.ConvertAll(Priv.Get<Label[]>(page, "digitTxt"), l => l.Text));
        }

        [Fact]
        public void ModeShowsTheLimitsAndWritesStealthSmokeAndLimits()
        {
            string img = Device.Connect();
            ModeControl page = new ModeControl();
            page.updateWin();
            Assert.Equal("300", Priv.Get<TextBox>(page, "puffsTxt").Text);
            Assert.Equal("600", Priv.Get<TextBox>(page, "timeTxt").Text);
            Assert.Equal("250", Priv.Get<Label>(page, "remainTxt").Text);

            Priv.Click(page, "stealthBtn_Click");
            Priv.Click(page, "smokeBtn_Click");
            Priv.Get<TextBox>(page, "autoTimeTxt").Text = "5";
            Priv.Get<TextBox>(page, "puffsTxt").Text = "400";
            Priv.Get<TextBox>(page, "daysTxt").Text = "9";
            Priv.Get<TextBox>(page, "timeTxt").Text = "1200";
            Modify(page, Resources.msg_write_ok);

            // The expected bytes echo the inputs: 5 at 119, 400 as big-endian 1,144 at 6–7, 9 at
            // 56 and 1200 as 4,176 at 58–59; bytes 124 and 118 read 1 after the two toggles.
            byte[] b = Device.SysBlock(img);
            Assert.Equal(new byte[] { 1, 1, 5, 1, 144, 9, 4, 176, 0, 50 },
                new[] { b[124], b[118], b[119], b[6], b[7], b[56], b[58], b[59], b[8], b[9] });
        }

        [Fact]
        public void AlarmKeepsTheAlertInTheUnitItWrites()
        {
            string img = Device.Connect();
            AlarmSetControl page = new AlarmSetControl();
            page.updateWin();
            Assert.Equal("60", Priv.Get<TextBox>(page, "alertTxt").Text);
            Assert.Equal("25 \u00B0C", Priv.Get<Label>(page, "tempTxt").Text);

            // 60 °C is 140 °F (60 × 9 / 5 + 32), and Modify must write the alert as 140 at byte
            // 116, the value in the newly chosen unit.
            Priv.Click(page, "unitBtn_Click");
            Assert.Equal("140", Priv.Get<TextBox>(page, "alertTxt").Text);
            Modify(page, Resources.msg_write_ok);

            byte[] b = Device.SysBlock(img);
            Assert.Equal(new byte[] { 140, 1, 25 }, new[] { b[116], b[122], b[123] });
        }

        [Fact]
        public void PasswordWritesTheDigitsAndTheSwitch()
        {
            string img = Device.Connect();
            PasswordControl page = new PasswordControl();
            page.updateWin();
            Assert.Equal("0000", Digits(page));

            CustomButton[] up = Priv.Get<CustomButton[]>(page, "upBtn");
            Priv.Click(page, "passwordBtn_Click");
            // Two presses on the first digit's up arrow give 2 and one on the fourth gives 1, so
            // the code is 2001. It is stored big-endian as 7 and 209 at bytes 32–33, and byte 34
            // reads 1 after passwordBtn.
            Priv.Click(page, "arrowBtn_MouseUP", up[0]);
            Priv.Click(page, "arrowBtn_MouseUP", up[0]);
            Priv.Click(page, "arrowBtn_MouseUP", up[3]);
            Modify(page, Resources.msg_write_ok);

            byte[] b = Device.SysBlock(img);
            Assert.Equal(new byte[] { 2001 >> 8, 2001 & 0xFF, 1 }, new[] { b[32], b[33], b[34] });
        }

        [Fact]
        public void PasswordDigitsWrapSoTheValueStaysWithin0000And9999()
        {
            string img = Device.Connect();
            // Edits a copy of the system data and requires setSysTemData to accept it, so the page
            // opens on 9999.
            byte[] data = (byte[])Global.sysData.data.Clone();
            data[32] = 9999 >> 8;
            data[33] = 9999 & 0xFF;
            Assert.True(Global.sysData.setSysTemData(data, false));
            PasswordControl page = new PasswordControl();
            page.updateWin();
            Assert.Equal("9999", Digits(page));

            // Up on a 9 wraps to 0, turning 9999 into 0999; two downs then wrap that 0 to 9 and
            // step it to 8, so 8999 is written.
            Priv.Click(page, "arrowBtn_MouseUP", Priv.Get<CustomButton[]>(page, "upBtn")[0]);
            Assert.Equal("0999", Digits(page));
            Priv.Click(page, "arrowBtn_MouseUP", Priv.Get<CustomButton[]>(page, "downBtn")[0]);
            Priv.Click(page, "arrowBtn_MouseUP", Priv.Get<CustomButton[]>(page, "downBtn")[0]);
            Modify(page, Resources.msg_write_ok);

            byte[] b = Device.SysBlock(img);
            Assert.Equal(8999, b[32] << 8 | b[33]);
        }

        [Fact]
        public void WithoutADeviceTheFieldsAreBlankAndModifyOnlySaysSo()
        {
            // With the device reset, updateWin leaves the fields empty and Modify reports
            // msg_no_hw instead of writing.
            Device.Reset();
            ModeControl page = new ModeControl();
            page.updateWin();
            Assert.Equal("", Priv.Get<TextBox>(page, "puffsTxt").Text);
            Assert.Equal("", Priv.Get<CustomButton>(page, "stealthBtn").Text);
            Modify(page, Resources.msg_no_hw);
        }
    }
}
