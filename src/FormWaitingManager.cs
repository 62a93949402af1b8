using System;
using System.Threading;
using System.Threading.Tasks;

namespace SelleRio
{
    class FormWaitingManager
    {
        private static FormWaiting formWaiting;
        private static readonly ManualResetEventSlim formShown = new ManualResetEventSlim();

        /// <summary>
        /// ShowDialog blocks a pool thread until the form is closed. While one form exists, later
        /// calls are ignored.
        /// </summary>
        public static async void ShowFormWaiting(string info)
        {
            await Task.Factory.StartNew(new Action(() => {
                if (formWaiting == null)
                {
                    formWaiting = new FormWaiting(info);
                    formWaiting.Shown += (sender, e) => formShown.Set();
                    FormWaiting shown = formWaiting;
                    shown.ShowDialog();
                    shown.Dispose();
                }
            }));
        }

        /// <summary>
        /// The form is closed through CloseForm, which invokes onto the dialog's own thread. It waits
        /// until the form is shown, since the show runs on another pool thread and may not have
        /// started yet.
        /// </summary>
        public async static void CloseFormWaiting()
        {
            await Task.Factory.StartNew(new Action(() => {
                formShown.Wait();
                formShown.Reset();
                if (formWaiting != null)
                {
                    formWaiting.CloseForm();
                    formWaiting = null;
                }
            }));
        }
    }
}
