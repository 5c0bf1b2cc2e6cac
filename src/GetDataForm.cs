/*
 * Runs one long device or file job on a worker thread behind a small borderless progress form,
 * then closes the form. The constructor takes a mode that picks the job, plus a file name, a
 * sub-mode byte and a date range, and builds one thread per job; the Shown handler starts only the
 * thread that matches the mode. The jobs pull 8-byte puff records from the device through SCSI
 * commands and merge them into a per-serial .dat file, render that file to PDF or CSV filtered by
 * date, pack pictures into a slot buffer, or write slot buffers to the device and read them back
 * to check them. Workers reach the UI only through progressBar and formClose, which move their
 * work onto the form's thread with Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Threading;
using System.IO;

namespace CalvoRix
{
    public partial class GetDataForm : Form
    {
        /// <summary>
        /// Chooses the worker in GetDataForm_Shown: 0 GetData, 1 CreatePdf, 2 WriteSaver, 3
        /// WriteHome, 4 ImportPic, 5 CreateCsv.
        /// </summary>
        int dialogMode;
        string dialogFilename;
        /// <summary>
        /// Passed to CreatePdf and CreateCsv as the date sub-mode, and to ImportPic as the picture
        /// slot index.
        /// </summary>
        byte dialogMMode;
        /// <summary>
        /// Read by the PDF and CSV jobs. Years are stored as offsets from 2000, and sub-modes 10
        /// and 11 find their last entry through chartRange[0].range.
        /// </summary>
        DateRange[] dialogChartRange;

        /// <summary>
        /// Each Thread captures this and the dialog fields in a lambda. A Thread can be started
        /// only once, so every run needs a new form. Nothing starts here: GetDataForm_Shown starts
        /// a thread once the form is on screen, so the worker's Invoke calls go to a window that
        /// already has a handle.
        /// </summary>
        public GetDataForm(int mode, string filename, byte mMode, DateRange[] chartRange)
        {
            InitializeComponent();
            this.Shown += new System.EventHandler(GetDataForm_Shown);
            dialogMode = mode;
            dialogFilename = filename;
            dialogMMode = mMode;
            dialogChartRange = chartRange;
            // New threads are foreground by default, so a running job keeps the process alive
            // until it ends.
            mGetDataThread = new Thread(()=> GetData(this));
            mCreatePdfThread = new Thread(()=> CreatePdf(this, dialogFilename, dialogMMode, dialogChartRange));
            mWrteSaverThread = new Thread(() => WriteSaver(this));
            mWrteHomeThread = new Thread(() => WriteHome(this));
            mImportThread = new Thread(() => ImportPic(this, dialogFilename, dialogMMode));
            mCreateCsvThread = new Thread(() => CreateCsv(this, dialogFilename, dialogMMode, dialogChartRange));
        }
        
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORing into ExStyle keeps every style the base form already set. Composited
                // painting of the form and its children reduces flicker while the worker resizes
                // and redraws the bar and label.
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// A mode outside 0..5 starts no thread, and then nothing in this class closes the form.
        /// </summary>
        private void GetDataForm_Shown(object sender, EventArgs e)
        {
            if (dialogMode == 0)
            {
                mGetDataThread.Start();
            }
            else if(dialogMode == 1)
            {
                mCreatePdfThread.Start();
            }
            else if (dialogMode == 2)
            {
                mWrteSaverThread.Start();
            }
            else if (dialogMode == 3)
            {
                mWrteHomeThread.Start();
            }
            else if (dialogMode == 4)
            {
                mImportThread.Start();
            }
            else if (dialogMode == 5)
            {
                mCreateCsvThread.Start();
            }
        }

        private delegate void progressBarCallback(Form f, ulong tn, ulong fn, uint start, uint length);
        /// <summary>
        /// Moves the bar and label for a job that owns one slice of the overall percentage: start
        /// is where the slice begins and length is its size, both in percent, and tn of fn units
        /// are done. Callers reset with (0,0,0,0) and finish with (1,1,0,100), which gives the full
        /// 298-pixel width and 100%.
        /// </summary>
        public static void progressBar(Form f, ulong tn, ulong fn, uint start, uint length)
        {
            // A call from a worker runs itself again on the UI thread through Invoke, which blocks
            // the worker until the update has been drawn.
            if (f.InvokeRequired)
            {
                progressBarCallback d = new progressBarCallback(progressBar);
                f.Invoke(d, new object[] { f, tn, fn, start, length });
            }
            else
            {
                // The delegates take Form, so this cast back fails for any other kind of form.
                GetDataForm mf = (GetDataForm)f;
                Size si;
                // tn == 0 only shows start%. The width is MaximumSize.Width divided by 100/start
                // in integer math, so start 50 gives 298/2 = 149 pixels and start 0 gives an empty
                // bar.
                if (tn == 0)
                {
                    si = mf.progressImg.MaximumSize;
                    mf.percentTxt.Text = start + "%";
                    mf.percentTxt.Refresh();
                    si.Width = start > 0 ? (int)(mf.progressImg.MaximumSize.Width/(100/start)) : 0;
                    mf.progressImg.Size = si;
                    mf.progressImg.Refresh();
                }
                else
                {
                    si = mf.progressImg.MaximumSize;
                    // Example with start 50, length 50, tn 3, fn 10: 100/50 = 2, 298/2 = 149,
                    // 3*149/10 = 44, and 149 more for the start gives 193 pixels.
                    si.Width = (int)((tn * (ulong)(mf.progressImg.MaximumSize.Width / (100 / length)))/fn) + (int)(start > 0 ? (mf.progressImg.MaximumSize.Width / (100 / start)) : 0);
                    mf.progressImg.Size = si;
                    mf.progressImg.Refresh();
                    // Same example: 3*50/10 + 50 = 65%. With length 100 the full width is scaled
                    // by tn/fn directly.
                    mf.percentTxt.Text = (int)(tn * length / fn + start) + "%";
                    mf.percentTxt.Refresh();
                }
            }
        }

        private delegate void formCloseCallback(Form f);
        /// <summary>
        /// Closes the form on its own thread. Every worker in this class calls it as its last step,
        /// early returns included.
        /// </summary>
        public static void formClose(Form f)
        {
            if (f.InvokeRequired)
            {
                formCloseCallback d = new formCloseCallback(formClose);
                f.Invoke(d, new object[] { f });
            }
            else
            {
                GetDataForm mf = (GetDataForm)f;
                mf.Close();
            }
        }

        /// <summary>
        /// Reads the device's stored puff records and merges them into DAT\&lt;serial&gt;.dat, with
        /// 0-50% for the transfer and 50-100% for the merge. If safeMode is set or puffsRecordNum
        /// is zero, nothing is read and the form closes at 0%.
        /// </summary>
        public void GetData(GetDataForm f)
        {
            uint recordNum = Global.sysData.puffsRecordNum;
            ulong j, k;
            List<byte> record = new List<byte>();
            progressBar(f, 0, 0, 0, 0);
            if (!Global.sysData.safeMode && recordNum > 0 )
            {
                // Both commands pass IN with a length of 0. Only OUT receives data, 1024 bytes at
                // a time.
                byte[] IN = new byte[1024];
                byte[] OUT = new byte[1024];
                Global.LogMessageToFile("puffsRecordNum: " + recordNum);
                bool correct;
                
                uint remaining = recordNum;
                uint addr = 0;
                // The first command goes to device address 0 because bytes 3..5 start at zero.
                // Bytes 1 and 7 stay the same for the whole loop; bytes 0 and 2..5 change at each
                // step.
                byte[] CmdA = new byte[10] { 0xcb, 0x80, 0, 0, 0, 0, 0, 4, 0, 0 };
                // One pass per 1024-byte block, which holds up to 128 records of 8 bytes.
                // (recordNum + 127)/128 rounds up, so 300 records take 3 passes.
                for (j = 0; j < ((recordNum + 127) / 128); j++)
                {
                    // First a command with the current address, then the same array changed into a
                    // 1024-byte read into OUT. If either step fails the loop stops, and the
                    // records already collected are still merged below.
                    correct = Global.scsi.SendCmd(CmdA, IN, 0, OUT, 0);
                    if (!correct)
                    {
                        break;
                    }
                    else
                    {
                        Global.LogMessageToFile("0xcb cmd OK");
                        CmdA[0] = 0xc9;
                        CmdA[2] = 0x02;
                        CmdA[3] = 0x00;
                        CmdA[4] = 0x80;
                        CmdA[5] = 0x00;
                        correct = Global.scsi.SendCmd(CmdA, IN, 0, OUT, 1024);
                    }
                    if (!correct)
                    {
                        break;
                    }
                    else
                    {
                        Global.LogMessageToFile("0xc9 cmd OK");
                        // The whole buffer is added first. The unused part of a short final block
                        // is cut off right after.
                        record.AddRange(OUT.ToList<byte>());
                        // remaining counts the records still expected. On the last block, only
                        // remaining*8 bytes are kept. With 300 records the third block keeps 44*8 =
                        // 352 of its 1024 bytes.
                        if (remaining > 128)
                        {
                            remaining -= 128; ;
                        }
                        else
                        {
                            // addr is the start of this block inside record, because each earlier
                            // block added exactly 1024 bytes. That makes addr + remaining*8 the
                            // first unused byte.
                            record.RemoveRange((int)(addr + remaining * 8), (1024 - ((int)remaining * 8)));
                        }
                        Global.LogMessageToFile("addr ok: " + addr);
                        // Address of the next block, sent big-endian in bytes 3..5 of the next
                        // first command. Byte 2 is set back from the value the read step used.
                        addr += 1024;
                        CmdA[0] = 0xcb;
                        CmdA[2] = 0;
                        CmdA[3] = (byte)((addr >> 16) & 0x000000ff);
                        CmdA[4] = (byte)((addr >> 8) & 0x000000ff);
                        CmdA[5] = (byte)((addr >> 0) & 0x000000ff);
                    }
                    // j counts from 0, so this phase's last update shows a little under 50%. The
                    // call after the loop shows exactly 50%.
                    progressBar(f, j, (recordNum + 127) / 128, 0, 50);
                }
                Global.LogMessageToFile("record.length: " + record.Count);
                progressBar(f, 0, 0, 50, 50);

                byte[] record_a = record.ToArray();
                int different = 1;
                // Count of whole 8-byte records, including those kept from the trimmed last block.
                ulong recordCount = (ulong)record.Count/8;
                
                // The store file is named with the serial number padded to ten digits, under DAT
                // in the root path. CreatePdf and CreateCsv read the same file.
                string fileName = Global.getRootPath() + "DAT\\" + Global.sysData.serialNum.ToString("0000000000") + ".dat";
                ulong index, org;
                // OpenOrCreate gives an empty file on first use, so the merge then starts from
                // zero stored records.
                using (FileStream fs = File.Open(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    BinaryReader reader = new BinaryReader(fs);
                    // The whole stored file is loaded into a byte list so that records can be
                    // inserted in place.
                    var outRecord = reader.ReadBytes((int)fs.Length).ToList();
                    BinaryWriter writer = new System.IO.BinaryWriter(fs);
                    // index is the current stored-record count and org is the count before
                    // merging. Their difference becomes gotRecords.
                    index = (ulong)outRecord.Count/8;
                    org = index;
                    Global.LogMessageToFile("totalRecord: " + recordCount);
                    Global.LogMessageToFile("index: " + index);
                    Global.LogMessageToFile("org: " + org);
                    for (j = 0; j < recordCount; j++)
                    {
                        // Records that fail checkDateVaild are logged and skipped. They are not
                        // merged and do not move the progress bar.
                        if (!Global.sysData.checkDateVaild(record_a, j*8))
                        {
                            Global.LogMessageToFile("record[" + j + "] checkDateVaild failed");
                        }
                        else
                        {
                            // Rebuilt for each incoming record, so the comparisons see inserts
                            // made for earlier records.
                            byte[] stored = outRecord.ToArray();
                            // Walks the stored records in file order. At the first one where
                            // cmpDate is negative, the new record's 8 bytes are inserted at that
                            // position; a zero result marks a duplicate and nothing is added.
                            // different starts at 1, so when nothing is stored yet the loop body
                            // does not run and the record is appended.
                            for (k = 0; k < index; k++)
                            {
                                different = Global.sysData.cmpDate(record_a, j * 8, stored, k * 8);
                                if (different < 0)
                                {
                                    
                                    for (ulong ii = 0; ii < 8; ii ++)
                                    {
                                        Global.LogMessageToFile("record[" + j + "] inserted in " + (k * 8));
                                        // Inserting at k*8 + ii for ii from 0 to 7 puts each byte
                                        // after the one before, so the eight bytes keep their
                                        // order.
                                        outRecord.Insert((int)((k * 8) + ii), record_a[(j * 8) + ii]);
                                    }
                                    break;
                                }
                                else if (different == 0)
                                {
                                    Global.LogMessageToFile("record[" + j + "] existed in old record");
                                    break;
                                }
                            }
                            // k >= index means the scan passed every stored record with only
                            // positive results, so the record goes at the end.
                            if (different > 0 && k >= index)
                            {
                                for (ulong ii = 0; ii < 8; ii++)
                                {
                                    Global.LogMessageToFile("record[" + j + "] added");
                                    outRecord.Add(record_a[(j * 8) + ii]);
                                }
                            }
                            index = (ulong)outRecord.Count / 8;
                            progressBar(f, j, recordCount, 50, 50);
                        }
                    }
                    Global.LogMessageToFile("outRecord.Count: " + outRecord.Count);
                    // The file is rewritten only when records were added. This method never
                    // removes records, so the new array is at least as long as the file, and
                    // writing it from offset 0 replaces every old byte.
                    if (outRecord.Count > 0 && org != index)
                    {
                        writer.Seek(0, SeekOrigin.Begin);
                        writer.Write(outRecord.ToArray());
                    }
                    reader.Close();
                    writer.Close();
                    fs.Close();
                }

                // Number of new records stored in this run, left in sysData for other code to
                // read.
                Global.sysData.gotRecords = index - org;
                progressBar(f, 1, 1, 0, 100);
            }

            formClose(f);
        }

        /// <summary>
        /// Draws the four edges of rect as separate lines, with every coordinate truncated to a
        /// whole unit.
        /// </summary>
        private void myOutLine(PdfSharp.Drawing.XGraphics gfx, PdfSharp.Drawing.XPen pen, PdfSharp.Drawing.XRect rect)
        {
            gfx.DrawLine(pen, new PdfSharp.Drawing.XPoint((int)rect.X, (int)rect.Y), new PdfSharp.Drawing.XPoint((int)(rect.X + rect.Width), (int)rect.Y));
            gfx.DrawLine(pen, new PdfSharp.Drawing.XPoint((int)rect.X, (int)rect.Y), new PdfSharp.Drawing.XPoint((int)rect.X, (int)(rect.Y + rect.Height)));
            gfx.DrawLine(pen, new PdfSharp.Drawing.XPoint((int)(rect.X + rect.Width), (int)rect.Y), new PdfSharp.Drawing.XPoint((int)(rect.X + rect.Width), (int)(rect.Y + rect.Height)));
            gfx.DrawLine(pen, new PdfSharp.Drawing.XPoint((int)rect.X, (int)(rect.Y + rect.Height)), new PdfSharp.Drawing.XPoint((int)(rect.X + rect.Width), (int)(rect.Y + rect.Height)));
        }

        /// <summary>
        /// Moves rect down by its own height to the next row. If that row's top plus 50 would pass
        /// the page height, a new page is added, gfx and page are replaced through ref, and Y
        /// starts again at the 50-unit top margin. X and Width stay as they were, so callers reset
        /// them for each row. Callers must keep drawing with the returned rect and the updated gfx.
        /// </summary>
        private PdfSharp.Drawing.XRect pageCheck(PdfSharp.Pdf.PdfDocument document, ref PdfSharp.Drawing.XGraphics gfx, ref PdfSharp.Pdf.PdfPage page, PdfSharp.Drawing.XRect rect)
        {
            rect.Y += rect.Height;
            if ((rect.Y + 50) > page.Height)
            {
                rect.Y = 50;
                page = document.AddPage();
                gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page);
            }
            return rect;
        }

        /// <summary>
        /// Draws the stored records of DAT\&lt;serial&gt;.dat as a PDF table and saves it to
        /// filename: two centred title lines, a header row, then one row for each record that
        /// passes the date filter. Progress is i out of all records, updated only for rows that are
        /// drawn.
        /// </summary>
        void CreatePdf(GetDataForm f, string filename, byte mMode, DateRange[] chartRange)
        {
            PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();
            int nRowHeight = 20;
            int nTitleSize = 16;

            // nDateTimeWidth is also the left margin and the top of the first title, 50 units. The
            // eight column widths add up to 500.
            int nDateTimeWidth = 50;
            int nTimeWidth = 70;
            int nDateWidth = 80;
            int nResWidth = 70;
            int nVoltageWidth = 60;
            int nWattageWidth = 60;
            int nDurationWidth = 60;
            int nMvrVVWidth = 50;
            int nMvrVWWidth = 50;

            progressBar(f, 0, 0, 0, 0);

            PdfSharp.Drawing.XRect halfTextRect = new PdfSharp.Drawing.XRect();
            document.Info.Title = "CalvoRix puff records";
            PdfSharp.Pdf.PdfPage page = document.AddPage();
            PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page);
            PdfSharp.Drawing.XPen pen = new PdfSharp.Drawing.XPen(PdfSharp.Drawing.XColor.FromGrayScale(0.0));
            PdfSharp.Drawing.XFont fonth = new PdfSharp.Drawing.XFont("Arial", 12, PdfSharp.Drawing.XFontStyleEx.Regular);
            PdfSharp.Drawing.XFont fontt = new PdfSharp.Drawing.XFont("Arial", 16, PdfSharp.Drawing.XFontStyleEx.Regular);

            halfTextRect.X = nDateTimeWidth;
            halfTextRect.Y = nDateTimeWidth;
            // Title cells fill the page width minus a 50-unit margin on each side.
            halfTextRect.Width = (int)(page.Width - (nDateTimeWidth * 2));
            halfTextRect.Height = nRowHeight;
            
            string DoubleTitle = "Serial Number: " + Global.sysData.serialNum.ToString("0000000000") + ", Device Name: " + Global.sysData.machineName;
            gfx.DrawString(DoubleTitle, fontt, PdfSharp.Drawing.XBrushes.Black, halfTextRect, PdfSharp.Drawing.XStringFormats.Center);

            halfTextRect = pageCheck(document, ref gfx, ref page, halfTextRect);

            // Title for each sub-mode: 0, 3, 6 show a year and month; 1, 4, 7 a day range from
            // entries 0 and 1; 2, 5, 8 one day; 9 a month range; 10 and 11 run from entry 0 to
            // entry chartRange[0].range - 1. Any other value leaves DoubleTitle holding the serial
            // line, so that line is drawn a second time.
            switch (mMode)
            {
                case 0:
                case 3:
                case 6:
                    DoubleTitle = "Date: " + (chartRange[0].year + 2000).ToString("0000") + "/" + (chartRange[0].month).ToString("00");
                    break;
                case 1:
                case 4:
                case 7:
                    DoubleTitle = "Date: " + (chartRange[0].year + 2000).ToString("0000") + "/" + (chartRange[0].month).ToString("00") + "/" + (chartRange[0].day).ToString("00")
                        + " ~ " + (chartRange[1].year + 2000).ToString("0000") + "/" + (chartRange[1].month).ToString("00") + "/" + (chartRange[1].day).ToString("00");
                    break;
                case 2:
                case 5:
                case 8:
                    DoubleTitle = "Date: " + (chartRange[0].year + 2000).ToString("0000") + "/" + (chartRange[0].month).ToString("00") + "/" + (chartRange[0].day).ToString("00");
                    break;
                case 9:
                    DoubleTitle = "Date: " + (chartRange[0].year + 2000).ToString("0000") + "/" + (chartRange[0].month).ToString("00") + " ~ " + (chartRange[1].year + 2000).ToString("0000") + "/" + (chartRange[1].month).ToString("00");
                    break;
                case 10:
                case 11:
                    DoubleTitle = "Date: " + (chartRange[0].year + 2000).ToString("0000") + "/" + (chartRange[0].month).ToString("00") + "/" + (chartRange[0].day).ToString("00")
                        + " ~ " + (chartRange[chartRange[0].range - 1].year + 2000).ToString("0000") + "/" + (chartRange[chartRange[0].range - 1].month).ToString("00") + "/" + (chartRange[chartRange[0].range - 1].day).ToString("00");
                    break;
            }
            gfx.DrawString(DoubleTitle, fontt, PdfSharp.Drawing.XBrushes.Black, halfTextRect, PdfSharp.Drawing.XStringFormats.Center);

            halfTextRect = pageCheck(document, ref gfx, ref page, halfTextRect);

            // Header cells use nTitleSize (16) as their height, and data rows keep that height
            // because nothing changes it afterwards. nRowHeight (20) applies only to the two title
            // lines.
            halfTextRect.Width = nDateWidth;
            halfTextRect.Height = nTitleSize;
            gfx.DrawString("Date", fonth, PdfSharp.Drawing.XBrushes.Black, halfTextRect, PdfSharp.Drawing.XStringFormats.Center);
            myOutLine(gfx, pen, halfTextRect);

            // Each cell starts where the last one ended: X grows by the width just used, then the
            // next width is set.
            halfTextRect.X += halfTextRect.Width;
            halfTextRect.Width = nTimeWidth;
            gfx.DrawString("Time", fonth, PdfSharp.Drawing.XBrushes.Black, halfTextRect, PdfSharp.Drawing.XStringFormats.Center);
            myOutLine(gfx, pen, halfTextRect);

            halfTextRect.X += halfTextRect.Width;
            halfTextRect.Width = nResWidth;
            gfx.DrawString("Resistance", fonth, PdfSharp.Drawing.XBrushes.Black, halfTextRect, PdfSharp.Drawing.XStringFormats.Center);
            myOutLine(gfx, pen, halfTextRect);

            halfTextRect.X += halfTextRect.Width;
            halfTextRect.Width = nVoltageWidth;
            gfx.DrawString("Voltage", fonth, PdfSharp.Drawing.XBrushes.Black, halfTextRect, PdfSharp.Drawing.XStringFormats.Center);
            myOutLine(gfx, pen, halfTextRect);

            halfTextRect.X += halfTextRect.Width;
            halfTextRect.Width = nWattageWidth;
            gfx.DrawString("Wattage", fonth, PdfSharp.Drawing.XBrushes.Black, halfTextRect, PdfSharp.Drawing.XStringFormats.Center);
            myOutLine(gfx, pen, halfTextRect);

            halfTextRect.X += halfTextRect.Width;
            halfTextRect.Width = nDurationWidth;
            gfx.DrawString("Duration", fonth, PdfSharp.Drawing.XBrushes.Black, halfTextRect, PdfSharp.Drawing.XStringFormats.Center);
            myOutLine(gfx, pen, halfTextRect);

            halfTextRect.X += halfTextRect.Width;
            halfTextRect.Width = nMvrVVWidth;
            gfx.DrawString("MvrVV", fonth, PdfSharp.Drawing.XBrushes.Black, halfTextRect, PdfSharp.Drawing.XStringFormats.Center);
            myOutLine(gfx, pen, halfTextRect);

            halfTextRect.X += halfTextRect.Width;
            halfTextRect.Width = nMvrVWWidth;
            gfx.DrawString("MvrVW", fonth, PdfSharp.Drawing.XBrushes.Black, halfTextRect, PdfSharp.Drawing.XStringFormats.Center);
            myOutLine(gfx, pen, halfTextRect);

            halfTextRect = pageCheck(document, ref gfx, ref page, halfTextRect);

            string fileName = Global.getRootPath() + "DAT\\" + Global.sysData.serialNum.ToString("0000000000") + ".dat";
            // Without a store file the PDF holds only the titles and the header row.
            if (File.Exists(fileName))
            {
                using (FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read))
                {
                    BinaryReader reader = new BinaryReader(fs);
                    if (reader != null)
                    {
                        // Any bytes after the last whole multiple of 8 are read, but the loop
                        // never reaches them.
                        var list = reader.ReadBytes((int)fs.Length);
                        ulong records = (ulong)(fs.Length/8);
                        for (ulong i = 0; i < records; i++)
                        {
                            // A continue inside this switch moves on to the next record, while
                            // break leaves only the switch and lets the row be drawn. Sub-modes 0,
                            // 3, 6 compare with day 0 at both ends. Every filtering case reads a
                            // second range entry, including 2, 5, 8, whose title shows one day.
                            // Any other value filters nothing.
                            switch (mMode)
                            {
                                case 0:
                                case 3:
                                case 6:
                                    if (Global.sysData.cmpDate(list, i*8, chartRange[0].year, chartRange[0].month, 0) < 0) continue;
                                    else if (Global.sysData.cmpDate(list, i*8, chartRange[1].year, chartRange[1].month, 0) > 0) continue;
                                    break;
                                case 1:
                                case 4:
                                case 7:
                                    if (Global.sysData.cmpDate(list, i * 8, chartRange[0].year, chartRange[0].month, chartRange[0].day) < 0) continue;
                                    else if (Global.sysData.cmpDate(list, i * 8, chartRange[1].year, chartRange[1].month, chartRange[1].day) > 0) continue;
                                    break;
                                case 2:
                                case 5:
                                case 8:
                                    if (Global.sysData.cmpDate(list, i * 8, chartRange[0].year, chartRange[0].month, chartRange[0].day) < 0) continue;
                                    else if (Global.sysData.cmpDate(list, i * 8, chartRange[1].year, chartRange[1].month, chartRange[1].day) > 0) continue;
                                    break;
                                case 9:
                                    if (Global.sysData.cmpDate(list, i * 8, chartRange[0].year, chartRange[0].month, chartRange[0].day) < 0) continue;
                                    else if (Global.sysData.cmpDate(list, i * 8, chartRange[1].year, chartRange[1].month, chartRange[1].day) > 0) continue;
                                    break;
                                case 10:
                                case 11:
                                    if (Global.sysData.cmpDate(list, i * 8, chartRange[0].year, chartRange[0].month, chartRange[0].day) < 0) continue;
                                    else if (Global.sysData.cmpDate(list, i * 8, chartRange[chartRange[0].range - 1].year, chartRange[chartRange[0].range - 1].month, chartRange[chartRange[0].range - 1].day) > 0) continue;
                                    break;
                            }
                            halfTextRect.X = nDateTimeWidth;
                            halfTextRect.Width = nDateWidth;
                            // Date bytes: the year is the low 7 bits of byte 0 plus 2000, the
                            // month is the high nibble of byte 1, and the day is the top bit of
                            // byte 0 times 16 plus the low nibble of byte 1. For example, top bit
                            // set and low nibble 5 give day 16 + 5 = 21.
                            DoubleTitle = (((list[i * 8 + 0] & 0x7f) + 2000).ToString("0000")) + "/" + (((list[i * 8 + 1] >> 4) & 0x0f).ToString("00")) + "/" + (((((list[i * 8 + 0] >> 7) * 16) + ((list[i * 8 + 1]) & 0x0f)).ToString("00")));
                            gfx.DrawString(DoubleTitle, fonth, PdfSharp.Drawing.XBrushes.Black, halfTextRect, PdfSharp.Drawing.XStringFormats.Center);
                            myOutLine(gfx, pen, halfTextRect);

                            halfTextRect.X += halfTextRect.Width;
                            halfTextRect.Width = nTimeWidth;
                            // Hours come from byte 2, minutes from byte 3 and seconds from the low
                            // 6 bits of byte 4. The top two bits of byte 4 are the MvrVV and MvrVW
                            // flags in the last two columns.
                            DoubleTitle = (list[i * 8 + 2].ToString("00")) + ":" + (list[i * 8 + 3].ToString("00")) + ":" + ((list[i * 8 + 4] & 63).ToString("00"));
                            gfx.DrawString(DoubleTitle, fonth, PdfSharp.Drawing.XBrushes.Black, halfTextRect, PdfSharp.Drawing.XStringFormats.Center);
                            myOutLine(gfx, pen, halfTextRect);

                            halfTextRect.X += halfTextRect.Width;
                            halfTextRect.Width = nResWidth;
                            // Resistance and voltage are stored in tenths: byte 5 = 15 shows
                            // 1.5ohm and byte 6 = 37 shows 3.7V.
                            DoubleTitle = (list[i * 8 + 5] / 10.0f).ToString("0.0") + "ohm";
                            gfx.DrawString(DoubleTitle, fonth, PdfSharp.Drawing.XBrushes.Black, halfTextRect, PdfSharp.Drawing.XStringFormats.Center);
                            myOutLine(gfx, pen, halfTextRect);

                            halfTextRect.X += halfTextRect.Width;
                            halfTextRect.Width = nVoltageWidth;
                            DoubleTitle = (list[i * 8 + 6] / 10.0f).ToString("0.0") + "V";
                            gfx.DrawString(DoubleTitle, fonth, PdfSharp.Drawing.XBrushes.Black, halfTextRect, PdfSharp.Drawing.XStringFormats.Center);
                            myOutLine(gfx, pen, halfTextRect);

                            halfTextRect.X += halfTextRect.Width;
                            halfTextRect.Width = nWattageWidth;
                            // Wattage is V squared over R computed from the raw tenths:
                            // 37*37/15/10 = 9.127, shown as 9.1W, the same as 3.7^2/1.5.
                            DoubleTitle = ((float)list[i * 8 + 6] * (float)list[i * 8 + 6] / (float)list[i * 8 + 5] / 10.0f).ToString("0.0") + "W";
                            gfx.DrawString(DoubleTitle, fonth, PdfSharp.Drawing.XBrushes.Black, halfTextRect, PdfSharp.Drawing.XStringFormats.Center);
                            myOutLine(gfx, pen, halfTextRect);

                            halfTextRect.X += halfTextRect.Width;
                            halfTextRect.Width = nDurationWidth;
                            // Byte 7 holds the duration in tenths of a second.
                            DoubleTitle = (((float)list[i * 8 + 7] / 10.0f).ToString("0.0")) + "s";
                            gfx.DrawString(DoubleTitle, fonth, PdfSharp.Drawing.XBrushes.Black, halfTextRect, PdfSharp.Drawing.XStringFormats.Center);
                            myOutLine(gfx, pen, halfTextRect);

                            halfTextRect.X += halfTextRect.Width;
                            halfTextRect.Width = nMvrVVWidth;
                            DoubleTitle = ((list[i * 8 + 4] & 128) != 0) ? "1" : "0";
                            gfx.DrawString(DoubleTitle, fonth, PdfSharp.Drawing.XBrushes.Black, halfTextRect, PdfSharp.Drawing.XStringFormats.Center);
                            myOutLine(gfx, pen, halfTextRect);

                            halfTextRect.X += halfTextRect.Width;
                            halfTextRect.Width = nMvrVWWidth;
                            DoubleTitle = ((list[i * 8 + 4] & 64) != 0) ? "1" : "0";
                            gfx.DrawString(DoubleTitle, fonth, PdfSharp.Drawing.XBrushes.Black, halfTextRect, PdfSharp.Drawing.XStringFormats.Center);
                            myOutLine(gfx, pen, halfTextRect);

                            // Moves to the next row and adds a page when the current one is full.
                            halfTextRect = pageCheck(document, ref gfx, ref page, halfTextRect);
                            // i is the record's position in the file, so skipped records still
                            // count toward the percentage.
                            progressBar(f, i, records, 0, 100);
                        }
                        reader.Close();
                    }
                    fs.Close();
                }
            }
            // Shows 100% before saving. A failed save is reported in a message and the form still
            // closes.
            progressBar(f, 1, 1, 0, 100);
            try
            {
                // An IOException from Save shows msg_open_error. No other exception is caught
                // here.
                document.Save(filename);
            }
            catch (IOException)
            {
                Global.ShowMsg(Properties.Resources.msg_open_error);
            }
            formClose(f);
        }

        /// <summary>
        /// Writes picture slots 4 and 5 to the device. When both have pictures, slot 4 covers 0-50%
        /// and slot 5 covers 50-100%, and slot 5 is tried only after slot 4 succeeds. A slot's
        /// PicAllNumber is set to zero only after its write verifies, so a failed slot stays
        /// pending.
        /// </summary>
        private void WriteSaver(GetDataForm f)
        {
            progressBar(f, 0, 0, 0, 0);
            bool status = false;
            if (Global.PicData[4].PicDataHead.PicAllNumber > 0 && Global.PicData[5].PicDataHead.PicAllNumber > 0)
            {
                if (WriteData(f, 4, 0, 50))
                {
                    Global.PicData[4].PicDataHead.PicAllNumber = 0;
                    if (WriteData(f, 5, 50, 50))
                    {
                        status = true;
                        Global.PicData[5].PicDataHead.PicAllNumber = 0;
                    }
                }
            }
            else if (Global.PicData[4].PicDataHead.PicAllNumber > 0)
            {
                status = WriteData(f, 4, 0, 100);
                if (status)
                {
                    Global.PicData[4].PicDataHead.PicAllNumber = 0;
                }
            }
            else if (Global.PicData[5].PicDataHead.PicAllNumber > 0)
            {
                status = WriteData(f, 5, 0, 100);
                if (status)
                {
                    Global.PicData[5].PicDataHead.PicAllNumber = 0;
                }
            }
            progressBar(f, 1, 1, 0, 100);
            formClose(f);
        }

        /// <summary>
        /// The same flow for slot 6 alone, over the full 0-100% range.
        /// </summary>
        private void WriteHome(GetDataForm f)
        {
            progressBar(f, 0, 0, 0, 0);
            bool status = false;
            if (Global.PicData[6].PicDataHead.PicAllNumber > 0)
            {
                status = WriteData(f, 6, 0, 100);
                if (status)
                {
                    Global.PicData[6].PicDataHead.PicAllNumber = 0;
                }
            }
            progressBar(f, 1, 1, 0, 100);
            formClose(f);
        }

        /// <summary>
        /// Writes the slot's DataBuf to the device at its offset in 1 KiB blocks, reading each
        /// block back and comparing it. Any transfer, write-address, read or verify failure shows a
        /// message and returns false.
        /// </summary>
        private bool WriteData(GetDataForm f, int index, uint start, uint total)
        {
            byte[] IN = new byte[1024];
            byte[] OUT = new byte[1024];
            // Bytes 0..5 are set again at every step of every block, so only bytes 6..9 keep these
            // starting values throughout.
            byte[] CmdA = new byte[10] { 0xc9, 0x00, 0x01, 0x00, 0x80, 0x00, 0x00, 0x04, 0x00, 0x00 };
            uint i = 0;
            uint j = 0;
            uint addr = Global.PicData[index].offset;
            uint blockLength = 0;
            // Rounds DataLenght up to whole 1 KiB blocks: 2500 bytes give 2499/1024 + 1 = 3 blocks
            // of 1024, 1024 and 452 bytes.
            uint blockCount = (Global.PicData[index].DataLenght - 1) / 0x400 + 1;
            Size si = progressImg.MaximumSize;

            while (i < blockCount)
            {
                j = i * 0x400;
                if (Global.PicData[index].DataLenght > ((j + 0x400)))
                {
                    blockLength = 0x400;
                }
                else
                {
                    blockLength = Global.PicData[index].DataLenght - j;
                }

                // A full 0x400 bytes are copied into IN even for a short last block. Only
                // blockLength bytes are compared after the read-back.
                Global.memcopyA(IN, 0, Global.PicData[index].DataBuf, j, 0x400);
                CmdA[0] = 0xc9;
                CmdA[1] = 0x00;
                CmdA[2] = 0x01;
                CmdA[3] = 0x00;
                CmdA[4] = 0x80;
                CmdA[5] = 0x00;

                // Step 1 sends the 0x400 bytes of IN as outgoing data and expects nothing back.
                if (Global.scsi.SendCmd(CmdA, IN, 0x400, OUT, 0))
                {
                    // Device address of this block: the slot's base offset plus the block's
                    // position in DataBuf.
                    addr = (j + Global.PicData[index].offset);

                    // Step 2 sends the address big-endian in bytes 3..5, with no data.
                    CmdA[0] = 0xCA;
                    CmdA[1] = 0x80;
                    CmdA[2] = 0x01;
                    CmdA[3] = (byte)((addr >> 16) & 0x000000ff);
                    CmdA[4] = (byte)((addr >> 8) & 0x000000ff);
                    CmdA[5] = (byte)((addr >> 0) & 0x000000ff);

                    if (Global.scsi.SendCmd(CmdA, IN, 0, OUT, 0) == false)
                    {
                        Global.ShowMsg(Properties.Resources.msg_data_transfer_error_addr + addr.ToString("X"));
                        goto ERROR;
                    }
                    // A short wait follows every block, and a longer one comes at each 64 KiB
                    // point in the data (j = 0, 0x10000, 0x20000, ...).
                    Global.Delay(5);

                    if (j / 0x10000 * 0x10000 == j)
                    {
                        Global.Delay(30);
                    }
                    // Step 3 reuses the address bytes and changes only byte 0.
                    CmdA[0] = 0xcb;
                    if (Global.scsi.SendCmd(CmdA, IN, 0, OUT, 0) == false)
                    {
                        Global.ShowMsg(Properties.Resources.msg_data_read_error + addr.ToString("X"));
                        goto ERROR;
                    }

                    // Step 4 reads 0x400 bytes back into OUT.
                    CmdA[0] = 0xC9;
                    CmdA[1] = 0x00;
                    CmdA[2] = 0x02;
                    CmdA[3] = 0x00;
                    CmdA[4] = 0x80;
                    CmdA[5] = 0x00;

                    if (Global.scsi.SendCmd(CmdA, IN, 0, OUT, 0x400) == false)
                    {
                        Global.ShowMsg(Properties.Resources.msg_data_read_error_addr + addr.ToString("X"));
                        goto ERROR;
                    }
                    else
                    {
                        // Compares only this block's real bytes. At the first mismatch the message
                        // shows the block's address in hex.
                        for (int ii = 0; ii < blockLength; ii++)
                        {
                            if (IN[ii] != OUT[ii])
                            {
                                Global.ShowMsg(Properties.Resources.msg_data_verify_error_addr + addr.ToString("X"));
                                goto ERROR;
                            }
                        }
                    }

                    // i moves on only after a block verifies. Every failure leaves through ERROR.
                    i += 1;
                    progressBar(f, i, blockCount, start, total);
                }
                else
                {
                    Global.ShowMsg(Properties.Resources.msg_data_transfer_error + addr.ToString("X"));
                    goto ERROR;
                }
            }

            return true;

        // Every failure path arrives here after showing its own message.
        ERROR:
            Console.WriteLine("error");
            return false;
        }

        /// <summary>
        /// Builds a slot's device image in PicData[Index].DataBuf from the picture files ScanFile
        /// finds under Path: a 16-byte header, 8-byte index entries, then each picture's packed
        /// pixels. The first pass (0-50%) works out each picture's size and device address. The
        /// second pass (50-100%) serializes the header and index, then appends the pixel data.
        /// DataLenght ends as the total byte count that WriteData sends. Each image is loaded and
        /// resized once in each pass.
        /// </summary>
        void ImportPic(GetDataForm f, string Path, byte Index)
        {
            uint i, j;
            byte[] picBuf = new byte[65536];
            byte[] headFlags = new byte[42]{
                    0x69, 0x50, 0x41, 0x63, 0x00, 0x00,
                    0x69, 0x50, 0x42, 0x63, 0x00, 0x00,
                    0x69, 0x50, 0x43, 0x63, 0x00, 0x00,
                    0x69, 0x50, 0x44, 0x63, 0x00, 0x00,
                    0x69, 0x50, 0x80, 0x63, 0x00, 0x00,
                    0x69, 0x50, 0x81, 0x63, 0x00, 0x00,
                    0x69, 0x50, 0x82, 0x63, 0x00, 0x00
                };
            // Base device address for each slot. It is added to the index entries but not to
            // positions inside DataBuf; slots 0..3 have base 0.
            uint[] offset = new uint[7] { 0x0,0x0,0x0,0x0,0x80000,0xb8000, 0xf0000};
            // Pictures are made 64 wide and h tall: 48 for slot 6, 128 for the others.
            int h = (Index == 6) ? 48 : 128;
            uint Address = 0;
            i = 0;
            // Set to zero first, so an early exit leaves the slot with no data length.
            Global.PicData[Index].DataLenght = 0;
            progressBar(f, 0, 0, 0, 0);
            // A negative ScanFile result closes the dialog and leaves the rest of the slot as it
            // is.
            if (Global.ScanFile(Path, Index) < 0)
            {
                formClose(f);
                return;
            }
            i = Global.PicData[Index].PicDataHead.PicAllNumber;
            // Copies this slot's 6-byte group from headFlags into the header. It runs before the
            // empty check, so a slot with no pictures still gets it.
            Array.Copy(headFlags, Index * 6, Global.PicData[Index].PicDataHead.HeadFlag, 0, 6);
            if (i == 0)
            {
                formClose(f);
                return;
            }
            // The first picture's address comes after the header and index: 10 pictures in slot 4
            // give 16 + 80 = 96, so the address is 0x80000 + 96 = 0x80060.
            Address = (16 + 8 * Global.PicData[Index].PicDataHead.PicAllNumber) + offset[Index];

            for (j = 0; j < Global.PicData[Index].PicDataHead.PicAllNumber; j++)
            {
                progressBar(f, j, Global.PicData[Index].PicDataHead.PicAllNumber, 0, 50);
                // Entries with an empty path are skipped in both passes and get no offset or size
                // here.
                if (Global.PicData[Index].FilePath[j] != "")
                {
                    Bitmap theImage = (Bitmap)Image.FromFile(Global.PicData[Index].FilePath[j]);
                    if ((theImage.Width != 64) || theImage.Height != h)
                    {
                        Bitmap fileImage = theImage;
                        theImage = Global._resize(fileImage, 64, h);
                        fileImage.Dispose();
                    }
                    // Device address of this picture's pixel data, stored as 24-bit big-endian.
                    Global.PicData[Index].PicIndex[j].Offset[0] = (byte)((Address >> 16) & 0x000000ff);
                    Global.PicData[Index].PicIndex[j].Offset[1] = (byte)((Address >> 8) & 0x000000ff);
                    Global.PicData[Index].PicIndex[j].Offset[2] = (byte)((Address >> 0) & 0x000000ff);
                    if (Global.PicData[Index].PicType[j] == 0 || Global.PicData[Index].PicType[j] == 1)
                    {
                        Global.PicData[Index].PicIndex[j].Type = 10;
                    }
                    else
                    {
                        Global.PicData[Index].PicIndex[j].Type = 15;
                    }
                    Global.PicData[Index].PicIndex[j].X = (byte)theImage.Width;
                    Global.PicData[Index].PicIndex[j].y = (byte)theImage.Height;
                    // Type 10 rows use width/8 bytes and type 15 rows use width/2, rounded up:
                    // 64x128 gives 8*128 = 1024 or 32*128 = 4096 bytes, and slot 6 at 64x48 gives
                    // 384 or 1536.
                    if (Global.PicData[Index].PicIndex[j].Type == 10)
                    {
                        Global.PicData[Index].PicIndex[j].Lenght = (ushort)((((theImage.Width - 1) / 8) + 1) * theImage.Height);
                    }
                    else
                    {
                        Global.PicData[Index].PicIndex[j].Lenght = (ushort)((((theImage.Width - 1) / 2) + 1) * theImage.Height); ;
                    }
                    Console.WriteLine("PicData[Index].PicIndex[j].Lenght: " + Global.PicData[Index].PicIndex[j].Lenght);
                    Address += Global.PicData[Index].PicIndex[j].Lenght;
                    theImage.Dispose();
                }
            }
            progressBar(f, 1, 1, 0, 50);
            // Positions inside DataBuf start after the header and index, without the slot's base
            // offset.
            Address = (16 + 8 * Global.PicData[Index].PicDataHead.PicAllNumber);
            // The header and every index entry are serialized only after the first pass has filled
            // them in.
            Global.memcopyA(Global.PicData[Index].DataBuf, 0, Global.StructureToByteArray(Global.PicData[Index].PicDataHead), 0, 16);
            for (i = 0; i < Global.PicData[Index].PicDataHead.PicAllNumber; i++)
            {
                Global.memcopyA(Global.PicData[Index].DataBuf, 16 + i * 8, Global.StructureToByteArray(Global.PicData[Index].PicIndex[i]), 0, 8);
            }
            uint Transferred;
            for (j = 0; j < Global.PicData[Index].PicDataHead.PicAllNumber; j++)
            {
                progressBar(f, j, Global.PicData[Index].PicDataHead.PicAllNumber, 50, 50);
                if (Global.PicData[Index].FilePath[j] != "")
                {
                    Bitmap theImage = (Bitmap)Image.FromFile(Global.PicData[Index].FilePath[j]);
                    if ((theImage.Width != 64) || theImage.Height != h)
                    {
                        Bitmap fileImage = theImage;
                        theImage = Global._resize(fileImage, 64, h);
                        fileImage.Dispose();
                    }
                    // PicType 0 and 1 both use PicToBuff and differ only in its last flag; other
                    // types use PicToBuffA. Each call also gets the image's top-left pixel.
                    if (Global.PicData[Index].PicType[j] == 0)
                    {
                        Transferred = Global.PicToBuff(theImage, picBuf, theImage.GetPixel(0, 0), false); //Load image buffer                       
                    }
                    else if (Global.PicData[Index].PicType[j] == 1)
                    {
                        Transferred = Global.PicToBuff(theImage, picBuf, theImage.GetPixel(0, 0), true); //Load image buffer                       
                    }
                    else
                    {
                        Transferred = Global.PicToBuffA(theImage, picBuf, theImage.GetPixel(0, 0), false); //Load image buffer                       
                    }

                    // Data goes in the same order and with the same skips as the first pass. Each
                    // picture lands where its index entry points as long as Transferred equals the
                    // Lenght worked out for it.
                    Global.memcopyA(Global.PicData[Index].DataBuf, Address, picBuf, 0, Transferred);
                    Address += Transferred;
                    theImage.Dispose();
                }
            }
            progressBar(f, 1, 1, 0, 100);
            // Total image size: header, index and all pixel data.
            Global.PicData[Index].DataLenght = Address;
            formClose(f);
        }

        /// <summary>
        /// Writes the same filtered records as CreatePdf to filename as CSV, replacing any old
        /// content: a serial and device line, a date line, a blank line, a header, then one line
        /// per record. Text-like fields are written as ="..." so spreadsheets read them as formulas
        /// and keep their leading zeros.
        /// </summary>
        private void CreateCsv(GetDataForm f, string filename, byte mMode, DateRange[] chartRange)
        {
            progressBar(f, 0, 0, 0, 0);
            // A missing file is created and closed first. If StreamWriter then throws an
            // IOException, msg_open_error is shown and the dialog closes.
            if (!File.Exists(filename))
            {
                File.Create(filename).Dispose();
            }
            if (File.Exists(filename))
            {
                TextWriter tw;
                try
                {
                    tw = new StreamWriter(filename, false);
                }
                catch (IOException)
                {
                    Global.ShowMsg(Properties.Resources.msg_open_error);
                    formClose(f);
                    return;
                }
                using (tw)
                {
                    string line = "";
                    line = "Serial Number:,=\"" + Global.sysData.serialNum.ToString("0000000000") + "\",Device Name:," + Global.sysData.machineName;
                    tw.WriteLine(line);
                    // The same sub-mode cases as the PDF titles, with From/to wording for ranges.
                    // Any other value leaves line holding the serial line, so that line is written
                    // a second time.
                    switch (mMode)
                    {
                        case 0:
                        case 3:
                        case 6:
                            line = "Date:,=\"" + (chartRange[0].year + 2000).ToString("0000") + "/" + (chartRange[0].month).ToString("00") + "\"";
                            break;
                        case 1:
                        case 4:
                        case 7:
                            line = "From:,=\"" + (chartRange[0].year + 2000).ToString("0000") + "/" + (chartRange[0].month).ToString("00") + "/" + (chartRange[0].day).ToString("00") + "\",to,=\"" 
                                + (chartRange[1].year + 2000).ToString("0000") + "/" + (chartRange[1].month).ToString("00") + "/" + (chartRange[1].day).ToString("00") + "\"";
                            break;
                        case 2:
                        case 5:
                        case 8:
                            line = "Date:,=\"" + (chartRange[0].year + 2000).ToString("0000") + "/" + (chartRange[0].month).ToString("00") + "/" + (chartRange[0].day).ToString("00") + "\"";
                            break;
                        case 9:
                            line = "From:,=\"" + (chartRange[0].year + 2000).ToString("0000") + "/" + (chartRange[0].month).ToString("00") + "\",to,=\"" 
                                + (chartRange[1].year + 2000).ToString("0000") + "/" + (chartRange[1].month).ToString("00") + "\"";
                            break;
                        case 10:
                        case 11:
                            line = "From:,=\"" + (chartRange[0].year + 2000).ToString("0000") + "/" + (chartRange[0].month).ToString("00") + "/" + (chartRange[0].day).ToString("00") + "\",to,=\"" 
                                + (chartRange[chartRange[0].range - 1].year + 2000).ToString("0000") + "/" + (chartRange[chartRange[0].range - 1].month).ToString("00") + "/" + (chartRange[chartRange[0].range - 1].day).ToString("00") + "\"";
                            break;
                    }
                    tw.WriteLine(line);
                    line = "";
                    tw.WriteLine(line);
                    line = "Date,Time,Resistance,Voltage,Wattage,Duration,MvrVV,MvrVW";
                    tw.WriteLine(line);
                    string fileName = Global.getRootPath() + "DAT\\" + Global.sysData.serialNum.ToString("0000000000") + ".dat";
                    // Without a store file the CSV holds only the four header lines.
                    if (File.Exists(fileName))
                    {
                        using (FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read))
                        {
                            BinaryReader reader = new BinaryReader(fs);
                            if (reader != null)
                            {
                                var list = reader.ReadBytes((int)fs.Length);
                                ulong records = (ulong)(fs.Length / 8);
                                for (ulong i = 0; i < records; i++)
                                {
                                    // The same filter as CreatePdf: continue skips the record and
                                    // break keeps it.
                                    switch (mMode)
                                    {
                                        case 0:
                                        case 3:
                                        case 6:
                                            if (Global.sysData.cmpDate(list, i*8, chartRange[0].year, chartRange[0].month, 0) < 0) continue;
                                            else if (Global.sysData.cmpDate(list, i*8, chartRange[1].year, chartRange[1].month, 0) > 0) continue;
                                            break;
                                        case 1:
                                        case 4:
                                        case 7:
                                            if (Global.sysData.cmpDate(list, i * 8, chartRange[0].year, chartRange[0].month, chartRange[0].day) < 0) continue;
                                            else if (Global.sysData.cmpDate(list, i * 8, chartRange[1].year, chartRange[1].month, chartRange[1].day) > 0) continue;
                                            break;
                                        case 2:
                                        case 5:
                                        case 8:
                                            if (Global.sysData.cmpDate(list, i * 8, chartRange[0].year, chartRange[0].month, chartRange[0].day) < 0) continue;
                                            else if (Global.sysData.cmpDate(list, i * 8, chartRange[1].year, chartRange[1].month, chartRange[1].day) > 0) continue;
                                            break;
                                        case 9:
                                            if (Global.sysData.cmpDate(list, i * 8, chartRange[0].year, chartRange[0].month, chartRange[0].day) < 0) continue;
                                            else if (Global.sysData.cmpDate(list, i * 8, chartRange[1].year, chartRange[1].month, chartRange[1].day) > 0) continue;
                                            break;
                                        case 10:
                                        case 11:
                                            if (Global.sysData.cmpDate(list, i * 8, chartRange[0].year, chartRange[0].month, chartRange[0].day) < 0) continue;
                                            else if (Global.sysData.cmpDate(list, i * 8, chartRange[chartRange[0].range - 1].year, chartRange[chartRange[0].range - 1].month, chartRange[chartRange[0].range - 1].day) > 0) continue;
                                            break;
                                    }
                                    // Fields are decoded as in CreatePdf. Date, time and both
                                    // flags are wrapped in ="..." while resistance, voltage,
                                    // wattage and duration are plain text with their unit suffix.
                                    string date = (((list[i * 8 + 0] & 0x7f) + 2000).ToString("0000")) + "/" + (((list[i * 8 + 1] >> 4) & 0x0f).ToString("00")) + "/" + (((((list[i * 8 + 0] >> 7) * 16) + ((list[i * 8 + 1]) & 0x0f)).ToString("00")));
                                    string time = (list[i * 8 + 2].ToString("00")) + ":" + (list[i * 8 + 3].ToString("00")) + ":" + ((list[i * 8 + 4] & 63).ToString("00"));
                                    string ress = (list[i * 8 + 5] / 10.0f).ToString("0.0") + "ohm";
                                    string volt = (list[i * 8 + 6] / 10.0f).ToString("0.0") + "V";
                                    string watt = ((float)list[i * 8 + 6] * (float)list[i * 8 + 6] / (float)list[i * 8 + 5] / 10.0f).ToString("0.0") + "W";
                                    string dura = (((float)list[i * 8 + 7] / 10.0f).ToString("0.0")) + "s";
                                    string mvvv = ((list[i * 8 + 4] & 128) != 0) ? "1" : "0";
                                    string mvvw = ((list[i * 8 + 4] & 64) != 0) ? "1" : "0";
                                    line = "=\"" + date + "\",=\"" + time + "\"," + ress + "," + volt + "," + watt + "," + dura + ",=\"" + mvvv + "\",=\"" + mvvw + "\"";
                                    tw.WriteLine(line);
                                    // i is the record's position in the file, so skipped records
                                    // still count toward the percentage.
                                    progressBar(f, i, records, 0, 100);
                                }
                                reader.Close();
                            }
                            fs.Close();
                        }
                    }
                    tw.Close();
                }
            }
            // Reached on every path except the open failure above, which closes the form itself.
            progressBar(f, 1, 1, 0, 100);
            formClose(f);
        }
    }
}
