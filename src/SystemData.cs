/*
 * Reads, checks, decodes and writes back a 256-byte settings block through device commands sent
 * via Global.scsi, and keeps per-device history files of 8-byte timestamped records under the DAT
 * folder. getSysData fetches a block and passes it to setSysData, which verifies the byte-sum
 * checksum at 0xFE, fills the public fields and keeps a copy in data. setSysTemData stamps a new
 * checksum on a block, writes it, then rereads it through getSysData. sortRecords merges newly
 * read records into the serial-numbered .dat file in timestamp order, dropping duplicates.
 * setChartData and getLatestRecord read those files back to fill chart buckets and to find the
 * nearest recorded day. File names, power limits and the saved .st file all depend on serialNum,
 * resistance, deviceType and valid, which a successful setSysData sets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;
using CalvoRix.Properties;

namespace CalvoRix
{
    /// <summary>
    /// One instance holds the decoded view of the last accepted block as public fields, plus
    /// helpers over the history files. Each successful setSysData overwrites these fields in place,
    /// so any reader sees the newest block; a failed check leaves the earlier values standing.
    /// </summary>
    public class SystemData
    {
        /// <summary>
        /// Offset of the two-byte checksum. Byte 0xFE holds the high byte and 0xFF the low byte of
        /// the 16-bit sum of bytes 0 through 0xFD. The sum cannot wrap: 254 bytes of at most 255
        /// each total 64770, which is below 65536.
        /// </summary>
        private const byte CRC_ADDR = 0xFE;
        /// <summary>
        /// Length of one settings block. setSysTemData sends exactly this many bytes, setSysData
        /// copies this many into data, and the .st file starts with one block of this size.
        /// </summary>
        public const int SYSDATA_SIZE = 256;
        /// <summary>
        /// Bounds for byte 6 of each history record. Chart modes 0 to 2 use byte 6 minus
        /// VOLTAGE_MIN as the bucket index, so they need 31 buckets (indices 0 to 30). With the
        /// resistance bounds, these values also keep the computed power between 1.8 and 72.
        /// </summary>
        public const int VOLTAGE_MIN = 30;
        public const int VOLTAGE_MAX = 60;
        /// <summary>
        /// Bounds for byte 5 of each record. Modes 3 to 5 bucket by (byte 5 - RESISTANCE_MIN) / 2,
        /// which runs from 0 for 5 to 22 for 50, so they need 23 buckets. The lower bound also
        /// keeps byte 5, the divisor in the power formula, above zero.
        /// </summary>
        public const int RESISTANCE_MIN = 5;
        public const int RESISTANCE_MAX = 50;

        /// <summary>
        /// Copy of the last block setSysData accepted, with bytes 26 to 31 zeroed. saveSysData
        /// writes it at the start of the .st file, and setLastLogin builds its write from
        /// Global.sysData.data.
        /// </summary>
        public byte[] data = new byte[SYSDATA_SIZE];
        /// <summary>
        /// Bytes 26 to 31 of the last accepted block. They are kept here because setSysData clears
        /// them before copying the block into data.
        /// </summary>
        public byte[] date = new byte[6];

        public byte outputVoltage;
        public byte resistance;
        public uint puffs;
        public UInt16 userDefinePuff;
        public byte userDefineDays;
        public UInt16 userDefineTime;
        public UInt16 dailyPuffs;
        public UInt16 remainPuffs;
        public uint puffsRecordNum;
        public uint serialNum;
        public UInt16 softwareVersion;
        /// <summary>
        /// Read from byte 21 only when byte 20 is not 1. Otherwise it keeps its value from an
        /// earlier block. It picks the caps in getWattageEnd and getVoltageEnd, and it decides
        /// where outputPower is read from.
        /// </summary>
        public byte deviceType;
        public UInt16 batteryVoltage;
        public UInt16 batteryPower;
        public string machineName;
        public uint totalPuffs;

        public string lastLoginTime;
        public string firstName;
        public string lastName;
        public byte gender;
        public byte age;
        public UInt16 screenDuration;
        public UInt16 systemDuration;
        public UInt16 outputPower;
        public byte temperature;
        public byte alertTemperature;
        public byte menuType;
        public byte smokeStyle;
        public byte autoSmokeTime;
        public byte homePageStyle;
        /// <summary>
        /// setSysData uses this as its running sum while checking. After a mismatch it holds the
        /// computed sum. After a match it holds the stored checksum, which equals that sum.
        /// </summary>
        public UInt16 crc;
        public byte tempType;
        public byte timeType;
        public byte stealthMode;
        public byte inverse;
        /// <summary>
        /// Set true only by a successful setSysData and cleared by resetSysData. While it is false,
        /// the wattage and voltage helpers return their fixed defaults.
        /// </summary>
        public bool valid;

        public byte mError;
        public UInt32 mErrorAddr;

        /// <summary>
        /// Two 15-byte arrays. saveSysData writes them after data in the .st file, and getRecords
        /// restores them, leaving both zeroed when the file has the wrong length.
        /// </summary>
        public byte[] voltageRecords = new byte[15];
        public byte[] wattageRecords = new byte[15];
        public byte homePageStyle1;
        public byte homePageStyle2;
        public byte homePageStyleMain;
        public byte bootLogoStyle;
        public byte saverStyle;
        public UInt16 saverTime;

        public bool chartInit;
        public bool safeMode;
        /// <summary>
        /// Number of records the last sortRecords call added to the .dat file. Duplicates and
        /// records that fail checkDateVaild are not counted.
        /// </summary>
        public ulong gotRecords;

        /// <summary>
        /// Decoded from bytes 32 and 33 (high byte first), with the flag from byte 34, only when
        /// byte 20 is not 1.
        /// </summary>
        public UInt16 password;
        public bool passwordOn;

        /// <summary>
        /// Read 16Bit, Big-ending
        /// </summary>
        public UInt16 OSReadBigInt16(byte[] data, int addr)
        {
            // Bytes addr and addr+1 form the value with the first byte as the high byte, so 0x12,
            // 0x34 gives 0x1234. BitConverter reads in host order, so on a little-endian host the
            // pair is copied and reversed first. Array.Copy throws if fewer than two bytes remain
            // after addr.
            if (BitConverter.IsLittleEndian)
            {
                byte[] buf = new byte[2];
                Array.Copy(data, addr, buf, 0, 2);
                Array.Reverse(buf);
                return BitConverter.ToUInt16(buf, 0);
            }
            else
                return BitConverter.ToUInt16(data, addr);
        }

        /// <summary>
        /// Read 32Bit, Big-ending
        /// </summary>
        public uint OSReadBigInt32(byte[] data, int addr)
        {
            // Same method as the 16-bit reader, over four bytes: 0x00, 0x01, 0x02, 0x03 gives
            // 0x00010203.
            if (BitConverter.IsLittleEndian)
            {
                byte[] buf = new byte[4];
                Array.Copy(data, addr, buf, 0, 4);
                Array.Reverse(buf);
                return BitConverter.ToUInt32(buf, 0);
            }
            else
                return BitConverter.ToUInt32(data, addr);
        }

        /// <summary>
        /// Marks the decoded fields stale without clearing them. Until the next successful
        /// setSysData, the limit helpers return their defaults.
        /// </summary>
        public void resetSysData()
        {
            valid = false;
            chartInit = false;
            safeMode = false;
        }

        public bool getSysData(bool slient)
        {
            // Goes on only when CheckDevice returns 0, with slient passed through. If the check
            // fails, res is already false and becomes the return value.
            bool res = 0 == Global.scsi.CheckDevice(slient);
            if (res)
            {

                // Ten-byte command block. The first send uses it unchanged, with a zero data
                // length, and if that send fails the method returns false.
                byte[] cdb = new byte[] { 0xCC, 0x80, 0x02, 0x00, 0x80, 0x00,
                                      0x00, 0x04, 0x00, 0x00 };
                byte[] sb = new byte[1024];
                byte[] buf = new byte[1024];

                bool sent = Global.scsi.SendCmd(cdb, sb, 0, buf, 0);
                res = false;
                if (sent)
                {
                    // The same block, with only its first byte changed, is reused to read up to
                    // 1024 bytes into buf. Only the first SYSDATA_SIZE bytes are logged and
                    // decoded.
                    cdb[0] = 0xC9;
                    cdb[2] = 2;
                    if (Global.scsi.SendCmd(cdb, sb, 0, buf, 1024))
                    {
                        // Logs every block byte in hex, except bytes 32 and 33, which are written
                        // as asterisks. When byte 20 is not 1, setSysData decodes those two bytes
                        // as the password.
                        for (var i = 0; i < SYSDATA_SIZE; i++)
                            Global.LogMessageToFile("sysData[0x" + i.ToString("X") + "]: 0x" + ((i == 32 || i == 33) ? "**" : buf[i].ToString("X")));

                        // The return value is whether the checksum matched. A bad block leaves all
                        // fields from the previous good read in place.
                        res = setSysData(buf);
                    }
                }
            }

            return res;
        }

        public bool getSysData()
        {
            // The default call is not silent, so CheckDevice receives false.
            return getSysData(false);
        }

        /// <summary>
        /// Writes buf to the device as a new settings block. A device-check failure or either
        /// failed send returns false. After both sends succeed it returns true, whatever the silent
        /// reread finds. The confirmation message appears only when alert is set and both sends
        /// succeeded.
        /// </summary>
        public bool setSysTemData(byte[] buf, bool alert)
        {
            if (0 == Global.scsi.CheckDevice(false))
            {
                byte[] cdb = new byte[] { 0xC9, 0x80, 0x01, 0x00, 0x80, 0x00,
                                          0x00, 0x04, 0x00, 0x00 };
                byte[] sb = new byte[1024];
                byte[] obuf = new byte[1024];

                bool res;
                UInt16 crcTemp = 0;
                // Copies buf into sb, so the caller's array is left unchanged. buf must hold at
                // least SYSDATA_SIZE bytes or Array.Copy throws. Any checksum already in bytes
                // 0xFE and 0xFF is replaced.
                Array.Copy(buf, sb, SYSDATA_SIZE);
                for (int i = 0; i < CRC_ADDR; i++)
                    crcTemp += sb[i];

                // Stores the sum high byte first. Bytes that sum to 0x1234 give sb[0xFE] = 0x12
                // and sb[0xFF] = 0x34, which is exactly what setSysData reads back with
                // OSReadBigInt16 at CRC_ADDR.
                sb[CRC_ADDR] = (byte)((crcTemp >> 8) & 0xFF);
                sb[0xFF] = (byte)(crcTemp & 0xFF);
                // Sends the block with a data length of SYSDATA_SIZE. The second command,
                // differing only in its first byte, is sent only if this send succeeds.
                res = Global.scsi.SendCmd(cdb, sb, SYSDATA_SIZE, obuf, 0);
                if (res)
                {
                    cdb[0] = 0xCC;
                    if (Global.scsi.SendCmd(cdb, sb, 0, obuf, 0))
                    {
                        // Rereads silently so the public fields and data match what the device now
                        // reports. The bytes just sent are not decoded directly.
                        getSysData(true);
                        if (alert)
                            Global.ShowMsg(Resources.ResourceManager.GetString("msg_write_ok"));

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Checks and decodes a block at fixed offsets, with multi-byte values read big-endian. If
        /// the checksum fails, only crc changes and false is returned. On success every decoded
        /// field, valid and data are updated.
        /// </summary>
        public bool setSysData(byte[] newSysData)
        {
            crc = 0;
            for (int i = 0; i < CRC_ADDR; i++)
                crc += newSysData[i];

            // The sum of bytes 0 to 0xFD must equal the big-endian value in bytes 0xFE and 0xFF,
            // the same rule setSysTemData uses when it writes.
            if (crc == OSReadBigInt16(newSysData, CRC_ADDR))
            {
                byte day, month, year;
                day = newSysData[70];
                month = newSysData[69];
                year = newSysData[68];

                outputVoltage = newSysData[0];
                resistance = newSysData[1];
                puffs = OSReadBigInt32(newSysData, 2);
                userDefinePuff = OSReadBigInt16(newSysData, 6);
                dailyPuffs = OSReadBigInt16(newSysData, 8);
                remainPuffs = OSReadBigInt16(newSysData, 10);
                puffsRecordNum = OSReadBigInt32(newSysData, 12);
                serialNum = OSReadBigInt32(newSysData, 16);
                // Byte 20 chooses between two layouts. When it is 1, softwareVersion becomes 16
                // plus byte 21 (byte 21 = 5 gives 21), deviceType is not touched, and bytes 32 to
                // 63 form a name. Otherwise byte 20 is the version, byte 21 is the device type,
                // and bytes 32 to 39 hold the password and display settings.
                if (1 == newSysData[20])
                {
                    softwareVersion = (UInt16)(newSysData[20] * 16 + newSysData[21]);
                }
                else
                {
                    softwareVersion = newSysData[20];
                    deviceType = newSysData[21];
                }
                batteryVoltage = OSReadBigInt16(newSysData, 22);
                batteryPower = OSReadBigInt16(newSysData, 24);
                Array.Copy(newSysData, 26, date, 0, 6);

                if (1 == newSysData[20])
                {
                    // All 32 bytes are decoded, so any zero padding after the text stays in
                    // machineName.
                    machineName = Encoding.UTF8.GetString(newSysData, 32, 32);
                }
                else
                {
                    homePageStyle1 = newSysData[38];
                    homePageStyle2 = newSysData[39];
                    passwordOn = newSysData[34] == 0 ? false : true;
                    password = (UInt16)((newSysData[32] << 8) | (newSysData[33]));
                    // A byte 37 of 0xEE means zero. Otherwise the value is byte 36 plus 60 times
                    // byte 37; for example, 30 and 2 give 150.
                    saverTime = (newSysData[37] == 0xEE) ? (UInt16)0 : (UInt16)(newSysData[36] + newSysData[37] * 0x3C);
                    // In this layout the name is a fixed string chosen by deviceType 1, 2 or 3,
                    // and empty for any other value.
                    if (1 == deviceType)
                    {
                        machineName = "eVic";
                    }
                    else if (2 == deviceType)
                    {
                        machineName = "eMode";
                    }
                    else if (3 == deviceType)
                    {
                        machineName = "eVic supreme";
                    }
                    else
                    {
                        machineName = "";
                    }
                }

                userDefineDays = newSysData[56];
                homePageStyleMain = newSysData[57];
                userDefineTime = OSReadBigInt16(newSysData, 58);
                saverStyle = newSysData[62];
                bootLogoStyle = newSysData[63];
                totalPuffs = OSReadBigInt32(newSysData, 64);
                // All-zero date bytes at 68 to 70 mean no login and give an empty string.
                if (0 == year && 0 == month && 0 == day)
                {
                    lastLoginTime = "";
                }
                else
                {
                    // The month is decremented here and one is added back when building the
                    // resource key. So month 3 uses key month3, and a stored 0 also maps to
                    // month1. The day is shown as stored, and the year as 2000 plus byte 68.
                    if (month > 0)
                        month--;
                    lastLoginTime = string.Format("{0} {1}, {2}", day, Resources.ResourceManager.GetObject("month" + (month + 1)), 2000 + year);
                }
                // Each name's length comes from Global.getStringArrayLen over its field, 20 bytes
                // from 87 for firstName and 16 bytes from 71 for lastName.
                firstName = Encoding.UTF8.GetString(newSysData, 87, Global.getStringArrayLen(newSysData, 87, 20));
                lastName = Encoding.UTF8.GetString(newSysData, 71, Global.getStringArrayLen(newSysData, 71, 16));
                gender = newSysData[107];
                age = newSysData[108];
                inverse = newSysData[109];
                screenDuration = OSReadBigInt16(newSysData, 111);
                systemDuration = OSReadBigInt16(newSysData, 113);
                alertTemperature = newSysData[116];
                menuType = newSysData[117];
                // deviceType 3 stores the value as two bytes at 40. Other types use the single
                // byte at 115.
                if (3 == deviceType)
                    outputPower = OSReadBigInt16(newSysData, 40);
                else
                    outputPower = newSysData[115];
                smokeStyle = newSysData[118];
                autoSmokeTime = newSysData[119];
                homePageStyle = newSysData[120];
                timeType = newSysData[121];
                tempType = newSysData[122];
                temperature = newSysData[123];
                stealthMode = newSysData[124];
                // Reloading the stored checksum leaves crc equal to the sum that was just
                // verified.
                crc = OSReadBigInt16(newSysData, CRC_ADDR);
                valid = true;

                // Clears bytes 26 to 31 in the caller's array before the copy. Both that array and
                // data end up with zeros there, as does any block later built from data; the
                // original bytes survive only in date.
                Array.Clear(newSysData, 26, 6);
                Array.Copy(newSysData, data, SYSDATA_SIZE);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Decodes the 5-byte packed timestamp at offset. The month is the high nibble of byte 1.
        /// The day is bit 7 of byte 0 times 16 plus the low nibble of byte 1. For example, 0x98,
        /// 0x35 gives month 3 and day 16 + 5 = 21. Month must be 1 to 12, day 1 to 31, byte 2 at
        /// most 23, and byte 3 and the low six bits of byte 4 at most 59.
        /// </summary>
        public bool checkDateVaild(byte[] buf, ulong offset)
        {
            byte month = (byte)(buf[1 + offset] >> 4);
            byte day = (byte)(((buf[0 + offset] >> 7) << 4) + (buf[1 + offset] & 0xF));
            return month >= 1 && month <= 12 && day >= 1 && day <= 31 && buf[2 + offset] <= 23 && buf[3 + offset] <= 59 && (buf[4 + offset] & 0x3F) <= 59;
        }

        /// <summary>
        /// Orders two packed timestamps field by field: year (low 7 bits of byte 0), then month,
        /// day, byte 2, byte 3 and the low six bits of byte 4. It returns 1, -1 or 0 as the first
        /// record is later, earlier or equal. Because bit 7 of byte 0 belongs to the day, it never
        /// affects the year comparison.
        /// </summary>
        public int cmpDate(byte[] buf, ulong offset, byte[] buf1, ulong offset1)
        {
            byte year = (byte)(buf[0 + offset] & 0x7F);
            byte month = (byte)(buf[1 + offset] >> 4);
            byte day = (byte)(((buf[0 + offset] >> 7) << 4) + (buf[1 + offset] & 0xF));

            byte year1 = (byte)(buf1[0 + offset1] & 0x7F);
            byte month1 = (byte)(buf1[1 + offset1] >> 4);
            byte day1 = (byte)(((buf1[0 + offset1] >> 7) << 4) + (buf1[1 + offset1] & 0xF));

            if (year > year1)
                return 1;
            if (year < year1)
                return -1;
            if (month > month1)
                return 1;
            if (month < month1)
                return -1;
            if (day > day1)
                return 1;
            if (day < day1)
                return -1;
            if (buf[2 + offset] > buf1[2 + offset1])
                return 1;
            if (buf[2 + offset] < buf1[2 + offset1])
                return -1;
            if (buf[3 + offset] > buf1[3 + offset1])
                return 1;
            if (buf[3 + offset] < buf1[3 + offset1])
                return -1;
            if ((buf[4 + offset] & 0x3F) > (buf1[4 + offset1] & 0x3F))
                return 1;
            if ((buf[4 + offset] & 0x3F) < (buf1[4 + offset1] & 0x3F))
                return -1;
            return 0;
        }

        /// <summary>
        /// Compares a record's year, month and day against given values and ignores bytes 2 to 4,
        /// so every record on a given day compares equal to that day.
        /// </summary>
        public int cmpDate(byte[] buf, ulong offset, byte year1, byte mon1, byte date1)
        {
            byte year = (byte)(buf[0 + offset] & 0x7F);
            byte month = (byte)(buf[1 + offset] >> 4);
            byte day = (byte)(((buf[0 + offset] >> 7) << 4) + (buf[1 + offset] & 0xF));

            if (year > year1)
                return 1;
            if (year < year1)
                return -1;
            if (month > mon1)
                return 1;
            if (month < mon1)
                return -1;
            // A date1 of 0 ends the comparison after the month. Any record in that month then
            // counts as equal, which is how modes 0, 3 and 6 filter by whole months.
            if (date1 == 0)
                return 0;
            if (day > date1)
                return 1;
            if (day < date1)
                return -1;

            return 0;
        }

        /// <summary>
        /// Merges new 8-byte records into this device's .dat file, keeping the file in ascending
        /// timestamp order when it was already ordered. Records failing checkDateVaild are never
        /// stored, and exact timestamp duplicates are dropped. slient suppresses the count message.
        /// </summary>
        public void sortRecords(List<byte> records, bool slient)
        {
            // Counts whole records only; any trailing bytes beyond a multiple of 8 are ignored.
            ulong rq = (ulong)records.Count / 8;
            ulong wpOld, wp = 0;
            ulong k, i, wpBegin = 0;
            byte[] buf = records.ToArray();
            int cmp = 1;

            // The serial number is padded to ten digits, so 42 gives DAT\0000000042.dat.
            // OpenOrCreate creates an empty file on first use.
            String filePath = Global.getRootPath() + "DAT\\" + serialNum.ToString("0000000000") + ".dat";
            using (FileStream fs = File.Open(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                BinaryReader br = new BinaryReader(fs);
                // Loads the whole existing file into memory. All merging happens in this list, and
                // the file is written back once at the end.
                List<byte> merged = new List<byte>(br.ReadBytes((int)fs.Length));
                BinaryWriter bw = new BinaryWriter(fs);

                // wpBegin and wpOld keep the starting record count. They are used to decide
                // whether to write and to compute how many records were added.
                wpOld = wp = wpBegin = (ulong)merged.Count / 8;
                for (i = 0; i < rq; i++)
                {
                    // When the file is empty, wp is 0 and this loop never runs, so cmp keeps its
                    // value from the previous record (1 at the start); the append below then
                    // checks the record's date itself.
                    for (k = 0; k < wp; k++)
                    {
                        if (checkDateVaild(buf, i * 8))
                        {
                            byte[] bufTemp = merged.ToArray();
                            cmp = cmpDate(buf, i * 8, bufTemp, k * 8);
                            // The new record is earlier than entry k, so its 8 bytes go in front
                            // of entry k and the scan for this record stops.
                            if (cmp < 0)
                            {
                                for (ulong j = 0; j < 8; j++)
                                {
                                    merged.Insert((int)(k * 8 + j), buf[i * 8 + j]);
                                }
                                break;
                            }
                            else if (cmp == 0)
                            {
                                // Equal timestamps, down to the masked byte 4, mark a duplicate,
                                // which is skipped.
                                break;
                            }
                        }
                    }
                    // Append only a valid record, when the scan ran past every entry without an
                    // insert or match.
                    if (cmp > 0 && k >= wp && checkDateVaild(buf, i * 8))
                    {
                        for (ulong j = 0; j < 8; j++)
                        {
                            merged.Add(buf[i * 8 + j]);
                        }
                    }
                    // The count is updated after each record, so later new records are compared
                    // against this one too. The incoming list therefore does not need to be
                    // sorted.
                    wp = (ulong)merged.Count / 8;
                }
                // Writes back only when records were added. The list never shrinks, so rewriting
                // from offset 0 covers every old byte.
                if (merged.Count > 0 && wpOld != wp)
                {
                    bw.Seek(0, SeekOrigin.Begin);
                    bw.Write(merged.ToArray());
                }
                br.Close();
                bw.Close();
                fs.Close();
            }

            // Example: a file with 3 records and 5 new ones, one of them a duplicate, ends with 7
            // records and gotRecords 4.
            gotRecords = wp - wpBegin;
            if (!slient)
                Global.ShowMsg("Read the record number: " + (wp - wpBegin).ToString());
        }

        /// <summary>
        /// Adds record values from one or all device files into the caller's dataBuf, which is not
        /// cleared here. It returns the largest of the first dataLen buckets. avgP, countP and the
        /// two flag counts are written back. mode picks the date granularity and the bucketing.
        /// target picks what each record adds: byte 7 / 10 for target 1, a power product for target
        /// 2, and 1 otherwise.
        /// </summary>
        public double setChartData(int mode, DateRange[] chartRange, double[] dataBuf, uint dataLen, ref double avgP, ref double countP,
                                    ref double mvrVVCntP, ref double mvrVWCntP, byte target, bool selectall)
        {
            uint i, total;
            double max = 0, sum = 0, totalP = 0, mvrVVCnt = 0, mvrVWCnt = 0, value = 0;
            int j, jt;
            // With selectall every entry of Global.deviceList is read. Otherwise only entry 0 is
            // read, and all of them accumulate into the same buffers.
            if (selectall)
                jt = Global.deviceList.Count;
            else
                jt = 1;
            for (j = 0; j < jt; j++)
            {
                // Only entries of at least 10^10 are used, and the file name comes from the last
                // ten digits. For example, 12345678901 gives 2345678901.dat.
                if (Global.deviceList.Count > 0 && Global.deviceList[j] / 10000000000UL > 0)
                {
                    String fileName = Global.getRootPath() + "DAT\\" + (Global.deviceList[j] % 10000000000UL).ToString("0000000000") + ".dat";

                    if (File.Exists(fileName))
                    {
                        using (FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read))
                        {
                            BinaryReader br = new BinaryReader(fs);
                            if (br != null)
                            {
                                // The whole file is read. total counts whole 8-byte records, each
                                // starting with a packed timestamp followed by bytes 5, 6 and 7.
                                byte[] temp = br.ReadBytes((int)fs.Length);
                                total = (uint)(fs.Length / 8);

                                // Modes 0, 3 and 6 pass day 0 to cmpDate, so the range covers the
                                // full start and end months.
                                if (mode == 0)
                                {
                                    for (i = 0; i < total; i++)
                                    {
                                        if (cmpDate(temp, (ulong)(i * 8), chartRange[0].year, chartRange[0].month, 0) >= 0 &&
                                            cmpDate(temp, (ulong)(i * 8), chartRange[1].year, chartRange[1].month, 0) <= 0 &&
                                            temp[i * 8 + 6] >= VOLTAGE_MIN && temp[i * 8 + 6] <= VOLTAGE_MAX)
                                        {
                                            // For target 2 the value is (byte 6 / 10) * (byte 6 /
                                            // byte 5) * (byte 7 / 10). For example, 40, 20 and 15
                                            // give 4.0 * 2 * 1.5 = 12.
                                            value = 1;
                                            if (target == 1)
                                                value = temp[i * 8 + 7] / 10.0;
                                            else if (target == 2)
                                            {
                                                if (temp[i * 8 + 5] < RESISTANCE_MIN || temp[i * 8 + 5] > RESISTANCE_MAX)
                                                    continue;
                                                value = (temp[i * 8 + 6] / 10.0) * ((double)temp[i * 8 + 6] / temp[i * 8 + 5]) * (temp[i * 8 + 7] / 10.0);
                                            }
                                            // The bucket is byte 6 minus 30, and sum adds the raw
                                            // byte 6, so avgP ends up as the mean byte 6 over the
                                            // counted records.
                                            dataBuf[temp[i * 8 + 6] - VOLTAGE_MIN] += value;
                                            sum += temp[i * 8 + 6];
                                            totalP++;

                                            // Bit 7 of byte 4 is tested before bit 6, so a record
                                            // with both bits set counts only toward mvrVVCnt.
                                            if ((temp[i * 8 + 4] & 0x80) > 0)
                                                mvrVVCnt++;
                                            else if ((temp[i * 8 + 4] & 0x40) > 0)
                                                mvrVWCnt++;
                                        }
                                    }
                                }
                                else if (mode == 3)
                                {
                                    // Same as mode 0, but the range check and bucket use byte 5.
                                    // Target 2 also requires byte 6 to be in range, because it
                                    // appears in the formula.
                                    for (i = 0; i < total; i++)
                                    {
                                        if (cmpDate(temp, (ulong)(i * 8), chartRange[0].year, chartRange[0].month, 0) >= 0 &&
                                            cmpDate(temp, (ulong)(i * 8), chartRange[1].year, chartRange[1].month, 0) <= 0 &&
                                            temp[i * 8 + 5] >= RESISTANCE_MIN && temp[i * 8 + 5] <= RESISTANCE_MAX)
                                        {
                                            value = 1;
                                            if (target == 1)
                                                value = temp[i * 8 + 7] / 10.0;
                                            else if (target == 2)
                                            {
                                                if (temp[i * 8 + 6] < VOLTAGE_MIN || temp[i * 8 + 6] >VOLTAGE_MAX)
                                                    continue;
                                                value = (temp[i * 8 + 6] / 10.0) * ((double)temp[i * 8 + 6] / temp[i * 8 + 5]) * (temp[i * 8 + 7] / 10.0);
                                            }
                                            // The bucket is (byte 5 - 5) / 2 with integer
                                            // division, so byte 5 = 20 lands in bucket 7, as does
                                            // 19. sum adds the raw byte 5.
                                            dataBuf[(temp[i * 8 + 5] - RESISTANCE_MIN) / 2] += value;
                                            sum += temp[i * 8 + 5];
                                            totalP++;

                                            if ((temp[i * 8 + 4] & 0x80) > 0)
                                                mvrVVCnt++;
                                            else if ((temp[i * 8 + 4] & 0x40) > 0)
                                                mvrVWCnt++;
                                        }
                                    }
                                }
                                else if (mode == 6)
                                {
                                    // Power buckets over whole months, and both bytes must be in
                                    // range. Records carry value as a weight instead of counting
                                    // once.
                                    for (i = 0; i < total; i++)
                                    {
                                        if (cmpDate(temp, (ulong)(i * 8), chartRange[0].year, chartRange[0].month, 0) >= 0 &&
                                            cmpDate(temp, (ulong)(i * 8), chartRange[1].year, chartRange[1].month, 0) <= 0 &&
                                            temp[i * 8 + 6] >= VOLTAGE_MIN && temp[i * 8 + 6] <= VOLTAGE_MAX &&
                                            temp[i * 8 + 5] >= RESISTANCE_MIN && temp[i * 8 + 5] <= RESISTANCE_MAX)
                                        {
                                            // Power is byte 6 squared over ten times byte 5, so 40
                                            // and 20 give 8.0. The byte bounds keep power between
                                            // 1.8 and 72, so Math.Round(power) is at least 2 and
                                            // the index Math.Round(power) - 1 is never negative;
                                            // records whose rounded power exceeds dataLen are
                                            // skipped.
                                            double power = (temp[i * 8 + 6] / 10.0) * ((double)temp[i * 8 + 6] / temp[i * 8 + 5]);
                                            if (power > 0 && Math.Round(power) <= dataLen)
                                            {
                                                value = 1;
                                                if (target == 1)
                                                    value = temp[i * 8 + 7] / 10.0;
                                                else if (target == 2)
                                                    value = power * (temp[i * 8 + 7] / 10.0);
                                                dataBuf[(int)Math.Round(power) - 1] += value;
                                                // sum is weighted by value and totalP sums the
                                                // values, so avgP becomes the value-weighted mean
                                                // power. The flag counters also add value here.
                                                sum += power * value;
                                                totalP += value;

                                                if ((temp[i * 8 + 4] & 0x80) > 0)
                                                    mvrVVCnt += value;
                                                else if ((temp[i * 8 + 4] & 0x40) > 0)
                                                    mvrVWCnt += value;
                                            }
                                        }
                                    }
                                }
                                else if (mode == 1)
                                {
                                    // Modes 1, 4 and 7 pass the range's day, so the range covers
                                    // the days from chartRange[0] to chartRange[1], both included.
                                    // Otherwise mode 1 matches mode 0.
                                    for (i = 0; i < total; i++)
                                    {
                                        if (cmpDate(temp, (ulong)(i * 8), chartRange[0].year, chartRange[0].month, chartRange[0].day) >= 0 &&
                                            cmpDate(temp, (ulong)(i * 8), chartRange[1].year, chartRange[1].month, chartRange[1].day) <= 0 &&
                                            temp[i * 8 + 6] >= VOLTAGE_MIN && temp[i * 8 + 6] <= VOLTAGE_MAX)
                                        {
                                            value = 1;
                                            if (target == 1)
                                                value = temp[i * 8 + 7] / 10.0;
                                            else if (target == 2)
                                            {
                                                if (temp[i * 8 + 5] < RESISTANCE_MIN || temp[i * 8 + 5] > RESISTANCE_MAX)
                                                    continue;
                                                value = (temp[i * 8 + 6] / 10.0) * ((double)temp[i * 8 + 6] / temp[i * 8 + 5]) * (temp[i * 8 + 7] / 10.0);
                                            }
                                            dataBuf[temp[i * 8 + 6] - VOLTAGE_MIN] += value;
                                            sum += temp[i * 8 + 6];
                                            totalP++;

                                            if ((temp[i * 8 + 4] & 0x80) > 0)
                                                mvrVVCnt++;
                                            else if ((temp[i * 8 + 4] & 0x40) > 0)
                                                mvrVWCnt++;
                                        }
                                    }
                                }
                                else if (mode == 4)
                                {
                                    // Mode 4 is mode 3 with a day-inclusive range.
                                    for (i = 0; i < total; i++)
                                    {
                                        if (cmpDate(temp, (ulong)(i * 8), chartRange[0].year, chartRange[0].month, chartRange[0].day) >= 0 &&
                                            cmpDate(temp, (ulong)(i * 8), chartRange[1].year, chartRange[1].month, chartRange[1].day) <= 0 &&
                                            temp[i * 8 + 5] >= RESISTANCE_MIN && temp[i * 8 + 5] <= RESISTANCE_MAX)
                                        {
                                            value = 1;
                                            if (target == 1)
                                                value = temp[i * 8 + 7] / 10.0;
                                            else if (target == 2)
                                            {
                                                if (temp[i * 8 + 6] < VOLTAGE_MIN || temp[i * 8 + 6] > VOLTAGE_MAX)
                                                    continue;
                                                value = (temp[i * 8 + 6] / 10.0) * ((double)temp[i * 8 + 6] / temp[i * 8 + 5]) * (temp[i * 8 + 7] / 10.0);
                                            }
                                            dataBuf[(temp[i * 8 + 5] - RESISTANCE_MIN) / 2] += value;
                                            sum += temp[i * 8 + 5];
                                            totalP++;

                                            if ((temp[i * 8 + 4] & 0x80) > 0)
                                                mvrVVCnt++;
                                            else if ((temp[i * 8 + 4] & 0x40) > 0)
                                                mvrVWCnt++;
                                        }
                                    }
                                }
                                else if (mode == 7)
                                {
                                    // Mode 7 is mode 6 with a day-inclusive range.
                                    for (i = 0; i < total; i++)
                                    {
                                        if (cmpDate(temp, (ulong)(i * 8), chartRange[0].year, chartRange[0].month, chartRange[0].day) >= 0 &&
                                            cmpDate(temp, (ulong)(i * 8), chartRange[1].year, chartRange[1].month, chartRange[1].day) <= 0 &&
                                            temp[i * 8 + 6] >= VOLTAGE_MIN && temp[i * 8 + 6] <= VOLTAGE_MAX &&
                                            temp[i * 8 + 5] >= RESISTANCE_MIN && temp[i * 8 + 5] <= RESISTANCE_MAX)
                                        {
                                            double power = (temp[i * 8 + 6] / 10.0) * ((double)temp[i * 8 + 6] / temp[i * 8 + 5]);
                                            if (power > 0 && Math.Round(power) <= dataLen)
                                            {
                                                value = 1;
                                                if (target == 1)
                                                    value = temp[i * 8 + 7] / 10.0;
                                                else if (target == 2)
                                                    value = power * (temp[i * 8 + 7] / 10.0);
                                                dataBuf[(int)Math.Round(power) - 1] += value;
                                                sum += power * value;
                                                totalP += value;

                                                if ((temp[i * 8 + 4] & 0x80) > 0)
                                                    mvrVVCnt += value;
                                                else if ((temp[i * 8 + 4] & 0x40) > 0)
                                                    mvrVWCnt += value;
                                            }
                                        }
                                    }
                                }
                                else if (mode == 2)
                                {
                                    // Mode 2 runs the same code as mode 1.
                                    for (i = 0; i < total; i++)
                                    {
                                        if (cmpDate(temp, (ulong)(i * 8), chartRange[0].year, chartRange[0].month, chartRange[0].day) >= 0 &&
                                            cmpDate(temp, (ulong)(i * 8), chartRange[1].year, chartRange[1].month, chartRange[1].day) <= 0 &&
                                            temp[i * 8 + 6] >= VOLTAGE_MIN && temp[i * 8 + 6] <= VOLTAGE_MAX)
                                        {
                                            value = 1;
                                            if (target == 1)
                                                value = temp[i * 8 + 7] / 10.0;
                                            else if (target == 2)
                                            {
                                                if (temp[i * 8 + 5] < RESISTANCE_MIN || temp[i * 8 + 5] > RESISTANCE_MAX)
                                                    continue;
                                                value = (temp[i * 8 + 6] / 10.0) * ((double)temp[i * 8 + 6] / temp[i * 8 + 5]) * (temp[i * 8 + 7] / 10.0);
                                            }
                                            dataBuf[temp[i * 8 + 6] - VOLTAGE_MIN] += value;
                                            sum += temp[i * 8 + 6];
                                            totalP++;

                                            if ((temp[i * 8 + 4] & 0x80) > 0)
                                                mvrVVCnt++;
                                            else if ((temp[i * 8 + 4] & 0x40) > 0)
                                                mvrVWCnt++;
                                        }
                                    }
                                }
                                else if (mode == 5)
                                {
                                    // Mode 5 runs the same code as mode 4.
                                    for (i = 0; i < total; i++)
                                    {
                                        if (cmpDate(temp, (ulong)(i * 8), chartRange[0].year, chartRange[0].month, chartRange[0].day) >= 0 &&
                                            cmpDate(temp, (ulong)(i * 8), chartRange[1].year, chartRange[1].month, chartRange[1].day) <= 0 &&
                                            temp[i * 8 + 5] >= RESISTANCE_MIN && temp[i * 8 + 5] <= RESISTANCE_MAX)
                                        {
                                            value = 1;
                                            if (target == 1)
                                                value = temp[i * 8 + 7] / 10.0;
                                            else if (target == 2)
                                            {
                                                if (temp[i * 8 + 6] < VOLTAGE_MIN || temp[i * 8 + 6] > VOLTAGE_MAX)
                                                    continue;
                                                value = (temp[i * 8 + 6] / 10.0) * ((double)temp[i * 8 + 6] / temp[i * 8 + 5]) * (temp[i * 8 + 7] / 10.0);
                                            }
                                            dataBuf[(temp[i * 8 + 5] - RESISTANCE_MIN) / 2] += value;
                                            sum += temp[i * 8 + 5];
                                            totalP++;

                                            if ((temp[i * 8 + 4] & 0x80) > 0)
                                                mvrVVCnt++;
                                            else if ((temp[i * 8 + 4] & 0x40) > 0)
                                                mvrVWCnt++;
                                        }
                                    }
                                }
                                else if (mode == 8)
                                {
                                    // Mode 8 runs the same code as mode 7.
                                    for (i = 0; i < total; i++)
                                    {
                                        if (cmpDate(temp, (ulong)(i * 8), chartRange[0].year, chartRange[0].month, chartRange[0].day) >= 0 &&
                                            cmpDate(temp, (ulong)(i * 8), chartRange[1].year, chartRange[1].month, chartRange[1].day) <= 0 &&
                                            temp[i * 8 + 6] >= VOLTAGE_MIN && temp[i * 8 + 6] <= VOLTAGE_MAX &&
                                            temp[i * 8 + 5] >= RESISTANCE_MIN && temp[i * 8 + 5] <= RESISTANCE_MAX)
                                        {
                                            double power = (temp[i * 8 + 6] / 10.0) * ((double)temp[i * 8 + 6] / temp[i * 8 + 5]);
                                            if (power > 0 && Math.Round(power) <= dataLen)
                                            {
                                                value = 1;
                                                if (target == 1)
                                                    value = temp[i * 8 + 7] / 10.0;
                                                else if (target == 2)
                                                    value = power * (temp[i * 8 + 7] / 10.0);
                                                dataBuf[(int)Math.Round(power) - 1] += value;
                                                sum += power * value;
                                                totalP += value;

                                                if ((temp[i * 8 + 4] & 0x80) > 0)
                                                    mvrVVCnt += value;
                                                else if ((temp[i * 8 + 4] & 0x40) > 0)
                                                    mvrVWCnt += value;
                                            }
                                        }
                                    }
                                }
                                else if (mode == 9) //group by month
                                {
                                    // Buckets are counted in months from the start month. For
                                    // example, a start of year 5, month 11 gives 71, and a record
                                    // from year 6, month 2 gives 74, so it lands in bucket 3.
                                    byte monthMin = (byte)(chartRange[0].year * 12 + chartRange[0].month);
                                    for (i = 0; i < total; i++)
                                    {
                                        if (cmpDate(temp, (ulong)(i * 8), chartRange[0].year, chartRange[0].month, chartRange[0].day) >= 0 &&
                                            cmpDate(temp, (ulong)(i * 8), chartRange[1].year, chartRange[1].month, chartRange[1].day) <= 0)
                                        {
                                            byte year = (byte)(temp[0 + i * 8] & 0x7F);
                                            byte month = (byte)(temp[1 + i * 8] >> 4);
                                            byte monthTmp = (byte)(year * 12 + month);
                                            value = 1;
                                            if (target == 1)
                                                value = temp[i * 8 + 7] / 10.0;
                                            else if (target == 2)
                                            {
                                                // Only target 2 needs both bytes in range here.
                                                // Counts and target 1 accept any byte 5 and byte 6.
                                                if (temp[i * 8 + 6] < VOLTAGE_MIN || temp[i * 8 + 6] > VOLTAGE_MAX ||
                                                    temp[i * 8 + 5] < RESISTANCE_MIN || temp[i * 8 + 5] > RESISTANCE_MAX)
                                                    continue;
                                                value = (temp[i * 8 + 6] / 10.0) * ((double)temp[i * 8 + 6] / temp[i * 8 + 5]) * (temp[i * 8 + 7] / 10.0);
                                            }
                                            dataBuf[monthTmp - monthMin] += value;
                                            totalP++;

                                            if ((temp[i * 8 + 4] & 0x80) > 0)
                                                mvrVVCnt++;
                                            else if ((temp[i * 8 + 4] & 0x40) > 0)
                                                mvrVWCnt++;
                                            // In modes 9 to 11, sum is the total of the values.
                                            // avgP then divides it by the number of non-empty
                                            // buckets, not by the record count.
                                            sum += value;
                                        }
                                    }
                                }
                                else if (mode == 10)
                                {
                                    // range is the number of boundaries in use. Records between
                                    // chartRange[0] and chartRange[range - 1], both included, are
                                    // kept. The inner loop reads chartRange[k + 1] up to k = range
                                    // - 1, so chartRange must hold at least range + 1 entries.
                                    byte range = chartRange[0].range;
                                    for (i = 0; i < total; i++)
                                    {
                                        if (cmpDate(temp, (ulong)(i * 8), chartRange[0].year, chartRange[0].month, chartRange[0].day) >= 0 &&
                                            cmpDate(temp, (ulong)(i * 8), chartRange[range - 1].year, chartRange[range - 1].month, chartRange[range - 1].day) <= 0)
                                        {
                                            for (byte k = 0; k < range; k++)
                                            {
                                                // Bucket k takes records on or after boundary k and
                                                // before boundary k + 1, a half-open span.
                                                if (cmpDate(temp, (ulong)(i * 8), chartRange[k].year, chartRange[k].month, chartRange[k].day) >= 0 &&
                                                    cmpDate(temp, (ulong)(i * 8), chartRange[k + 1].year, chartRange[k + 1].month, chartRange[k + 1].day) < 0)
                                                {
                                                    value = 1;
                                                    if (target == 1)
                                                        value = temp[i * 8 + 7] / 10.0;
                                                    else if (target == 2)
                                                    {
                                                        if (temp[i * 8 + 6] < VOLTAGE_MIN || temp[i * 8 + 6] > VOLTAGE_MAX ||
                                                            temp[i * 8 + 5] < RESISTANCE_MIN || temp[i * 8 + 5] > RESISTANCE_MAX)
                                                            continue;
                                                        value = (temp[i * 8 + 6] / 10.0) * ((double)temp[i * 8 + 6] / temp[i * 8 + 5]) * (temp[i * 8 + 7] / 10.0);
                                                    }
                                                    dataBuf[k] += value;
                                                    totalP++;

                                                    if ((temp[i * 8 + 4] & 0x80) > 0)
                                                        mvrVVCnt++;
                                                    else if ((temp[i * 8 + 4] & 0x40) > 0)
                                                        mvrVWCnt++;

                                                    sum += value;
                                                    // Stops at the first matching span, so a record adds
                                                    // to at most one bucket.
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (mode == 11)
                                {
                                    // Mode 11 adds a record to every bucket whose day equals the
                                    // record's day. There is no break, so a day listed twice in
                                    // chartRange counts in both buckets.
                                    byte range = chartRange[0].range;
                                    for (i = 0; i < total; i++)
                                    {
                                        if (cmpDate(temp, (ulong)(i * 8), chartRange[0].year, chartRange[0].month, chartRange[0].day) >= 0 &&
                                            cmpDate(temp, (ulong)(i * 8), chartRange[range - 1].year, chartRange[range - 1].month, chartRange[range - 1].day) <= 0)
                                        {
                                            for (byte k = 0; k < range; k++)
                                            {
                                                if (cmpDate(temp, (ulong)(i * 8), chartRange[k].year, chartRange[k].month, chartRange[k].day) == 0)
                                                {
                                                    value = 1;
                                                    if (target == 1)
                                                        value = temp[i * 8 + 7] / 10.0;
                                                    else if (target == 2)
                                                    {
                                                        if (temp[i * 8 + 6] < VOLTAGE_MIN || temp[i * 8 + 6] > VOLTAGE_MAX ||
                                                            temp[i * 8 + 5] < RESISTANCE_MIN || temp[i * 8 + 5] > RESISTANCE_MAX)
                                                            continue;
                                                        value = (temp[i * 8 + 6] / 10.0) * ((double)temp[i * 8 + 6] / temp[i * 8 + 5]) * (temp[i * 8 + 7] / 10.0);
                                                    }
                                                    dataBuf[k] += value;
                                                    totalP++;

                                                    if ((temp[i * 8 + 4] & 0x80) > 0)
                                                        mvrVVCnt++;
                                                    else if ((temp[i * 8 + 4] & 0x40) > 0)
                                                        mvrVWCnt++;

                                                    sum += value;
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (mode == 12)
                                {
                                    // Mode 12 fills no buckets and does not touch totalP. Only sum
                                    // grows, and it becomes avgP, while countP stays 0 unless
                                    // other modes ran.
                                    for (i = 0; i < total; i++)
                                    {
                                        if (cmpDate(temp, (ulong)(i * 8), chartRange[0].year, chartRange[0].month, chartRange[0].day) >= 0 &&
                                            cmpDate(temp, (ulong)(i * 8), chartRange[1].year, chartRange[1].month, chartRange[1].day) <= 0 &&
                                            temp[i * 8 + 6] >= VOLTAGE_MIN && temp[i * 8 + 6] <= VOLTAGE_MAX &&
                                            temp[i * 8 + 5] >= RESISTANCE_MIN && temp[i * 8 + 5] <= RESISTANCE_MAX)
                                        {
                                            value = 1;
                                            if (target == 1)
                                                value = temp[i * 8 + 7] / 10.0;
                                            else if (target == 2)
                                            {
                                                value = (temp[i * 8 + 6] / 10.0) * ((double)temp[i * 8 + 6] / temp[i * 8 + 5]) * (temp[i * 8 + 7] / 10.0);
                                            }
                                            sum += value;
                                        }
                                    }
                                }
                                br.Close();
                            }
                            fs.Close();
                        }
                    }
                }
            }
            
            // countRange counts the buckets above zero among the first dataLen. Values left in
            // dataBuf by earlier calls are included because the buffer is never cleared here.
            float countRange = 0;

            for (j = 0; j < dataLen; j++)
            {
                if (dataBuf[j] > max)
                    max = dataBuf[j];
                
                if (dataBuf[j] > 0)
                    countRange++;
            }

            // Modes 9 to 11 average per non-empty bucket, mode 12 returns the plain total, and the
            // rest divide by totalP. Each gives 0 when its divisor is zero.
            if (mode == 9 || mode == 10 || mode == 11)
                avgP = countRange > 0 ? sum / countRange : 0;
            else if(mode == 12)
                avgP = sum;
            else
                avgP = totalP > 0 ? (float)sum / totalP : 0;
            countP = totalP;
            mvrVVCntP = mvrVVCnt;
            mvrVWCntP = mvrVWCnt;
            return max;
        }

        /// <summary>
        /// year, month and day are the requested day on entry; a day of 0 means any day in that
        /// month. If a record matches, they are set to that record's date and true is returned.
        /// Otherwise they are set to the latest record before the requested day across the files
        /// read. It returns false when neither exists, and then the ref values are left as passed
        /// in.
        /// </summary>
        public bool getLatestRecord(ref byte year, ref byte month, ref byte day, bool selectall)
        {
            byte yearTemp, monthTemp, dayTemp;
            int cmp = 1;
            bool get = false, gotData = false;
            ulong count, wpTemp;
            byte[] buf;
            yearTemp = 0;
            // The starting best candidate is year 0, month 1, day 1. Any earlier record must
            // compare at or after it to be taken.
            monthTemp = 1;
            dayTemp = 1;
            int j, jt;
            if (selectall)
                jt = Global.deviceList.Count;
            else
                jt = 1;
            for (j = 0; j < jt; j++)
            {
                // Uses the same device-list and file-name rules as setChartData.
                if (Global.deviceList.Count > 0 && Global.deviceList[j] / 10000000000UL > 0)
                {
                    String fileName = Global.getRootPath() + "DAT\\" + (Global.deviceList[j] % 10000000000UL).ToString("0000000000") + ".dat";

                    if (File.Exists(fileName))
                    {
                        using (FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read))
                        {
                            BinaryReader br = new BinaryReader(fs);
                            buf = br.ReadBytes((int)fs.Length);
                            count = (ulong)fs.Length / 8;
                            if (count > 0)
                            {
                                // Scans each file from its last record backward. In a file kept
                                // ascending, as sortRecords maintains it, the first match found is
                                // the latest record of that day or month.
                                for (wpTemp = 0; wpTemp < count; wpTemp++)
                                {
                                    cmp = cmpDate(buf, (count - 1 - wpTemp) * 8, year, month, day);
                                    // On a match the ref values take the record's own date. With a
                                    // day of 0 this fills in the real day, and later files are
                                    // compared against it.
                                    if (0 == cmp)
                                    {
                                        year = (byte)(buf[(count - 1 - wpTemp) * 8] & 0x7F);
                                        month = (byte)(buf[(count - 1 - wpTemp) * 8 + 1] >> 4);
                                        day = (byte)((buf[(count - 1 - wpTemp) * 8] >> 7) * 16 + (buf[(count - 1 - wpTemp) * 8 + 1] & 0xF));
                                        gotData = true;
                                        break;
                                    }
                                    else if (cmp < 0)
                                    {
                                        // Among records earlier than the request, the best
                                        // candidate moves forward whenever a record is the same or
                                        // later, so after all files it holds the latest earlier
                                        // day.
                                        cmp = cmpDate(buf, (count - 1 - wpTemp) * 8, yearTemp, monthTemp, dayTemp);
                                        if (cmp >= 0)
                                        {
                                            get = true;
                                            yearTemp = (byte)(buf[(count - 1 - wpTemp) * 8] & 0x7F);
                                            monthTemp = (byte)(buf[(count - 1 - wpTemp) * 8 + 1] >> 4);
                                            dayTemp = (byte)((buf[(count - 1 - wpTemp) * 8] >> 7) * 16 + (buf[(count - 1 - wpTemp) * 8 + 1] & 0xF));
                                        }
                                    }
                                }
                            }
                            br.Close();
                            fs.Close();
                        }
                    }
                }
            }
            // The fallback is used only when no file held an exact match.
            if (get && !gotData)
            {
                year = yearTemp;
                month = monthTemp;
                day = dayTemp;
                gotData = true;
            }

            return gotData;
        }

        /// <summary>
        /// Lower wattage bound, floored to one decimal. 90 / resistance gives 90 / 20 = 4.5, and 90
        /// / 7 = 12.857 gives 12.8. It returns 2 when the block is not valid or resistance is 0,
        /// which also prevents a division by zero.
        /// </summary>
        public float getWattageStart()
        {
            if (valid && resistance > 0)
            {
                float start = 90f / resistance;
                return (float)(Math.Floor(start * 10)) / 10;
            }
            else
                return 2;
        }

        /// <summary>
        /// Upper wattage bound. It returns the cap for the current deviceType, 30 for type 3 and 11
        /// otherwise, when no valid block or a zero resistance is present.
        /// </summary>
        public double getWattageEnd()
        {
            if (valid && resistance > 0)
            {
                double maxPower = deviceType == 3 ? 30 : 11;
                double maxVoltage = deviceType == 3 ? 6 : 5;
                // The limit is voltage squared over resistance, capped at maxPower: 5 V with
                // resistance 20 (2.0 ohm) gives 12.5, which is capped to 11.
                double end = maxVoltage * maxVoltage * 10 / resistance;
                if (end > maxPower)
                    end = maxPower;
                // Floors to one decimal, so 4.29 becomes 4.2 and the bound is never rounded
                // upward.
                return Math.Floor(end * 10) / 10;
            }
            else
                return deviceType == 3 ? 30 : 11;
        }

        /// <summary>
        /// Upper voltage bound. It falls back to 6 for deviceType 3 and 5 otherwise under the same
        /// conditions as getWattageEnd.
        /// </summary>
        public double getVoltageEnd()
        {
            if (valid && resistance > 0)
            {
                double maxVoltage = deviceType == 3 ? 6 : 5;
                double maxPower = deviceType == 3 ? 30 : 11;
                // sqrt(maxPower * R) with R in tenths, capped at maxVoltage: deviceType 3 with
                // resistance 15 gives sqrt(45) about 6.7, capped to 6.
                double end = Math.Sqrt(maxPower * resistance / 10);
                if (end > maxVoltage)
                    end = maxVoltage;
                return Math.Floor(end * 10) / 10;
            }
            else
                return deviceType == 3 ? 6 : 5;
        }

        /// <summary>
        /// Restores voltageRecords and wattageRecords from this device's .st file. Both are cleared
        /// first, so a missing or wrongly sized file leaves them all zero.
        /// </summary>
        public void getRecords()
        {
            String fileName = Global.getRootPath() + "DAT\\" + serialNum.ToString("0000000000") + ".st";

            Array.Clear(voltageRecords, 0, 15);
            Array.Clear(wattageRecords, 0, 15);

            if (File.Exists(fileName))
            {
                using (FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read))
                {
                    fs.Seek(SYSDATA_SIZE, SeekOrigin.Begin);
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        // 0x11E is 286 bytes: one 256-byte block plus the two 15-byte arrays, the
                        // exact layout saveSysData writes.
                        if (fs.Length == 0x11E)
                        {
                            br.Read(voltageRecords, 0, 15);
                            br.Read(wattageRecords, 0, 15);
                        }
                        br.Close();
                    }
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Writes the current date into a copy of the stored block and sends it with setSysTemData,
        /// which recomputes the checksum and rereads the block. The return value is setSysTemData's
        /// result, with no message shown.
        /// </summary>
        public bool setLastLogin()
        {
            byte[] block = new byte[SYSDATA_SIZE];
            Array.Copy(Global.sysData.data, block, SYSDATA_SIZE);

            DateTime now = DateTime.Now;
            // Writes the two-digit year, month and day at 0x44 to 0x46, the same bytes 68 to 70
            // that setSysData turns into lastLoginTime.
            block[0x44] = (byte)((now.Year % 100) % 256);
            block[0x45] = (byte)(now.Month);
            block[0x46] = (byte)(now.Day);
            return Global.sysData.setSysTemData(block, false);
        }

        /// <summary>
        /// Saves data followed by the two 15-byte arrays to the serial-numbered .st file, producing
        /// the 286-byte length that getRecords requires. serialNum must already come from a decoded
        /// block, since it names the file.
        /// </summary>
        public void saveSysData()
        {
            String fileName = Global.getRootPath() + "DAT\\" + serialNum.ToString("0000000000") + ".st";

            using (FileStream fs = File.Open(fileName, FileMode.OpenOrCreate, FileAccess.Write))
            {
                using (BinaryWriter bw = new BinaryWriter(fs))
                {
                    bw.Write(data);
                    bw.Write(voltageRecords);
                    bw.Write(wattageRecords);
                    bw.Close();
                }

                fs.Close();
            }
        }
    }
}
