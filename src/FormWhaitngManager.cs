using System;
using System.Threading;
using System.Threading.Tasks;

namespace SelleRio
{
    class FormWhaitngManager
    {
        private static FormWhating formWhating;
        private static readonly ManualResetEventSlim formShown = new ManualResetEventSlim();

        /// <summary>
        /// ShowDialog blocks a pool thread until the form is closed. While one form exists, later
        /// calls are ignored.
        /// </summary>
        public static async void ShowFormWhaitng(string info)
        {
            await Task.Factory.StartNew(new Action(() => {
                if (formWhating == null)
                {
                    formWhating = new FormWhating(info);
                    formWhating.Shown += (sender, e) => formShown.Set();
                    FormWhating shown = formWhating;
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
        public async static void CloseFormWhaitng()
        {
            await Task.Factory.StartNew(new Action(() => {
                formShown.Wait();
                formShown.Reset();
                if (formWhating != null)
                {
                    formWhating.CloseForm();
                    formWhating = null;
                }
            }));
        }
    }
}
