/*
 * Checks what the VV/VW dial page and the RVW profile page write to the device image: output
 * voltage or power, byte 117, a flavor's bar values and name, and what Export saves and Import
 * reads back. Pages are built only after Global.switchSelected, and rvwSelected for RVW, is set,
 * then driven through their private handlers. Modify runs inside a Dialogs scope, so its message
 * box is caught. File dialogs are answered through Mono's internal form, reached by reflection.
 */
using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace CalvoRix.Tests
{
    /// <summary>
    /// The VV/VW page and the RVW profile page: what Modify, Edit, Import and Export store.
    /// </summary>
    public class OutputSettingsTests
    {
        /// <summary>
        /// The page as MainForm shows it for byte 117 (the stand-in has 1: VW).
        /// </summary>
        static VWControl VWPage()
        {
            // Read from byte 117 before the page is built, so the page opens on the mode the
            // device holds.
            Global.switchSelected = Global.sysData.data[117];
            VWControl page = new VWControl();
            page.updateWin();
            return page;
        }

        static void Modify(CustUserControl page)
        {
            using (new Dialogs())
                Priv.Click(page, "modifyBtn_MouseUP");
        }

        static void Mouse(BarGroupControl bars, string handler, int x, int y)
        {
            // Calls the named handler directly with a left-button event at (x, y), as if the bar
            // group had raised it.
            Priv.Call(bars, handler, bars, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>
        /// Mono's file dialog (CommonDialog.DialogForm): type the name and press Open/Save.
        /// </summary>
        static Dialogs FileDialog(string name)
        {
            // The form type is not public, so it is looked up by name; the answer reaches the
            // FileDialog through the form's owner field and runs its open/save handler directly.
            Type form = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic);
            return new Dialogs().Answer(form, f =>
            {
                FileDialog dlg = Priv.Get<FileDialog>(f, "owner");
                Priv.Get<ComboBox>(dlg, "fileNameComboBox").Text = name;
                Priv.Call(dlg, "OnClickOpenSaveButton", dlg, EventArgs.Empty);
            });
        }

        [Fact]
        public void VVModifyStoresTheVoltageAndVVMode()
        {
            string img = Device.Connect();
            VWControl page = VWPage();
            Priv.Click(page, "vvBtn_Click");
            // The dial's 5..99 spans 3.0..4.0 V (resistance 1.5 ohm): 70 is 3.7 V.
            Priv.Call(page, "circularSliderControl1_Click", null, 70);
            // 3.7 V is kept in tenths, so Modify writes 37 to byte 0 and 0 to byte 117 for VV.
            Modify(page);
            byte[] b = Device.SysBlock(img);
            Assert.Equal(37, b[0]);
            Assert.Equal(0, b[117]);
        }

        [Fact]
        public void VWModifyStoresThePowerAndVWMode()
        {
            string img = Device.Connect();
            VWControl page = VWPage();
            // 6.0..11.0 W: 80 is 10.0 W.
            Priv.Call(page, "circularSliderControl1_Click", null, 80);
            // Power is also kept in tenths: 10.0 W is 100 at byte 115, with 1 at byte 117 for VW.
            Modify(page);
            byte[] b = Device.SysBlock(img);
            Assert.Equal(100, b[115]);
            Assert.Equal(1, b[117]);
        }

        [Fact]
        public void VWOnType3StoresTheBigEndianPower()
        {
            string img = Device.Connect(type: 3);
            // Byte 1 set to 10, noted below in the RVW test as 1.0 ohm, gives the 9.0..30.0 W
            // range.
            Device.Store(img, 1, 10);
            VWControl page = VWPage();
            // 9.0..30.0 W: the dial's 76 is 24.9 W, one step up is 25.0 W.
            Priv.Call(page, "circularSliderControl1_Click", null, 76);
            Priv.Click(page, "addBtn_Click");
            Modify(page);
            byte[] b = Device.SysBlock(img);
            // On type 3 the power goes big-endian to bytes 40–41, so 250 reads back as 0 then 250.
            Assert.Equal(250, b[40] << 8 | b[41]);
            Assert.Equal(1, b[117]);
        }

        [Fact]
        public void DraggingTheDialRedrawsItsHandle()
        {
            using (Form f = new Form())
            {
                CircularSliderControl dial = new CircularSliderControl();
                f.Controls.Add(dial);
                f.Show();
                // Lets the shown form handle its pending messages, so the dial is laid out before
                // the press.
                Application.DoEvents();
                // Pressed right of the centre: angle 7, near the end of the dial.
                Priv.Call(dial, "ControlMouseDown", dial, new MouseEventArgs(MouseButtons.Left, 1, 170, 58, 0));
                // Forces the pending repaint, after which the handle image must sit at the point
                // computed for angle 7.
                dial.Update();
                Assert.Equal(Priv.Call(dial, "pointFromAngle", 7), Priv.Get<TransImg>(dial, "handleImg").Location);
            }
        }

        [Fact]
        public void RVWOnType3StoresTheBigEndianAverage()
        {
            string img = Device.Connect(type: 3);
            Device.Store(img, 1, 10);    // 1.0 ohm: 9.0..30.0 W
            // End ticks 5 .. 14, every value 30.0 W.
            for (int i = 0; i < 10; i++)
                Device.Store(img, 140 + 2 * i, 1, 44);
            Global.switchSelected = 3;
            RVWControl page = new RVWControl();
            page.updateWin();
            // Modify with no edit must still leave 300 at both checked offsets.
            Modify(page);
            byte[] b = Device.SysBlock(img);
            Assert.Equal(300, b[140] << 8 | b[141]);
            Assert.Equal(300, b[160] << 8 | b[161]);
        }

        [Fact]
        public void ModifyWithoutADeviceSaysSo()
        {
            Device.Reset();
            VWControl page = VWPage();
            using (Dialogs d = new Dialogs())
            {
                Priv.Click(page, "modifyBtn_MouseUP");
                Assert.Equal(new[] { "No device is connected." }, d.Shown);
            }
        }

        /// <summary>
        /// On the RVW page: the second flavor picked in the popup, renamed, its first bar dragged
        /// two ticks right and up, then Modify.
        /// </summary>
        static RVWControl RenamedFlavor(string img)
        {
            Global.switchSelected = 3;
            Global.rvwSelected = 0;
            RVWControl page = new RVWControl();
            page.updateWin();
            // Opens the flavor popup; picking its second button must set Global.rvwSelected to 1,
            // the slot the edits go to.
            Priv.Click(page, "flavorBtn_MouseUP");
            RVWSelectControl popup = Priv.Get<RVWSelectControl>(page, "rvwSelectControl1");
            Priv.Click(popup, "Btn_MouseUP", Priv.Get<CustomButton>(popup, "flavor2Btn"));
            Assert.Equal(1, Global.rvwSelected);
            // The edit form's three boxes are filled and it closes with Yes, so the new name is
            // kept.
            using (new Dialogs().Answer(typeof(RVWEditForm), f =>
            {
                ((RVWEditForm)f).setTxtBox("ABC", "DEF", "GH");
                f.DialogResult = DialogResult.Yes;
            }))
                Priv.Click(page, "editBtn_MouseUP");
            // Bar 0 ends at tick 5 (x 145) with 6.0 W (66 px of a 330 px bar from y 41).
            BarGroupControl bars = Priv.Get<BarGroupControl>(page, "barGroupControl1");
            // Hovers at the press point first; the drag then ends 22 px right of and 22 px above
            // where it started.
            Mouse(bars, "bargroup_MouseMove", 140, 310);
            Mouse(bars, "bargroup_MouseDown", 140, 310);
            Mouse(bars, "bargroup_MouseMove", 162, 288);
            Mouse(bars, "bargroup_MouseUP", 162, 288);
            Modify(page);
            return page;
        }

        [Fact]
        public void RenamedFlavorAndMovedBarsAreStoredAtItsOffset()
        {
            string img = Device.Connect();
            RenamedFlavor(img);
            byte[] b = Device.SysBlock(img);
            // Slot 1's name lies at 128 + 32 + 24 = 184: slots are 32 bytes apart from 128, with
            // the 8-byte name at 24 and the three boxes joined without gaps.
            Assert.Equal("ABCDEFGH", Encoding.ASCII.GetString(b, 128 + 32 + 24, 8));
            // The ten tick bytes from 162 read 7 to 16 after the drag.
            Assert.Equal(new byte[] { 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 }, Device.Read(img, Device.SYS + 162, 10));
            Assert.Equal(80, b[172]);
            Assert.Equal(60, b[173]);
            Assert.Equal(4, b[117]);
        }

        [Fact]
        public void ExportedFlavorImportsIntoAnotherSlot()
        {
            string img = Device.Connect();
            RVWControl page = RenamedFlavor(img);
            using (FileDialog("ABCDEFGH").Answer(typeof(RVWEditForm), DialogResult.Yes))
                Priv.Click(page, "exportBtn_MouseUP");
            // Export writes a 20-byte file, named after the text typed in the dialog, under the
            // RVW folder of the root path; the edit form shown during export is answered Yes.
            Assert.Equal(20, new System.IO.FileInfo(Global.getRootPath() + "RVW\\ABCDEFGH.rvw").Length);

            Priv.Click(page, "flavorBtn_MouseUP");
            RVWSelectControl popup = Priv.Get<RVWSelectControl>(page, "rvwSelectControl1");
            // Picking the third flavor makes the import land in the slot at 192.
            Priv.Click(popup, "Btn_MouseUP", Priv.Get<CustomButton>(popup, "flavor3Btn"));
            using (FileDialog("ABCDEFGH.rvw"))
                Priv.Click(page, "importBtn_MouseUP");
            byte[] b = Device.SysBlock(img);
            // Import copies the exported slot's first 23 bytes and its name unchanged into the new
            // slot.
            Assert.Equal(Device.Read(img, Device.SYS + 160, 23), Device.Read(img, Device.SYS + 192, 23));
            Assert.Equal("ABCDEFGH", Encoding.ASCII.GetString(b, 192 + 24, 8));
        }
    }
}
