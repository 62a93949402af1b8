/*
 * Modal wait dialog with a marquee bar and a caption. It cancels every close request, including
 * the user's, until CloseForm runs, and CloseForm moves the close onto the form's own thread when
 * called from another one.
 */
using System;
using System.Windows.Forms;

namespace SelleRio
{
    public partial class FormWaiting : Form
    {
        public bool isClosed;

        public FormWaiting(string info)
        {
            InitializeComponent();
            this.label1.Text = info;
        }

        internal void CloseForm()
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the caller until the close has run on the thread that owns the
                // form.
                this.Invoke(new Action(() => { actionCloseForm(); }));
            }
            else
            {
                actionCloseForm();
            }
        }

        private void actionCloseForm()
        {
            // Must be set before Close, or FormWaiting_FormClosing cancels the close.
            canClose = true;
            this.Close();
        }

        private string getCurState()
        {
            // Yields text such as " 3 of 5", with a leading space, from Value 3 and Maximum 5.
            return " " + progressBar.Value.ToString() + " of " + progressBar.Maximum.ToString();
        }

        private void handleProgressWork(int index)
        {
            this.progressBar.Value = index;
            label1.Text = getCurState();
        }

        private bool canClose;

        private void FormWaiting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (canClose)
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }
    }
}
