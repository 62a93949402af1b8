namespace SelleRio.UI
{
  partial class FormOMS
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
      this.settingsOMSBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.ordersBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.btnSetup = new System.Windows.Forms.ToolStripButton();
      this.btnGetOrders = new System.Windows.Forms.ToolStripButton();
      this.btnGetCIs = new System.Windows.Forms.ToolStripButton();
      this.dataGridView1 = new System.Windows.Forms.DataGridView();
      this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.DateTimeOrdered = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.availableDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.statusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.groupDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.totalQuantityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.gTINDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.omsIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.settingsOMSBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ordersBindingSource)).BeginInit();
      this.toolStrip1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
      this.SuspendLayout();
      // 
      // settingsOMSBindingSource
      // 
      this.settingsOMSBindingSource.DataSource = typeof(SelleRio.UI.Models.SettingsConnectionOMS);
      // 
      // ordersBindingSource
      // 
      this.ordersBindingSource.DataSource = typeof(DataLibrary.OrderUserData);
      this.ordersBindingSource.CurrentChanged += new System.EventHandler(this.OrdersBindingSource_CurrentChanged);
      // 
      // toolStrip1
      // 
      this.toolStrip1.AutoSize = false;
      this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSetup,
            this.btnGetOrders,
            this.btnGetCIs});
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(782, 40);
      this.toolStrip1.TabIndex = 7;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // btnSetup
      // 
      this.btnSetup.AutoSize = false;
      this.btnSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnSetup.Image = global::SelleRio.Properties.Resources.settings_48;
      this.btnSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnSetup.Name = "btnSetup";
      this.btnSetup.Size = new System.Drawing.Size(37, 37);
      this.btnSetup.Text = "Настройка подключения";
      this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
      // 
      // btnGetOrders
      // 
      this.btnGetOrders.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnGetOrders.Enabled = false;
      this.btnGetOrders.Image = global::SelleRio.Properties.Resources.down_48;
      this.btnGetOrders.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnGetOrders.Name = "btnGetOrders";
      this.btnGetOrders.Size = new System.Drawing.Size(36, 37);
      this.btnGetOrders.Text = "Получить заказы";
      this.btnGetOrders.Click += new System.EventHandler(this.btnGetAllOrders_Click);
      // 
      // btnGetCIs
      // 
      this.btnGetCIs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnGetCIs.Enabled = false;
      this.btnGetCIs.Image = global::SelleRio.Properties.Resources.marking;
      this.btnGetCIs.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnGetCIs.Name = "btnGetCIs";
      this.btnGetCIs.Size = new System.Drawing.Size(36, 37);
      this.btnGetCIs.Text = "Получить КМ из заказа";
      this.btnGetCIs.Click += new System.EventHandler(this.btnGetCI_Click);
      // 
      // dataGridView1
      // 
      this.dataGridView1.AllowUserToAddRows = false;
      this.dataGridView1.AllowUserToDeleteRows = false;
      this.dataGridView1.AutoGenerateColumns = false;
      this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.omsIdDataGridViewTextBoxColumn,
            this.DateTimeOrdered,
            this.gTINDataGridViewTextBoxColumn,
            this.totalQuantityDataGridViewTextBoxColumn,
            this.groupDataGridViewTextBoxColumn,
            this.statusDataGridViewTextBoxColumn,
            this.availableDataGridViewTextBoxColumn});
      this.dataGridView1.DataSource = this.ordersBindingSource;
      this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataGridView1.Location = new System.Drawing.Point(0, 40);
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.ReadOnly = true;
      this.dataGridView1.Size = new System.Drawing.Size(782, 345);
      this.dataGridView1.TabIndex = 8;
      // 
      // Column1
      // 
      this.Column1.DataPropertyName = "OrderId";
      this.Column1.HeaderText = "Заказ ID";
      this.Column1.Name = "Column1";
      this.Column1.ReadOnly = true;
      this.Column1.Width = 150;
      // 
      // DateTimeOrdered
      // 
      this.DateTimeOrdered.DataPropertyName = "DateTimeOrdered";
      this.DateTimeOrdered.HeaderText = "Дата заказа";
      this.DateTimeOrdered.Name = "DateTimeOrdered";
      this.DateTimeOrdered.ReadOnly = true;
      // 
      // availableDataGridViewTextBoxColumn
      // 
      this.availableDataGridViewTextBoxColumn.DataPropertyName = "Available";
      this.availableDataGridViewTextBoxColumn.HeaderText = "Доступно КМ";
      this.availableDataGridViewTextBoxColumn.Name = "availableDataGridViewTextBoxColumn";
      this.availableDataGridViewTextBoxColumn.ReadOnly = true;
      this.availableDataGridViewTextBoxColumn.Width = 60;
      // 
      // statusDataGridViewTextBoxColumn
      // 
      this.statusDataGridViewTextBoxColumn.DataPropertyName = "Status";
      this.statusDataGridViewTextBoxColumn.HeaderText = "Статус заказа";
      this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
      this.statusDataGridViewTextBoxColumn.ReadOnly = true;
      this.statusDataGridViewTextBoxColumn.Width = 60;
      // 
      // groupDataGridViewTextBoxColumn
      // 
      this.groupDataGridViewTextBoxColumn.DataPropertyName = "Group";
      this.groupDataGridViewTextBoxColumn.HeaderText = "Товарная группа";
      this.groupDataGridViewTextBoxColumn.Name = "groupDataGridViewTextBoxColumn";
      this.groupDataGridViewTextBoxColumn.ReadOnly = true;
      this.groupDataGridViewTextBoxColumn.Width = 60;
      // 
      // totalQuantityDataGridViewTextBoxColumn
      // 
      this.totalQuantityDataGridViewTextBoxColumn.DataPropertyName = "TotalQuantity";
      this.totalQuantityDataGridViewTextBoxColumn.HeaderText = "Общее кол-во КМ";
      this.totalQuantityDataGridViewTextBoxColumn.Name = "totalQuantityDataGridViewTextBoxColumn";
      this.totalQuantityDataGridViewTextBoxColumn.ReadOnly = true;
      this.totalQuantityDataGridViewTextBoxColumn.Width = 60;
      // 
      // gTINDataGridViewTextBoxColumn
      // 
      this.gTINDataGridViewTextBoxColumn.DataPropertyName = "GTIN";
      this.gTINDataGridViewTextBoxColumn.HeaderText = "GTIN";
      this.gTINDataGridViewTextBoxColumn.Name = "gTINDataGridViewTextBoxColumn";
      this.gTINDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // omsIdDataGridViewTextBoxColumn
      // 
      this.omsIdDataGridViewTextBoxColumn.DataPropertyName = "OmsId";
      this.omsIdDataGridViewTextBoxColumn.HeaderText = "СУЗ ID";
      this.omsIdDataGridViewTextBoxColumn.Name = "omsIdDataGridViewTextBoxColumn";
      this.omsIdDataGridViewTextBoxColumn.ReadOnly = true;
      this.omsIdDataGridViewTextBoxColumn.Width = 150;
      // 
      // FormOMS
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(782, 385);
      this.Controls.Add(this.dataGridView1);
      this.Controls.Add(this.toolStrip1);
      this.Name = "FormOMS";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Работа с СУЗ API";
      this.Load += new System.EventHandler(this.FormOMS_Load);
      ((System.ComponentModel.ISupportInitialize)(this.settingsOMSBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ordersBindingSource)).EndInit();
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.BindingSource settingsOMSBindingSource;
    private System.Windows.Forms.BindingSource ordersBindingSource;
    private System.Windows.Forms.DataGridViewTextBoxColumn timeOrderedDataGridViewTextBoxColumn;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton btnSetup;
    private System.Windows.Forms.ToolStripButton btnGetOrders;
    private System.Windows.Forms.ToolStripButton btnGetCIs;
    private System.Windows.Forms.DataGridView dataGridView1;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
    private System.Windows.Forms.DataGridViewTextBoxColumn DateTimeOrdered;
    private System.Windows.Forms.DataGridViewTextBoxColumn omsIdDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn gTINDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn totalQuantityDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn groupDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn availableDataGridViewTextBoxColumn;
  }
}
