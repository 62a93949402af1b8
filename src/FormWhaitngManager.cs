using System;
using System.Threading.Tasks;

namespace SelleRio
{
    class FormWhaitngManager
    {
        private static FormWhating formWhating;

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
                    formWhating.ShowDialog();
                }
            }));
        }

        /// <summary>
        /// The form is closed through CloseForm, which invokes onto the dialog's own thread.
        /// </summary>
        public async static void CloseFormWhaitng()
        {
            await Task.Factory.StartNew(new Action(() => {
                if (formWhating != null)
                {
                    formWhating.CloseForm();
                    formWhating = null;
                }
            }));
        }
    }
}
