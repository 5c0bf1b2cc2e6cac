/*
 * Covers the home-screen, logo and screen-saver pages and the picture packers behind them.
 * Pictures builds a temporary folder of distinct 64-wide two-colour PNGs, and ImportAnswers feeds
 * that folder to a page's import through Mono's folder dialog. Area rebuilds, from the same files,
 * the bytes a picture area should hold, and the tests compare these with Device.Read at the area's
 * flash address after Modify. Other tests check what the pages write to the system block, the
 * no-device and refused-folder messages, a failed upload, and the bit packing of PicToBuff and
 * PicToBuffA.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalvoRix.Properties;
using Xunit;

namespace CalvoRix.Tests
{
    public class PicturePagesTests
    {
        /// <summary>
        /// A new folder of count two-colour 64 x h pictures (white dots on black), each unlike the
        /// others, and an extra file when given.
        /// </summary>
        static string Pictures(int h, int count, string extra = null)
        {
            // A GUID-named folder keeps each call apart from other calls and earlier runs.
            string dir = Path.Combine(Path.GetTempPath(), "calvorix-pics-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            for (int n = 0; n < count; n++)
            {
                using (Bitmap bmp = new Bitmap(64, h))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                        g.Clear(Color.Black);
                    // Every third row gets one white dot whose column shifts by 5 for each
                    // picture, so no two files are equal: in row 3 of p1 the dot is at (21 + 5 +
                    // 1) % 64 = 27.
                    for (int i = 0; i < h; i += 3)
                        bmp.SetPixel((i * 7 + n * 5 + 1) % 64, i, Color.White);
                    bmp.Save(Path.Combine(dir, "p" + n + ".png"));
                }
            }
            if (extra != null)
                File.WriteAllText(Path.Combine(dir, extra), "x");
            return dir;
        }

        /// <summary>
        /// What a picture area should hold: head (flag bytes, count), index, pixels by PicToBuff.
        /// </summary>
        static byte[] Area(string dir, byte flag, int flash)
        {
            // Sorted ordinally, ignoring case; the index entries and the pixel data follow this
            // order.
            string[] files = Directory.GetFiles(dir).OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToArray();
            // The 16-byte head carries the flag at offset 2 and the picture count as one byte at
            // offset 6.
            List<byte> head = new List<byte> { 0x69, 0x50, flag, 0x63, 0, 0, (byte)files.Length, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            List<byte> pixels = new List<byte>();
            // The first picture's pixels start right after the head and an 8-byte index entry per
            // picture, so two pictures at 0xF0000 start at 0xF0020.
            int addr = flash + 16 + 8 * files.Length;
            foreach (string file in files)
            {
                using (Bitmap bmp = new Bitmap(file))
                {
                    byte[] q = new byte[65536];
                    // Packed against the top-left pixel's colour, black here, without inversion;
                    // len is the used part of the 64 KiB scratch buffer.
                    uint len = Global.PicToBuff(bmp, q, bmp.GetPixel(0, 0), false);
                    // Each index entry is a 3-byte big-endian address, 10, width 64, the height,
                    // then the length little-endian. A 64 x 48 picture packs 8 bytes a row, 384
                    // bytes in all, stored as 0x80, 0x01.
                    head.AddRange(new byte[] { (byte)(addr >> 16), (byte)(addr >> 8), (byte)addr, 10, 64, (byte)bmp.Height, (byte)len, (byte)(len >> 8) });
                    pixels.AddRange(q.Take((int)len));
                    // The next picture follows directly, so the second of a 64 x 48 pair starts at
                    // 0xF0020 + 384 = 0xF01A0.
                    addr += (int)len;
                }
            }
            return head.Concat(pixels).ToArray();
        }

        /// <summary>
        /// Answers the import's notice with Yes and Mono's folder dialog with dir and OK.
        /// </summary>
        static Dialogs ImportAnswers(string dir)
        {
            Type folderForm = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic);
            // The ReminderForm notice is answered before the folder dialog opens; the folder
            // answer sets the path on the owning FolderBrowserDialog.
            return new Dialogs().Answer(typeof(ReminderForm), DialogResult.Yes).Answer(folderForm, f =>
            {
                Priv.Get<FolderBrowserDialog>(f, "owner").SelectedPath = dir;
                f.DialogResult = DialogResult.OK;
            });
        }

        [Fact]
        public void HomeScreenOfDeviceType3IsHandedToItsOwnPage()
        {
            Device.Connect(42, 3);
            HomeScrControl page = new HomeScrControl();
            object raised = null;
            // For type 3, updateWin must raise ClickHandler with the page itself as sender.
            page.ClickHandler += sender => raised = sender;
            page.updateWin();
            Assert.Same(page, raised);
        }

        [Fact]
        public void HomeScreenModifyWritesTheChosenStyle()
        {
            string img = Device.Connect(42, 1);
            HomeScrControl page = new HomeScrControl();
            page.updateWin();
            // The third style button is index 2, and Modify must write that 2 to byte 120.
            Priv.Click(page, "styleBtn_Click", Priv.Get<CustomButton[]>(page, "styleBtns")[2]);
            using (Dialogs d = new Dialogs())
            {
                Priv.Click(page, "modifyBtn_MouseUP");
                Assert.Equal(new[] { Resources.msg_write_ok }, d.Shown);
            }
            Assert.Equal(2, Device.SysBlock(img)[120]);
        }

        [Fact]
        public void LogoImportAndModifyWriteTheLogoArea()
        {
            string img = Device.Connect(42, 3);
            string dir = Pictures(48, 2);
            HomeScr1Control page = new HomeScr1Control();
            page.updateWin();
            Priv.Click(page, "bottomBtn4_Click");
            using (Dialogs d = ImportAnswers(dir))
            {
                Priv.Click(page, "logoImportBtn_MouseUP");
                // Import and Modify share one Dialogs scope, so the import's notice and folder
                // dialog are answered and Modify's message is caught; the logo area is flagged
                // 0x82 at 0xF0000.
                Priv.Click(page, "modifyBtn_MouseUP");
            }
            byte[] area = Area(dir, 0x82, 0xF0000);
            Assert.Equal(area, Device.Read(img, Device.FLASH + 0xF0000, area.Length));
            Assert.Equal(3, Device.SysBlock(img)[57]);
        }

        [Fact]
        public void HomeScreenOfType3ShowsVoltsInVVAndWattsInVWEverywhere()
        {
            string img = Device.Connect(42, 3);
            Device.Store(img, 38, 2);    // slot 1 shows the output readout
            HomeScr1Control page = new HomeScr1Control();
            foreach (byte menu in new byte[] { 0, 1 })
            {
                // The same page is updated again for each menu value, so the readouts must follow
                // byte 117 each time: VV shows volts, VW shows watts, and the top slot adds the
                // 1.5 Ω resistance on a second line.
                Device.Store(img, 117, menu);
                page.updateWin();
                string output = menu == 0 ? "4.0V" : "15.0W";
                Assert.Equal(output, Priv.Get<CustomButton>(page, "mainTxt").Text);
                Assert.Equal(output + "\n1.5Ω", Priv.Get<CustomButton>(page, "topSelBtn1").Text);
                Assert.Equal(output, Priv.Get<CustomButton>(page, "bottomSelBtn").Text);
            }
        }

        [Fact]
        public void SaverModifyWritesTimeAndStylesAndOffAsEE()
        {
            string img = Device.Connect(42, 3);
            SaverControl page = new SaverControl();
            page.updateWin();
            // Two minute-ups and one second-down before Modify; bytes 36 and 37 must then read 29
            // and 2.
            foreach (string btn in new[] { "minuteUpBtn", "minuteUpBtn", "secondDownBtn" })
                Priv.Click(page, "timeBtn_Click", Priv.Get<CustomButton>(page, btn));
            Priv.Click(page, "saverStyleBtn_Click", Priv.Get<CustomButton[]>(page, "saverStyleBtns")[1]);
            Priv.Click(page, "bootStyleBtn_Click", Priv.Get<CustomButton[]>(page, "bootStyleBtns")[1]);
            using (new Dialogs())
                Priv.Click(page, "modifyBtn_MouseUP");
            byte[] sys = Device.SysBlock(img);
            Assert.Equal(new byte[] { 29, 2 }, sys.Skip(36).Take(2));
            Assert.Equal(new byte[] { 1, 1 }, sys.Skip(62).Take(2));

            // Switching the saver off makes the next Modify write 0xEE to byte 37 in place of the
            // 2 written before.
            Priv.Click(page, "saverOnBtn_Click");
            using (new Dialogs())
                Priv.Click(page, "modifyBtn_MouseUP");
            Assert.Equal(0xEE, Device.SysBlock(img)[37]);
        }

        [Fact]
        public void SaverImportsAndModifyUploadBothSaverAreas()
        {
            string img = Device.Connect(42, 3);
            string dir1 = Pictures(128, 2), dir2 = Pictures(128, 1);
            SaverControl page = new SaverControl();
            page.updateWin();
            using (ImportAnswers(dir1))
                Priv.Click(page, "importBtn_MouseUP", Priv.Get<CustomButton>(page, "import1Btn"));
            using (ImportAnswers(dir2))
            {
                Priv.Click(page, "importBtn_MouseUP", Priv.Get<CustomButton>(page, "import2Btn"));
                Priv.Click(page, "modifyBtn_MouseUP");
            }
            // Each import button fills its own area, the first flagged 0x80 at 0x80000 and the
            // second 0x81 at 0xB8000, and the one Modify uploads both.
            byte[] area1 = Area(dir1, 0x80, 0x80000), area2 = Area(dir2, 0x81, 0xB8000);
            Assert.Equal(area1, Device.Read(img, Device.FLASH + 0x80000, area1.Length));
            Assert.Equal(area2, Device.Read(img, Device.FLASH + 0xB8000, area2.Length));
        }

        [Fact]
        public void AnUploadToADeviceThatStopsAnsweringFailsAtItsFirstBlock()
        {
            string img = Device.Connect(42, 3);
            SaverControl page = new SaverControl();
            using (ImportAnswers(Pictures(128, 1)))
                Priv.Click(page, "importBtn_MouseUP", Priv.Get<CustomButton>(page, "import1Btn"));
            // Writing 1 as four bytes at offset 12 of the image makes the device stop answering;
            // four zeros there let it answer again.
            Device.Write(img, 0xC, BitConverter.GetBytes(1));
            using (Dialogs d = new Dialogs())
            using (Timer answerAgain = new Timer { Interval = 50 })
            {
                // Should the upload retry, the device answers again after its second message.
                answerAgain.Tick += (s, e) => { if (d.Shown.Count > 1) Device.Write(img, 0xC, new byte[4]); };
                // The Forms timer ticks every 50 ms inside ShowDialog's message loop.
                answerAgain.Start();
                // Type 2 with no path runs the upload directly; it must end with a single
                // transfer-error message naming the first block's address, 80000.
                new GetDataForm(2, null, 0, null).ShowDialog();
                Assert.Equal(new[] { Resources.msg_data_transfer_error + "80000" }, d.Shown);
            }
            // The imported picture stays in PicData[4] after the failed upload.
            Assert.Equal(1u, Global.PicData[4].PicDataHead.PicAllNumber);
        }

        [Fact]
        public void AFolderWithOtherFilesIsRefused()
        {
            Device.Connect(42, 3);
            SaverControl page = new SaverControl();
            using (Dialogs d = ImportAnswers(Pictures(128, 2, "notes.txt")))
            {
                Priv.Click(page, "importBtn_MouseUP", Priv.Get<CustomButton>(page, "import1Btn"));
                Assert.Contains(Resources.msg_non_program_files, d.Shown);
            }
            // Nothing is imported: PicData[4] still counts no pictures.
            Assert.Equal(0u, Global.PicData[4].PicDataHead.PicAllNumber);
        }

        [Fact]
        public void SaverModifyWithoutDeviceSaysSo()
        {
            Device.Reset();
            SaverControl page = new SaverControl();
            page.updateWin();
            using (Dialogs d = new Dialogs())
            {
                Priv.Click(page, "modifyBtn_MouseUP");
                Assert.Equal(new[] { Resources.msg_no_hw }, d.Shown);
            }
        }

        [Fact]
        public void PicToBuffPacksOneBitAPixelInWholeByteRows()
        {
            using (Bitmap bmp = new Bitmap(10, 2))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(Color.Black);
                // Row 0 has white at 1 and 8 and row 1 at 9. A 10-pixel row takes two whole bytes,
                // packed MSB first, so the rows are 0x40 0x80 and 0x00 0x40, 4 bytes in all.
                bmp.SetPixel(1, 0, Color.White);
                bmp.SetPixel(8, 0, Color.White);
                bmp.SetPixel(9, 1, Color.White);
                byte[] q = new byte[4];
                Assert.Equal(4u, Global.PicToBuff(bmp, q, Color.Black, false));
                Assert.Equal(new byte[] { 0x40, 0x80, 0x00, 0x40 }, q);
                // Inverted, only each row's ten used bits flip and the padding stays 0, so 0x80
                // becomes 0x40 rather than 0x7F.
                Global.PicToBuff(bmp, q, Color.Black, true);
                Assert.Equal(new byte[] { 0xBF, 0x40, 0xFF, 0x80 }, q);
            }
        }

        [Fact]
        public void PicToBuffAPacksFourBitsOfGreyAPixel()
        {
            using (Bitmap bmp = new Bitmap(3, 1))
            {
                bmp.SetPixel(0, 0, Color.White);
                bmp.SetPixel(1, 0, Color.Black);
                // Packed high nibble first, white gives 0xF, black 0 and grey 128 gives 8; the
                // third pixel leaves the second byte's low nibble at 0.
                bmp.SetPixel(2, 0, Color.FromArgb(128, 128, 128));
                byte[] q = new byte[2];
                Assert.Equal(2u, Global.PicToBuffA(bmp, q, Color.Black, false));
                Assert.Equal(new byte[] { 0xF0, 0x80 }, q);
            }
        }
    }
}
