using Seagull.BarTender.Print;
using System;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using Message = Seagull.BarTender.Print.Message;

namespace SelleRio
{
    public class Runner
    {
        /// <summary>
        /// Prints one label per item on a pool thread. Returns "" when finished or stopped from the
        /// error dialog, and "----" when cancelled.
        /// </summary>
        public async static Task<string> SendToPrint(DataForDataMatrix[] arrayDataForDataMatrix, IProgress<int> progress, CancellationToken ct, LabelFormatDocument format)
        {
            return await Task.Factory.StartNew(() =>
            {
                string result = "";
                int i = 1;
                foreach (var dataMatrix in arrayDataForDataMatrix)
                {

                    try
                    {
                        // Checked before each label, so cancellation stops between labels, never
                        // in the middle of a print job.
                        ct.ThrowIfCancellationRequested();

                        // The keys must match named substrings in the loaded label format, or the
                        // lookup fails.
                        format.SubStrings["Data01"].Value = dataMatrix.Data01;
                        format.SubStrings["DataOther"].Value = dataMatrix.DataOther;
                        format.SubStrings["Data01CS"].Value = dataMatrix.Data01CS;
                        format.SubStrings["Data21"].Value = dataMatrix.Data21;
                        format.SubStrings["NumberLabel"].Value = dataMatrix.number.ToString();
                        Cursor.Current = Cursors.WaitCursor;
                        Messages messages;
                        // Wait timeout in milliseconds handed to the print call.
                        int waitForPrint = 10;
                        format.Print("LabelPrint", waitForPrint, out messages);


                        foreach (Message message in messages)
                        {
                            // Only print-category errors prompt the user. Other messages are
                            // ignored and the label still counts as done.
                            if ((message.Severity == MessageSeverity.Error) && (message.Category == "Печать"))
                            {
                                if (MessageBox.Show($"Ошибка при печати этикетки под номером:{i}{Environment.NewLine}{message.Text}{Environment.NewLine}{Environment.NewLine}Для продолжения печати нажмите Ок, для остановки Отмена",
                                    "Ошибка", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                                {
                                    return result;
                                }

                            }

                        }

                        // Reports the 1-based count of labels sent, e.g. 3 after the third label.
                        progress.Report(i);
                    }
                    catch (OperationCanceledException)
                    {
                        MessageBox.Show("Операция была отменена пользователем", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return "----";

                    }
                    i++;
                }
                return result;
             }, ct);
        }
    }
}
