/*
 * Tests SystemData's parsing of the device's 256-byte system block, its date comparison and
 * checking of 8-byte records, the merging of new records into a per-device file under DAT, and the
 * chart sums built from those files. Record and Block build raw bytes in the device's layout, and
 * WriteDat writes a DAT file directly and registers the device in Global.deviceList. The first two
 * tests use a fresh SystemData. The others call Device.Reset first, because sortRecords,
 * setChartData and getLatestRecord work on the shared Global.sysData, Global.deviceList and the
 * files under the root path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;

namespace CalvoRix.Tests
{
    public class SystemDataTests
    {
        /// <summary>
        /// An 8-byte record as the device stores it: year in the low 7 bits of byte 0 and day bit 4
        /// in its top bit, month and day low bits in byte 1, then hour, minute, flags and seconds,
        /// resistance, voltage, time.
        /// </summary>
        public static byte[] Record(int year, int month, int day, int hour, int minute, byte flags = 0x80, byte ohm = 15, byte volt = 37, byte time = 20)
        {
            // Shifts bind tighter than |, so year 24, month 3, day 28 gives byte 0 = 24 | 1 << 7 =
            // 152 and byte 1 = 3 << 4 | 12 = 60.
            return new byte[] { (byte)(year | (day >> 4) << 7), (byte)(month << 4 | day & 0xF), (byte)hour, (byte)minute, flags, ohm, volt, time };
        }

        /// <summary>
        /// Builds a block that parses to serial 42, first name Ann, last name Lee and last login 28
        /// Mar 2024. With rightSum false, one is added to the checksum's low byte, so the block
        /// must be refused.
        /// </summary>
        static byte[] Block(bool rightSum)
        {
            byte[] b = new byte[256];
            // Bytes 16 to 19 hold the serial with its low byte last.
            b[16] = 0; b[17] = 0; b[18] = 0; b[19] = 42;
            b[21] = 1;
            Encoding.UTF8.GetBytes("Ann").CopyTo(b, 87);
            Encoding.UTF8.GetBytes("Lee").CopyTo(b, 71);
            // Bytes 68 to 70 give the expected last login of 28 Mar, 2024. The test expects
            // data[26] to read 0 after loading, even though 24 is written here.
            b[26] = 24; b[68] = 24; b[69] = 3; b[70] = 28;
            // The checksum is the 16-bit sum of bytes 0 to 253, wrapping as a ushort, and is
            // stored high byte first in bytes 254 and 255.
            ushort sum = 0;
            for (int i = 0; i < 254; i++)
                sum += b[i];
            b[254] = (byte)(sum >> 8);
            b[255] = (byte)(rightSum ? sum : sum + 1);
            return b;
        }

        [Fact]
        public void SetSysDataTakesOnlyABlockWithItsChecksum()
        {
            SystemData sd = new SystemData();
            // A refused block leaves valid false, and the same object then accepts the right
            // block.
            Assert.False(sd.setSysData(Block(false)));
            Assert.False(sd.valid);

            Assert.True(sd.setSysData(Block(true)));
            Assert.True(sd.valid);
            Assert.Equal(42u, sd.serialNum);
            Assert.Equal("Ann", sd.firstName);
            Assert.Equal("Lee", sd.lastName);
            Assert.Equal("28 Mar, 2024", sd.lastLoginTime);
            Assert.Equal(0, sd.data[26]);
        }

        [Fact]
        public void RecordsCompareByDateAndTimeAndBadDatesAreRefused()
        {
            SystemData sd = new SystemData();
            byte[] a = Record(24, 3, 28, 10, 5), b = Record(24, 3, 28, 10, 6), c = Record(24, 12, 17, 0, 0);
            // a and b differ only by one minute, so the minute decides; c is in December, which is
            // after b's March.
            Assert.Equal(-1, sd.cmpDate(a, 0, b, 0));
            Assert.Equal(1, sd.cmpDate(c, 0, b, 0));
            Assert.Equal(0, sd.cmpDate(a, 0, a, 0));
            // The overload that takes numbers is expected to give 0 for c against 24, 12, 0,
            // although c's day is 17.
            Assert.Equal(0, sd.cmpDate(c, 0, 24, 12, 0));
            Assert.True(sd.checkDateVaild(c, 0));
            // Month 13 and hour 24 are each out of range.
            Assert.False(sd.checkDateVaild(Record(24, 13, 1, 0, 0), 0));
            Assert.False(sd.checkDateVaild(Record(24, 1, 1, 24, 0), 0));
        }

        [Fact]
        public void SortRecordsMergesInOrderAndDropsKnownRecords()
        {
            Device.Reset();
            Global.sysData.serialNum = 7;
            List<byte> first = new List<byte>();
            first.AddRange(Record(24, 3, 2, 9, 0));
            first.AddRange(Record(24, 3, 1, 9, 0));
            // The two records arrive newest first and neither is stored yet, so gotRecords is 2.
            Global.sysData.sortRecords(first, true);
            Assert.Equal(2ul, Global.sysData.gotRecords);

            List<byte> second = new List<byte>(Record(24, 3, 1, 9, 0));
            second.AddRange(Record(24, 3, 1, 12, 0));
            // The 9:00 record of 1 March is already stored and is dropped, so only the 12:00 one
            // counts.
            Global.sysData.sortRecords(second, true);
            Assert.Equal(1ul, Global.sysData.gotRecords);

            byte[] file = File.ReadAllBytes(Global.getRootPath() + "DAT\\0000000007.dat");
            Assert.Equal(24, file.Length);
            // The file holds three records in date order: 1 Mar 9:00, 1 Mar 12:00, then 2 Mar
            // 9:00. Byte 10 is therefore the second record's hour, and the third record's day low
            // bits are 2.
            Assert.Equal(Record(24, 3, 1, 12, 0)[2], file[8 + 2]);
            Assert.Equal(2, file[16 + 1] & 0xF);
        }

        [Fact]
        public void SortRecordsStoresNoRecordWithABadDate()
        {
            Device.Reset();
            Global.sysData.serialNum = 7;
            List<byte> records = new List<byte>(Record(24, 13, 1, 9, 0));
            records.AddRange(Record(24, 3, 1, 9, 0));
            records.AddRange(Record(24, 3, 0, 9, 0));
            // Month 13 and day 0 are refused, which leaves the file with only the 8 bytes of 1
            // March.
            Global.sysData.sortRecords(records, true);
            Assert.Equal(1ul, Global.sysData.gotRecords);
            Assert.Equal(Record(24, 3, 1, 9, 0), File.ReadAllBytes(Global.getRootPath() + "DAT\\0000000007.dat"));
        }

        /// <summary>
        /// Writes the records straight into the DAT file named by the ten-digit serial and lists
        /// the serial plus 10000000000. The last test shows that an entry without that addition is
        /// left out of the chart.
        /// </summary>
        static void WriteDat(uint serial, params byte[][] records)
        {
            using (FileStream fs = File.Create(Global.getRootPath() + "DAT\\" + serial.ToString("0000000000") + ".dat"))
                foreach (byte[] r in records)
                    fs.Write(r, 0, 8);
            Global.deviceList.Add(serial + 10000000000UL);
        }

        [Fact]
        public void SetChartDataBucketsByVoltageOverMonths()
        {
            Device.Reset();
            WriteDat(9, Record(24, 2, 1, 9, 0, volt: 30), Record(24, 3, 5, 9, 0, volt: 37), Record(24, 3, 6, 9, 0, 0x40, volt: 37, time: 25),
                     Record(24, 4, 1, 9, 0, volt: 37));
            DateRange[] range = { new DateRange { year = 24, month = 2 }, new DateRange { year = 24, month = 3 } };
            double[] buf = new double[31];
            double avg = 0, count = 0, vv = 0, vw = 0;
            // Here the bucket index is volt minus 30, so volt 30 lands in buf[0] and both volt-37
            // March records land in buf[7]. April is past the range, so count is 3. vv is 2 and vw
            // is 1, matching the two records flagged 0x80 and the one flagged 0x40.
            double max = Global.sysData.setChartData(0, range, buf, 31, ref avg, ref count, ref vv, ref vw, 0, false);
            Assert.Equal(2, max);
            Assert.Equal(1, buf[0]);
            Assert.Equal(2, buf[7]);
            Assert.Equal(3, count);
            Assert.Equal(2, vv);
            Assert.Equal(1, vw);

            Array.Clear(buf, 0, 31);
            // With the ninth argument 1, a bucket sums time in tenths of a second: 20 + 25 = 45,
            // giving 4.5.
            Global.sysData.setChartData(0, range, buf, 31, ref avg, ref count, ref vv, ref vw, 1, false);
            Assert.Equal(4.5, buf[7], 6);
        }

        [Fact]
        public void SetChartDataAveragesPowerWeightedByTime()
        {
            Device.Reset();
            WriteDat(9, Record(24, 3, 5, 9, 0, volt: 37, time: 20), Record(24, 3, 5, 10, 0, volt: 40, time: 60));
            DateRange[] range = { new DateRange { year = 24, month = 3 }, new DateRange { year = 24, month = 3 } };
            double avg = 0, count = 0, vv = 0, vw = 0;
            // The resistance byte 15 reads as 1.5 ohm and volt 37 as 3.7 V, so the first record
            // gives 3.7 * 3.7 / 1.5 ≈ 9.13 W. Weighting each power by its seconds gives (18.25 +
            // 64) / 8 ≈ 10.28.
            Global.sysData.setChartData(6, range, new double[30], 30, ref avg, ref count, ref vv, ref vw, 1, false);
            // 9.13 W for 2 s and 10.67 W for 6 s.
            Assert.Equal((3.7 * 37 / 15 * 2 + 4.0 * 40 / 15 * 6) / 8, avg, 4);
        }

        [Fact]
        public void LatestRecordOfAllDevicesIsTheRequestedDayWhenOneHasIt()
        {
            Device.Reset();
            WriteDat(9, Record(24, 3, 5, 9, 0));
            WriteDat(10, Record(24, 3, 7, 9, 0));
            byte year = 24, month = 3, day = 7;
            // Device 9's latest day is 5 March, but device 10 has the 7th, so the requested day is
            // found and day stays 7.
            Assert.True(Global.sysData.getLatestRecord(ref year, ref month, ref day, true));
            Assert.Equal(7, day);
        }

        [Fact]
        public void SetChartDataBucketsByDayAndSkipsUntickedDevices()
        {
            Device.Reset();
            WriteDat(9, Record(24, 3, 5, 9, 0), Record(24, 3, 5, 10, 0), Record(24, 3, 7, 9, 0), Record(24, 3, 9, 9, 0));
            WriteDat(10, Record(24, 3, 7, 11, 0));
            DateRange[] range = new DateRange[3];
            for (int i = 0; i < 3; i++)
                range[i] = new DateRange { year = 24, month = 3, day = (byte)(5 + i), range = 3 };
            double[] buf = new double[31];
            double avg = 0, count = 0, vv = 0, vw = 0;
            // Each range entry is one day. 5 March has two records, the 6th has none, the 7th has
            // one from each device, and 9 March lies outside the range. The expected avg is 2.
            Global.sysData.setChartData(11, range, buf, 31, ref avg, ref count, ref vv, ref vw, 0, true);
            Assert.Equal(new double[] { 2, 0, 2 }, new[] { buf[0], buf[1], buf[2] });
            Assert.Equal(2, avg);

            // Dropping the 10000000000 from device 10's entry takes its 7 March record out of the
            // count.
            Global.deviceList[1] = 10;
            Array.Clear(buf, 0, 31);
            Global.sysData.setChartData(11, range, buf, 31, ref avg, ref count, ref vv, ref vw, 0, true);
            Assert.Equal(1, buf[2]);
        }
    }
}
