/*
 * Prints marking-code labels from a CSV file in one of two modes chosen by tab: direct printing
 * through LabelSettings and FormPrinting, or a BarTender Engine printing a .btw format picked in a
 * thumbnail browser. OpenCsvFile fills arrayDataForDataMatrix, the shared state read by printing,
 * range setup, product-name lookup and the CSV/XML export. The form subscribes to mode and license
 * notifications from Program.AppInfo, and AppInfo_EditAppModeNotify refills the printer list per
 * mode. Thumbnails are built on thumbnailCacheWorker, fed through generationQueue under its lock,
 * while format opening runs on per-selection workers serialized by locking engine. On close,
 * folder, printer and both handbook lists are written back.
 */
using Seagull.BarTender.Print;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Linq;

using SelleRio.Data;
using SelleRio.Data.Repository;
using SelleRio.Common;
using DataLibrary;
using log4net;
using SelleRio.Handbooks;
using SelleRio.UI.Models;

namespace SelleRio
{
    public partial class LabelPrint : Form
    {
        /// <summary>
        /// Shared static logger; every caught exception in this form is written here before a
        /// message box is shown.
        /// </summary>
        public static ILog logger = LoggerFactory.GetLogger("LabelPrint");

        /// <summary>
        /// Caption for message boxes raised from BarTender initialization and from format loading
        /// through ShowMessageBox.
        /// </summary>
        private const string appName = "Label Print";
        private const string dataSourced = "Data Sourced";
        /// <summary>
        /// Null until BarTender mode is first entered; it is also the lock object that serializes
        /// opening and closing formats against the completion handler.
        /// </summary>
        private Engine engine;
        /// <summary>
        /// Currently opened BarTender document; replaced by formatLoader_DoWork, null after a
        /// failed open, and read by btnPrint_Click in BarTender mode.
        /// </summary>
        private LabelFormatDocument format;

        /// <summary>
        /// Set in LabelPrint_FormClosed so the thumbnail loop also stops on its own check, not only
        /// on CancellationPending.
        /// </summary>
        private bool isClosing = false;

        /// <summary>
        /// Full paths of the *.btw files in the chosen folder; a virtual list index and a
        /// generationQueue entry are both indices into this array.
        /// </summary>
        private string[] browsingFormats;
        /// <summary>
        /// Synchronized table from format path to its ListViewItem, written by both the UI thread
        /// and the thumbnail worker; created in initBartender.
        /// </summary>
        private Hashtable listItems;
        /// <summary>
        /// Indices still waiting for a thumbnail, and the lock that guards them; created only in
        /// initBartender, so folder browsing needs the engine initialized first.
        /// </summary>
        private Queue<int> generationQueue;
        /// <summary>
        /// First index of the list view's latest cache range; the thumbnail worker skips indices 30
        /// or more away from it.
        /// </summary>
        private int topIndex = 0;
        /// <summary>
        /// Most recent selection; each format loader compares its own argument against it so that
        /// loads for superseded selections do nothing.
        /// </summary>
        private int selectedIndex;

        /// <summary>
        /// Positions of the two fixed images added first in LabelPrint_Load; generated thumbnails
        /// are appended after them, so these values must stay 0 and 1 in that order.
        /// </summary>
        private enum ImageIndex
        {
            LoadingFormatImage = 0,
            FailureToLoadFormatImage = 1
        }
        /// <summary>
        /// One entry per CSV line, numbered from 1; null before a file is loaded or after a failed
        /// load, and cut to its first entry when no license is present.
        /// </summary>
        DataForDataMatrix[] arrayDataForDataMatrix;

        /// <summary>
        /// Connection settings for the marking API, replaced through FormOMS or FormSetupOMS and
        /// discarded after a failed product-card lookup.
        /// </summary>
        SettingsConnectionOMS SettingsConnectionOMS = new SettingsConnectionOMS();
        /// <summary>
        /// File-backed handbook lists; their contents feed the binding sources and are saved back
        /// on close.
        /// </summary>
        Repository<CommodityNomenclatureItem> repositoryCommodityNomenclature = new FileRepository<CommodityNomenclatureItem>(Program.fileCommodityNomenclature);
        /// <summary>
        /// The second argument hands the repository a list of four product types along with its
        /// file.
        /// </summary>
        Repository<ProductType> repositoryProductType = new FileRepository<ProductType>(Program.fileProductType, new List<Data.ProductType>() { new Data.ProductType("Обувь"), new Data.ProductType("Легкая пром."), new Data.ProductType("Шины"), new Data.ProductType("Фото") });

        /// <summary>
        /// Binding sources get the repository lists directly, so edits made by the handbook dialogs
        /// change the same List objects that FormClosed later saves.
        /// </summary>
        public LabelPrint()
        {
            logger.Info("init form");
            InitializeComponent();

            // Applies the designer's checked state once, since CheckedChanged does not fire for
            // the initial value.
            AutoModeCheck(checkBoxManualMode.Checked);

            toolTip1.SetToolTip(btnGetProductName, "Загрузить наименование продукта из Честного знака");

            // DataSource is replaced by a List<T>; FormClosed and the handbook buttons cast it
            // back, so it must remain a List of that type.
            commodityNomenclatureItemBindingSource.DataSource = repositoryCommodityNomenclature.getItems();
            productTypeBindingSource.DataSource = repositoryProductType.getItems();
        }

        /// <summary>
        /// Lets formatLoader_DoWork, which runs off the UI thread, show its error through Invoke.
        /// </summary>
        private delegate void DelegateShowMessageBox(string message);



