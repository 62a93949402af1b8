/*
 * Tests printing through BarTender. Each printing test writes a format file whose lines are the
 * names to fill, opens it with a new Engine and sets its printer. It then hands the format and
 * DataForDataMatrix codes to Runner.SendToPrint and reads the printed records back from the spool
 * folder set in LABELPRINT_SPOOL. One test checks instead that FormWaitingManager leaves no
 * waiting window when the close is asked for before the show.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Seagull.BarTender.Print;
using SelleRio;
using System.Windows.Forms;
using Xunit;

namespace LabelPrint.Tests
{
    public class BarTenderPrintTests
    {
        /// <summary>
        /// Keeps every reported progress value in the order it arrived, so a test can compare the
        /// whole sequence.
        /// </summary>
        private class Reports : IProgress<int>
        {
            public readonly List<int> values = new List<int>();

            public void Report(int value)
            {
                values.Add(value);
            }
        }

        /// <summary>
        /// A fresh GUID name stops tests from sharing one format file; each name given becomes one
        /// line of it.
        /// </summary>
        private static LabelFormatDocument open(params string[] names)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".btw");
            File.WriteAllLines(path, names);
            return new Engine(true).Documents.Open(path);
        }

        [Fact]
        public void WaitingWindowGoesAwayWhenItsCloseRunsBeforeItIsMade()
        {
            // The close's pool thread runs first, as when the show's thread starts late.
            FormWaitingManager.CloseFormWaiting();
            Thread.Sleep(500);
            FormWaitingManager.ShowFormWaiting("Инициализация BarTender");

            // The show's thread gets three seconds to make the window, and the window must be gone
            // by then.
            Thread.Sleep(3000);
            Assert.Empty(Application.OpenForms.OfType<FormWaiting>());
        }

        [Fact]
        public async Task EachLabelGetsTheSubstringsOfItsCode()
        {
            string spool = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Environment.SetEnvironmentVariable("LABELPRINT_SPOOL", spool);
            LabelFormatDocument format = open("Data01", "DataOther", "Data01CS", "Data21", "NumberLabel");
            format.PrintSetup.PrinterName = "Office_Laser";
            var codes = new[] { CodesFileTests.Code, "01046012345678932100002\u001d91EE06", "01046012345678932100003\u001d91EE06" }
                .Select((code, i) => new DataForDataMatrix(code, i + 1)).ToArray();
            var reports = new Reports();

            string result = await Runner.SendToPrint(codes, reports, CancellationToken.None, format);

            Assert.Equal("", result);
            Assert.Equal(new[] { 1, 2, 3 }, reports.values);
            // Records are separated by a blank line; records[2] belongs to the third code.
            string[] records = File.ReadAllText(Path.Combine(spool, "Office_Laser.prn")).Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(3, records.Length);
            // For "01046012345678932100003<GS>91EE06", Data01 is the first 15 characters and
            // Data01CS the first 16. Data21 runs from there to the group separator, DataOther from
            // there to the end, and NumberLabel is the code's number 3. Skip(1) drops the record's
            // first line.
            Assert.Equal(new[] { "Data01=010460123456789", "DataOther=2100003\u001d91EE06", "Data01CS=0104601234567893", "Data21=2100003", "NumberLabel=3" },
                records[2].Split('\n').Skip(1));
        }

        [Fact]
        public async Task FormatWithoutOneOfTheNamesEndsWithItsError()
        {
            // Data21 is left out, so filling the format fails with an error that names that field.
            LabelFormatDocument format = open("Data01", "DataOther", "Data01CS", "NumberLabel");
            format.PrintSetup.PrinterName = "Office_Laser";

            var error = await Assert.ThrowsAsync<PrintEngineException>(() => Runner.SendToPrint(new[] { new DataForDataMatrix(CodesFileTests.Code, 1) }, new Reports(), CancellationToken.None, format));
            Assert.Contains("Data21", error.Message);
        }
    }
}
