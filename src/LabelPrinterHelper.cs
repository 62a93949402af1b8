/*
 * Turns label settings and data-matrix data into one TSPL command string and sends it raw to a
 * named printer. Images are reduced to one bit per pixel, packed row by row into bytes, and
 * carried inside the command as a code page 1251 string. generateCommand renders the data matrix,
 * converts it, and passes it with the logo bitmap to GetComands, which lays everything out in
 * millimetres converted to printer dots. The static dotsIn_mm is written by GetComands and read by
 * getCommandsForTexts, so text placement relies on GetComands having set it for the current dpi
 * first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace SelleRio
{
    public class LabelSettings
    {
        /// <summary>
        /// Width gives the SIZE width and centres the EAN-13. Height minus 1 mm gives the SIZE
        /// height, and a height of 40 allows nine product-name lines instead of seven.
        /// </summary>
        public SimpleSize LabelSize { get; set; }
        /// <summary>
        /// Null leaves the characteristic line out; any other value must be a key of
        /// DictionaryHelper.СharacteristicMap, or the lookup throws KeyNotFoundException.
        /// </summary>
        public СharacteristicType? СharacteristicType { get; set; }
        /// <summary>
        /// Null prints no origin text; any other value must be a key of
        /// DictionaryHelper.ProducedMap.
        /// </summary>
        public Produced? Produced { get; set; }
        /// <summary>
        /// When true, an EAN-13 is drawn at 30 mm and the two additional texts are not printed.
        /// </summary>
        public bool NeedEAN13 { get; set; }
        public String AdditinnalText1 { get; set; }
        public String AdditinnalText2 { get; set; }
        public string ProductName { get; set; }
        public bool PrintProductName { get; set; }
        public string TypeProduct { get; internal set; }
        public string CommodityNomenclatureItem { get; set; }
        public string PrinterName { get; set; }
        public int CountCopies { get; set; }
        public double Dpi { get; set; }

        public LabelSettings(SimpleSize labelSize, СharacteristicType? characteristicType, Produced? produced, string typeProduct, string printerName, bool needEAN13, string commodityNomenclatureItem, int countCopies,
                   String addingText1, String addingText2, string productName, bool printProductName, double dpi)
        {
            this.Dpi = dpi;
            this.NeedEAN13 = needEAN13;
            this.LabelSize = labelSize;
            this.СharacteristicType = characteristicType;
            this.Produced = produced;
            this.TypeProduct = typeProduct;
            this.PrinterName = printerName;
            this.CommodityNomenclatureItem = commodityNomenclatureItem;
            this.CountCopies = countCopies;
            this.AdditinnalText1 = addingText1;
            this.AdditinnalText2 = addingText2;
            this.ProductName = productName;
            this.PrintProductName = printProductName;
        }
    }

    public class LabelPrinterHelper
    {
        /// <summary>
        /// Dots per millimetre for the dpi of the latest GetComands call; being static, it is one
        /// value for all callers.
        /// </summary>
        private static int dotsIn_mm;

        public static BitmapCommandData generateBitmapData(String path, SimpleSize size = null)
        {
            // The loaded image is disposed on return; the result holds only a new string built
            // from its bits.
            using (Bitmap bitmap = new Bitmap(path, true))
            {
                return LabelPrinterHelper.generateBitmapData(bitmap, size);
            }
        }

        public static BitmapCommandData generateBitmapData(Bitmap _bitmap, SimpleSize size = null)
        {
            // With a size, the image is scaled to size.Width by size.Height pixels; with null, it
            // is used as it is.
            Bitmap bitmap = size == null ? _bitmap : new Bitmap(_bitmap, new Size(size.Width, size.Height));

            // Rows are padded to whole bytes. A width of 50 gives 6 full bytes plus a remainder of
            // 2, so 7 bytes, or 56 bits, per row.
            int widthInBytes = bitmap.Width / 8;
            if (bitmap.Width % 8 != 0)
            {
                widthInBytes++;
            }

            int heightInDots = bitmap.Height;

            const int lightThreshold = 140;

            List<byte> lstByte = new List<byte>();
            for (int y = 0; y < bitmap.Height; y++)
            {
                int x = 0;
                BitArray bitArray = new BitArray(widthInBytes * 8);

                for (x = 0; x < bitmap.Width; x++)
                {
                    Color pixel = bitmap.GetPixel(x, y);
                    if (pixel.A > 128)
                    {
                        // A pixel becomes a set bit only when it is more than half opaque (alpha
                        // over 128) and at least one channel exceeds 140. So (150, 0, 0) counts as
                        // light, while any mostly transparent pixel is a cleared bit, the same as
                        // a dark one.
                        if (pixel.R > lightThreshold || pixel.B > lightThreshold || pixel.G > lightThreshold)
                        {
                            bitArray[x] = true;
                            continue;
                        }
                    }
                    bitArray[x] = false;
                }

                // Padding bits past the image width are set, the same value as a light pixel; for
                // width 50 these are bits 50 to 55.
                for (x = bitmap.Width; x < widthInBytes * 8; x++)
                {
                    bitArray[x] = true;
                }
                // Для правильного порядка байт нужно перевернуть битрей  
                byte[] bytes = new byte[widthInBytes];

                // BitArray.CopyTo puts bit 0 of each group of eight into the lowest bit of the
                // byte. Mirroring each group first makes the leftmost pixel the byte's highest
                // bit.
                for (int i = 0; i < widthInBytes; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        bool bit = bitArray[i * 8 + j];
                        bitArray[i * 8 + j] = bitArray[i * 8 + 7 - j];
                        bitArray[i * 8 + 7 - j] = bit;
                    }
                }

                bitArray.CopyTo(bytes, 0);
                // Rows are appended top to bottom, giving WidthInBytes × HeightInDots bytes in
                // all.
                lstByte.AddRange(bytes);
            }

            byte[] dataBytes = lstByte.ToArray();

            // Each byte becomes one character through code page 1251, the same code page
            // sendCommandsToPrint uses to turn the command back into bytes.
            return new BitmapCommandData()
            {
                WidthInBytes = widthInBytes,
                HeightInDots = heightInDots,
                BitmapData = Encoding.GetEncoding(1251).GetString(dataBytes, 0, dataBytes.Length)
            };
        }

        public static String generateCommand(LabelSettings labelSettings, DataForDataMatrix dataForDataMatrix, BitmapCommandData bitmapCommandData, double dpi)
        {
            // The data matrix is rendered from AllCode at the given dpi and converted; its bitmap
            // is then disposed, since the command data keeps only its own string.
            Bitmap dataMatrixBitmap = BarcodeHelper.GetDataMatrix(dataForDataMatrix.AllCode, dpi);
            BitmapCommandData bitmapCommandDataDataMatrix = LabelPrinterHelper.generateBitmapData(dataMatrixBitmap, null);
            dataMatrixBitmap.Dispose();
            // The data-matrix result goes in as barcodeData and the caller's bitmap as the
            // chestniyZnak logo.
            return LabelPrinterHelper.GetComands(dataForDataMatrix, labelSettings, bitmapCommandDataDataMatrix, bitmapCommandData, dpi);
        }

        public static string GetComands(DataForDataMatrix dataForDataMatrix, LabelSettings labelSettings, BitmapCommandData barcodeData, BitmapCommandData chestniyZnak, double dpi)
        {
            double text_startX_mm = 1.3;

            //начало штрих кода
            int barcode_startY_mm = 2;
            int barcode_startX_mm = 30;
            // Rounds dpi/25 to whole dots per millimetre: 203 dpi gives 8.12, so 8, and 300 dpi
            // gives 12. Every position below is millimetres times this value, so at 203 dpi the
            // data matrix lands at (240, 16).
            dotsIn_mm = Convert.ToInt32(dpi / 25f);
            Point barcodePoint = new Point(barcode_startX_mm * dotsIn_mm, barcode_startY_mm * dotsIn_mm);

            int kind_startY_mm = 2;

            int data01CS_startY_mm = 16;
            // A text x of 1.3 mm becomes round(10.4) = 10 dots at 8 dots per mm.
            Point data01CSPoint = new Point(Convert.ToInt32(text_startX_mm * dotsIn_mm), data01CS_startY_mm * dotsIn_mm);

            int data21_startY_mm = 18;
            Point data21Point = new Point(Convert.ToInt32(text_startX_mm * dotsIn_mm), data21_startY_mm * dotsIn_mm);

            int logo_startY_mm = 22;
            Point logoPoint = new Point(Convert.ToInt32(text_startX_mm * dotsIn_mm), logo_startY_mm * dotsIn_mm);

            int EAN13_startX_mm = 4;
            int EAN13_startY_mm = 30;
            Point EAN13Point = new Point(EAN13_startX_mm * dotsIn_mm, EAN13_startY_mm * dotsIn_mm);

            int numberLabel_startX_mm = 45;
            int numberLabel_startY_mm = 25;
            Point numberLabelPoint = new Point(numberLabel_startX_mm * dotsIn_mm, numberLabel_startY_mm * dotsIn_mm);

            string producedText = String.Empty;
            if (labelSettings.Produced.HasValue)
            {
                String text = DictionaryHelper.ProducedMap[labelSettings.Produced.Value];
                // Only a non-local origin text gets its first letter lower-cased; the Local text
                // is printed as stored.
                if (labelSettings.Produced != Produced.Local)
                {
                    text = text.Substring(0, 1).ToLower() + text.Substring(1);
                }
                producedText = text;
            }

            string commands = "";
            string chestniyZnak_slice = String.Empty;
            int maxCharInLineForLowLabelOne = 15;
            int maxCountLineForLowLabelOne = 7;
            if (labelSettings.PrintProductName)
            {
                // A 40 mm high label fits nine name lines; any other height fits seven.
                if (labelSettings.LabelSize.Height == 40)
                {
                    maxCountLineForLowLabelOne = 9;
                }
                // With a product name, the two data lines move up to 2 and 4 mm and the name
                // starts at 6 mm; no logo is printed in this layout.
                data01CSPoint.Y = 2 * dotsIn_mm;
                data21Point.Y = 4 * dotsIn_mm;
                kind_startY_mm = 6;
                string[] lines = new string[maxCountLineForLowLabelOne];

                for (int countLine = 0; countLine < lines.Length; countLine++)
                {
                    // The name is cut into 15-character pieces. A 32-character name gives
                    // characters 0–14, 15–29 and 30–31, and the later slots stay null; a length
                    // that is an exact multiple of 15 yields a trailing empty piece. Both kinds
                    // are filtered out before printing. Characters past 7 × 15 = 105 (135 for nine
                    // lines) are dropped, and ProductName must not be null here.
                    if (countLine * maxCharInLineForLowLabelOne + maxCharInLineForLowLabelOne < labelSettings.ProductName.Length)
                    {
                        lines[countLine] = labelSettings.ProductName.Substring(countLine * maxCharInLineForLowLabelOne, maxCharInLineForLowLabelOne).Trim();
                    }
                    else if (labelSettings.ProductName.Length >= countLine * maxCharInLineForLowLabelOne)
                    {
                        lines[countLine] = labelSettings.ProductName.Substring(countLine * maxCharInLineForLowLabelOne, labelSettings.ProductName.Length - countLine * maxCharInLineForLowLabelOne).Trim();
                    }
                }

                // Name lines go out 3 mm apart, so seven lines sit at 6, 9 and so on up to 24 mm.
                commands = getCommandsForTexts(lines.Where(text => text != null && text.Length > 0).ToList(), text_startX_mm, kind_startY_mm, dpi);
            }
            else
            {
                String characteristicText = String.Empty;
                if (labelSettings.СharacteristicType.HasValue)
                {
                    characteristicText = DictionaryHelper.СharacteristicMap[labelSettings.СharacteristicType.Value].ToLower();
                }

                String commodityNomenclature_slice = String.Empty;
                if (labelSettings.CommodityNomenclatureItem != null && labelSettings.CommodityNomenclatureItem.Length > 0)
                {
                    commodityNomenclature_slice = "ТН ВЭД: " + labelSettings.CommodityNomenclatureItem;
                }

                // Null or empty entries are dropped, so the remaining lines close up 3 mm apart
                // from 2 mm; with all four present they sit at 2, 5, 8 and 11 mm.
                commands = getCommandsForTexts(new string[] { labelSettings.TypeProduct, characteristicText, producedText, commodityNomenclature_slice }.Where(text => text != null && text.Length > 0).ToList(), text_startX_mm, kind_startY_mm, dpi);

                // The logo bitmap is placed at 1.3 mm, 22 mm, and only in this layout.
                chestniyZnak_slice = $"BITMAP {logoPoint.X},{logoPoint.Y},{chestniyZnak.WidthInBytes},{chestniyZnak.HeightInDots},0,{chestniyZnak.BitmapData}\r\n";
            }

            // The fixed-text font is round(dpi/100) minus one: for 203 dpi, 2 − 1 = 1. That is one
            // step smaller than the font getCommandsForTexts uses.
            int fontSize = Convert.ToInt32(dpi / 100);
            fontSize -= 1;

            // The SIZE height is one millimetre less than the label, so 58x30 yields "SIZE 58 mm,
            // 29 mm".
            string sizeText = $"SIZE {labelSettings.LabelSize.Width} mm, {labelSettings.LabelSize.Height - 1} mm\r\n";

            // Double quotes inside the two data strings are rewritten as \["] so they do not end
            // the TEXT string. CODEPAGE 1251 matches the encoding used when sending, and the
            // data-matrix BITMAP is placed one dot right of its computed point.
            commands = sizeText +
                          $"CLS\r\n" +
                          $"DIRECTION 1\r\n" +
                          $"CODEPAGE 1251\r\n" +
                          commands +

                          $"TEXT {data01CSPoint.X},{data01CSPoint.Y},\"{fontSize}\",0,1,1,\"{dataForDataMatrix.Data01CS.Replace("\"", "\\[\"]")}\"\r\n" +
                          $"TEXT {data21Point.X},{data21Point.Y},\"{fontSize}\",0,1,1,\"{dataForDataMatrix.Data21.Replace("\"", "\\[\"]")}\"\r\n" +
                          $"TEXT {numberLabelPoint.X},{numberLabelPoint.Y},\"{fontSize}\",0,1,1,\"{dataForDataMatrix.number}\"\r\n" +
                          chestniyZnak_slice +

                          $"BITMAP {barcodePoint.X + 1},{barcodePoint.Y},{barcodeData.WidthInBytes},{barcodeData.HeightInDots},0,{barcodeData.BitmapData}\r\n";

            // EAN-13 takes precedence: when NeedEAN13 is set the additional texts are not printed,
            // and otherwise they print only when both are non-null.
            if (labelSettings.NeedEAN13)
            {
                Bitmap eanCZBitmap = BarcodeHelper.GetEAN13(dataForDataMatrix.DataEAN13, 6 * dotsIn_mm);
                BitmapCommandData eanCZ = LabelPrinterHelper.generateBitmapData(eanCZBitmap, null);
                eanCZBitmap.Dispose();
                // Centres the code horizontally. On a 58 mm label at 8 dots/mm the centre is 232,
                // and half the image's WidthInDots is subtracted from it.
                int xCenter = labelSettings.LabelSize.Width * dotsIn_mm / 2;
                EAN13Point.X = xCenter - eanCZ.WidthInDots / 2;
                commands += $"BITMAP {EAN13Point.X + 1},{EAN13Point.Y},{eanCZ.WidthInBytes},{eanCZ.HeightInDots},0,{eanCZ.BitmapData}\r\n";
            }

            else if (labelSettings.AdditinnalText1 != null && labelSettings.AdditinnalText2 != null)
            {
                // The two texts go at 30 and 33 mm. An empty one still takes its 3 mm slot, since
                // this list is not filtered.
                commands += getCommandsForTexts(new List<string> { labelSettings.AdditinnalText1, labelSettings.AdditinnalText2 }, text_startX_mm, EAN13_startY_mm, dpi);
            }

            commands += $"PRINT 1,1\r\n";

            return commands;
        }

        /// <summary>
        /// Writes one TEXT line per entry, starting at startY_mm and stepping 3 mm, with font
        /// round(dpi/100). Positions use the static dotsIn_mm, so at 8 dots/mm a start of 2 gives y
        /// = 16, 40 and 64 dots.
        /// </summary>
        private static string getCommandsForTexts(List<string> texts, double startX_mm, int startY_mm, double dpi)
        {
            string commands = string.Empty;
            int countedY = startY_mm;

            int pt = Convert.ToInt32(dpi / 100);
            for (int i = 0; i < texts.Count(); i++)
            {
                string text = texts[i];
                Point textPoint = new Point(Convert.ToInt32(startX_mm * dotsIn_mm), countedY * dotsIn_mm);
                commands += $"TEXT {textPoint.X},{textPoint.Y},\"{pt}\",0,1,1,\"{getTextForTSPL(text)}\"\r\n";
                countedY += 3;
            }
            return commands;
        }

        /// <summary>
        /// Null or empty input becomes an empty string; otherwise each double quote becomes \["],
        /// as in GetComands.
        /// </summary>
        private static String getTextForTSPL(String _text)
        {
            if (_text == null || _text.Length == 0)
            {
                return "";
            }
            return _text.Replace("\"", "\\[\"]");
        }

        /// <summary>
        /// The commands are encoded with code page 1251, as CODEPAGE 1251 and the BITMAP data
        /// expect, whatever the system ANSI code page, and their byte count is sent.
        /// </summary>
        public static bool sendCommandsToPrint(String _comands, String _printerName)
        {
            byte[] bytes = Encoding.GetEncoding(1251).GetBytes(_comands);
            // The bytes are copied to unmanaged memory because SendBytesToPrinter takes a pointer
            // and a length. The block is freed once the call returns, and the call's result is
            // passed back.
            IntPtr comands = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, comands, bytes.Length);

            bool sent = RawPrinterHelper.SendBytesToPrinter(_printerName, comands, bytes.Length);
            Marshal.FreeHGlobal(comands);
            return sent;
        }
    }
}
