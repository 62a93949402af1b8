/*
 * A WinForms dialog that edits and picks entries of any class. It reaches an entry's text only
 * through the three delegates given to the constructor: one reads the text, one writes it, and one
 * builds a new entry from it. Each handler that changes the list calls refreshItems afterwards,
 * which rebuilds the ListBox so that row indexes equal list indexes. selectedItem depends on that
 * match. Selecting a row copies its text into the text box, and Add and Edit take the trimmed text
 * from there.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SelleRio.UI.Handbooks
{
    /// <summary>
    /// A handbook dialog over the very list it is given: entries are added, edited and deleted in
    /// that list, and choosing one closes the dialog with OK and sets ResultChoose.
    /// </summary>
    public class FormHandbook<T> : Form where T : class
    {
        private readonly List<T> items;
        private readonly Func<T, string> getText;
        private readonly Action<T, string> setText;
        private readonly Func<string, T> create;

        private ListBox lstItems;
        private TextBox txtValue;
        private Button btnAdd;
        private Button btnEdit;
        private Button btnDelete;
        private Button btnChoose;

        public T ResultChoose { get; private set; }

        public FormHandbook(List<T> items, string title, Func<T, string> getText, Action<T, string> setText, Func<string, T> create)
        {
            // Must run before refreshItems, which uses lstItems.
            InitializeComponent();
            this.items = items;
            this.getText = getText;
            this.setText = setText;
            this.create = create;
            Text = title;
            refreshItems(0);
        }

        private void refreshItems(int selectedIndex)
        {
            lstItems.Items.Clear();
            foreach (T item in items)
            {
                // ListBox rejects null items, so a null text is shown as an empty row.
                lstItems.Items.Add(getText(item) ?? "");
            }
            // Clamps to the last entry. Deleting row 2 of 3 calls refreshItems(2), which selects
            // Math.Min(2, 1) = 1. On an empty list this gives -1, meaning no selection.
            lstItems.SelectedIndex = Math.Min(selectedIndex, items.Count - 1);
        }

        private T selectedItem
        {
            // Valid only while the list and the ListBox hold the same entries in the same order.
            get { return lstItems.SelectedIndex < 0 ? null : items[lstItems.SelectedIndex]; }
        }

        /// <summary>
        /// The value typed, or null after telling the user it is empty.
        /// </summary>
        private string enteredValue()
        {
            string value = txtValue.Text.Trim();
            if (value.Length == 0)
            {
                MessageBox.Show("Введите значение", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            return value;
        }

        private void lstItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the selection clears, the text box keeps its last value.
            if (selectedItem != null)
            {
                txtValue.Text = getText(selectedItem);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string value = enteredValue();
            if (value != null)
            {
                // The new entry is appended and becomes the selected row.
                items.Add(create(value));
                refreshItems(items.Count - 1);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            string value = enteredValue();
            // enteredValue runs first, so an empty text shows its error even when no row is
            // selected. With no row selected, Edit then does nothing.
            if (value != null && selectedItem != null)
            {
                setText(selectedItem, value);
                refreshItems(lstItems.SelectedIndex);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (selectedItem != null)
            {
                // The index is read before Remove so that the refresh selects whatever row now
                // takes that place.
                int index = lstItems.SelectedIndex;
                items.Remove(selectedItem);
                refreshItems(index);
            }
        }

        private void btnChoose_Click(object sender, EventArgs e)
        {
            if (selectedItem == null)
            {
                MessageBox.Show("Выберите запись", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ResultChoose = selectedItem;
            // Setting DialogResult closes a modal form; double-clicking the list runs this same
            // handler.
            DialogResult = DialogResult.OK;
        }

        private Button createImageButton(Image image, string toolTip, Point location, EventHandler click)
        {
            Button button = new Button();
            button.BackgroundImage = image;
            button.BackgroundImageLayout = ImageLayout.Zoom;
            button.Location = location;
            button.Size = new Size(32, 32);
            button.UseVisualStyleBackColor = true;
            button.Click += click;
            new ToolTip().SetToolTip(button, toolTip);
            return button;
        }

        private void InitializeComponent()
        {
            this.lstItems = new ListBox();
            this.txtValue = new TextBox();
            this.btnAdd = createImageButton(Properties.Resources.plus_48, "Добавить", new Point(12, 12), this.btnAdd_Click);
            this.btnEdit = createImageButton(Properties.Resources.edit_48, "Изменить", new Point(50, 12), this.btnEdit_Click);
            this.btnDelete = createImageButton(Properties.Resources.cross_delete_48, "Удалить", new Point(88, 12), this.btnDelete_Click);
            this.btnChoose = new Button();
            this.SuspendLayout();
            // 
            // txtValue
            // 
            this.txtValue.Location = new Point(12, 52);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new Size(300, 20);
            this.txtValue.TabIndex = 0;
            // 
            // lstItems
            // 
            this.lstItems.FormattingEnabled = true;
            this.lstItems.Location = new Point(12, 78);
            this.lstItems.Name = "lstItems";
            this.lstItems.Size = new Size(300, 199);
            this.lstItems.TabIndex = 1;
            this.lstItems.SelectedIndexChanged += new EventHandler(this.lstItems_SelectedIndexChanged);
            this.lstItems.DoubleClick += new EventHandler(this.btnChoose_Click);
            // 
            // btnChoose
            // 
            this.btnChoose.Location = new Point(212, 287);
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.Size = new Size(100, 23);
            this.btnChoose.TabIndex = 2;
            this.btnChoose.Text = "Выбрать";
            this.btnChoose.UseVisualStyleBackColor = true;
            this.btnChoose.Click += new EventHandler(this.btnChoose_Click);
            // 
            // FormHandbook
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(324, 322);
            this.Controls.Add(this.btnChoose);
            this.Controls.Add(this.lstItems);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnDelete);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
