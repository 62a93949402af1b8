/*
 * Test form that lists the installed printers. On a button press it sends one hand-built TSPL
 * label to the chosen printer: three text lines, an image from the project resources converted to
 * BITMAP data, and a data matrix the printer draws itself.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SelleRio
{
    public partial class FormTest : Form
    {
        public FormTest()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the printer list with the installed printers by name and preselects the first one, if any.
        /// </summary>
        private void FormTest_Load(object sender, EventArgs e)
        {
            comboBox1.Items.Clear();
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                comboBox1.Items.Add(printer);
            }

            // With no printers installed nothing is selected, and the click handler then returns
            // without printing.
            if (comboBox1.Items.Count > 0)
            {
                comboBox1.SelectedIndex = 0;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (comboBox1.SelectedItem == null)
            {
                return;
            }
            // A null size keeps the image at its own pixel dimensions; its packed rows go into the
            // BITMAP line below.
            BitmapCommandData bitmapCommandData =  LabelPrinterHelper.generateBitmapData(Properties.Resources.cz, null);
            // The 29 mm height matches what GetComands writes for a 58x30 label, because it emits
            // the height minus one.
            LabelPrinterHelper.sendCommandsToPrint($"SIZE 58 mm, 29 mm\r\n" +

                                               $"CLS\r\n" +
                                               $"DIRECTION 1\r\n" +
                                               $"CODEPAGE 1251\r\n" +

                                               $"TEXT 10,16,\"2\",0,1,1,\"Обувь женская\"\r\n" +
                                               $"TEXT 10,40,\"2\",0,1,1,\"импортная\"\r\n" +
                                               $"TEXT 10,80,\"2\",0,1,1,\"0102900000203204\"\r\n" +

                                               $"BITMAP 10,136,{bitmapCommandData.WidthInBytes},{bitmapCommandData.HeightInDots},0,{bitmapCommandData.BitmapData}\r\n" +

                                               $"DMATRIX 241,15,180,180, \"DMATRIX EXAMPLE 1\"\r\n" +
                                               $"PRINT 1,1\r\n", comboBox1.SelectedItem.ToString());
        }
    }
}
