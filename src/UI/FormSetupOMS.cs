/*
 * Shows a modal dialog that edits a copy of an OMS connection setting, held as the binding
 * source's data object, so every bound control reads and writes that one object. The constructor
 * fills the certificate list from the current user's personal store and selects the saved product
 * type. The user can load or save the settings as JSON, pick a certificate, and run a connection
 * check through CryptoPro followed by a ping. The isWorking flag is set only when a check
 * succeeds. Editing the host, the OMS ID or the certificate, or any refresh, clears it, and Save
 * closes with OK only while it is set.
 */
using DataLibrary;
using log4net;
using SelleRio.Common;
using SelleRio.UI.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;

namespace SelleRio.UI
{
    public class FormSetupOMS : Form
    {
        /// <summary>
        /// Static and shared by every instance. CheckConnection and the file loader write their
        /// exceptions here.
        /// </summary>
        public static ILog logger = LoggerFactory.GetLogger("FormSetupOMS");

        /// <summary>
        /// True only after the last CheckConnection ended with no error and both tokens present.
        /// btnSave_Click reads it, and every failure path, refresh and any setting edit resets it.
        /// </summary>
        private bool isWorking = false;
        private IContainer components;
        private Label lblHost;
        private ComboBox cmbBxTypeProduction;
        private Button btnCheckConnection;
        private TextBox txtBoxOMSID;
        private Label label2;
        private Label lblTypeProduction;
        private BindingSource typeMarkingBindingSource;
        private Button btnSave;
        private Label lblDefinition;
        private BindingSource settingsConnectionOMSBindingSource;
        private Button btnOpenFormFile;
        private Button btnSaveFile;
        private TextBox textBox1;
        private Label label1;
        private ComboBox CertificateComboBox;
        private Label label3;
        private ComboBox comboBox1;
        private CheckBox checkBox1;
        private ToolTip toolTip1;

        /// <summary>
        /// Setting this property rebinds every control bound to settingsConnectionOMSBindingSource.
        /// The getter returns null whenever DataSource is not a SettingsConnectionOMS, such as the
        /// design-time typeof value before the constructor assigns it.
        /// </summary>
        public SettingsConnectionOMS oms
        {
            get
            {
                return this.settingsConnectionOMSBindingSource.DataSource as SettingsConnectionOMS;
            }
            private set
            {
                this.settingsConnectionOMSBindingSource.DataSource = value;
            }
        }


        /// <summary>
        /// Controls are created first and bound to the object that Clone returns, so edits go to
        /// that object and not to the argument.
        /// </summary>
        public FormSetupOMS(SettingsConnectionOMS oms)
        {
            InitializeComponent();
            this.oms = oms.Clone();

            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            var iter = store.Certificates.GetEnumerator();
            while (iter.MoveNext())
            {
                var certificate = iter.Current;
                // Each subject part holding "CN=" adds one item, so a certificate with two CN
                // parts gives two items. Split('=')[1] keeps the text between the first and second
                // '='. For example, subject "CN=Test, O=Org" splits into "CN=Test" and " O=Org"
                // and yields "Test".
                if (certificate.Subject.Contains("CN="))
                {
                    var subjectParts = certificate.Subject.Split(',');
                    for (int i = 0; i < subjectParts.Length; i++)
                    {
                        if (subjectParts[i].Contains("CN="))
                        {
                            var commonName = subjectParts[i].Split('=')[1].Trim();
                            // Surrounding quotes are removed one character at a time from each
                            // end.
                            if (commonName.StartsWith("\""))
                            {
                                commonName = commonName.Remove(0, 1);
                            }
                            if (commonName.EndsWith("\""))
                            {
                                commonName = commonName.Remove(commonName.Length - 1, 1);
                            }
                            // CertificateComboBox_SelectedIndexChanged writes the same "name до
                            // expiry" text into oms.Certificate, so the Text binding on
                            // Certificate can match a saved value to an item.
                            this.CertificateComboBox.Items.Add(commonName.Trim() + " до " + certificate.NotAfter);
                        }
                    }
                }

            }
            store.Close();
            // Runs after oms is assigned, because refresh looks up oms.TypeMarking.
            refresh();
        }
        private void btnCheckConnection_Click(object sender, EventArgs e)
        {
            CheckConnection();
        }

