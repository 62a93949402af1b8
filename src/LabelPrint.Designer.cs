using SelleRio.UI;
using SelleRio.UI.Handbooks;
using System.Windows.Forms;

namespace SelleRio
{
    partial class LabelPrint
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtFolderPath = new System.Windows.Forms.TextBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cboPrinters = new System.Windows.Forms.ComboBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cboDPI = new System.Windows.Forms.ComboBox();
            this.nudCountCopies = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.demoLbl = new System.Windows.Forms.Label();
            this.chBxPrintAll = new System.Windows.Forms.CheckBox();
            this.txtAllCount = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.nudEnd = new System.Windows.Forms.NumericUpDown();
            this.nudStart = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.lstLabelBrowser = new System.Windows.Forms.ListView();
            this.thumbnailCacheWorker = new System.ComponentModel.BackgroundWorker();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.txtBxFile = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lstDataMatrixes = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnGenerateXml = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtINN = new System.Windows.Forms.TextBox();
            this.btnGenerateCSV = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControlMode = new System.Windows.Forms.TabControl();
            this.tabPageDirectlyMode = new System.Windows.Forms.TabPage();
            this.label18 = new System.Windows.Forms.Label();
            this.checkBoxManualMode = new System.Windows.Forms.CheckBox();
            this.btnGetProductName = new System.Windows.Forms.Button();
            this.txtBxProductName = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtBxAddingText2 = new System.Windows.Forms.TextBox();
            this.txtBxAddingText1 = new System.Windows.Forms.TextBox();
            this.btnProductType = new System.Windows.Forms.Button();
            this.btnClearCharacteristic = new System.Windows.Forms.Button();
            this.btnClearProduced = new System.Windows.Forms.Button();
            this.btnCommodityNomenclature = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbBxCommodityNomenclature = new System.Windows.Forms.ComboBox();
            this.commodityNomenclatureItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.chBxAddEAN13 = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbBxLabelSize = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbBxTypeProduct = new System.Windows.Forms.ComboBox();
            this.productTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.cmbBxProduced = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbBxSex = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.picUpdatingFormat = new System.Windows.Forms.PictureBox();
            this.demoPanel = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.btnActivate = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.файлToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.открытьCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.сУЗAPIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.тестПринтераToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.настройкиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCountCopies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStart)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControlMode.SuspendLayout();
            this.tabPageDirectlyMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.commodityNomenclatureItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productTypeBindingSource)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUpdatingFormat)).BeginInit();
            this.demoPanel.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFolderPath
            // 
            this.txtFolderPath.Location = new System.Drawing.Point(124, 10);
            this.txtFolderPath.Name = "txtFolderPath";
            this.txtFolderPath.ReadOnly = true;
            this.txtFolderPath.Size = new System.Drawing.Size(115, 20);
            this.txtFolderPath.TabIndex = 8;
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(245, 8);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 0;
            this.btnOpen.Text = "Открыть...";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Папка с шаблонами:";
            // 
            // cboPrinters
            // 
            this.cboPrinters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrinters.FormattingEnabled = true;
            this.cboPrinters.Location = new System.Drawing.Point(78, 19);
            this.cboPrinters.Name = "cboPrinters";
            this.cboPrinters.Size = new System.Drawing.Size(255, 21);
            this.cboPrinters.Sorted = true;
            this.cboPrinters.TabIndex = 1;
            this.cboPrinters.SelectedIndexChanged += new System.EventHandler(this.cboPrinters_SelectedIndexChanged);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Enabled = false;
            this.btnPrint.Location = new System.Drawing.Point(356, 77);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Text = "Печать";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Принтер:";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.cboDPI);
            this.groupBox1.Controls.Add(this.nudCountCopies);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.demoLbl);
            this.groupBox1.Controls.Add(this.chBxPrintAll);
            this.groupBox1.Controls.Add(this.txtAllCount);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.nudEnd);
            this.groupBox1.Controls.Add(this.nudStart);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btnPrint);
            this.groupBox1.Controls.Add(this.cboPrinters);
            this.groupBox1.Location = new System.Drawing.Point(342, 259);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(437, 106);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Печать этикеток";
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(339, 23);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(25, 13);
            this.label17.TabIndex = 18;
            this.label17.Text = "DPI";
            // 
            // cboDPI
            // 
            this.cboDPI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDPI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDPI.FormattingEnabled = true;
            this.cboDPI.Items.AddRange(new object[] {
            "203",
            "300"});
            this.cboDPI.Location = new System.Drawing.Point(372, 19);
            this.cboDPI.Name = "cboDPI";
            this.cboDPI.Size = new System.Drawing.Size(58, 21);
            this.cboDPI.Sorted = true;
            this.cboDPI.TabIndex = 17;
            // 
            // nudCountCopies
            // 
            this.nudCountCopies.Location = new System.Drawing.Point(383, 51);
            this.nudCountCopies.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCountCopies.Name = "nudCountCopies";
            this.nudCountCopies.Size = new System.Drawing.Size(47, 20);
            this.nudCountCopies.TabIndex = 16;
            this.nudCountCopies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(339, 54);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(38, 13);
            this.label14.TabIndex = 15;
            this.label14.Text = "Копий";
            // 
            // demoLbl
            // 
            this.demoLbl.ForeColor = System.Drawing.Color.Red;
            this.demoLbl.Location = new System.Drawing.Point(138, 74);
            this.demoLbl.Name = "demoLbl";
            this.demoLbl.Size = new System.Drawing.Size(186, 29);
            this.demoLbl.TabIndex = 14;
            this.demoLbl.Text = "В демо можно печатать только одну этикетку!!!";
            // 
            // chBxPrintAll
            // 
            this.chBxPrintAll.AutoSize = true;
            this.chBxPrintAll.Enabled = false;
            this.chBxPrintAll.Location = new System.Drawing.Point(9, 77);
            this.chBxPrintAll.Name = "chBxPrintAll";
            this.chBxPrintAll.Size = new System.Drawing.Size(123, 17);
            this.chBxPrintAll.TabIndex = 13;
            this.chBxPrintAll.Text = "Печатать все коды";
            this.chBxPrintAll.UseVisualStyleBackColor = true;
            this.chBxPrintAll.CheckedChanged += new System.EventHandler(this.chBxPrintAll_CheckedChanged);
            // 
            // txtAllCount
            // 
            this.txtAllCount.Enabled = false;
            this.txtAllCount.Location = new System.Drawing.Point(297, 51);
            this.txtAllCount.Name = "txtAllCount";
            this.txtAllCount.Size = new System.Drawing.Size(36, 20);
            this.txtAllCount.TabIndex = 12;
            this.txtAllCount.Text = "20000";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(221, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "Всего кодов";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(135, 54);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(19, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "по";
            // 
            // nudEnd
            // 
            this.nudEnd.Enabled = false;
            this.nudEnd.Location = new System.Drawing.Point(160, 51);
            this.nudEnd.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudEnd.Name = "nudEnd";
            this.nudEnd.Size = new System.Drawing.Size(50, 20);
            this.nudEnd.TabIndex = 9;
            this.nudEnd.Value = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            // 
            // nudStart
            // 
            this.nudStart.Enabled = false;
            this.nudStart.Location = new System.Drawing.Point(79, 51);
            this.nudStart.Name = "nudStart";
            this.nudStart.Size = new System.Drawing.Size(50, 20);
            this.nudStart.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Диапазон с";
            // 
            // lstLabelBrowser
            // 
            this.lstLabelBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstLabelBrowser.BackColor = System.Drawing.Color.White;
            this.lstLabelBrowser.HideSelection = false;
            this.lstLabelBrowser.Location = new System.Drawing.Point(6, 37);
            this.lstLabelBrowser.MultiSelect = false;
            this.lstLabelBrowser.Name = "lstLabelBrowser";
            this.lstLabelBrowser.Size = new System.Drawing.Size(314, 234);
            this.lstLabelBrowser.TabIndex = 1;
            this.lstLabelBrowser.UseCompatibleStateImageBehavior = false;
            this.lstLabelBrowser.VirtualMode = true;
            this.lstLabelBrowser.CacheVirtualItems += new System.Windows.Forms.CacheVirtualItemsEventHandler(this.lstLabelBrowser_CacheVirtualItems);
            this.lstLabelBrowser.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lstLabelBrowser_RetrieveVirtualItem);
            this.lstLabelBrowser.SelectedIndexChanged += new System.EventHandler(this.lstLabelBrowser_SelectedIndexChanged);
            // 
            // thumbnailCacheWorker
            // 
            this.thumbnailCacheWorker.WorkerReportsProgress = true;
            this.thumbnailCacheWorker.WorkerSupportsCancellation = true;
            this.thumbnailCacheWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.thumbnailCacheWorker_DoWork);
            this.thumbnailCacheWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.thumbnailCacheWorker_ProgressChanged);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // txtBxFile
            // 
            this.txtBxFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBxFile.Location = new System.Drawing.Point(496, 39);
            this.txtBxFile.Name = "txtBxFile";
            this.txtBxFile.ReadOnly = true;
            this.txtBxFile.Size = new System.Drawing.Size(381, 20);
            this.txtBxFile.TabIndex = 37;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(339, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(151, 13);
            this.label6.TabIndex = 36;
            this.label6.Text = "Файл с кодами маркировки";
            // 
            // lstDataMatrixes
            // 
            this.lstDataMatrixes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDataMatrixes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstDataMatrixes.HideSelection = false;
            this.lstDataMatrixes.Location = new System.Drawing.Point(342, 66);
            this.lstDataMatrixes.Name = "lstDataMatrixes";
            this.lstDataMatrixes.Size = new System.Drawing.Size(633, 187);
            this.lstDataMatrixes.TabIndex = 38;
            this.lstDataMatrixes.UseCompatibleStateImageBehavior = false;
            this.lstDataMatrixes.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "GTIN";
            this.columnHeader1.Width = 88;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Data";
            this.columnHeader2.Width = 800;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnGenerateXml);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtINN);
            this.groupBox2.Controls.Add(this.btnGenerateCSV);
            this.groupBox2.Location = new System.Drawing.Point(785, 259);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(199, 105);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ввод в оборот (остатки)";
            // 
            // btnGenerateXml
            // 
            this.btnGenerateXml.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerateXml.Location = new System.Drawing.Point(30, 76);
            this.btnGenerateXml.Name = "btnGenerateXml";
            this.btnGenerateXml.Size = new System.Drawing.Size(130, 23);
            this.btnGenerateXml.TabIndex = 9;
            this.btnGenerateXml.Text = "Сгенерировать xml";
            this.btnGenerateXml.UseVisualStyleBackColor = true;
            this.btnGenerateXml.Click += new System.EventHandler(this.btnGenerateXml_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "ИНН";
            // 
            // txtINN
            // 
            this.txtINN.Location = new System.Drawing.Point(42, 19);
            this.txtINN.Name = "txtINN";
            this.txtINN.Size = new System.Drawing.Size(151, 20);
            this.txtINN.TabIndex = 7;
            // 
            // btnGenerateCSV
            // 
            this.btnGenerateCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerateCSV.Location = new System.Drawing.Point(30, 49);
            this.btnGenerateCSV.Name = "btnGenerateCSV";
            this.btnGenerateCSV.Size = new System.Drawing.Size(130, 23);
            this.btnGenerateCSV.TabIndex = 6;
            this.btnGenerateCSV.Text = "Сгенерировать csv";
            this.btnGenerateCSV.UseVisualStyleBackColor = true;
            this.btnGenerateCSV.Click += new System.EventHandler(this.btnGenerateCSV_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.tabControlMode);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.lstDataMatrixes);
            this.panel1.Controls.Add(this.txtBxFile);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.picUpdatingFormat);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(987, 381);
            this.panel1.TabIndex = 39;
            // 
            // tabControlMode
            // 
            this.tabControlMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tabControlMode.Controls.Add(this.tabPageDirectlyMode);
            this.tabControlMode.Controls.Add(this.tabPage2);
            this.tabControlMode.ItemSize = new System.Drawing.Size(102, 18);
            this.tabControlMode.Location = new System.Drawing.Point(2, 27);
            this.tabControlMode.Name = "tabControlMode";
            this.tabControlMode.SelectedIndex = 0;
            this.tabControlMode.Size = new System.Drawing.Size(334, 338);
            this.tabControlMode.TabIndex = 39;
            this.tabControlMode.SelectedIndexChanged += new System.EventHandler(this.tabControlMode_SelectedIndexChanged);
            // 
            // tabPageDirectlyMode
            // 
            this.tabPageDirectlyMode.Controls.Add(this.label18);
            this.tabPageDirectlyMode.Controls.Add(this.checkBoxManualMode);
            this.tabPageDirectlyMode.Controls.Add(this.btnGetProductName);
            this.tabPageDirectlyMode.Controls.Add(this.txtBxProductName);
            this.tabPageDirectlyMode.Controls.Add(this.label16);
            this.tabPageDirectlyMode.Controls.Add(this.label15);
            this.tabPageDirectlyMode.Controls.Add(this.txtBxAddingText2);
            this.tabPageDirectlyMode.Controls.Add(this.txtBxAddingText1);
            this.tabPageDirectlyMode.Controls.Add(this.btnProductType);
            this.tabPageDirectlyMode.Controls.Add(this.btnClearCharacteristic);
            this.tabPageDirectlyMode.Controls.Add(this.btnClearProduced);
            this.tabPageDirectlyMode.Controls.Add(this.btnCommodityNomenclature);
            this.tabPageDirectlyMode.Controls.Add(this.label13);
            this.tabPageDirectlyMode.Controls.Add(this.cmbBxCommodityNomenclature);
            this.tabPageDirectlyMode.Controls.Add(this.chBxAddEAN13);
            this.tabPageDirectlyMode.Controls.Add(this.panel2);
            this.tabPageDirectlyMode.Controls.Add(this.label12);
            this.tabPageDirectlyMode.Controls.Add(this.cmbBxLabelSize);
            this.tabPageDirectlyMode.Controls.Add(this.label11);
            this.tabPageDirectlyMode.Controls.Add(this.cmbBxTypeProduct);
            this.tabPageDirectlyMode.Controls.Add(this.label10);
            this.tabPageDirectlyMode.Controls.Add(this.cmbBxProduced);
            this.tabPageDirectlyMode.Controls.Add(this.label9);
            this.tabPageDirectlyMode.Controls.Add(this.cmbBxSex);
            this.tabPageDirectlyMode.Location = new System.Drawing.Point(4, 22);
            this.tabPageDirectlyMode.Name = "tabPageDirectlyMode";
            this.tabPageDirectlyMode.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDirectlyMode.Size = new System.Drawing.Size(326, 312);
            this.tabPageDirectlyMode.TabIndex = 0;
            this.tabPageDirectlyMode.Text = "Печать Mercury";
            this.tabPageDirectlyMode.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(3, 59);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(106, 13);
            this.label18.TabIndex = 63;
            this.label18.Text = "Название продукта";
            // 
            // checkBoxManualMode
            // 
            this.checkBoxManualMode.AutoSize = true;
            this.checkBoxManualMode.Checked = true;
            this.checkBoxManualMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxManualMode.Location = new System.Drawing.Point(3, 33);
            this.checkBoxManualMode.Name = "checkBoxManualMode";
            this.checkBoxManualMode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxManualMode.Size = new System.Drawing.Size(199, 17);
            this.checkBoxManualMode.TabIndex = 62;
            this.checkBoxManualMode.Text = "Ручной выбор данных заполнения";
            this.checkBoxManualMode.UseVisualStyleBackColor = true;
            this.checkBoxManualMode.CheckedChanged += new System.EventHandler(this.checkBoxManualMode_CheckedChanged);
            // 
            // btnGetProductName
            // 
            this.btnGetProductName.BackgroundImage = global::SelleRio.Properties.Resources.down_48;
            this.btnGetProductName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGetProductName.Location = new System.Drawing.Point(297, 56);
            this.btnGetProductName.Name = "btnGetProductName";
            this.btnGetProductName.Size = new System.Drawing.Size(23, 20);
            this.btnGetProductName.TabIndex = 61;
            this.btnGetProductName.UseVisualStyleBackColor = true;
            this.btnGetProductName.Click += new System.EventHandler(this.btnGetProductName_Click);
            // 
            // txtBxProductName
            // 
            this.txtBxProductName.Location = new System.Drawing.Point(111, 56);
            this.txtBxProductName.MaxLength = 117;
            this.txtBxProductName.Multiline = true;
            this.txtBxProductName.Name = "txtBxProductName";
            this.txtBxProductName.Size = new System.Drawing.Size(180, 102);
            this.txtBxProductName.TabIndex = 60;
            this.txtBxProductName.TextChanged += new System.EventHandler(this.txtBxProductName_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 242);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(78, 13);
            this.label16.TabIndex = 58;
            this.label16.Text = "Доп. строка 2";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 217);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(78, 13);
            this.label15.TabIndex = 57;
            this.label15.Text = "Доп. строка 1";
            // 
            // txtBxAddingText2
            // 
            this.txtBxAddingText2.Location = new System.Drawing.Point(111, 239);
            this.txtBxAddingText2.MaxLength = 31;
            this.txtBxAddingText2.Name = "txtBxAddingText2";
            this.txtBxAddingText2.Size = new System.Drawing.Size(209, 20);
            this.txtBxAddingText2.TabIndex = 56;
            // 
            // txtBxAddingText1
            // 
            this.txtBxAddingText1.Location = new System.Drawing.Point(111, 213);
            this.txtBxAddingText1.MaxLength = 31;
            this.txtBxAddingText1.Name = "txtBxAddingText1";
            this.txtBxAddingText1.Size = new System.Drawing.Size(209, 20);
            this.txtBxAddingText1.TabIndex = 55;
            // 
            // btnProductType
            // 
            this.btnProductType.BackgroundImage = global::SelleRio.Properties.Resources.three_points;
            this.btnProductType.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnProductType.Location = new System.Drawing.Point(297, 56);
            this.btnProductType.Name = "btnProductType";
            this.btnProductType.Size = new System.Drawing.Size(23, 21);
            this.btnProductType.TabIndex = 54;
            this.btnProductType.UseVisualStyleBackColor = true;
            this.btnProductType.Click += new System.EventHandler(this.btnProductType_Click);
            // 
            // btnClearCharacteristic
            // 
            this.btnClearCharacteristic.BackgroundImage = global::SelleRio.Properties.Resources.cross_delete_48;
            this.btnClearCharacteristic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClearCharacteristic.Location = new System.Drawing.Point(297, 110);
            this.btnClearCharacteristic.Name = "btnClearCharacteristic";
            this.btnClearCharacteristic.Size = new System.Drawing.Size(23, 21);
            this.btnClearCharacteristic.TabIndex = 53;
            this.btnClearCharacteristic.UseVisualStyleBackColor = true;
            this.btnClearCharacteristic.Click += new System.EventHandler(this.btnClearCharacteristic_Click);
            // 
            // btnClearProduced
            // 
            this.btnClearProduced.BackgroundImage = global::SelleRio.Properties.Resources.cross_delete_48;
            this.btnClearProduced.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClearProduced.Location = new System.Drawing.Point(297, 137);
            this.btnClearProduced.Name = "btnClearProduced";
            this.btnClearProduced.Size = new System.Drawing.Size(23, 21);
            this.btnClearProduced.TabIndex = 52;
            this.btnClearProduced.UseVisualStyleBackColor = true;
            this.btnClearProduced.Click += new System.EventHandler(this.btnClearProduced_Click);
            // 
            // btnCommodityNomenclature
            // 
            this.btnCommodityNomenclature.BackgroundImage = global::SelleRio.Properties.Resources.three_points;
            this.btnCommodityNomenclature.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCommodityNomenclature.Location = new System.Drawing.Point(297, 83);
            this.btnCommodityNomenclature.Name = "btnCommodityNomenclature";
            this.btnCommodityNomenclature.Size = new System.Drawing.Size(23, 21);
            this.btnCommodityNomenclature.TabIndex = 51;
            this.btnCommodityNomenclature.UseVisualStyleBackColor = true;
            this.btnCommodityNomenclature.Click += new System.EventHandler(this.btnCommodityNomenclature_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 86);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(48, 13);
            this.label13.TabIndex = 50;
            this.label13.Text = "ТН ВЭД";
            // 
            // cmbBxCommodityNomenclature
            // 
            this.cmbBxCommodityNomenclature.DataSource = this.commodityNomenclatureItemBindingSource;
            this.cmbBxCommodityNomenclature.DisplayMember = "code";
            this.cmbBxCommodityNomenclature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxCommodityNomenclature.FormattingEnabled = true;
            this.cmbBxCommodityNomenclature.Location = new System.Drawing.Point(111, 83);
            this.cmbBxCommodityNomenclature.Name = "cmbBxCommodityNomenclature";
            this.cmbBxCommodityNomenclature.Size = new System.Drawing.Size(180, 21);
            this.cmbBxCommodityNomenclature.TabIndex = 49;
            // 
            // commodityNomenclatureItemBindingSource
            // 
            this.commodityNomenclatureItemBindingSource.DataSource = typeof(SelleRio.Data.CommodityNomenclatureItem);
            // 
            // chBxAddEAN13
            // 
            this.chBxAddEAN13.AutoSize = true;
            this.chBxAddEAN13.Location = new System.Drawing.Point(6, 190);
            this.chBxAddEAN13.Name = "chBxAddEAN13";
            this.chBxAddEAN13.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chBxAddEAN13.Size = new System.Drawing.Size(119, 17);
            this.chBxAddEAN13.TabIndex = 48;
            this.chBxAddEAN13.Text = "Добавлять EAN13";
            this.chBxAddEAN13.UseVisualStyleBackColor = true;
            this.chBxAddEAN13.CheckedChanged += new System.EventHandler(this.chBxAddEAN13_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackgroundImage = global::SelleRio.Properties.Resources.logo;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Location = new System.Drawing.Point(153, 265);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(167, 44);
            this.panel2.TabIndex = 47;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(3, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(95, 13);
            this.label12.TabIndex = 46;
            this.label12.Text = "Размер этикетки";
            // 
            // cmbBxLabelSize
            // 
            this.cmbBxLabelSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxLabelSize.FormattingEnabled = true;
            this.cmbBxLabelSize.Location = new System.Drawing.Point(111, 6);
            this.cmbBxLabelSize.Name = "cmbBxLabelSize";
            this.cmbBxLabelSize.Size = new System.Drawing.Size(209, 21);
            this.cmbBxLabelSize.TabIndex = 45;
            this.cmbBxLabelSize.SelectedIndexChanged += new System.EventHandler(this.cmbBxLabelSize_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 60);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 13);
            this.label11.TabIndex = 44;
            this.label11.Text = "Тип товара";
            // 
            // cmbBxTypeProduct
            // 
            this.cmbBxTypeProduct.DataSource = this.productTypeBindingSource;
            this.cmbBxTypeProduct.DisplayMember = "name";
            this.cmbBxTypeProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxTypeProduct.FormattingEnabled = true;
            this.cmbBxTypeProduct.Location = new System.Drawing.Point(111, 56);
            this.cmbBxTypeProduct.Name = "cmbBxTypeProduct";
            this.cmbBxTypeProduct.Size = new System.Drawing.Size(180, 21);
            this.cmbBxTypeProduct.TabIndex = 43;
            // 
            // productTypeBindingSource
            // 
            this.productTypeBindingSource.DataSource = typeof(SelleRio.Data.ProductType);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 139);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(75, 13);
            this.label10.TabIndex = 42;
            this.label10.Text = "Произведено";
            // 
            // cmbBxProduced
            // 
            this.cmbBxProduced.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxProduced.FormattingEnabled = true;
            this.cmbBxProduced.Location = new System.Drawing.Point(111, 137);
            this.cmbBxProduced.Name = "cmbBxProduced";
            this.cmbBxProduced.Size = new System.Drawing.Size(180, 21);
            this.cmbBxProduced.TabIndex = 41;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 113);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 13);
            this.label9.TabIndex = 40;
            this.label9.Text = "Характеристика";
            // 
            // cmbBxSex
            // 
            this.cmbBxSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBxSex.FormattingEnabled = true;
            this.cmbBxSex.Location = new System.Drawing.Point(111, 110);
            this.cmbBxSex.Name = "cmbBxSex";
            this.cmbBxSex.Size = new System.Drawing.Size(180, 21);
            this.cmbBxSex.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.txtFolderPath);
            this.tabPage2.Controls.Add(this.btnOpen);
            this.tabPage2.Controls.Add(this.lstLabelBrowser);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(326, 312);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Печать BarTender";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // picUpdatingFormat
            // 
            this.picUpdatingFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picUpdatingFormat.BackColor = System.Drawing.Color.White;
            this.picUpdatingFormat.Location = new System.Drawing.Point(308, 642);
            this.picUpdatingFormat.Name = "picUpdatingFormat";
            this.picUpdatingFormat.Size = new System.Drawing.Size(28, 25);
            this.picUpdatingFormat.TabIndex = 34;
            this.picUpdatingFormat.TabStop = false;
            this.picUpdatingFormat.Visible = false;
            // 
            // demoPanel
            // 
            this.demoPanel.BackColor = System.Drawing.Color.LightCoral;
            this.demoPanel.Controls.Add(this.label4);
            this.demoPanel.Controls.Add(this.btnActivate);
            this.demoPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.demoPanel.Location = new System.Drawing.Point(0, 0);
            this.demoPanel.Name = "demoPanel";
            this.demoPanel.Size = new System.Drawing.Size(987, 37);
            this.demoPanel.TabIndex = 40;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(853, 37);
            this.label4.TabIndex = 1;
            this.label4.Text = "ДЕМО РЕЖИМ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnActivate
            // 
            this.btnActivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnActivate.Location = new System.Drawing.Point(862, 8);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(116, 23);
            this.btnActivate.TabIndex = 0;
            this.btnActivate.Text = "Активировать...";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.файлToolStripMenuItem,
            this.сУЗAPIToolStripMenuItem,
            this.настройкиToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 37);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(987, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // файлToolStripMenuItem
            // 
            this.файлToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.открытьCSVToolStripMenuItem,
            this.тестПринтераToolStripMenuItem});
            this.файлToolStripMenuItem.Name = "файлToolStripMenuItem";
            this.файлToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.файлToolStripMenuItem.Text = "Файл";
            // 
            // открытьCSVToolStripMenuItem
            // 
            this.открытьCSVToolStripMenuItem.Name = "открытьCSVToolStripMenuItem";
            this.открытьCSVToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.открытьCSVToolStripMenuItem.Text = "Открыть CSV";
            this.открытьCSVToolStripMenuItem.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // сУЗAPIToolStripMenuItem
            // 
            this.сУЗAPIToolStripMenuItem.Name = "сУЗAPIToolStripMenuItem";
            this.сУЗAPIToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.сУЗAPIToolStripMenuItem.Text = "СУЗ API";
            this.сУЗAPIToolStripMenuItem.Click += new System.EventHandler(this.сУЗAPIToolStripMenuItem_Click);
            // 
            // тестПринтераToolStripMenuItem
            // 
            this.тестПринтераToolStripMenuItem.Name = "тестПринтераToolStripMenuItem";
            this.тестПринтераToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.тестПринтераToolStripMenuItem.Text = "Тест принтера";
            this.тестПринтераToolStripMenuItem.Click += new System.EventHandler(this.тестПринтераToolStripMenuItem_Click);
            // 
            // настройкиToolStripMenuItem
            // 
            this.настройкиToolStripMenuItem.Name = "настройкиToolStripMenuItem";
            this.настройкиToolStripMenuItem.Size = new System.Drawing.Size(79, 20);
            this.настройкиToolStripMenuItem.Text = "Настройки";
            this.настройкиToolStripMenuItem.Click += new System.EventHandler(this.настройкиToolStripMenuItem_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(883, 38);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(92, 22);
            this.button1.TabIndex = 40;
            this.button1.Text = "Открыть CSV";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // LabelPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(987, 418);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.demoPanel);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(1003, 417);
            this.Name = "LabelPrint";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RENLAZO МАРКИРОВКА";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LabelPrint_FormClosed);
            this.Load += new System.EventHandler(this.LabelPrint_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCountCopies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStart)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControlMode.ResumeLayout(false);
            this.tabPageDirectlyMode.ResumeLayout(false);
            this.tabPageDirectlyMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.commodityNomenclatureItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productTypeBindingSource)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUpdatingFormat)).EndInit();
            this.demoPanel.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox txtFolderPath;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboPrinters;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView lstLabelBrowser;
        private System.ComponentModel.BackgroundWorker thumbnailCacheWorker;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.PictureBox picUpdatingFormat;
        private System.Windows.Forms.TextBox txtBxFile;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ListView lstDataMatrixes;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtINN;
        private System.Windows.Forms.Button btnGenerateCSV;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel demoPanel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.CheckBox chBxPrintAll;
        private System.Windows.Forms.TextBox txtAllCount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nudEnd;
        private System.Windows.Forms.NumericUpDown nudStart;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label demoLbl;
        private TabControl tabControlMode;
        private TabPage tabPageDirectlyMode;
        private Label label10;
        private ComboBox cmbBxProduced;
        private Label label9;
        private ComboBox cmbBxSex;
        private TabPage tabPage2;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private Label label12;
        private ComboBox cmbBxLabelSize;
        private Label label11;
        private ComboBox cmbBxTypeProduct;
        private ContextMenuStrip contextMenuStrip1;
        private Panel panel2;
        private CheckBox chBxAddEAN13;
        private Button btnGenerateXml;
        private Label label13;
        private ComboBox cmbBxCommodityNomenclature;
        private Button btnCommodityNomenclature;
        private Button btnClearCharacteristic;
        private Button btnClearProduced;
        private NumericUpDown nudCountCopies;
        private Label label14;
        private Button btnProductType;
        private Label label16;
        private Label label15;
        private TextBox txtBxAddingText2;
        private TextBox txtBxAddingText1;
        private BindingSource commodityNomenclatureItemBindingSource;
        private BindingSource productTypeBindingSource;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem файлToolStripMenuItem;
        private ToolStripMenuItem открытьCSVToolStripMenuItem;
        private ToolStripMenuItem сУЗAPIToolStripMenuItem;
        private ToolStripMenuItem тестПринтераToolStripMenuItem;
        private ToolStripMenuItem настройкиToolStripMenuItem;
        private Label label17;
        private ComboBox cboDPI;
        private Button btnGetProductName;
        private Label label18;
        private CheckBox checkBoxManualMode;
        private ToolTip toolTip1;
        private TextBox txtBxProductName;
        private Button button1;
    }
}
