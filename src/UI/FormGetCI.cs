using System;
using System.Windows.Forms;
using System.IO;
using log4net;
using System.Net;
using SelleRio.Common;

using SelleRio.UI;
using SelleRio.UI.Models;
using DataLibrary;

namespace SelleRio.UI
{
    public class FormGetCI : Form
    {
        public static ILog logger = LoggerFactory.GetLogger("FormGetCI");

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnGetCIs;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudQuantity;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.BindingSource dataFormGetCIBindingSource;

        private SettingsConnectionOMS SettingsConnectionOMS { get; set; }

        private OrderUserData OrderUserData { get; set; }

        DataFormGetCI DataFormGetCI { get;  set; } = new DataFormGetCI();

        /// <summary>
        /// The spinner maximum is capped to the codes still available on the order.
        /// </summary>
        public FormGetCI(SettingsConnectionOMS SettingsConnection, OrderUserData orderUserData)
        {
            OrderUserData = orderUserData;
            SettingsConnectionOMS = SettingsConnection;
            DataFormGetCI.AvailableQuantity = orderUserData.Available;
            InitializeComponent();
            dataFormGetCIBindingSource.DataSource = DataFormGetCI;
            nudQuantity.Maximum = DataFormGetCI.AvailableQuantity;


        }

        private void txtLastBlockId_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The file name is kept only when it ends in lowercase ".csv"; otherwise the previous
        /// choice stays.
        /// </summary>
        private void chooseFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.AddExtension = true;
            saveFileDialog.Filter = "CSV файлы (*.csv)|*.csv";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = saveFileDialog.FileName;
                if (!fileName.EndsWith(".csv"))
                {

                    MessageBox.Show($"Файл должен иметь формат csv", "Ошибка", MessageBoxButtons.OK
                        , MessageBoxIcon.Error);

                    return;
                }

                DataFormGetCI.FileName = fileName;
                refresh();
            }
        }

        private void refresh()
        {
            dataFormGetCIBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Asks for the target file first. If the dialog is cancelled, a file chosen earlier is
        /// reused.
        /// </summary>
        private void btnGetCIs_Click(object sender, EventArgs e)
        {

            chooseFile_Click(sender, e);

            System.IO.StreamWriter file = null;
            try
            {

                if (DataFormGetCI.FileName == null)
                {
                    MessageBox.Show($"Не выбран файл для сохранения", "Ошибка", MessageBoxButtons.OK
                      , MessageBoxIcon.Error);
                    return;
                }

                string lastBlockId = null;
                // An empty block id is sent as null.
                if (DataFormGetCI.LastBlockId != null && DataFormGetCI.LastBlockId != "")
                {
                    lastBlockId = DataFormGetCI.LastBlockId;
                }
                // CreateNew throws IOException if the file already exists. That case is handled
                // below and the service is not called.
                file = new System.IO.StreamWriter(
                    new FileStream(DataFormGetCI.FileName, FileMode.CreateNew));
                ApiCI result = ApiHelper.getCIFromOrder(
                    SettingsConnectionOMS, OrderUserData.OrderId,
                    OrderUserData.GTIN,
                    DataFormGetCI.Quantity,
                    lastBlockId);


                // Returning here leaves the new file empty; finally still closes it.
                if (result is null || result.Codes.Count == 0)
                {
                    MessageBox.Show($"Нет кодов маркировки", "Ошибка", MessageBoxButtons.OK
                      , MessageBoxIcon.Error);
                    return;
                }

                DataFormGetCI.CurrentBlockId = result.BlockId;
                refresh();
                var codesWithSplit = "";
                foreach (string str in result.Codes)
                {
                    // Codes are written one per line with LF endings only.
                    codesWithSplit += str + "\n";
                }
                file.Write(codesWithSplit);
                file.Close();
                // Subtracts the codes actually received, which may be fewer than requested, and
                // writes the remainder back to the order data shared with the caller.
                DataFormGetCI.AvailableQuantity -= result.Codes.Count;
                OrderUserData.Available = DataFormGetCI.AvailableQuantity;
                dataFormGetCIBindingSource.ResetBindings(false);
                nudQuantity.Maximum = DataFormGetCI.AvailableQuantity;



            }
            catch (WebException exc)
            {
                logger.Error("btnGetCIs_Click" + exc.Message, exc);
                Utils.HandleWebException(exc);

            }
            catch (IOException exc)
            {
                logger.Error("btnGetCIs_Click" + exc.Message, exc);


                MessageBox.Show($"{exc.Message}", "Ошибка", MessageBoxButtons.OK
                    , MessageBoxIcon.Error);
            }
            finally
            {
                file?.Close();
            }

        }
        private void FormGetCI_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataFormGetCIBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnGetCIs = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.nudQuantity = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataFormGetCIBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuantity)).BeginInit();
            this.SuspendLayout();
            // 
            // dataFormGetCIBindingSource
            // 
            this.dataFormGetCIBindingSource.DataSource = typeof(DataLibrary.DataFormGetCI);
            // 
            // btnGetCIs
            // 
            this.btnGetCIs.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnGetCIs.Location = new System.Drawing.Point(188, 54);
            this.btnGetCIs.Name = "btnGetCIs";
            this.btnGetCIs.Size = new System.Drawing.Size(128, 23);
            this.btnGetCIs.TabIndex = 1;
            this.btnGetCIs.Text = "Получить КМ";
            this.btnGetCIs.UseVisualStyleBackColor = true;
            this.btnGetCIs.Click += new System.EventHandler(this.btnGetCIs_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Количество КМ";
            // 
            // nudQuantity
            // 
            this.nudQuantity.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataFormGetCIBindingSource, "Quantity", true));
            this.nudQuantity.Location = new System.Drawing.Point(131, 12);
            this.nudQuantity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudQuantity.Name = "nudQuantity";
            this.nudQuantity.Size = new System.Drawing.Size(73, 20);
            this.nudQuantity.TabIndex = 7;
            this.nudQuantity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(210, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Доступно";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataFormGetCIBindingSource, "AvailableQuantity", true));
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label5.Location = new System.Drawing.Point(272, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 17);
            this.label5.TabIndex = 9;
            this.label5.Text = "1000";
            // 
            // FormGetCI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 87);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nudQuantity);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnGetCIs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGetCI";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Получение КМ";
            this.Load += new System.EventHandler(this.FormGetCI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataFormGetCIBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQuantity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
