using System;
using System.Windows.Forms;

namespace SelleRio
{
    public partial class FormActivation : Form
    {
        public FormActivation()
        {
            InitializeComponent();
            txtComputerId.Text = Files.Security.ComputerId();
        }

        /// <summary>
        /// The key is checked by the ApplicationInfo setter, which throws for a refused key.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                Program.AppInfo.LicenseKey = txtKey.Text;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
