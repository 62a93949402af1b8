namespace SelleRio.UI
{
  partial class FormSettings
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
      this.chcBxLogging = new System.Windows.Forms.CheckBox();
      this.label1 = new System.Windows.Forms.Label();
      this.txtPathLogging = new System.Windows.Forms.TextBox();
      this.settingsDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.chcBxLoggingBeside = new System.Windows.Forms.CheckBox();
      this.btnChoosePathLogging = new System.Windows.Forms.Button();
      this.btnSave = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.settingsDataBindingSource)).BeginInit();
      this.SuspendLayout();
      // 
      // chcBxLogging
      // 
      this.chcBxLogging.AutoSize = true;
      this.chcBxLogging.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.settingsDataBindingSource, "Logging", true));
      this.chcBxLogging.Location = new System.Drawing.Point(12, 12);
      this.chcBxLogging.Name = "chcBxLogging";
      this.chcBxLogging.Size = new System.Drawing.Size(209, 17);
      this.chcBxLogging.TabIndex = 0;
      this.chcBxLogging.Text = "Включить логирование для СУЗ API";
      this.chcBxLogging.UseVisualStyleBackColor = true;
      this.chcBxLogging.CheckedChanged += new System.EventHandler(this.chcBxLogging_CheckedChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(9, 61);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(128, 13);
      this.label1.TabIndex = 1;
      this.label1.Text = "Папка для логирования";
      // 
      // txtPathLogging
      // 
      this.txtPathLogging.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.settingsDataBindingSource, "LoggingPath", true));
      this.txtPathLogging.Location = new System.Drawing.Point(143, 58);
      this.txtPathLogging.Name = "txtPathLogging";
      this.txtPathLogging.Size = new System.Drawing.Size(265, 20);
      this.txtPathLogging.TabIndex = 2;
      // 
      // settingsDataBindingSource
      // 
      this.settingsDataBindingSource.DataSource = typeof(DataLibrary.SettingsLoggingData);
      // 
      // chcBxLoggingBeside
      // 
      this.chcBxLoggingBeside.AutoSize = true;
      this.chcBxLoggingBeside.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.settingsDataBindingSource, "LoggingBeside", true));
      this.chcBxLoggingBeside.Location = new System.Drawing.Point(12, 35);
      this.chcBxLoggingBeside.Name = "chcBxLoggingBeside";
      this.chcBxLoggingBeside.Size = new System.Drawing.Size(203, 17);
      this.chcBxLoggingBeside.TabIndex = 3;
      this.chcBxLoggingBeside.Text = "Логировать рядом с приложением";
      this.chcBxLoggingBeside.UseVisualStyleBackColor = true;
      this.chcBxLoggingBeside.CheckedChanged += new System.EventHandler(this.chcBxLoggingBeside_CheckedChanged);
      // 
      // btnChoosePathLogging
      // 
      this.btnChoosePathLogging.Location = new System.Drawing.Point(414, 56);
      this.btnChoosePathLogging.Name = "btnChoosePathLogging";
      this.btnChoosePathLogging.Size = new System.Drawing.Size(56, 23);
      this.btnChoosePathLogging.TabIndex = 4;
      this.btnChoosePathLogging.Text = "Обзор...";
      this.btnChoosePathLogging.UseVisualStyleBackColor = true;
      this.btnChoosePathLogging.Click += new System.EventHandler(this.btnChoosePathLogging_Click);
      // 
      // btnSave
      // 
      this.btnSave.Location = new System.Drawing.Point(176, 94);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(76, 23);
      this.btnSave.TabIndex = 5;
      this.btnSave.Text = "Сохранить";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // FormSettings
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(476, 129);
      this.Controls.Add(this.btnSave);
      this.Controls.Add(this.btnChoosePathLogging);
      this.Controls.Add(this.chcBxLoggingBeside);
      this.Controls.Add(this.txtPathLogging);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.chcBxLogging);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormSettings";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Настройки";
      ((System.ComponentModel.ISupportInitialize)(this.settingsDataBindingSource)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.CheckBox chcBxLogging;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txtPathLogging;
    private System.Windows.Forms.BindingSource settingsDataBindingSource;
    private System.Windows.Forms.CheckBox chcBxLoggingBeside;
    private System.Windows.Forms.Button btnChoosePathLogging;
    private System.Windows.Forms.Button btnSave;
  }
}