        /// <summary>
        /// Rebuilds the product-type list from TypeMarking.getAll() and points the binding position
        /// at the saved type. It also clears the status label and isWorking, so any loaded or
        /// restored setting needs a fresh check before Save.
        /// </summary>
        private void refresh()
        {
            var list = new BindingList<TypeMarking>(TypeMarking.getAll());
            this.typeMarkingBindingSource.DataSource = list;

            // First throws if the saved TypeMarking id is absent from getAll(), so a loaded setting
            // without a known type is put back by btnOpenFormFile_Click.
            var current = list.IndexOf(list.First(it => it.Id == this.oms.TypeMarking.Id));
            this.typeMarkingBindingSource.Position = current;
            // Mono clears the shown combo's selection when its list is replaced, whatever the position.
            if (this.cmbBxTypeProduction.Items.Count > current)
            {
                this.cmbBxTypeProduction.SelectedIndex = current;
            }



            lblDefinition.Text = "";
            isWorking = false;
        }

        private void CheckConnection()
        {
            try
            {
                // Null means CryptoPro was not found. If the user cancels the folder dialog, or
                // the chosen folder also yields null, the whole check is skipped and the label is
                // left unchanged.
                var cryptoProFolderPath = ApiHelper.DefaultCryptoProFolder();
                if (cryptoProFolderPath == null)
                {
                    MessageBox.Show("Программа не обнаружила установленный на компьютере КриптоПро. Укажите путь вручную.");
                    using (var dialog = new FolderBrowserDialog())
                    {
                        dialog.Description = "Укажите путь к программе КриптоПро.";
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            cryptoProFolderPath = ApiHelper.DefaultCryptoProFolder(dialog.SelectedPath);
                        }
                    }
                }
                if (cryptoProFolderPath != null)
                {
                    // Errors from an earlier check are cleared so that only this run's results
                    // decide the branch below.
                    oms.Error = null;
                    oms.ISMP.Error = null;
                    oms.Markirovka.Error = null;
                    // Reconnects when the session is over ten hours old or either token is
                    // missing. For example, a start of 08:00 checked at 19:00 gives 18:00 < 19:00,
                    // so it reconnects. A default DateTime of year 1 always counts as expired.
                    if (oms.ConnectionBeginTimes.AddHours(10) < DateTime.Now || oms.ISMP.Token == null || oms.Markirovka.Token == null)
                    {
                        this.oms = ApiHelper.ConnectionWithCryptoPro(this.oms, cryptoProFolderPath);
                    }
                    // Only the first error found is shown, in the order ISMP, then Markirovka,
                    // then the general one.
                    if (oms.ISMP.Error != null)
                    {
                        this.Invoke(new Action(() =>
                        {
                            isWorking = false;
                            lblDefinition.Text = oms.ISMP.Error;
                            lblDefinition.ForeColor = Color.Red;
                        }));

                    }
                    else if (oms.Markirovka.Error != null)
                    {
                        this.Invoke(new Action(() =>
                        {
                            isWorking = false;
                            lblDefinition.Text = oms.Markirovka.Error;
                            lblDefinition.ForeColor = Color.Red;
                        }));
                    }
                    else if (oms.Error != null)
                    {
                        this.Invoke(new Action(() =>
                        {
                            isWorking = false;
                            lblDefinition.Text = oms.Error;
                            lblDefinition.ForeColor = Color.Red;
                        }));
                    }
                    else
                    {

                        this.Invoke(new Action(() =>
                        {

                            lblDefinition.ForeColor = SystemColors.ControlText;
                            lblDefinition.Text = "Проверка подключения...";
                            isWorking = false;
                        }));
                        Thread.Sleep(100);

                        if (oms.ISMP.Token != null)
                        {
                            // Ping uses only the ISMP token. Its return value becomes oms.Error,
                            // and null counts as success below.
                            oms.Error = ApiHelper.Ping(this.oms.Host, this.oms.OMSID, oms.ISMP.Token, this.oms.TypeMarking);
                        }
                        else oms.ConnectionBeginTimes = new DateTime();

                        this.Invoke(new Action(() =>
                        {
                            if (oms.Error == null && oms.ISMP.Token != null && oms.Markirovka.Token != null)
                            {
                                // An unexpired start time is kept, so the shown expiry stays tied
                                // to the original connection. A start of 09:00 checked at 12:00
                                // still shows 19:00. Only an expired start is moved to now.
                                if (oms.ConnectionBeginTimes.AddHours(10) < DateTime.Now)
                                {
                                    oms.ConnectionBeginTimes = DateTime.Now;
                                }
                                isWorking = true;
                                lblDefinition.Text = "Подключение будет активно до " + oms.ConnectionBeginTimes.AddHours(10).ToString("HH:mm dd.MM.yyyy");
                                lblDefinition.ForeColor = Color.ForestGreen;
                            }
                            else
                            {
                                isWorking = false;
                                lblDefinition.Text = oms.Error;
                                lblDefinition.ForeColor = Color.Red;
                            }
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from ConnectionWithCryptoPro or Ping, is logged,
                // shown in red and leaves isWorking false.
                logger.Error("CheckConnection: " + ex.Message, ex);
                this.Invoke(new Action(() =>
                {
                    isWorking = false;
                    lblDefinition.Text = ex.Message;
                    lblDefinition.ForeColor = Color.Red;
                }));
            }
        }

        /// <summary>
        /// Setting DialogResult closes a dialog opened with ShowDialog and reports OK. Without a
        /// passed check the form stays open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            if (isWorking)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Для сохранения требуется успешно пройти тест", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOpenFormFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "JSON файлы(*.json)|*.json|Все файлы(*.*)|*.*";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var text = FileHelper.readAllData(dialog.FileName);
                // The current object is kept so that a failed load can restore it and rebind the
                // controls.
                var previous = this.oms;
                try
                {
                    // An empty file makes DeserializeObject return null. refresh then throws on
                    // oms.TypeMarking, which lands in the catch and restores the previous object.
                    this.oms = JsonConvert.DeserializeObject<SettingsConnectionOMS>(text, new JsonSerializerSettings()
                    {
                        ContractResolver = new PrivateResolver(),
                        ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor
                    });
                    refresh();
                }
                catch (Exception ex)
                {
                    logger.Error("btnOpenFormFile_Click: " + ex.Message, ex);
                    // refresh runs again after restoring, because the failed refresh may have left
                    // the type list and position half set.
                    this.oms = previous;
                    refresh();
                    MessageBox.Show("Файл не содержит настроек подключения: " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "JSON файлы(*.json)|*.json|Все файлы(*.*)|*.*";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Writes the object as it is now, whether or not a connection check has passed.
                FileHelper.writeInfoToFile(dialog.FileName, JsonConvert.SerializeObject(this.oms), FileMode.Create);
            }
        }

        private void typeMarkingBindingSource_CurrentChanged(object sender, EventArgs e)
        {

        }

        private void CertificateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The counter has to walk the store in the same order and with the same CN matching as
            // the constructor, so the Nth combo item maps to the Nth CN entry; int.MinValue stops
            // any later match after the hit. A changed certificate needs a new connection check.
            isWorking = false;
            int cnIndex = 0;
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            var iter = store.Certificates.GetEnumerator();
            while (iter.MoveNext())
            {
                var certificate = iter.Current;
                if (certificate.Subject.Contains("CN="))
                {
                    var subjectParts = certificate.Subject.Split(',');
                    for (int i = 0; i < subjectParts.Length; i++)
                    {
                        if (subjectParts[i].Contains("CN="))
                        {
                            // Example with three CN entries where index 1 is selected: the first
                            // gives 0≠1, so the counter becomes 1; the second matches and is
                            // stored, then the counter becomes int.MinValue. The third raises it
                            // to int.MinValue+1, which never reaches 1. A SelectedIndex of -1
                            // never matches, so nothing is stored.
                            if (cnIndex == this.CertificateComboBox.SelectedIndex)
                            {
                                var commonName = subjectParts[i].Split('=')[1].Trim();
                                if (commonName.StartsWith("\""))
                                {
                                    commonName = commonName.Remove(0, 1);
                                }
                                if (commonName.EndsWith("\""))
                                {
                                    commonName = commonName.Remove(commonName.Length - 1, 1);
                                }
                                this.oms.Certificate = commonName.Trim() + " до " + certificate.NotAfter;
                                this.oms.CertificateThumbprint = certificate.Thumbprint;
                                this.toolTip1.SetToolTip(this.CertificateComboBox, commonName.Trim() + " до " + certificate.NotAfter);
                                cnIndex = int.MinValue;
                            }
                            else
                            {
                                cnIndex++;
                            }
                        }
                    }
                }
            }
            store.Close();
        }

        private void settingEdited(object sender, EventArgs e)
        {
            // Save needs a new connection check once the host or OMS ID is edited.
            isWorking = false;
        }

        /// <summary>
        /// components owns the two binding sources and the tooltip, so disposing it releases them
        /// with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds host, OMS ID, connection ID, certificate text, the current-user flag and the
        /// selected product type to settingsConnectionOMSBindingSource. The type combo takes its
        /// list from typeMarkingBindingSource. Host and OMS ID text changes go to settingEdited,
        /// and certificate selection goes to its own handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblHost = new Label();
            this.cmbBxTypeProduction = new ComboBox();
            this.settingsConnectionOMSBindingSource = new BindingSource(this.components);
            this.typeMarkingBindingSource = new BindingSource(this.components);
            this.btnCheckConnection = new Button();
            this.txtBoxOMSID = new TextBox();
            this.label2 = new Label();
            this.lblTypeProduction = new Label();
            this.btnSave = new Button();
            this.lblDefinition = new Label();
            this.btnOpenFormFile = new Button();
            this.btnSaveFile = new Button();
            this.textBox1 = new TextBox();
            this.label1 = new Label();
            this.CertificateComboBox = new ComboBox();
            this.label3 = new Label();
            this.comboBox1 = new ComboBox();
            this.checkBox1 = new CheckBox();
            this.toolTip1 = new ToolTip(this.components);
            ((ISupportInitialize)(this.settingsConnectionOMSBindingSource)).BeginInit();
            ((ISupportInitialize)(this.typeMarkingBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHost
            // 
            this.lblHost.AutoSize = true;
            this.lblHost.Location = new Point(12, 15);
            this.lblHost.Name = "lblHost";
            this.lblHost.Size = new Size(31, 13);
            this.lblHost.TabIndex = 0;
            this.lblHost.Text = "Хост";
            // 
            // cmbBxTypeProduction
            // 
            this.cmbBxTypeProduction.DataBindings.Add(new Binding("SelectedItem", this.settingsConnectionOMSBindingSource, "TypeMarking", true));
            this.cmbBxTypeProduction.DataSource = this.typeMarkingBindingSource;
            this.cmbBxTypeProduction.DisplayMember = "Definition";
            this.cmbBxTypeProduction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBxTypeProduction.FormattingEnabled = true;
            this.cmbBxTypeProduction.Location = new Point(104, 92);
            this.cmbBxTypeProduction.Name = "cmbBxTypeProduction";
            this.cmbBxTypeProduction.Size = new Size(244, 21);
            this.cmbBxTypeProduction.TabIndex = 1;
            // 
            // settingsConnectionOMSBindingSource
            // 
            this.settingsConnectionOMSBindingSource.DataSource = typeof(SettingsConnectionOMS);
            // 
            // typeMarkingBindingSource
            // 
            this.typeMarkingBindingSource.DataSource = typeof(TypeMarking);
            this.typeMarkingBindingSource.CurrentChanged += new EventHandler(this.typeMarkingBindingSource_CurrentChanged);
            // 
            // btnCheckConnection
            // 
            this.btnCheckConnection.Location = new Point(126, 190);
            this.btnCheckConnection.Name = "btnCheckConnection";
            this.btnCheckConnection.Size = new Size(108, 23);
            this.btnCheckConnection.TabIndex = 2;
            this.btnCheckConnection.Text = "Подключиться";
            this.btnCheckConnection.UseVisualStyleBackColor = true;
            this.btnCheckConnection.Click += new EventHandler(this.btnCheckConnection_Click);
            // 
            // txtBoxOMSID
            // 
            this.txtBoxOMSID.DataBindings.Add(new Binding("Text", this.settingsConnectionOMSBindingSource, "OMSID", true));
            this.txtBoxOMSID.Location = new Point(104, 38);
            this.txtBoxOMSID.Name = "txtBoxOMSID";
            this.txtBoxOMSID.Size = new Size(244, 20);
            this.txtBoxOMSID.TabIndex = 6;
            this.txtBoxOMSID.TextChanged += new EventHandler(this.settingEdited);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new Size(45, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "OMS ID";
            // 
            // lblTypeProduction
            // 
            this.lblTypeProduction.AutoSize = true;
            this.lblTypeProduction.Location = new Point(12, 95);
            this.lblTypeProduction.Name = "lblTypeProduction";
            this.lblTypeProduction.Size = new Size(82, 13);
            this.lblTypeProduction.TabIndex = 8;
            this.lblTypeProduction.Text = "Тип продукции";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom;
            this.btnSave.Location = new Point(240, 219);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(108, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Применить";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // lblDefinition
            // 
            this.lblDefinition.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblDefinition.ForeColor = SystemColors.ControlText;
            this.lblDefinition.Location = new Point(12, 166);
            this.lblDefinition.Name = "lblDefinition";
            this.lblDefinition.Size = new Size(336, 18);
            this.lblDefinition.TabIndex = 10;
            this.lblDefinition.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnOpenFormFile
            // 
            this.btnOpenFormFile.Anchor = AnchorStyles.Bottom;
            this.btnOpenFormFile.Location = new Point(12, 219);
            this.btnOpenFormFile.Name = "btnOpenFormFile";
            this.btnOpenFormFile.Size = new Size(108, 23);
            this.btnOpenFormFile.TabIndex = 11;
            this.btnOpenFormFile.Text = "Открыть из файла";
            this.btnOpenFormFile.UseVisualStyleBackColor = true;
            this.btnOpenFormFile.Click += new EventHandler(this.btnOpenFormFile_Click);
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.Anchor = AnchorStyles.Bottom;
            this.btnSaveFile.Location = new Point(126, 219);
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.Size = new Size(108, 23);
            this.btnSaveFile.TabIndex = 12;
            this.btnSaveFile.Text = "Сохранить в файл";
            this.btnSaveFile.UseVisualStyleBackColor = true;
            this.btnSaveFile.Click += new EventHandler(this.btnSaveFile_Click);
            // 
            // textBox1
            // 
            this.textBox1.DataBindings.Add(new Binding("Text", this.settingsConnectionOMSBindingSource, "ConnectionID", true));
            this.textBox1.Location = new Point(104, 64);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(244, 20);
            this.textBox1.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 67);
            this.label1.Name = "label1";
            this.label1.Size = new Size(81, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "ID соединения";
            // 
            // CertificateComboBox
            // 
            this.CertificateComboBox.DataBindings.Add(new Binding("Text", this.settingsConnectionOMSBindingSource, "Certificate", true));
            this.CertificateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CertificateComboBox.FormattingEnabled = true;
            this.CertificateComboBox.Location = new Point(104, 119);
            this.CertificateComboBox.Name = "CertificateComboBox";
            this.CertificateComboBox.Size = new Size(244, 21);
            this.CertificateComboBox.TabIndex = 15;
            this.CertificateComboBox.SelectedIndexChanged += new EventHandler(this.CertificateComboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 122);
            this.label3.Name = "label3";
            this.label3.Size = new Size(68, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Сертификат";
            // 
            // comboBox1
            // 
            this.comboBox1.DataBindings.Add(new Binding("Text", this.settingsConnectionOMSBindingSource, "Host", true));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "https://suzgrid.crpt.ru"});
            this.comboBox1.Location = new Point(104, 11);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(244, 21);
            this.comboBox1.TabIndex = 17;
            this.comboBox1.TextChanged += new EventHandler(this.settingEdited);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.CheckAlign = ContentAlignment.MiddleRight;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = CheckState.Checked;
            this.checkBox1.DataBindings.Add(new Binding("Checked", this.settingsConnectionOMSBindingSource, "CertCurrentUser", true));
            this.checkBox1.Location = new Point(72, 146);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(276, 17);
            this.checkBox1.TabIndex = 18;
            this.checkBox1.Text = "Сертификат привязан к текущему пользователю";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // FormSetupOMS
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 254);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CertificateComboBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnSaveFile);
            this.Controls.Add(this.btnOpenFormFile);
            this.Controls.Add(this.lblDefinition);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblTypeProduction);
            this.Controls.Add(this.txtBoxOMSID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnCheckConnection);
            this.Controls.Add(this.cmbBxTypeProduction);
            this.Controls.Add(this.lblHost);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetupOMS";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Настройки СУЗ подключения";
            ((ISupportInitialize)(this.settingsConnectionOMSBindingSource)).EndInit();
            ((ISupportInitialize)(this.typeMarkingBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
