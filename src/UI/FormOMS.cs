/*
 * Shows orders fetched through Common.ApiHelper in a read-only grid bound to ordersBindingSource,
 * and opens dialogs for the connection settings and for the selected order. The settings object is
 * held in settingsOMSBindingSource and is passed to each API call and child dialog here. The
 * get-orders button is enabled when a token is present at construction or after the setup dialog
 * returns OK. The get-codes button follows whether the grid has a current row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;

namespace SelleRio.UI
{
  public partial class FormOMS : Form
  {
    public static ILog logger = DataLibrary.LoggerFactory.GetLogger("FormOms");

    /// <summary>
    /// The settings live only as the binding source's DataSource, so the getter returns null
    /// whenever that source holds anything other than a SettingsConnectionOMS.
    /// </summary>
    public Models.SettingsConnectionOMS SettingsConnectionOMS
    {
      get
      {
        return settingsOMSBindingSource.DataSource as Models.SettingsConnectionOMS;
      }
      set
      {
        settingsOMSBindingSource.DataSource = value;
      }
    }
    private List<DataLibrary.OrderUserData> OrderUserDatas
    {
      get
      {
        return ordersBindingSource.DataSource as List<DataLibrary.OrderUserData>;
      }
      set
      {
        ordersBindingSource.DataSource = value;
      }
    }
    public FormOMS(Models.SettingsConnectionOMS oms)
    {
      this.InitializeComponent();
      this.SettingsConnectionOMS = oms;
      // When a settings object is given, its ISMP member must be non-null, because only the object
      // itself is checked for null.
      if (SettingsConnectionOMS != null && SettingsConnectionOMS.ISMP.Token != null)
      {
        btnGetOrders.Enabled = true;
      }
    }

    private void btnSetup_Click(object sender, EventArgs e)
    {
      FormSetupOMS form = new FormSetupOMS(SettingsConnectionOMS);
      if (form.ShowDialog() == DialogResult.OK)
      {
        this.SettingsConnectionOMS = form.oms;
        // Rows fetched with the previous settings are removed, so the grid only shows data from
        // the current connection.
        ordersBindingSource.Clear();
        this.btnGetOrders.Enabled = true;
      }
      form.Dispose();
    }

    private void FormOMS_Load(object sender, EventArgs e)
    {

    }

    private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {

    }

    /// <summary>
    /// Each buffer of each order becomes one row and costs one extra status request; for example, 2
    /// orders with 3 buffers each take 1 + 6 requests and give 6 rows.
    /// </summary>
    private void btnGetAllOrders_Click(object sender, EventArgs e)
    {
      try
      {
        var orders = new List<DataLibrary.OrderUserData>();
        var answer = Common.ApiHelper.GetOrders(SettingsConnectionOMS);
        if (answer == null || answer.OrderInfos == null)
        {
          throw new Exception("Не удалось получить заказы, возможно они отсутствуют");
        }
        foreach (var item in answer.OrderInfos)
        {
          foreach (var buffer in item.Buffers)
          {
            var status = Common.ApiHelper.GetBufferStatusFromOrder(SettingsConnectionOMS, buffer.OrderId, buffer.GTIN);
            orders.Add(new DataLibrary.OrderUserData(status, item.CreatedTimestamp, item.ProductGroupType));
          }
        }
        // The data source is replaced only after every request has succeeded, so any failure,
        // including the null answer above, leaves the previous rows in place.
        ordersBindingSource.DataSource = orders;
      }
      catch (Exception ex)
      {
        logger.Error("btnGetAllOrders_Click: " + ex.Message, ex);
        MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void btnGetCI_Click(object sender, EventArgs e)
    {
      // Current is the row selected in the grid, and it is null when the list is empty.
      var bufStatus = ordersBindingSource.Current as DataLibrary.OrderUserData;
      if (bufStatus == null)
      {
        MessageBox.Show("Выберите заказ", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      FormGetCI formGetCI = new FormGetCI(SettingsConnectionOMS, bufStatus);
      formGetCI.ShowDialog();
      formGetCI.Dispose();
      // The values are read again so that changes the dialog made to the selected object show up
      // in the grid.
      ordersBindingSource.ResetBindings(false);
    }

    private void OrdersBindingSource_CurrentChanged(object sender, EventArgs e)
    {
      if (this.ordersBindingSource.Count != 0 && this.ordersBindingSource.Current != null)
      {
        this.btnGetCIs.Enabled = true;
      }
      else
      {
        this.btnGetCIs.Enabled = false;
      }
    }
  }
}