        /// <summary>
        /// Combos are filled before anything that reads them, and the license handler is called
        /// once with the current state so the demo banner matches at start.
        /// </summary>
        private void LabelPrint_Load(object sender, EventArgs e)
        {
            InitComboBox();

            Program.AppInfo.EditAppModeNotify += AppInfo_EditAppModeNotify;

            Program.AppInfo.EditLizenseNotify += AppData_EditLizenseNotify;
            AppData_EditLizenseNotify(Program.AppInfo.hasLicense());

            // Set only after the mode handler is attached; the printer list is filled by
            // AppInfo_EditAppModeNotify, not by this method.
            Program.AppInfo.AppMode = AppMode.DirectlyPrintMode;

            // The two images added here take indices 0 and 1 to match ImageIndex; 100x100 matches
            // the size passed to LabelFormatThumbnail.Create.
            lstLabelBrowser.View = View.LargeIcon;
            lstLabelBrowser.LargeImageList = new ImageList();
            lstLabelBrowser.LargeImageList.ImageSize = new Size(100, 100);
            lstLabelBrowser.LargeImageList.Images.Add(Properties.Resources.LoadingFormat);
            lstLabelBrowser.LargeImageList.Images.Add(Properties.Resources.LoadingError);

            // Restores the saved printer; a null or no longer listed name leaves the selection
            // unchanged.
            ChoosePrinterIfExist(Program.AppInfo.PrinterChoosed);

            // cboDPI is sorted with the items "203" and "300", so index 0 selects 203.
            cboDPI.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the demo banner when unlicensed and trims loaded codes to the first one, e.g. a
        /// 500-line file leaves one entry; with zero or one entry the array is kept.
        /// </summary>
        private void AppData_EditLizenseNotify(bool hasLicense)
        {
            EnableVisualDemo(!hasLicense);
            if (!hasLicense && arrayDataForDataMatrix != null && arrayDataForDataMatrix.Length > 1)
            {
                arrayDataForDataMatrix = new DataForDataMatrix[1] { arrayDataForDataMatrix[0] };
            }
        }

        /// <summary>
        /// The printer name is captured before the list is cleared so it can be reselected if the
        /// new list still holds it.
        /// </summary>
        private void AppInfo_EditAppModeNotify(AppMode newAppMode)
        {
            string printerName = cboPrinters.SelectedItem?.ToString();
            switch (newAppMode)
            {
                case AppMode.BarTenderMode:
                    // The engine is started lazily on the first switch to BarTender mode.
                    if (engine is null)
                    {
                        initBartender();
                    }

                    cboPrinters.Items.Clear();
                    // BarTender mode offers every installed printer.
                    foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                    {
                        cboPrinters.Items.Add(printer);
                    }

                    // Only the first entry into BarTender mode loads the saved folder; a folder
                    // already shown is kept across mode switches.
                    if (string.IsNullOrEmpty(txtFolderPath.Text)) 
                    {
                        txtFolderPath.Text = Program.AppInfo.PathAppLabelFolder;
                        if (!string.IsNullOrEmpty(txtFolderPath.Text))
                        {
                            setFolderLabelPath(txtFolderPath.Text);
                        }
                    }

                    break;

                // Direct mode lists only printers whose driver name matches one of a fixed set of
                // names, queried through WMI; each printer's Name property becomes an item.
                case AppMode.DirectlyPrintMode:
                    // Search using the LIKE operator
                    System.Management.ManagementObjectSearcher searcher =
                        new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_Printer WHERE DriverName LIKE 'MPRINT Terra Nova TLP300' OR DriverName LIKE 'MPRINT Terra Nova TLP100' OR DriverName LIKE 'MPRINT LP58 EVA' OR DriverName LIKE 'MPRINT LP80 EVA' OR DriverName LIKE 'HPRT HT130' OR DriverName LIKE 'HPRT HT330' ");

                    cboPrinters.Items.Clear();
                    foreach (System.Management.ManagementObject printer in searcher.Get())
                    {
                        cboPrinters.Items.Add(printer.GetPropertyValue("Name"));
                    }
                    break;
            }

            // Reselects the previous printer by name in whichever list was just built.
            ChoosePrinterIfExist(printerName);

            CheckEnableBtnPrint();
        }

        /// <summary>
        /// IndexOf returns -1 for a missing name, in which case the current selection is left as it
        /// is.
        /// </summary>
        private void ChoosePrinterIfExist(string printerName)
        {
            if (!(printerName is null))
            {
                int index = cboPrinters.Items.IndexOf(printerName);
                if(index >= 0)
                    cboPrinters.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Both modes require loaded codes and a selected printer. In BarTender mode the selection
        /// handler is rerun, which disables printing and reopens the selected format, so the button
        /// turns on only after that load succeeds.
        /// </summary>
        private void CheckEnableBtnPrint()
        {
            switch (Program.AppInfo.AppMode)
            {
                case AppMode.BarTenderMode:
                    if (!(arrayDataForDataMatrix is null) && arrayDataForDataMatrix.Length > 0 && !(cboPrinters.SelectedItem is null))
                    {
                        EnableControls(true);
                        lstLabelBrowser_SelectedIndexChanged(lstLabelBrowser, new EventArgs());
                    }
                    else
                        EnableControls(false);
                    break;

                case AppMode.DirectlyPrintMode:
                    if (!(arrayDataForDataMatrix is null) && arrayDataForDataMatrix.Length > 0 && !(cboPrinters.SelectedItem is null))
                    {
                        EnableControls(true);
                    }
                    else
                        EnableControls(false);
                    break;
            }
        }

        /// <summary>
        /// listItems and generationQueue are created together with the engine, so everything that
        /// uses them depends on this having run. A PrintEngineException is reported and the tab is
        /// sent back to direct mode; any other exception is rethrown after the waiting form is
        /// closed.
        /// </summary>
        private void initBartender()
        {
            try
            {
                if (engine is null)
                {
                    FormWaitingManager.ShowFormWaiting("Инициализация BarTender");

                    listItems = Hashtable.Synchronized(new Hashtable());
                    generationQueue = new Queue<int>();

                    engine = new Engine(true);

                    FormWaitingManager.CloseFormWaiting();
                }
            }
            catch (PrintEngineException ex)
            {
                logger.Error("initBartender: " + ex.Message, ex);
                FormWaitingManager.CloseFormWaiting();

                MessageBox.Show(this, ex.Message, appName);

                // Changing the tab raises tabControlMode_SelectedIndexChanged, which switches the
                // application mode back to direct printing.
                tabControlMode.SelectedTab = tabPageDirectlyMode;
            }
            catch (Exception ex)
            {
                logger.Error("initBartender: " + ex.Message, ex);
                FormWaitingManager.CloseFormWaiting();
                throw ex;
            }
        }

        /// <summary>
        /// Characteristic and produced combos show the map values, which btnPrint_Click maps back
        /// to keys; the label-size combo holds the keys themselves, which btnPrint_Click casts to
        /// SimpleSize. Selecting index 0 requires each map to have at least one entry.
        /// </summary>
        private void InitComboBox()
        {
            foreach (var characteristic in DictionaryHelper.СharacteristicMap)
            {
                cmbBxSex.Items.Add(characteristic.Value);
            }
            cmbBxSex.SelectedIndex = 0;

            foreach (var produced in DictionaryHelper.ProducedMap)
            {
                cmbBxProduced.Items.Add(produced.Value);
            }
            cmbBxProduced.SelectedIndex = 0;

            foreach (var labelSize in DictionaryHelper.LabelSizeMap)
            {
                cmbBxLabelSize.Items.Add(labelSize.Key);
            }
            // Setting the index raises cmbBxLabelSize_SelectedIndexChanged, which sets up the
            // EAN13 checkbox and extra-text fields for the first size.
            cmbBxLabelSize.SelectedIndex = 0;
        }

        /// <summary>
        /// The worker is cancelled and the UI thread keeps processing messages until it stops, so
        /// queued progress reports can still run; only then is the engine stopped without saving.
        /// </summary>
        private void LabelPrint_FormClosed(object sender, FormClosedEventArgs e)
        {
            isClosing = true;
            thumbnailCacheWorker.CancelAsync();
            while (thumbnailCacheWorker.IsBusy)
                Application.DoEvents();

            if (!(engine is null))
                engine.Stop(SaveOptions.DoNotSaveChanges);

            // Folder, printer and application data are persisted before the handbook lists are
            // saved.
            Program.AppInfo.PathAppLabelFolder = txtFolderPath.Text;
            Program.AppInfo.PrinterChoosed = (string)cboPrinters.SelectedItem;
            CsvFileHelper.SaveAppData();

            // The as casts yield null if a DataSource is no longer a List of the expected type.
            repositoryProductType.saveItems(productTypeBindingSource.DataSource as List<ProductType>);
            repositoryCommodityNomenclature.saveItems(commodityNomenclatureItemBindingSource.DataSource as List<CommodityNomenclatureItem>);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.Description = "Select a folder that contains BarTender formats.";

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                setFolderLabelPath(folderBrowserDialog.SelectedPath);
            }
        }

        /// <summary>
        /// The queue and item cache are cleared before browsingFormats is replaced, because their
        /// indices and paths refer to the old folder. Any exception is ignored, leaving whatever
        /// state was reached.
        /// </summary>
        private void setFolderLabelPath(string path)
        {
            try
            {
                //
                // Clear thumbnail generation queue, delete the contents of the
                // thumbnail display, and clear out the thumbnail image display.
                //
                lock (generationQueue)
                {
                    generationQueue.Clear();
                }
                listItems.Clear();
                txtFolderPath.Text = path;

                //
                // Populate the contents of the format files list box.
                //
                btnPrint.Enabled = false;
                // Only the folder's top level is searched, and only for *.btw files.
                browsingFormats = Directory.GetFiles(txtFolderPath.Text, "*.btw");
                // Setting the virtual size makes the list view ask for items through
                // RetrieveVirtualItem and CacheVirtualItems.
                lstLabelBrowser.VirtualListSize = browsingFormats.Length;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Checks run in order: file chosen, valid range, nonempty data; then the mode decides
        /// between a BarTender format and direct LabelSettings. Any exception, including the
        /// handbook checks thrown by getTypeProduct and getCommodityNomenclature, is logged and
        /// shown.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtBxFile.Text))
                {
                    MessageBox.Show("Выберите файл csv для печати", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                int start = Convert.ToInt32(nudStart.Value);
                int end = Convert.ToInt32(nudEnd.Value);
                // The spinner values are 1-based and inclusive, so start 5 and end 4 gives a count
                // of 0 and is rejected.
                if(end - start + 1 < 1)
                {
                    MessageBox.Show("Неправльно указан диапазон", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (arrayDataForDataMatrix.Length == 0)
                {
                    MessageBox.Show("Нечего печатать", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                DataForDataMatrix[] printData;
                // Licensed runs copy the inclusive 1-based range, e.g. start 3 and end 5 copies
                // array indices 2, 3 and 4 into printData[0..2]; unlicensed runs print only the
                // first code.
                if (Program.AppInfo.hasLicense())
                {
                    printData = new DataForDataMatrix[end - start + 1];
                    for (int i = start - 1, j = 0; i < end; i++, j++)
                    {
                        printData[j] = arrayDataForDataMatrix[i];
                    }
                }
                else
                {
                    printData = new DataForDataMatrix[1] { arrayDataForDataMatrix[0] };
                }

                FormPrinting formPrinting = null;

                switch (Program.AppInfo.AppMode)
                {
                    case AppMode.BarTenderMode:

                        // Copies come from the spinner; each label is printed with one serialized
                        // label.
                        format.PrintSetup.IdenticalCopiesOfLabel = Convert.ToInt32(nudCountCopies.Value);
                        format.PrintSetup.NumberOfSerializedLabels = 1;
                        if (cboPrinters.SelectedItem != null)
                        {
                            format.PrintSetup.PrinterName = cboPrinters.SelectedItem.ToString();
                        }
                        else
                        {
                            MessageBox.Show("Принтер не выбран", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        formPrinting = new FormPrinting(printData, format);
                        break;

                    case AppMode.DirectlyPrintMode:
                        // Reverse lookups from the shown text to the map key; a cleared combo
                        // gives null, which is passed on as "not set".
                        СharacteristicType? characteristicType = cmbBxSex.SelectedItem == null ? default(СharacteristicType?) : DictionaryHelper.СharacteristicMap.Where(characteristic => characteristic.Value == cmbBxSex.SelectedItem.ToString()).First().Key;
                        Produced? produced = cmbBxProduced.SelectedItem == null ? default(Produced?) : DictionaryHelper.ProducedMap.Where(producedItem => producedItem.Value == cmbBxProduced.SelectedItem.ToString()).First().Key;

                        // EAN13 is used only when checked and enabled; extra lines only when their
                        // boxes are enabled and EAN13 is off; the product name loses the line
                        // breaks that txtBxProductName_TextChanged inserts; the auto flag is the
                        // opposite of manual mode; "203" becomes 203.0.
                        LabelSettings labelSettings = new LabelSettings(
                            (SimpleSize)cmbBxLabelSize.SelectedItem,
                            characteristicType,
                            produced,
                            getTypeProduct(),
                            cboPrinters.SelectedItem.ToString(),
                            chBxAddEAN13.Checked && chBxAddEAN13.Enabled,
                            getCommodityNomenclature(),
                            Convert.ToInt32(nudCountCopies.Value),
                            txtBxAddingText1.Enabled && !chBxAddEAN13.Checked ? txtBxAddingText1.Text : null,
                            txtBxAddingText2.Enabled && !chBxAddEAN13.Checked ? txtBxAddingText2.Text : null,
                            txtBxProductName.Text.Replace("\r", "").Replace("\n", ""),
                            !checkBoxManualMode.Checked,
                            Convert.ToDouble(cboDPI.SelectedItem)
                        );

                        formPrinting = new FormPrinting(printData, labelSettings);
                        break;
                }

                // Printing runs in a modal dialog that receives the selected codes and either the
                // format or the settings.
                formPrinting.ShowDialog();
            }
            catch (Exception ex)
            {
                logger.Error("btnPrint_Click: " + ex.Message, ex);

                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each new selection stores selectedIndex before starting its own loader, so older loaders
        /// still queued see a mismatch and skip the open. Printing stays disabled until the
        /// loader's completion handler runs.
        /// </summary>
        private void lstLabelBrowser_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstLabelBrowser.SelectedIndices.Count == 1)
            {
                selectedIndex = lstLabelBrowser.SelectedIndices[0];

                EnableControls(false);
                picUpdatingFormat.Visible = true;
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(formatLoader_DoWork);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(formatLoader_RunWorkerCompleted);
                worker.RunWorkerAsync(selectedIndex);
            }
            else if (lstLabelBrowser.SelectedIndices.Count == 0)
            {
                EnableControls(false);
                picUpdatingFormat.Visible = false;
            }
        }

        /// <summary>
        /// Items are cached by path; an uncached index gets a placeholder with the loading image,
        /// and any item still showing that image is queued once for a thumbnail.
        /// </summary>
        private void lstLabelBrowser_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            //
            // If requesting an item not in the cache, create a placeholder item
            // and queue up a request for a thumbnail.
            //
            int index = e.ItemIndex;
            if (listItems[browsingFormats[index]] == null)
            {
                e.Item = new ListViewItem(browsingFormats[index]);
                e.Item.ImageIndex = (int)ImageIndex.LoadingFormatImage;
                listItems[browsingFormats[index]] = e.Item;
            }
            else
            {
                e.Item = (ListViewItem)listItems[browsingFormats[index]];
            }
            if (e.Item.ImageIndex == (int)ImageIndex.LoadingFormatImage)
            {
                lock (generationQueue)
                {
                    if (!generationQueue.Contains(index))
                    {
                        generationQueue.Enqueue(index);
                    }
                }
            }

            //
            // If currently not generating thumbnails, start the thumbnail generation background task.
            // The call is asynchronous and returns immediately.
            // 
            if (!thumbnailCacheWorker.IsBusy && generationQueue.Count > 0)
            {
                thumbnailCacheWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Enqueue appends, so these indices wait behind any already queued; only items already in
        /// the cache and still loading are added here.
        /// </summary>
        private void lstLabelBrowser_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs cacheEvent)
        {
            topIndex = cacheEvent.StartIndex;

            //
            // Check to see if there are any thumbnails to be generated in the 
            // index range just received. If any are found, place them at
            // the front of the thumbnail generation queue.
            //
            lock (generationQueue)
            {
                for (int i = cacheEvent.StartIndex; i <= cacheEvent.EndIndex; ++i)
                {
                    ListViewItem item = (ListViewItem)listItems[browsingFormats[i]];
                    if (item != null)
                    {
                        if ((item.ImageIndex == (int)ImageIndex.LoadingFormatImage
                            && !generationQueue.Contains(i)))
                        {
                            generationQueue.Enqueue(i);
                        }
                    }
                }
            }

            // Starts the worker when items are waiting and it is idle.
            if (!thumbnailCacheWorker.IsBusy && (generationQueue.Count > 0))
            {
                thumbnailCacheWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on the UI thread. Percentage 100 carries a thumbnail, 0 marks a failure; only that
        /// item's bounds are redrawn.
        /// </summary>
        private void thumbnailCacheWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            object[] result = (object[])e.UserState;
            ListViewItem item = (ListViewItem)result[0];

            if (e.ProgressPercentage == 100)
            {
                Image tnImage = (Image)result[1];
                // The image is keyed by the item text, which is the format path, and the item
                // points at the index found for that key.
                lstLabelBrowser.LargeImageList.Images.Add(item.Text, tnImage);
                item.ImageIndex = lstLabelBrowser.LargeImageList.Images.IndexOfKey(item.Text);
            }
            else if (e.ProgressPercentage == 0)
            {
                item.ImageIndex = (int)ImageIndex.FailureToLoadFormatImage;
            }

            item.ListView.Invalidate(item.Bounds);
        }

        /// <summary>
        /// Drains the queue on a background thread. Indices 30 or more from topIndex are dropped,
        /// e.g. topIndex 40 and index 75 (distance 35); they are queued again when the list view
        /// next asks for them. The length check drops indices left from a previous folder.
        /// </summary>
        private void thumbnailCacheWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;

            // The count is read again under the same lock as Dequeue, since the UI thread may clear
            // the queue in between.
            while ((generationQueue.Count > 0)
                && (!worker.CancellationPending) && !isClosing)
            {
                int formatIndex;
                lock (generationQueue)
                {
                    if (generationQueue.Count == 0)
                    {
                        break;
                    }
                    formatIndex = generationQueue.Dequeue();
                }
                if (Math.Abs(formatIndex - topIndex) < 30 && formatIndex < browsingFormats.Length)
                {
                    string formatPath = browsingFormats[formatIndex];
                    ListViewItem item = (ListViewItem)listItems[formatPath];
                    if (item == null)
                    {
                        // The item may not be cached yet if the UI thread has not requested it, so
                        // the worker creates the same placeholder the UI would.
                        item = new ListViewItem(formatPath);
                        item.ImageIndex = (int)ImageIndex.LoadingFormatImage;
                        listItems[formatPath] = item;
                    }
                    if (item.ImageIndex == (int)ImageIndex.LoadingFormatImage)
                    {
                        try
                        {
                            // Any failure while building the thumbnail is reported as progress 0
                            // so the item shows the failure image instead of loading forever.
                            Image tnImage = LabelFormatThumbnail.Create(formatPath, Color.Gray, 100, 100);
                            object[] result = new object[2] { item, tnImage};
                            worker.ReportProgress(100, result);
                        }
                        catch
                        {
                            object[] result = new object[2] { item, null };
                            worker.ReportProgress(0, result);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a pool thread. Holding the engine lock serializes the previous format's close
        /// and the new open with other loaders and with the completion handler.
        /// </summary>
        private void formatLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            int formatIndex = (int)e.Argument;
            string message = "";
            lock (engine)
            {
                if (selectedIndex == formatIndex)
                {
                    try
                    {
                        if (format != null)
                        {
                            format.Close(SaveOptions.DoNotSaveChanges);
                        }

                        // A COM failure leaves format null, so the completion handler keeps
                        // printing disabled.
                        format = engine.Documents.Open(browsingFormats[formatIndex]);
                    }
                    catch (System.Runtime.InteropServices.COMException ex)
                    {
                        message = string.Format("Unable to open format: {0}\nReason: {1}", browsingFormats[formatIndex], ex.Message);
                        logger.Error("formatLoader_DoWork: " + message, ex);
                        format = null;
                    }
                }
            }
            // Invoke runs the message box on the UI thread and is called after the lock is
            // released, so the dialog does not hold the engine lock.
            if(message.Length > 0) Invoke(new DelegateShowMessageBox(ShowMessageBox), message);
        }

        /// <summary>
        /// Runs on the UI thread; printing is enabled only if the last load produced a format, and
        /// the busy indicator is hidden either way.
        /// </summary>
        private void formatLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lock (engine)
            {
                if (format != null)
                {
                    EnableControls(true);
                    picUpdatingFormat.Visible = false;
                }
                else picUpdatingFormat.Visible = false;
            }
        }

        private void EnableControls(bool enable)
        {
            btnPrint.Enabled = enable;
        }

        private void ShowMessageBox(string message)
        {
            MessageBox.Show(this, message, appName);
        }

        /// <summary>
        /// Shared by the menu item and button1. The print button state is rechecked even when the
        /// dialog is cancelled.
        /// </summary>
        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = "CSV файлы (*.csv)|*.csv|Все файлы (*.*)|*.*";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                OpenCsvFile(openFileDialog.FileName);
                initRange();
            }

            CheckEnableBtnPrint();
        }

        /// <summary>
        /// Auto mode (manual unchecked) sends an empty code; manual mode requires a selected item,
        /// and the thrown message is shown by btnPrint_Click.
        /// </summary>
        private string getCommodityNomenclature()
        {
            if (!checkBoxManualMode.Checked)
                return "";

            if (commodityNomenclatureItemBindingSource.Current == null)
                throw new Exception("Пустое поле ТН ВЭД");

            return (commodityNomenclatureItemBindingSource.Current as CommodityNomenclatureItem).Code.ToString();
        }

        /// <summary>
        /// The product type is required in both modes, even when its combo is hidden.
        /// </summary>
        private string getTypeProduct()
        {
            if (productTypeBindingSource.Current == null)
                throw new Exception("Пустое поле тип товара");

            return (productTypeBindingSource.Current as ProductType).Name.ToString();
        }

        /// <summary>
        /// Lines are read with Encoding.Default, the system code page on .NET Framework, and each
        /// becomes a DataForDataMatrix numbered from 1. An empty file gives a zero-length array,
        /// which initRange treats as nothing loaded.
        /// </summary>
        private void OpenCsvFile(string path)
        {
            try
            {
                lstDataMatrixes.Items.Clear();
                txtBxFile.Text = path;

                string[] data = File.ReadAllLines(path, Encoding.Default);

                arrayDataForDataMatrix = new DataForDataMatrix[data.Length];

                for (int i = 0; i < data.Length; i++)
                {
                    arrayDataForDataMatrix[i] = new DataForDataMatrix(data[i], i+1);

                    ListViewItem item = new ListViewItem(new string[]
                    {
                        arrayDataForDataMatrix[i].Data01,
                        arrayDataForDataMatrix[i].DataOther,
                    });
                    lstDataMatrixes.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                logger.Error("OpenCsvFile: " + ex.Message, ex);

                // On failure the array is set to null, while txtBxFile keeps the path and the list
                // keeps any rows added before the error.
                arrayDataForDataMatrix = null;
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// With codes loaded, both spinners get range 1..count and the full range, e.g. 250 lines
        /// gives 1 to 250 and "250" in the total box; otherwise the range controls are disabled.
        /// </summary>
        private void initRange()
        {
            if(!(arrayDataForDataMatrix is null) && arrayDataForDataMatrix.Length > 0)
            {
                nudStart.Enabled = true;
                nudEnd.Enabled = true;
                chBxPrintAll.Enabled = true;
                txtAllCount.Text = arrayDataForDataMatrix.Length.ToString();
                // nudEnd starts at 20000 in the designer; lowering its Maximum clamps the value,
                // and it is then set to the count explicitly.
                nudStart.Value = 1;
                nudStart.Minimum = nudEnd.Minimum = 1;
                nudStart.Maximum = nudEnd.Maximum = arrayDataForDataMatrix.Length;
                nudEnd.Value = arrayDataForDataMatrix.Length;
            }
            else
            {
                this.chBxPrintAll.Enabled = false;
                nudStart.Enabled = false;
                nudEnd.Enabled = false;
            }
        }

       private void btnGenerateCSV_Click(object sender, EventArgs e)
        {
            PuttingIntoCirculation(TypePuttingIntoCirculation.CSV, "CSV файлы (*.csv)|*.csv|Все файлы (*.*)|*.*");
        }

        private void btnGenerateXml_Click(object sender, EventArgs e)
        {
            PuttingIntoCirculation(TypePuttingIntoCirculation.XML, "XML файлы (*.xml)|*.xml|Все файлы (*.*)|*.*");
        }

        /// <summary>
        /// Codes must be loaded and the INN must be exactly 10 or 12 digits, e.g. "7701234567"
        /// passes and "77012" fails. The content is built before the save dialog, so cancelling
        /// discards it.
        /// </summary>
        private void PuttingIntoCirculation(TypePuttingIntoCirculation type, string filterFileDialog)
        {
            if (arrayDataForDataMatrix == null)
            {
                MessageBox.Show("Выберите csv файл с кодами маркировки", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Regex innPattern = new Regex("^(\\d{10}|\\d{12})$");
            string inn = txtINN.Text;
            if (!innPattern.IsMatch(inn))
            {
                MessageBox.Show("Инн должен состоять из 10 или 12 цифр", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string result = "";
            switch (type)
            {
                case TypePuttingIntoCirculation.XML:
                    result = VvodInOborot.generateXML(arrayDataForDataMatrix, inn);
                    break;

                case TypePuttingIntoCirculation.CSV:
                    result = VvodInOborot.generateCSV(arrayDataForDataMatrix, inn);
                    break;
            }
            saveFileDialog1.Filter = filterFileDialog;
            if (saveFileDialog1.ShowDialog() == DialogResult.Cancel)
                return;

            // Encoding.UTF8 writes the file with a byte-order mark.
            File.WriteAllText(saveFileDialog1.FileName, result, Encoding.UTF8);
            MessageBox.Show("Файл сохранен");
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            FormActivation form = new FormActivation();
            form.ShowDialog();
        }

        private void EnableVisualDemo(bool enable)
        {
            demoPanel.Visible = enable;

            demoLbl.Visible = enable;
        }

        /// <summary>
        /// Checked means the full range with both spinners locked; the checkbox is only enabled by
        /// initRange when codes are loaded, so the array is non-null here.
        /// </summary>
        private void chBxPrintAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chBxPrintAll.Checked)
            {
                nudStart.Value = 1;
                nudEnd.Value = arrayDataForDataMatrix.Length;
                nudStart.Enabled = false;
                nudEnd.Enabled = false;
            }
            else
            {
                nudStart.Enabled = true;
                nudEnd.Enabled = true;
            }
        }

        /// <summary>
        /// The previous mode is remembered so a failed switch can reselect its tab. Reselecting
        /// raises this handler again with that tab, which switches back to the old mode.
        /// </summary>
        private void tabControlMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            AppMode previousAppMode = Program.AppInfo.AppMode;
            bool haveBeenProblem = false;

            if (tabControlMode.SelectedTab == tabPageDirectlyMode)
            {
                try
                {
                    Program.AppInfo.AppMode = AppMode.DirectlyPrintMode;
                }
                catch (Exception ex)
                {
                    logger.Error("tabControlMode_SelectedIndexChanged: " + ex.Message, ex);
                    haveBeenProblem = true;
                    MessageBox.Show("Возникла проблема при переключении на режим печати на прямую");
                }
            }
            else if(tabControlMode.SelectedTab == tabPage2)
            {         
                // A null result is treated as BarTender not being installed, and the mode is not
                // changed.
                if (Program.GetVersionSoftwareInstalled("BarTender 2019") is null)
                {
                    MessageBox.Show("BarTender 2019 не установлен на компьютере");
                    haveBeenProblem = true;
                }
                else
                {
                    try
                    {
                        Program.AppInfo.AppMode = AppMode.BarTenderMode;
                    }
                    catch (Exception ex)
                    {
                        logger.Error("tabControlMode_SelectedIndexChanged: " + ex.Message, ex);

                        haveBeenProblem = true;
                        MessageBox.Show("Возникла проблема при переключении на режим печати через BarTender возможно BarTender версии 11.1/140669 не уcтановлен");
                    }
                }
            }

            if (haveBeenProblem)
            {
                switch (previousAppMode)
                {
                    case AppMode.BarTenderMode:
                        tabControlMode.SelectedTab = tabPage2;
                        break;
                    case AppMode.DirectlyPrintMode:
                        tabControlMode.SelectedTab = tabPageDirectlyMode;
                        break;
                }
                
            }

        }

        private void cboPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckEnableBtnPrint();
        }

        /// <summary>
        /// A size that allows EAN13 enables the checkbox and reapplies its current state to the
        /// extra-text fields. A size that does not allow it disables the checkbox but keeps its
        /// checked state, which btnPrint_Click ignores because it also requires Enabled.
        /// </summary>
        private void cmbBxLabelSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(!(cmbBxLabelSize.SelectedItem is null))
            {
                if ((cmbBxLabelSize.SelectedItem as SimpleSize).CanUseEAN13)
                {
                    chBxAddEAN13.Enabled = true;
                    chBxAddEAN13_CheckedChanged(sender, e);

                }
                else
                {
                    chBxAddEAN13.Enabled = false;
                    setEnableAdditionText(false);
                }
            }
            else
            {
                chBxAddEAN13.Checked = false;
                chBxAddEAN13.Enabled = false;
                setEnableAdditionText(false);
            }
        }

        private void setEnableAdditionText(bool enable)
        {
            txtBxAddingText1.Enabled = enable;
            txtBxAddingText2.Enabled = enable;
        }

        /// <summary>
        /// The dialog edits the bound list in place; ResetBindings refreshes the combo, and on OK
        /// the position moves to the chosen item.
        /// </summary>
        private void btnCommodityNomenclature_Click(object sender, EventArgs e)
        {
            var result = new FormCommodityNomenclature((List<CommodityNomenclatureItem>)commodityNomenclatureItemBindingSource.DataSource);
            DialogResult dialogResult = result.ShowDialog();

            commodityNomenclatureItemBindingSource.ResetBindings(true);

            if (dialogResult == DialogResult.OK)
            {
                var index = commodityNomenclatureItemBindingSource.IndexOf(result.ResultChoose);
                commodityNomenclatureItemBindingSource.Position = index;
            }
            // Mono clears the shown combo's selection when its list is replaced, whatever the position.
            cmbBxCommodityNomenclature.SelectedIndex = commodityNomenclatureItemBindingSource.Position;
        }

        private void btnClearNomenclature_Click(object sender, EventArgs e)
        {
            cmbBxCommodityNomenclature.SelectedItem = null;
        }

        /// <summary>
        /// Clearing gives a null selection, which btnPrint_Click passes on as an unset
        /// characteristic.
        /// </summary>
        private void btnClearCharacteristic_Click(object sender, EventArgs e)
        {
            cmbBxSex.SelectedItem = null;
        }

        private void btnClearProduced_Click(object sender, EventArgs e)
        {
            cmbBxProduced.SelectedItem = null;
        }

        private void btnProductType_Click(object sender, EventArgs e)
        {
            var result = new UI.Handbooks.FormProductType((List<ProductType>)productTypeBindingSource.DataSource);
            DialogResult dialogResult = result.ShowDialog();

            productTypeBindingSource.ResetBindings(true);

            if (dialogResult == DialogResult.OK)
            {
                var index = productTypeBindingSource.IndexOf(result.ResultChoose);
                productTypeBindingSource.Position = index;
            }
            // Mono clears the shown combo's selection when its list is replaced, whatever the position.
            cmbBxTypeProduct.SelectedIndex = productTypeBindingSource.Position;
        }

        /// <summary>
        /// EAN13 and the two extra lines are mutually exclusive on the label.
        /// </summary>
        private void chBxAddEAN13_CheckedChanged(object sender, EventArgs e)
        {
            setEnableAdditionText(!chBxAddEAN13.Checked);
        }

        /// <summary>
        /// The settings are replaced only when the dialog returns OK.
        /// </summary>
        private void сУЗAPIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UI.FormOMS formOMS = new UI.FormOMS(SettingsConnectionOMS);
            if(formOMS.ShowDialog() == DialogResult.OK)
            {
                SettingsConnectionOMS = formOMS.SettingsConnectionOMS;
            }
        }

        private void тестПринтераToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FormTest().ShowDialog();
        }

        /// <summary>
        /// The dialog gets a copy of the logging settings, so cancelling leaves Program.AppInfo
        /// unchanged.
        /// </summary>
        private void настройкиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UI.FormSettings form = new UI.FormSettings(new SettingsLoggingData()
            {
                Logging = Program.AppInfo.SettingsLoggingData.Logging,
                LoggingBeside = Program.AppInfo.SettingsLoggingData.LoggingBeside,
                LoggingPath = Program.AppInfo.SettingsLoggingData.LoggingPath,
            });

            if (form.ShowDialog() == DialogResult.OK)
            {
                Program.AppInfo.SettingsLoggingData = form.SettingsData;
            }
        }

        private void checkBoxManualMode_CheckedChanged(object sender, EventArgs e)
        {
            AutoModeCheck(checkBoxManualMode.Checked);
        }

        /// <summary>
        /// True (manual) shows the type, code, characteristic and produced selectors; false shows
        /// the product-name box and its fetch button. The name box and the type combo share one
        /// position, as do their buttons, so only one set shows at a time.
        /// </summary>
        private void AutoModeCheck(bool Checked)
        {
            label11.Visible = Checked;
            cmbBxTypeProduct.Visible = Checked;
            btnProductType.Visible = Checked;

            label13.Visible = Checked;
            cmbBxCommodityNomenclature.Visible = Checked;
            btnCommodityNomenclature.Visible = Checked;

            label9.Visible = Checked;
            cmbBxSex.Visible = Checked;
            btnClearCharacteristic.Visible = Checked;

            label10.Visible = Checked;
            cmbBxProduced.Visible = Checked;
            btnClearProduced.Visible = Checked;

            label18.Visible = !Checked;
            txtBxProductName.Visible = !Checked;
            btnGetProductName.Visible = !Checked;
        }

        /// <summary>
        /// Loops until a product card comes back without error. Missing settings or token open the
        /// setup form; the loop exits if they are still missing, that form was not confirmed, or no
        /// codes are loaded. The lookup uses only the first code.
        /// </summary>
        private void btnGetProductName_Click(object sender, EventArgs e)
        {
            DialogResult dialogResultFormOMS = DialogResult.OK;
            ApiHelper.ProductCard productCard;
            while (true)
            {
                if (SettingsConnectionOMS is null || SettingsConnectionOMS.Markirovka.Token is null)
                {
                    UI.FormSetupOMS form = new UI.FormSetupOMS(SettingsConnectionOMS);
                    DialogResult dialogResult = form.ShowDialog();
                    if (dialogResult == DialogResult.OK)
                    {
                        SettingsConnectionOMS = form.oms;
                    }
                    dialogResultFormOMS = dialogResult;
                    form.Dispose();
                }

                if ((SettingsConnectionOMS is null || SettingsConnectionOMS.Markirovka.Token is null) || dialogResultFormOMS != DialogResult.OK
                    || arrayDataForDataMatrix is null || arrayDataForDataMatrix.Length == 0)
                {
                    return;
                }

                productCard = ApiHelper.GetProductCard(new List<string> { arrayDataForDataMatrix[0].Data01CSData21 }, SettingsConnectionOMS.Markirovka);
                if (productCard.errorMessageN is null)
                {
                    break;
                }

                // After an error the settings are discarded for a fresh instance before the loop
                // runs again.
                MessageBox.Show(productCard.errorMessageN);
                SettingsConnectionOMS = new SettingsConnectionOMS();
            }
            txtBxProductName.Text = productCard.cisInfo.productName;
        }

        /// <summary>
        /// Reflows the name into lines of 15 characters joined by CRLF, e.g. 20 characters become
        /// 15 + CRLF + 5 (22 characters). Text of 15 characters or fewer is left untouched.
        /// </summary>
        private void txtBxProductName_TextChanged(object sender, EventArgs e)
        {
            if (txtBxProductName.Text.Length > 15)
            {
                string text = txtBxProductName.Text.Replace("\r", "").Replace("\n", "");

                int selectionStart = txtBxProductName.SelectionStart;

                int numInOneLine = 15;
                int maxLimit = 117;
                // Labels 40 high allow 151 characters instead of 117; the limit counts the
                // inserted CR and LF characters too.
                if ((cmbBxLabelSize.SelectedItem as SimpleSize).Height == 40)
                {
                    maxLimit = 151;
                }

                // One slot per full or partial line plus one, e.g. 30 characters give 3 slots: two
                // 15-character lines and an empty last one.
                string[] words = new string[text.Length / numInOneLine + 1];
                for (int i = 0; i < words.Length; i++)
                {
                    if (i * numInOneLine + numInOneLine < text.Length)
                        words[i] = text.Substring(i * numInOneLine, numInOneLine);
                    else
                        words[i] = text.Substring(i * numInOneLine, text.Length - i * numInOneLine);
                }

                for (int i = 0; i < words.Length; i++)
                {
                    // Every full line except the last slot gets CRLF, so exactly 30 characters end
                    // with a trailing line break.
                    if (words[i].Length == numInOneLine && i != words.Length - 1)
                    {
                        words[i] = words[i] + "\r\n";
                    }
                }

                string result = "";
                for (int i = 0; i < words.Length; i++)
                {
                    result += words[i];
                }

                // If the caret lands right after an inserted CR, it moves 2 to step past the CRLF
                // pair.
                if (selectionStart != 0 && result.Length > selectionStart && result[selectionStart - 1] == '\r')
                {
                    selectionStart += 2;
                }

                if (result.Length > maxLimit)
                {
                    result = result.Substring(0, maxLimit);
                }

                // The handler is detached while assigning so the assignment does not reenter it;
                // the caret is restored afterwards.
                txtBxProductName.TextChanged -= txtBxProductName_TextChanged;
                txtBxProductName.Text = result;
                txtBxProductName.TextChanged += txtBxProductName_TextChanged;
                txtBxProductName.SelectionStart = selectionStart;
            }
        }
    }
}
