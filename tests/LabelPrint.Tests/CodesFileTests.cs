/*
 * Checks how CsvFileHelper cuts each line of a codes file into the parts of DataForDataMatrix, and
 * that a line not starting with 01 stops the whole file. It also checks how VvodInOborot writes
 * the codes into its CSV and XML reports.
 */
using System;
using System.IO;
using System.Text;
using SelleRio;
using Xunit;

namespace LabelPrint.Tests
{
    public class CodesFileTests
    {
        /// <summary>
        /// The code holds a quote, a comma and group separators, so both the cutting and the CSV
        /// quoting are exercised.
        /// </summary>
        public const string Code = "0104601234567893215Abc\"d,e\u001d91EE06\u001d92dGVzdA==";

        [Fact]
        public void FileOfCodesGivesTheirParts()
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[] { Code, "0104601234567893212ndcode\u001d91EE06" }, Encoding.Default);

            DataForDataMatrix[] codes = CsvFileHelper.GetDataForDataMatrixFromFile(path);

            Assert.Equal(2, codes.Length);
            Assert.Equal("010460123456789", codes[0].Data01);
            Assert.Equal("0104601234567893", codes[0].Data01CS);
            Assert.Equal("215Abc\"d,e", codes[0].Data21);
            Assert.Equal("215Abc\"d,e\u001d91EE06\u001d92dGVzdA==", codes[0].DataOther);
            // Data01CS "0104601234567893" without its leading "010" and its last digit gives
            // DataEAN13 "460123456789".
            Assert.Equal("460123456789", codes[0].DataEAN13);
            Assert.Equal("0104601234567893215Abc\"d,e", codes[0].Data01CSData21);
            // number is the line's 1-based place in the file.
            Assert.Equal(2, codes[1].number);
        }

        [Fact]
        public void LineNotStartingWith01IsRefused()
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[] { Code, "0204601234567893215Abc\u001d91EE06" });

            var error = Assert.Throws<Exception>(() => CsvFileHelper.GetDataForDataMatrixFromFile(path));
            Assert.Equal("Ошибка с формированием данных ожидается 01 в начале", error.Message);
        }

        [Fact]
        public void CsvReportQuotesTheCodeCutAtFirstGroupSeparator()
        {
            var codes = new[] { new DataForDataMatrix(Code, 1), new DataForDataMatrix("0104601234567893212ndcode\u001d91EE06", 2) };

            string[] lines = VvodInOborot.generateCSV(codes, "7700000000").Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            Assert.Equal("7700000000,2", lines[1]);
            Assert.Equal("\"0104601234567893215Abc\"\"d,e\",,,,,,,", lines[4]);
            Assert.Equal("0104601234567893212ndcode,,,,,,,", lines[5]);
            // Six lines in all, so no empty line follows the last code.
            Assert.Equal(6, lines.Length);
        }

        [Fact]
        public void XmlReportHoldsEachCodeInCdata()
        {
            string xml = VvodInOborot.generateXML(new[] { new DataForDataMatrix(Code, 1) }, "770000000000");

            var document = System.Xml.Linq.XDocument.Parse(xml);
            Assert.Equal("770000000000", document.Root.Element("trade_participant_inn").Value);
            // ki holds the code only up to its first group separator.
            Assert.Equal("0104601234567893215Abc\"d,e", document.Root.Element("products_list").Element("product").Element("ki").Value);
        }
    }
}
