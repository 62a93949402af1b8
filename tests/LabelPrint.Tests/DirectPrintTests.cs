/*
 * Checks the command text that LabelPrinterHelper.GetComands builds for one code and one
 * LabelSettings, and that BarcodeHelper's DataMatrix decodes back to the code. It also checks that
 * sendCommandsToPrint adds the commands to the spool file in code page 1251. The label tests pass
 * fixed bitmaps, so their placement can be found by their data in the BITMAP lines.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using SelleRio;
using Xunit;
using ZXing;
using ZXing.Common;

namespace LabelPrint.Tests
{
    public class DirectPrintTests
    {
        /// <summary>
        /// WidthInBytes and HeightInDots come out as the third and fourth BITMAP arguments, and
        /// BitmapData as the last.
        /// </summary>
        private static readonly BitmapCommandData logo = new BitmapCommandData() { WidthInBytes = 2, HeightInDots = 3, BitmapData = "LOGO" };
        private static readonly BitmapCommandData matrix = new BitmapCommandData() { WidthInBytes = 4, HeightInDots = 5, BitmapData = "MATRIX" };
        /// <summary>
        /// Its number 7 is the text placed at 360,200 in the first test.
        /// </summary>
        private static readonly DataForDataMatrix code = new DataForDataMatrix(CodesFileTests.Code, 7);

        private static LabelSettings settings(SimpleSize size, bool needEAN13, string text1, string text2, string productName, bool printProductName)
        {
            return new LabelSettings(size, СharacteristicType.Female, Produced.Imported, "Обувь", "HPRT_HT330", needEAN13, "6403",
                1, text1, text2, productName, printProductName, 203);
        }

        private static string[] lines(string commands)
        {
            // Commands are joined by CRLF; dropping empty entries removes what follows the final
            // one.
            return commands.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void CharacteristicsLabelStacksItsTextsAndPrintsTheLogo()
        {
            string[] commands = lines(LabelPrinterHelper.GetComands(code, settings(new SimpleSize(58, 30, false), false, null, null, "", false), matrix, logo, 203));

            // With no product name, the product type, characteristic, origin and commodity code
            // texts go down in font "2" from y 16 in steps of 24. The code lines follow in font
            // "1", 16 apart, with the quote in Data21 written as \["]. The logo goes under them at
            // y 176 and the matrix at x 241, and a 30 mm label is sized 29 mm.
            Assert.Equal(new[]
            {
                "SIZE 58 mm, 29 mm",
                "CLS",
                "DIRECTION 1",
                "CODEPAGE 1251",
                "TEXT 10,16,\"2\",0,1,1,\"Обувь\"",
                "TEXT 10,40,\"2\",0,1,1,\"женская\"",
                "TEXT 10,64,\"2\",0,1,1,\"импортная\"",
                "TEXT 10,88,\"2\",0,1,1,\"ТН ВЭД: 6403\"",
                "TEXT 10,128,\"1\",0,1,1,\"0104601234567893\"",
                "TEXT 10,144,\"1\",0,1,1,\"215Abc\\[\"]d,e\"",
                "TEXT 360,200,\"1\",0,1,1,\"7\"",
                "BITMAP 10,176,2,3,0,LOGO",
                "BITMAP 241,16,4,5,0,MATRIX",
                "PRINT 1,1",
            }, commands);
        }

        [Fact]
        public void ProductNameLabelCutsTheNameInLinesOfFifteenWithoutLogo()
        {
            string[] commands = lines(LabelPrinterHelper.GetComands(code, settings(new SimpleSize(58, 30, false), false, null, null, "Кроссовки мужские беговые", true), matrix, logo, 203));

            // "Кроссовки мужские беговые" is cut every 15 characters into lines at y 48 and 72,
            // and the code lines move up to 16 and 32.
            Assert.Equal("TEXT 10,48,\"2\",0,1,1,\"Кроссовки мужск\"", commands[4]);
            Assert.Equal("TEXT 10,72,\"2\",0,1,1,\"ие беговые\"", commands[5]);
            Assert.Equal("TEXT 10,16,\"1\",0,1,1,\"0104601234567893\"", commands[6]);
            Assert.Equal("TEXT 10,32,\"1\",0,1,1,\"215Abc\\[\"]d,e\"", commands[7]);
            Assert.DoesNotContain(commands, line => line.Contains("LOGO") || line.Contains("Обувь"));
        }

        [Fact]
        public void EAN13TakesThePlaceOfTheExtraTexts()
        {
            // The two calls differ only in needEAN13.
            SimpleSize size = new SimpleSize(58, 40, true);
            string[] withTexts = lines(LabelPrinterHelper.GetComands(code, settings(size, false, "Размер 42", "Цвет черный", "", false), matrix, logo, 203));
            string[] withEAN13 = lines(LabelPrinterHelper.GetComands(code, settings(size, true, "Размер 42", "Цвет черный", "", false), matrix, logo, 203));

            Assert.Equal("SIZE 58 mm, 39 mm", withTexts[0]);
            // Without EAN13, the two extra texts sit at y 240 and 264, just before PRINT.
            Assert.Equal(new[] { "TEXT 10,240,\"2\",0,1,1,\"Размер 42\"", "TEXT 10,264,\"2\",0,1,1,\"Цвет черный\"", "PRINT 1,1" }, withTexts.Skip(withTexts.Length - 3));
            // With EAN13, its bitmap is the line before PRINT, takes y 240, and the extra texts
            // are dropped.
            string ean13 = withEAN13[withEAN13.Length - 2];
            Assert.StartsWith("BITMAP ", ean13);
            Assert.Equal("240", ean13.Split(',')[1]);
            Assert.DoesNotContain(withEAN13, line => line.Contains("Размер 42"));
        }

        [Fact]
        public void DataMatrixReadsBackAsTheCode()
        {
            Bitmap symbol = BarcodeHelper.GetDataMatrix(CodesFileTests.Code, 203);
            // A 20-pixel white border around the symbol gives the reader a quiet zone in which to
            // find it.
            Bitmap framed = new Bitmap(symbol.Width + 40, symbol.Height + 40);
            using (Graphics graphics = Graphics.FromImage(framed))
            {
                graphics.Clear(Color.White);
                graphics.DrawImage(symbol, 20, 20, symbol.Width, symbol.Height);
            }

            var reader = new BarcodeReader() { Options = new DecodingOptions() { PossibleFormats = new[] { BarcodeFormat.DATA_MATRIX }, TryHarder = true } };
            Result result = reader.Decode(framed);

            Assert.NotNull(result);
            // EndsWith allows for characters the reader puts ahead of the code.
            Assert.EndsWith(CodesFileTests.Code, result.Text);
        }

        [Fact]
        public void SentLabelReachesTheSpoolFileWholeInCodePage1251()
        {
            string spool = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Environment.SetEnvironmentVariable("LABELPRINT_SPOOL", spool);
            BitmapCommandData bitmap = LabelPrinterHelper.generateBitmapData(BarcodeHelper.GetDataMatrix(CodesFileTests.Code, 203), null);
            string commands = "CODEPAGE 1251\r\nTEXT 10,16,\"2\",0,1,1,\"Обувь женская\"\r\n" + $"BITMAP 241,16,{bitmap.WidthInBytes},{bitmap.HeightInDots},0,{bitmap.BitmapData}\r\nPRINT 1,1\r\n";

            // Two sends check that the second one adds to the spool file instead of replacing it.
            Assert.True(LabelPrinterHelper.sendCommandsToPrint(commands, "HPRT_HT330"));
            Assert.True(LabelPrinterHelper.sendCommandsToPrint(commands, "HPRT_HT330"));

            // The file must equal the commands encoded in code page 1251, twice over.
            byte[] expected = Encoding.GetEncoding(1251).GetBytes(commands);
            Assert.Equal(expected.Concat(expected).ToArray(), File.ReadAllBytes(Path.Combine(spool, "HPRT_HT330.prn")));
        }
    }
}
