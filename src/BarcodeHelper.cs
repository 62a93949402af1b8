/*
 * Renders DataMatrix and EAN-13 barcodes with two static ZXing writers that the static constructor
 * configures once. Each renderer writes a bitmap, trims its light margins by scanning pixels, and
 * returns a new cropped bitmap while disposing the intermediate one. Writer options are shared
 * static state: GetDataMatrix overwrites the DataMatrix size on each call, and
 * WidthEAN13/HeightEAN13 change the options used by every later GetEAN13 call.
 */
using System;
using ZXing;
using System.Drawing;
using ZXing.Common;


namespace SelleRio
{
    public static class BarcodeHelper
    {
        private static BarcodeWriter barcodeWriterDataMatrix;
        private static BarcodeWriter barcodeWriterEAN13;

        public static int WidthEAN13
        {
            get
            {
                return barcodeWriterEAN13.Options.Width;
            }
            set
            {
                barcodeWriterEAN13.Options.Width = value;
            }
        }
        public static int HeightEAN13
        {
            get
            {
                return barcodeWriterEAN13.Options.Height;
            }
            set
            {
                barcodeWriterEAN13.Options.Height = value;
            }
        }

        static BarcodeHelper()
        {
            barcodeWriterDataMatrix = new BarcodeWriter { Format = BarcodeFormat.DATA_MATRIX };
            barcodeWriterEAN13 = new BarcodeWriter { Format = BarcodeFormat.EAN_13 };

            barcodeWriterDataMatrix.Options.GS1Format= true;
            barcodeWriterEAN13.Options.Height = 64;
            barcodeWriterEAN13.Options.PureBarcode = true;
        }

        /// <summary>
        /// Walks diagonally inward from the top-left while pixels are light (every channel above
        /// 200), then from the bottom-right while every channel is above 240. The first dark pixels
        /// found bound the crop. For example, a 100x100 image whose first dark diagonal pixel is at
        /// (5,5) and last is at (94,94) crops to (5,5) with size 90x90. If no dark pixel lies on
        /// the diagonal, GetPixel is called outside the bitmap and throws.
        /// </summary>
        private static Bitmap GetBitmapDataMatrix(Bitmap _bitmap)
        {
            // Starts at -1 because the do-loop increments before its first read.
            Point topLeftPoint = new Point(-1, -1);
            Point bottomRightPoint = new Point(_bitmap.Width, _bitmap.Height);
            Color colorPixel;
            do
            {
                topLeftPoint.X += 1;
                topLeftPoint.Y += 1;
                colorPixel = _bitmap.GetPixel(topLeftPoint.X, topLeftPoint.Y);
            } while (colorPixel.R > 200 && colorPixel.G > 200 && colorPixel.B > 200);

            do
            {
                bottomRightPoint.X -= 1;
                bottomRightPoint.Y -= 1;
                colorPixel = _bitmap.GetPixel(bottomRightPoint.X, bottomRightPoint.Y);
            } while (colorPixel.R > 240 && colorPixel.G > 240 && colorPixel.B > 240);



            Rectangle rectCrop = new Rectangle(topLeftPoint,
                new Size(bottomRightPoint.X - topLeftPoint.X + 1,
                    bottomRightPoint.Y - topLeftPoint.Y + 1));

            return _bitmap.Clone(rectCrop, _bitmap.PixelFormat);
        }
        /// <summary>
        /// Scans only pixel row 2 to find the leftmost and rightmost dark columns. It crops
        /// horizontally and keeps the full height.
        /// </summary>
        private static Bitmap GetBitmapEAN13(Bitmap _bitmap)
        {

            int topLeftPoint_x;
            int bottomRightPoint_x;
            Color colorPixel;

            #region left

            topLeftPoint_x = -1;
            do
            {
                topLeftPoint_x += 1;
                colorPixel = _bitmap.GetPixel(topLeftPoint_x, 2);
            } while (colorPixel.R > 200 && colorPixel.G > 200 && colorPixel.B > 200);
            #endregion
            #region right
            bottomRightPoint_x = _bitmap.Width;
            do
            {
                bottomRightPoint_x -= 1;
                colorPixel = _bitmap.GetPixel(bottomRightPoint_x, 2);
            } while (colorPixel.R > 240 && colorPixel.G > 240 && colorPixel.B > 240);
            #endregion


            Rectangle rectCrop = new Rectangle(topLeftPoint_x, 0,
                bottomRightPoint_x - topLeftPoint_x + 1, _bitmap.Height);

            return _bitmap.Clone(rectCrop, _bitmap.PixelFormat);
        }

        public static Bitmap GetDataMatrix(string data, double dpi)
        {
            // The square side is 0.933 of the dpi value. For example, dpi 203 gives 189.399, which
            // rounds to 189 pixels.
            int dpiDataMatrix = Convert.ToInt32(0.933 * dpi);
            barcodeWriterDataMatrix.Options.Width = dpiDataMatrix;
            barcodeWriterDataMatrix.Options.Height = dpiDataMatrix;

            // Prepends the ASCII group-separator character (0x1D) to the data. The uncropped
            // bitmap is disposed once the crop has been cloned.
            using (Bitmap written = barcodeWriterDataMatrix.Write((char)0x1d + data))
            {
                return GetBitmapDataMatrix(written);
            }
        }
        public static Bitmap GetEAN13(string data, int height)
        {
            using (Bitmap written = barcodeWriterEAN13.Write(data))
            using (Bitmap result = GetBitmapEAN13(written))
            {
                // Scales the cropped barcode to the requested height and keeps its cropped width.
                return new Bitmap(result, result.Width, height);
            }
        }
    }
}
