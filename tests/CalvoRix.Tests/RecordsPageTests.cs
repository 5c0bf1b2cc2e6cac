/*
 * Exercises the vaping records page: its chart of records read from DAT files, the device list
 * that filters them, the typed date, and export to CSV and PDF. WriteDat writes a device's records
 * as 8-byte entries and lists the device as ticked. Columns and Labels read the chart back, while
 * Export and PdfText run an export and recover its text. Record comes from SystemDataTests through
 * the static import.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;
using static CalvoRix.Tests.SystemDataTests;

namespace CalvoRix.Tests
{
    public class RecordsPageTests
    {
        static void WriteDat(uint serial, params byte[][] records)
        {
            // The file name is the serial padded to ten digits, so serial 9 is DAT\0000000009.dat;
            // only the first 8 bytes of each record are written.
            using (FileStream fs = File.Create(Global.getRootPath() + "DAT\\" + serial.ToString("0000000000") + ".dat"))
                foreach (byte[] r in records)
                    fs.Write(r, 0, 8);
            // Adding 10000000000 gives the eleven-digit entry the grid shows, 10000000009; once
            // unticked, the list holds the bare serial.
            Global.deviceList.Add(serial + 10000000000UL);
        }

        /// <summary>
        /// The bars as drawn: the three stacked series added up, one value per column.
        /// </summary>
        static double[] Columns(VaporingRecordControl page)
        {
            Chart chart = Priv.Get<Chart>(page, "chart1");
            // Sums the three series point by point, so each column's value is its total whichever
            // series a record fell in.
            return Enumerable.Range(0, chart.Series[0].Points.Count)
                .Select(i => chart.Series[0].Points[i].YValues[0] + chart.Series[1].Points[i].YValues[0] + chart.Series[2].Points[i].YValues[0]).ToArray();
        }

        static string[] Labels(VaporingRecordControl page)
        {
            return Priv.Get<Chart>(page, "chart1").ChartAreas[0].AxisX.CustomLabels.Select(l => l.Text).ToArray();
        }

        static VaporingRecordControl Page()
        {
            VaporingRecordControl page = new VaporingRecordControl();
            page.updateWin();
            return page;
        }

        [Fact]
        public void UntickingADeviceTakesItsRecordsOffTheChartAndTickingPutsThemBack()
        {
            Device.Reset();
            WriteDat(9, Record(24, 3, 5, 9, 0), Record(24, 3, 5, 10, 0));
            WriteDat(10, Record(24, 3, 5, 11, 0));
            VaporingRecordControl page = Page();
            // 3.7 V on 1.5 ohm is 9 W: column 9 of the day's power chart.
            Assert.Equal(3, Columns(page)[8]);

            // Opens the device list, one grid row per deviceList entry in list order.
            Priv.Click(page, "sourceBtn_MouseUP");
            DeviceSelectControl list = Priv.Get<DeviceSelectControl>(page, "deviceSelectControl1");
            DataGridView grid = Priv.Get<DataGridView>(list, "dataGridView1");
            Assert.Equal(new[] { "10000000009", "10000000010" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));

            // Unticking row 1 drops the leading 1: the cell reads 00000000010, the list holds 10,
            // and device 10's one record leaves column 8, so 3 becomes 2.
            Priv.Call(list, "dataGridView1_CellClick", grid, new DataGridViewCellEventArgs(0, 1));
            Assert.Equal("00000000010", grid.Rows[1].Cells[0].Value);
            Assert.Equal(10ul, Global.deviceList[1]);
            Assert.Equal(2, Columns(page)[8]);

            // A second click puts the 1 back and the record returns to the chart.
            Priv.Call(list, "dataGridView1_CellClick", grid, new DataGridViewCellEventArgs(0, 1));
            Assert.Equal(10000000010ul, Global.deviceList[1]);
            Assert.Equal(3, Columns(page)[8]);
        }

        [Fact]
        public void ALongDeviceListGetsTheScrollBarWhichScrollsTheList()
        {
            Device.Reset();
            for (uint s = 1; s <= 7; s++)
                WriteDat(s, Record(24, 3, 5, 9, 0));
            using (Form f = new Form { ClientSize = new System.Drawing.Size(1280, 577) })
            {
                VaporingRecordControl page = Page();
                f.Controls.Add(page);
                // Shown in a 1280 x 577 client area, where the list fits five rows.
                f.Show();
                Priv.Click(page, "sourceBtn_MouseUP");
                DeviceSelectControl list = Priv.Get<DeviceSelectControl>(page, "deviceSelectControl1");
                MyScrollerBar bar = Priv.Get<MyScrollerBar>(list, "myScrollerBar1");
                // Five rows fit, so the bar scrolls over the two left over.
                Assert.True(bar.Visible);
                Assert.Equal(2, bar.Maximum);
                // A move far past the end stops at the last position, which shows rows 2 to 6 of
                // the seven.
                Priv.Call(bar, "MoveSlider", 1000);
                Assert.Equal(2, Priv.Get<DataGridView>(list, "dataGridView1").FirstDisplayedScrollingRowIndex);

                // Six devices, one row over: the knob leaves room to drag it there.
                Global.deviceList.RemoveAt(6);
                // updateWin is rerun so the list picks up the shortened deviceList.
                list.updateWin();
                Priv.Call(bar, "MoveSlider", 1000);
                Assert.Equal(1, Priv.Get<DataGridView>(list, "dataGridView1").FirstDisplayedScrollingRowIndex);
            }
        }

        [Fact]
        public void ADayGivesItsPowerColumnsAndAMonthOfDaysGivesOneColumnADay()
        {
            Device.Reset();
            WriteDat(9, Record(24, 3, 1, 9, 0), Record(24, 3, 1, 10, 0, volt: 40), Record(24, 3, 20, 9, 0),
                     Record(24, 3, 30, 9, 0), Record(24, 3, 31, 9, 0));
            VaporingRecordControl page = Page();
            Priv.Click(page, "startBtn_MouseUP");
            DatePickerControl picker = Priv.Get<DatePickerControl>(page, "datePickerControl1");
            // setDate followed by CalendarControlSelected hands 1 March 2024 to the page as the
            // start date before searching.
            picker.setDate(2024, 3, 1);
            picker.CalendarControlSelected(picker);
            Priv.Click(page, "searchBtn_MouseUP");

            // One day, 1 March: 30 power columns; 4.0 V on 1.5 ohm is 11 W.
            Assert.Equal(Enumerable.Range(1, 30).Select(i => i.ToString()), Labels(page));
            double[] day = Columns(page);
            // Only the two 1 March records count: 3.7 V gives 9 W in column index 8 and 4.0 V
            // gives 11 W in index 10.
            Assert.Equal(new double[] { 1, 1, 2 }, new[] { day[8], day[10], day.Sum() });

            // The time unit with the slider at its end: 30 days from 1 March, one column a day.
            Priv.Call(page, "timeBtn_Click", null, EventArgs.Empty);
            for (int i = 0; i < 15; i++)
                Priv.Call(page, "sliderMinusBtn_Click", null, EventArgs.Empty);
            string[] labels = Labels(page);
            Assert.Equal(30, labels.Length);
            Assert.Equal(new[] { "01, Mar", "30, Mar" }, new[] { labels[0], labels[29] });
            double[] month = Columns(page);
            // 1 March holds two records and 20 and 30 March one each; 31 March falls outside the
            // 30 days, so the sum is 4, not 5.
            Assert.Equal(new double[] { 2, 1, 1, 4 }, new[] { month[0], month[19], month[29], month.Sum() });
        }

        [Fact]
        public void ATypedDateIsTakenAndAWrongOneRevertsToTheButtonsDate()
        {
            Device.Reset();
            WriteDat(9, Record(24, 3, 31, 9, 0));
            VaporingRecordControl page = Page();
            TextBox box = Priv.Get<TextBox>(page, "textBox1");
            CustomButton start = Priv.Get<CustomButton>(page, "startBtn");

            box.Text = "5-3-24";
            // Losing focus parses the typed day-month-year, pads each part to two digits and
            // copies the result to the start button.
            Priv.Call(page, "textBox12_LostFocus", box, EventArgs.Empty);
            Assert.Equal("05-03-24", box.Text);
            Assert.Equal("05-03-24", start.Text);

            box.Text = "32-03-24";
            // 32 is no day of March, so the box falls back to the button's 05-03-24.
            Priv.Call(page, "textBox12_LostFocus", box, EventArgs.Empty);
            Assert.Equal("05-03-24", box.Text);
            Assert.Equal("05-03-24", start.Text);
        }

        /// <summary>
        /// What the Export button runs once its file dialog gave a path.
        /// </summary>
        static void Export(VaporingRecordControl page, DataType type, string path)
        {
            // Runs GetDataForm with the page's mMode and chartRange, without the file dialog.
            new GetDataForm((byte)type, path, Priv.Get<byte>(page, "mMode"), Priv.Get<DateRange[]>(page, "chartRange")).ShowDialog();
        }

        [Fact]
        public void ExportWritesTheConnectedDevicesRecordsOfTheDayAsPdfRowsAndCsvLines()
        {
            Device.Connect(42);
            WriteDat(42, Record(24, 3, 5, 8, 0), Record(24, 3, 7, 9, 0), Record(24, 3, 7, 10, 30, volt: 40));
            // Device 9 is not the connected one, so its 11:00 record must stay out of both
            // exports.
            WriteDat(9, Record(24, 3, 7, 11, 0));
            // The page opens on the day of the latest record, 7 March.
            VaporingRecordControl page = Page();

            string csv = Path.Combine(Path.GetTempPath(), "calvorix-records.csv");
            Export(page, DataType.CSV, csv);
            // After four leading lines comes one line per 7 March record of device 42, leaving out
            // the 5 March record. Power is V² / R rounded to tenths: 3.7² / 1.5 = 9.13 gives 9.1
            // W, and 4.0² / 1.5 = 10.67 gives 10.7 W.
            Assert.Equal(new[] { "=\"2024/03/07\",=\"09:00:00\",1.5ohm,3.7V,9.1W,2.0s,=\"1\",=\"0\"",
                                 "=\"2024/03/07\",=\"10:30:00\",1.5ohm,4.0V,10.7W,2.0s,=\"1\",=\"0\"" },
                         File.ReadAllLines(csv).Skip(4));

            string pdf = Path.Combine(Path.GetTempPath(), "calvorix-records.pdf");
            Export(page, DataType.PDF, pdf);
            string text = PdfText(pdf);
            // Each PDF row carries one "ohm", so two occurrences mean two rows.
            Assert.Equal(2, text.Split(new[] { "ohm" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("09:00:00", text);
            Assert.Contains("10:30:00", text);
            Assert.DoesNotContain("08:00:00", text);
            Assert.DoesNotContain("11:00:00", text);
        }

        [Fact]
        public void ExportOntoAFileHeldOpenSaysSo()
        {
            Device.Connect(42);
            WriteDat(42, Record(24, 3, 7, 9, 0));
            VaporingRecordControl page = Page();
            string path = Path.Combine(Path.GetTempPath(), "calvorix-held-open");
            // File.Create keeps the target open, so each export job meets a file it cannot open
            // and must show msg_open_error instead of throwing: two jobs, two messages.
            using (File.Create(path))
            using (Dialogs d = new Dialogs())
            {
                // The export's own work, run on this thread so that a throw fails the test.
                foreach (string job in new[] { "CreatePdf", "CreateCsv" })
                    using (GetDataForm form = new GetDataForm(0, null, 0, null))
                        Priv.Call(form, job, form, path, Priv.Get<byte>(page, "mMode"), Priv.Get<DateRange[]>(page, "chartRange"));
                Assert.Equal(new[] { Properties.Resources.msg_open_error, Properties.Resources.msg_open_error }, d.Shown);
            }
        }

        static string PdfText(string path)
        {
            StringBuilder sb = new StringBuilder();
            // Opened for import; each content stream is decoded with UnfilteredValue and read as
            // ASCII, so asserted text must appear literally in the streams.
            foreach (PdfSharp.Pdf.PdfPage p in PdfSharp.Pdf.IO.PdfReader.Open(path, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).Pages)
                foreach (PdfSharp.Pdf.PdfItem item in p.Contents.Elements)
                    sb.Append(Encoding.ASCII.GetString(((PdfSharp.Pdf.PdfDictionary)((PdfSharp.Pdf.Advanced.PdfReference)item).Value).Stream.UnfilteredValue));
            return sb.ToString();
        }
    }
}
