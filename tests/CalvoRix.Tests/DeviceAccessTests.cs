/*
 * Calls Scsi and SystemData directly, without any page, against a device prepared by
 * Device.Connect, Device.Write or Device.Reset. The tests cover reading back a written system
 * block, a refused write, a device that stops answering, and the no-device path with its dialog.
 */
using System;
using Xunit;

namespace CalvoRix.Tests
{
    /// <summary>
    /// Scsi and SystemData against the device stand-in.
    /// </summary>
    public class DeviceAccessTests
    {
        [Fact]
        public void SystemBlockWrittenIsReadBack()
        {
            string img = Device.Connect(42, 1, 0, "--first", "Ann");
            byte[] copy = (byte[])Global.sysData.data.Clone();
            copy[0] = 41;
            // Passing false writes without a dialog. The new byte 0 is then read back as
            // outputVoltage 41, while the first name set by --first stays.
            Assert.True(Global.sysData.setSysTemData(copy, false));
            Assert.Equal(41, Device.SysBlock(img)[0]);
            Assert.Equal(41, Global.sysData.outputVoltage);
            Assert.Equal("Ann", Global.sysData.firstName);
        }

        [Fact]
        public void AWrongChecksumIsRefused()
        {
            string img = Device.Connect();
            byte[] block = new byte[1024];
            Array.Copy(Device.SysBlock(img), block, 256);
            block[0]++;
            // The block differs from the device's only in byte 0. The first command passes 256
            // bytes. The second, with opcode 0xCC and no data, must fail and leave the device's
            // byte 0 as it was.
            byte[] cdb = { 0xC9, 0x80, 0x01, 0x00, 0x80, 0x00, 0x00, 0x04, 0x00, 0x00 };
            Assert.True(Global.scsi.SendCmd(cdb, block, 256, new byte[1024], 0));
            cdb[0] = 0xCC;
            Assert.False(Global.scsi.SendCmd(cdb, block, 0, new byte[1024], 0));
            Assert.NotEqual(block[0], Device.SysBlock(img)[0]);
        }

        [Fact]
        public void ADeviceThatStopsAnsweringAfterItsInquiryGivesNoRead()
        {
            string img = Device.Connect();
            uint answered = BitConverter.ToUInt32(Device.Read(img, 0x10, 4), 0);
            Device.Write(img, 0xC, BitConverter.GetBytes(answered + 1));
            Assert.False(Global.sysData.getSysData(true));
        }

        [Fact]
        public void NoDeviceReadsNothingAndSaysSo()
        {
            Device.Reset();
            Global.scsi.CheckUsb();
            Assert.Equal("", Global.scsi.DevicePath);
            using (Dialogs d = new Dialogs())
            {
                Assert.False(Global.sysData.getSysData(true));
                Assert.Empty(d.Shown);
                // getSysData(true) showed no dialog, but setSysTemData with true shows msg_no_hw.
                Assert.False(Global.sysData.setSysTemData(new byte[256], true));
                Assert.Equal(new[] { Properties.Resources.msg_no_hw }, d.Shown);
            }
            Assert.False(Global.sysData.valid);
        }
    }
}
