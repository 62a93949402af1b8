/*
 * Edits a SettingsLoggingData object bound to two checkboxes and a path box, and keeps the three
 * options consistent. Each checkbox change writes its value to the object, then refreshData
 * applies the rules and rebinds the controls. The save button only sets DialogResult to OK, and
 * the caller reads SettingsData afterwards.
 */
using DataLibrary;
using System;
using System.Windows.Forms;

namespace SelleRio.UI
{
  public partial class FormSettings : Form
  {
    public SettingsLoggingData SettingsData
    {
      get
      {
        return settingsDataBindingSource.DataSource as SettingsLoggingData;
      }
      set
      {
        settingsDataBindingSource.DataSource = value;
      }
    }
    public FormSettings(SettingsLoggingData settingsData)
    {
      this.InitializeComponent();
      this.SettingsData = settingsData;
    }

    private void chcBxLogging_CheckedChanged(object sender, EventArgs e)
    {
      // The new value is written to the settings first, since this handler may run before the binding's.
      chcBxLogging.DataBindings["Checked"].WriteValue();
      refreshData();
    }

    /// <summary>
    /// Turning logging off forces LoggingBeside to false, and LoggingBeside true clears the path.
    /// For example, with Logging false and LoggingBeside true, LoggingBeside becomes false, so the
    /// folder button stays enabled and the path is kept.
    /// </summary>
    private void refreshData()
    {
      if (SettingsData.Logging == true)
      {
        this.chcBxLoggingBeside.Enabled = true;
      }
      else
      {
        this.chcBxLoggingBeside.Enabled = false;
        SettingsData.LoggingBeside = false;
      }
      if (SettingsData.LoggingBeside == true)
      {
        this.btnChoosePathLogging.Enabled = false;
        SettingsData.LoggingPath = null;
      }
      else
      {
        this.btnChoosePathLogging.Enabled = true;
      }
      // Values changed directly on the object above are pushed back into the controls, such as an
      // unticked checkbox or an emptied path box.
      settingsDataBindingSource.ResetBindings(false);
    }

    private void chcBxLoggingBeside_CheckedChanged(object sender, EventArgs e)
    {
      // The same write-first step as for chcBxLogging, so refreshData sees the new value.
      chcBxLoggingBeside.DataBindings["Checked"].WriteValue();
      refreshData();
    }

    private void btnChoosePathLogging_Click(object sender, EventArgs e)
    {
      FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
      if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
      {
        SettingsData.LoggingPath = folderBrowserDialog.SelectedPath;
        // Rebinding through refreshData shows the chosen folder in the path box.
        refreshData();
      }
      folderBrowserDialog.Dispose();
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
    }
  }
}
