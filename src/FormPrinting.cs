using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DataLibrary;
using log4net;
using Seagull.BarTender.Print;

namespace SelleRio
{
    /// <summary>
    /// Prints the codes on a pool thread, directly in TSPL or through a BarTender format, and shows
    /// the progress; Cancel stops between labels. Closes when the printing ends.
    /// </summary>
    public partial class FormPrinting : Form
    {
        public static ILog logger = LoggerFactory.GetLogger("FormPrinting");

        private readonly DataForDataMatrix[] arrayDataForDataMatrix;
        private readonly LabelSettings labelSettings;
        private readonly LabelFormatDocument format;
        private readonly CancellationTokenSource cancellation = new CancellationTokenSource();
        private bool isPrinting;

        public FormPrinting(DataForDataMatrix[] arrayDataForDataMatrix, LabelSettings labelSettings)
            : this(arrayDataForDataMatrix)
        {
            this.labelSettings = labelSettings;
        }

        public FormPrinting(DataForDataMatrix[] arrayDataForDataMatrix, LabelFormatDocument format)
            : this(arrayDataForDataMatrix)
        {
            this.format = format;
        }

        private FormPrinting(DataForDataMatrix[] arrayDataForDataMatrix)
        {
            InitializeComponent();
            this.arrayDataForDataMatrix = arrayDataForDataMatrix;
            progressBar.Maximum = arrayDataForDataMatrix.Length;
            showProgress(0);
        }

        private void showProgress(int index)
        {
            progressBar.Value = index;
            lblProgress.Text = $"{index} из {arrayDataForDataMatrix.Length}";
        }

        private async void FormPrinting_Shown(object sender, EventArgs e)
        {
            isPrinting = true;
            IProgress<int> progress = new Progress<int>(showProgress);
            try
            {
                if (format is null)
                {
                    await Task.Run(() => printDirectly(progress, cancellation.Token));
                }
                else
                {
                    await Runner.SendToPrint(arrayDataForDataMatrix, progress, cancellation.Token, format);
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                logger.Error("FormPrinting: " + ex.Message, ex);
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            isPrinting = false;
            Close();
        }

        /// <summary>
        /// One TSPL job per label and copy. A failed send stops the printing.
        /// </summary>
        private void printDirectly(IProgress<int> progress, CancellationToken ct)
        {
            BitmapCommandData cz = LabelPrinterHelper.generateBitmapData(Properties.Resources.cz, null);
            for (int i = 0; i < arrayDataForDataMatrix.Length; i++)
            {
                ct.ThrowIfCancellationRequested();
                string commands = LabelPrinterHelper.generateCommand(labelSettings, arrayDataForDataMatrix[i], cz, labelSettings.Dpi);
                for (int copy = 0; copy < labelSettings.CountCopies; copy++)
                {
                    if (!LabelPrinterHelper.sendCommandsToPrint(commands, labelSettings.PrinterName))
                    {
                        throw new Exception($"Не удалось отправить этикетку под номером {arrayDataForDataMatrix[i].number} на принтер {labelSettings.PrinterName}");
                    }
                }
                progress.Report(i + 1);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            btnCancel.Enabled = false;
            cancellation.Cancel();
        }

        /// <summary>
        /// While printing, closing the window only cancels; it closes when the printing stops.
        /// </summary>
        private void FormPrinting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isPrinting)
            {
                e.Cancel = true;
                btnCancel_Click(sender, e);
            }
        }
    }
}
