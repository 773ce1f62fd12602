/*
 * Loads delimited bearing data from a file, the clipboard or an embedded resource, lets the user
 * map its columns to bearing fields, and saves the rows as custom lubrication bearings. Loading
 * has two stages: a read worker fills _CSVList with raw lines, and if it succeeds its completion
 * handler starts a parse worker. The parse worker marshals onto the UI thread to rebuild the list
 * view's columns and rows. Each column's Tag holds the context-menu item it is mapped to, and
 * ApplyLastLayout restores a saved mapping after each successful parse. After an import, the
 * mapping, separator, header flag and last file are written to a static layout config shared by
 * every instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Properties;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.Bearing
{
    public partial class frmBearingImport : Form
    {
        /// <summary>
        /// Static, so every instance of the dialog reads and writes the same layout. It is loaded
        /// in Load and by the BearingLayoutConfig getter, and saved in FormClosing only after an
        /// import.
        /// </summary>
        private static ImportLayoutConfig _BearingLayoutConfig;
        private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Bearing.BearingStrings", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Result slot for GetClipboardText. That method runs on a separate STA thread, so it
        /// cannot return the text directly and writes it here instead.
        /// </summary>
        private string _GetText = string.Empty;
        /// <summary>
        /// Result slot for ContainText, filled the same way from the STA thread.
        /// </summary>
        private bool _ContainText = false;

        /// <summary>
        /// Set only after ImportBtn_Click saves the rows. FormClosing checks it, so cancelling or
        /// closing without importing leaves the stored layout unchanged.
        /// </summary>
        private bool _Imported;
        private List<CSVSeparator> _separatorList = new List<CSVSeparator>();
        /// <summary>
        /// Separator character used by the last parse. FormClosing saves it to the layout config.
        /// </summary>
        private char _SelectedSeparator;
        private string _ImportFileName = string.Empty;
        /// <summary>
        /// Raw lines from the last read. The read worker fills it; ParseCSV and a separator change
        /// read it again, so a new separator reparses these lines without reading the source again.
        /// </summary>
        private List<string> _CSVList = new List<string>();
        private string _lastErrorMessage = string.Empty;
        /// <summary>
        /// First parsed row. headerBtn_CheckedChanged restyles it, whether or not it is a header.
        /// </summary>
        private ListViewItem _FirstItem;
        private ImportType _ImportType;
        /// <summary>
        /// Column whose header was clicked last. toolStripMenuItem_Click assigns the chosen menu
        /// item to it, so a menu click must follow a column click.
        /// </summary>
        private ColumnHeader _clickedColumn;
        private BackgroundWorker _bckReadInputDataWorker;
        private BackgroundWorker _bckParseDataWorker;
        /// <summary>
        /// None until an import starts. CbSeparator_SelectedIndexChanged uses it as a gate, so
        /// changing the separator before anything is loaded does not start a parse.
        /// </summary>
        private enum ImportType { None = 0, File = 1, Clipboard = 2 }
        /// <summary>
        /// Item type for the separator combo. The combo shows DisplayName, and the parse splits
        /// lines on Separator.
        /// </summary>
        private struct CSVSeparator
        {
            private char separator;
            private string displayName;
            public CSVSeparator(char _separator, string _displayName)
            {
                separator = _separator;
                displayName = _displayName;
            }
            public char Separator { get { return separator; } }
            public string DisplayName { get { return displayName; } }
        }
        /// <summary>
        /// KeyPreview lets the form receive Escape before the focused control does.
        /// </summary>
        public frmBearingImport(BearingBusinessLogic bearingManager)
        {
            InitializeComponent();
            KeyPreview = true;
            this.KeyDown += FrmBearingImport_KeyDown;
        }
        private void FrmBearingImport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the dialog only when no worker is running. During a parse it
                // requests cancellation, as the Cancel button does.
                if (_bckParseDataWorker.IsBusy)
                {
                    if (!_bckParseDataWorker.CancellationPending)
                    {
                        _bckParseDataWorker.CancelAsync();
                    }
                    return;
                }
                if (_bckReadInputDataWorker.IsBusy)
                {
                    return;
                }
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Every message is passed on to the base. Message 797 also re-enables the clipboard button
        /// only when the clipboard holds comma-separated-value text.
        /// </summary>
        protected override void WndProc(ref Message m)
        { 
            if (m.Msg == 797)
            {
                mnuImportClipboard.Enabled = Clipboard.ContainsText(TextDataFormat.CommaSeparatedValue);
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Saves where each field was mapped, or -1 for an unmapped field, together with the
        /// separator and header flag. The last file is kept only for file imports, so Load does not
        /// re-open a clipboard source on the next open.
        /// </summary>
        private void frmBearingImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_Imported)
            {
                _BearingLayoutConfig.ReferencePosition = IndexOfBearingAttribute( mnuBearingName ).ToString();
                _BearingLayoutConfig.OuterDiameterPosition = IndexOfBearingAttribute( mnuBearingOutterDiameter ).ToString();
                _BearingLayoutConfig.InnerDiameterPosition = IndexOfBearingAttribute( mnuBearingInnerDiameter ).ToString();
                _BearingLayoutConfig.WidthPosition = IndexOfBearingAttribute( mnuBearingWidth ).ToString();
                _BearingLayoutConfig.DescriptionPosition = IndexOfBearingAttribute(mnuBearingDescription).ToString();
                _BearingLayoutConfig.Separator = _SelectedSeparator.ToString() ;
                _BearingLayoutConfig.HeaderColumnName = headerBtn.Checked;
                if (_ImportType == ImportType.File)
                {
                    _BearingLayoutConfig.LastImportFile = _ImportFileName;
                }
                else
                {
                    _BearingLayoutConfig.LastImportFile = string.Empty;
                }
                SaveBearingConfiguration();
            }
        }

        /// <summary>
        /// Returns the index of the column mapped to item, or -1 if none is. Tags are compared with
        /// == on object, which is reference equality. A column therefore matches when it holds a
        /// menu item sharing item's boxed Tag, which in practice means item itself.
        /// </summary>
        private int IndexOfBearingAttribute(ToolStripMenuItem item)
        {
            int iCol = 0;
            foreach (ColumnHeader col in listView.Columns)
            {
                ToolStripMenuItem menuItem = col.Tag as ToolStripMenuItem;
                if (menuItem != null)
                {
                    if (menuItem.Tag == item.Tag)
                    {
                        return iCol;
                    }
                }
                iCol++;
            }
            return -1;
        }

        /// <summary>
        /// The config is read before the separator and header controls are restored from it.
        /// </summary>
        private void frmBearingImport_Load(object sender, EventArgs e)
        {
            this.Icon = Resources.SDTIcon;
            this.HelpButton = false;
            ReadBearingConfigurations();
            // Replaces the designer's tags with ints 1 to 5. CanImport and FillBearingValue read
            // them as 1 reference, 2 outer diameter, 3 inner diameter, 4 width and 5 description.
            // The draw handler treats any tag above 0 as mapped.
            mnuBearingName.Tag = 1;
            mnuBearingOutterDiameter.Tag = 2;
            mnuBearingInnerDiameter.Tag = 3;
            mnuBearingWidth.Tag = 4;
            mnuBearingDescription.Tag = 5;
            listView.View = View.Details;
            listView.FullRowSelect = true;
            listView.MultiSelect = false;
            listView.ColumnClick += ListView_ColumnClick;
            listView.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(listView_DrawColumnHeader);
            listView.DrawItem += ListView_DrawItem;
            listView.Columns.Clear();
            listView.Items.Clear();
            openFileDialog1.FileName = "";
            cbSeparator.Items.Add(new CSVSeparator(',', _ResManager.GetString("String30", BLShared.CurrentUICulture)));
            cbSeparator.Items.Add(new CSVSeparator(';', _ResManager.GetString("String31", BLShared.CurrentUICulture)));
            cbSeparator.Items.Add(new CSVSeparator('\t', _ResManager.GetString("String32", BLShared.CurrentUICulture)));
            cbSeparator.ValueMember = "Value";
            cbSeparator.DisplayMember = "DisplayName";
            // Selected before the SelectedIndexChanged handler is attached, so this initial choice
            // never triggers a parse.
            cbSeparator.SelectedIndex = 0;
            cbSeparator.SelectedIndexChanged += new EventHandler(this.CbSeparator_SelectedIndexChanged);
            // Clearing the designer's OK result keeps the Import button from closing the form by
            // itself. ImportBtn_Click sets the result and closes only after a successful save.
            ImportBtn.DialogResult = DialogResult.None;
            cmbBearingUnits.Items.Add(SensorBusinessLogic.BearingUnits.mm.GetHashCode(), "mm");
            cmbBearingUnits.Items.Add(SensorBusinessLogic.BearingUnits.inch.GetHashCode(), "inch");
            cmbBearingUnits.SelectedIndex = 0;
            _bckReadInputDataWorker = new BackgroundWorker();
            _bckReadInputDataWorker.WorkerSupportsCancellation = true;
            _bckReadInputDataWorker.DoWork += new DoWorkEventHandler(_bckReadInputDataWorker_DoWork);
            _bckReadInputDataWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bckReadInputDataWorker_RunWorkerCompleted);
            _bckParseDataWorker = new BackgroundWorker();
            _bckParseDataWorker.WorkerSupportsCancellation = true;
            _bckParseDataWorker.WorkerReportsProgress = true;
            _bckParseDataWorker.ProgressChanged += new ProgressChangedEventHandler(_bckParseDataWorker_ProgressChanged);
            _bckParseDataWorker.DoWork += new DoWorkEventHandler(_bckParseDataWorker_DoWork);
            _bckParseDataWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_bckParseDataWorker_RunWorkerCompleted);
            _ImportType = ImportType.None;
            toolStripProgressBar.Visible = false;
            toolStripLabelLastFile.Visible = false;
            toolStripLabelLastFile.Text = string.Empty;
            toolStripLabelLastFile.ForeColor = Color.MidnightBlue;
            // Selects the saved separator by its first character. If no entry matches, the combo
            // stays on index 0. The handler is attached by now, but _ImportType is still None, so
            // no parse starts.
            for (int i = 0; i < cbSeparator.Items.Count; i++)
            {
                if (((CSVSeparator)cbSeparator.Items[i]).Separator == _BearingLayoutConfig.Separator[0])
                {
                    cbSeparator.SelectedIndex = i;
                    break;
                }
            }

            headerBtn.Checked = _BearingLayoutConfig.HeaderColumnName;
            // Re-opens the last imported file automatically when it still exists. This uses the
            // "automatic" label text.
            if (File.Exists( _BearingLayoutConfig.LastImportFile ))
            {
                ImportFromFile( _BearingLayoutConfig.LastImportFile, true );
            }
        }

        private void FrmBearingImport_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            
        }

        /// <summary>
        /// Sets the bar to the reported percentage. DoEvents keeps the UI repainting.
        /// </summary>
        private void _bckParseDataWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            toolStripProgressBar.Value = e.ProgressPercentage;
            Application.DoEvents();
        }

        /// <summary>
        /// Runs on the UI thread after the parse. It hides the progress bar, shows the source label
        /// again, and applies the saved column mapping only when ParseCSV returned true. A false
        /// result shows _lastErrorMessage.
        /// </summary>
        void _bckParseDataWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.BeginInvoke((MethodInvoker)delegate() { this.Cursor = Cursors.Default; });
            toolStrip1.BeginInvoke((MethodInvoker)delegate()
            { 
                toolStripProgressBar.Visible = false; 
                toolStripProgressBar.Step = 0;
                toolStripLabelLastFile.Visible = true;
            });
            if (e.Cancelled)
            {
                listView.Clear();
            }
            else if (Convert.ToBoolean(e.Result) == false)
            {
                MessageBox.Show(_lastErrorMessage, _ResManager.GetString("String11", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                ApplyLastLayout();
            }
        }

        /// <summary>
        /// Shows the progress bar and busy cursor through BeginInvoke, because this runs on a
        /// worker thread. It then hands the result of ParseCSV to the completion handler.
        /// </summary>
        void _bckParseDataWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            toolStrip1.BeginInvoke((MethodInvoker)delegate()
            {
                toolStripLabelLastFile.Visible = false;
                toolStripProgressBar.Visible = true;
                toolStripProgressBar.Step = 0;
            });
            this.BeginInvoke((MethodInvoker)delegate() { this.Cursor = Cursors.AppStarting; });
            e.Result = ParseCSV();
        }
     

        /// <summary>
        /// Chains the stages: a successful read starts the parse worker. A failed read shows the
        /// exception text captured in DoWork and leaves the list as it was.
        /// </summary>
        void _bckReadInputDataWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.BeginInvoke((MethodInvoker)delegate() { this.Cursor = Cursors.Default; });
            if (Convert.ToBoolean(e.Result))
            {
                _bckParseDataWorker.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show(_lastErrorMessage, _ResManager.GetString("String11", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on a worker thread. Any exception is caught and turned into a false result with its
        /// message in _lastErrorMessage, so the completion handler decides what to show.
        /// </summary>
        void _bckReadInputDataWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.BeginInvoke((MethodInvoker)delegate() { this.Cursor = Cursors.AppStarting; });
            try
            {
                _lastErrorMessage = string.Empty;
                if (_ImportType == ImportType.File)
                {
                    FileStream fileStream = null;
                    StreamReader reader = null;
                    _CSVList.Clear();
                    // FileShare.ReadWrite lets the file be read while another program still has it
                    // open for writing. Every line is kept, including blank ones.
                    fileStream = new FileStream(_ImportFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    reader = new StreamReader(fileStream, Encoding.Default);
                    while (!reader.EndOfStream)
                    {
                        _CSVList.Add( reader.ReadLine() );
                    }
                    fileStream.Close();
                    reader.Close();
                }
                else if (_ImportType == ImportType.Clipboard)
                {
                    _CSVList.Clear();
                    // Clipboard access needs an STA thread and worker threads are not STA, so both
                    // calls go through helpers that run on a new STA thread.
                    if (ClipboardContainText()) 
                    {
                        string _ClipboardTest = ClipboardText();
                        if (_ClipboardTest.Length > 0)
                        {
                            // Splitting on both CR and LF with RemoveEmptyEntries turns CRLF pairs
                            // and blank lines into nothing. Unlike file reading, empty lines are
                            // dropped here.
                            foreach (string s in _ClipboardTest.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                _CSVList.Add(s);
                            }
                        }

                    }
                }
                e.Result = true;
            }
            catch (Exception ex)
            {
                _lastErrorMessage = ex.Message;
                e.Result = false;
            }
        }

        void GetClipboardText()
        {
            _GetText = Clipboard.GetText();
        }
        void ContainText()
        {
            _ContainText = Clipboard.ContainsText();
        }
        /// <summary>
        /// Starts an STA thread to query the clipboard and blocks until it finishes. The answer
        /// comes back through _ContainText.
        /// </summary>
        private bool ClipboardContainText()
        {
            Thread thread = new Thread(new ThreadStart(ContainText));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            return _ContainText;
        }
        /// <summary>
        /// Same pattern as ClipboardContainText, returning the text through _GetText.
        /// </summary>
        private string ClipboardText()
        {
            Thread thread = new Thread(new ThreadStart(GetClipboardText));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            return _GetText;
        }
        /// <summary>
        /// Reparses the lines already in _CSVList with the new separator. It does this only after
        /// an import has set _ImportType and when no parse is running. A parse started here also
        /// makes ImportFromResource's own IsBusy check skip a second start.
        /// </summary>
        private void CbSeparator_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((_ImportType != ImportType.None) && !_bckParseDataWorker.IsBusy)
            {
                _bckParseDataWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Opens the field menu for the clicked column. Only the entry already mapped to that
        /// column is checked.
        /// </summary>
        private void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            _clickedColumn = listView.Columns[e.Column];
            foreach (ToolStripMenuItem menuItem in contextMenuStrip.Items)
            {
                menuItem.Checked = (_clickedColumn.Tag == menuItem);
            }
            Point p = this.PointToClient(new Point(Control.MousePosition.X, Control.MousePosition.Y - listView.Top));
            contextMenuStrip.Show(listView, p);
        }

        /// <summary>
        /// Queues one column per field of the line, each with a placeholder header, 100 px wide and
        /// centred. For example, "6204;47;20;14" with ';' gives four columns. New columns have no
        /// Tag, so they draw orange until mapped.
        /// </summary>
        private void BuilColumns(string line, char separator)
        {
            foreach (string tmp in line.Split(separator))
            {
                listView.BeginInvoke((MethodInvoker)delegate()
                { 
                    ColumnHeader col = listView.Columns.Add(_ResManager.GetString("String25", BLShared.CurrentUICulture));
                    col.Tag = null;
                    col.Width = 100;
                    col.TextAlign = HorizontalAlignment.Center;
                });
            }

        }

        /// <summary>
        /// Sets the source and the label text, then starts the read worker. The parse follows from
        /// the read completion handler. automaticImport only selects the label wording.
        /// </summary>
        public void ImportFromFile(string fileName, bool automaticImport)
        {
            _ImportType = ImportType.File;
            _ImportFileName = fileName;
            if (automaticImport)
            {
                toolStripLabelLastFile.Text = string.Format(_ResManager.GetString("String40", BLShared.CurrentUICulture), fileName);
            }
            else
            {
                toolStripLabelLastFile.Text = string.Format(_ResManager.GetString("String41", BLShared.CurrentUICulture), fileName);
            }
            _bckReadInputDataWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Same flow as ImportFromFile, but the read worker splits the clipboard text into lines.
        /// </summary>
        public void ImportFromClipboard()
        {
            _ImportType = ImportType.Clipboard;
            _ImportFileName = string.Empty;
            toolStripLabelLastFile.Text = _ResManager.GetString("String42", BLShared.CurrentUICulture);
            _bckReadInputDataWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Loads the embedded bearing database directly into _CSVList without the read worker. It
        /// forces the header flag on and selects ';', then starts the parse unless the separator
        /// change already did. _ImportType is left as it is.
        /// </summary>
        public void ImportFromResource()
        {
            try
            {
                toolStripLabelLastFile.Tag = null;
                _CSVList.Clear();
                headerBtn.Checked = true;
                foreach( string s in Encoding.UTF8.GetString(Resources.bearing_database).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)) 
                {
                    _CSVList.Add(s);
                }
                for (int i = 0; i < cbSeparator.Items.Count; i++)
                {
                    if (((CSVSeparator)cbSeparator.Items[i]).Separator == ';')
                    {
                        cbSeparator.SelectedIndex = i;
                        break;
                    }
                }
                if (!_bckParseDataWorker.IsBusy)
                {
                    _bckParseDataWorker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error reading resource file", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on the parse worker, but all list-view work happens inside Invoke on the UI thread.
        /// It returns false only if an exception occurs, and stores the exception's message for the
        /// completion handler.
        /// </summary>
        private bool ParseCSV()
        {
            try
            {
                _FirstItem = null;
                // Fallback value until the queued read of the combo's selected separator runs on
                // the UI thread.
                _SelectedSeparator = ';';
                cbSeparator.BeginInvoke( (MethodInvoker)delegate()
                    {
                        _SelectedSeparator = ((CSVSeparator)cbSeparator.SelectedItem).Separator;
                    }
                );
                listView.Invoke((MethodInvoker)delegate()
                {
                    listView.Items.Clear();
                    listView.Columns.Clear();
                    if (_CSVList.Count > 0)
                    {
                        // The first line alone sets the column count. Later rows with more or
                        // fewer fields are added as they split.
                        BuilColumns(_CSVList[0], _SelectedSeparator);
                        listView.Refresh();
                        listView.BeginUpdate();
                        double totalItems = _CSVList.Count;
                        double itemIndex = 0;
                        foreach (string tmp in _CSVList)
                        {
                            // The loop runs on the UI thread. The DoEvents call further down lets
                            // Cancel or Escape be handled during the loop, which sets this flag
                            // and clears the list.
                            if (_bckParseDataWorker.CancellationPending)
                            {
                                listView.Clear();
                                break;
                            }
                            // Progress is computed before the row is added. For example, with 200
                            // lines, index 50 gives 50*100/200 = 25.
                            int percent = (int)((itemIndex * 100) / totalItems);
                            toolStripProgressBar.Value = percent;
                            string[] subItems = tmp.Split(_SelectedSeparator);
                            // Double quotes are stripped from every field, so "\"6204\"" shows as
                            // 6204. Quoted fields containing the separator are still split.
                            ListViewItem item = new ListViewItem(subItems[0].Replace("\"", ""));
                            for (int i = 1; i < subItems.Count(); i++)
                            {
                                item.SubItems.Add(subItems[i].Replace("\"", ""));
                            }
                            if (itemIndex == 0)
                            {
                                _FirstItem = item;
                            }
                            // Styles row 0 as a header when the box is checked. The row is still
                            // added, and ImportBtn_Click skips it at save time.
                            if ((headerBtn.Checked) && (itemIndex == 0))
                            {
                                item.BackColor = SystemColors.Control;
                                item.ForeColor = Color.DodgerBlue;
                            }
                            listView.Items.Add(item);
                            itemIndex++;
                            Application.DoEvents();
                        }
                        listView.EndUpdate();
                    }
                });

                return true;
            }
            catch (Exception ex)
            {
                _lastErrorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Maps _clickedColumn to the chosen field: its Tag becomes the menu item and its header
        /// takes the item's text. A previous mapping of the same field to another column is not
        /// removed by this method.
        /// </summary>
        private void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem senderMenuItem = (ToolStripMenuItem)sender;
            senderMenuItem.Checked = true;
            _clickedColumn.Tag = senderMenuItem;
            _clickedColumn.Text = senderMenuItem.Text;
            foreach(ToolStripMenuItem menuItem in contextMenuStrip.Items)
            {
                if (menuItem != senderMenuItem)
                {
                    menuItem.Checked = false;
                }
                else 
                {
                    Convert.ToInt16(menuItem.Tag);
                }
            }
        }

        /// <summary>
        /// For each field, a saved position is applied only if it parses and falls inside the
        /// current column count. For example, "2" with 4 columns maps column 2. Saved "-1" for an
        /// unmapped field, or "7", is skipped.
        /// </summary>
        private void ApplyLastLayout()
        {
            if (_BearingLayoutConfig != null)
            {
                int pos = -1;
                if ((int.TryParse(_BearingLayoutConfig.ReferencePosition, out pos) == true) && (pos >= 0) && (pos < listView.Columns.Count))
                {
                    listView.Columns[pos].Tag = mnuBearingName;
                    listView.Columns[pos].Text = mnuBearingName.Text;
                    listView.Columns[pos].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                }

                pos = -1;
                if ((int.TryParse(_BearingLayoutConfig.OuterDiameterPosition, out pos) == true) && (pos >= 0) && (pos < listView.Columns.Count))
                {
                    listView.Columns[pos].Tag = mnuBearingOutterDiameter;
                    listView.Columns[pos].Text = mnuBearingOutterDiameter.Text;
                    listView.Columns[pos].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                }
                 
                pos = -1;
                if ((int.TryParse(_BearingLayoutConfig.InnerDiameterPosition, out pos) == true) && (pos >= 0) && (pos < listView.Columns.Count))
                {
                    listView.Columns[pos].Tag = mnuBearingInnerDiameter;
                    listView.Columns[pos].Text = mnuBearingInnerDiameter.Text;
                    listView.Columns[pos].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                }

                pos = -1;
                if ((int.TryParse(_BearingLayoutConfig.WidthPosition, out pos) == true) && (pos >= 0) && (pos < listView.Columns.Count))
                {
                    listView.Columns[pos].Tag = mnuBearingWidth;
                    listView.Columns[pos].Text = mnuBearingWidth.Text;
                    listView.Columns[pos].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                }

                pos = -1;
                if ((int.TryParse(_BearingLayoutConfig.DescriptionPosition, out pos) == true) && (pos >= 0) && (pos < listView.Columns.Count))
                {
                    listView.Columns[pos].Tag = mnuBearingDescription;
                    listView.Columns[pos].Text = mnuBearingDescription.Text;
                    listView.Columns[pos].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                }
            }
        }


        /// <summary>
        /// Reference, outer diameter, inner diameter and width must each be mapped to some column;
        /// description is optional. The first missing field, checked in that order, shows its
        /// message and stops the import.
        /// </summary>
        private bool CanImport()
        {
            bool bRefPosFound = false;
            bool bOuterDiamPosFound = false;
            bool bInnerDiamPosFound = false;
            bool bWidthPosFound = false;

            //Check that all params have been selected
            foreach (ColumnHeader col in listView.Columns)
            {
                ToolStripMenuItem menuItem = col.Tag as ToolStripMenuItem;
                if (menuItem != null)
                {
                    if (Convert.ToInt16(menuItem.Tag) == 1)
                    {
                        bRefPosFound = true;
                    }
                    else if (Convert.ToInt16(menuItem.Tag) == 2)
                    {
                        bOuterDiamPosFound = true;
                    }
                    else if (Convert.ToInt16(menuItem.Tag) == 3)
                    {
                        bInnerDiamPosFound = true;
                    }
                    else if (Convert.ToInt16(menuItem.Tag) == 4)
                    {
                        bWidthPosFound = true;
                    }
                }
            }
            if (!bRefPosFound)
            {
                MessageBox.Show(_ResManager.GetString("String21", BLShared.CurrentUICulture), _ResManager.GetString("String9", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!bOuterDiamPosFound)
            {
                MessageBox.Show(_ResManager.GetString("String22", BLShared.CurrentUICulture), _ResManager.GetString("String9", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!bInnerDiamPosFound)
            {
                MessageBox.Show(_ResManager.GetString("String23", BLShared.CurrentUICulture), _ResManager.GetString("String9", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (!bWidthPosFound)
            {
                MessageBox.Show(_ResManager.GetString("String24", BLShared.CurrentUICulture), _ResManager.GetString("String9", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// When the units combo's value is 1, the value is divided by BLShared.InchesPerSec. Any
        /// other value passes through unchanged. Errors are rethrown as SDTException with this form
        /// and method named.
        /// </summary>
        public double ConvertBearingValue(double bearingValue) 
        { 
            try
            {
                double _Value = bearingValue;
                if (Convert.ToInt32(cmbBearingUnits.Value) == 1)  //inch
                {
                    _Value = _Value / BLShared.InchesPerSec;   //convert to mm
                }
                return _Value;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "frmBearingImport", "ConvertBearingValue(double bearingValue)");
            }
        }

        /// <summary>
        /// Copies each mapped column's cell into the bearing. A row shorter than the column index
        /// gives an empty string, which becomes 0 for numeric fields.
        /// </summary>
        private void FillBearingValue(ListViewItem item, Bearing _Bearing, ListView.ColumnHeaderCollection columns)
        {
            foreach (ColumnHeader col in listView.Columns)
            {
                ToolStripMenuItem menuItem = col.Tag as ToolStripMenuItem;
                if (menuItem != null)
                {
                    string value = (col.Index < item.SubItems.Count) ? item.SubItems[col.Index].Text : string.Empty;
                    if (Convert.ToInt16(menuItem.Tag) == 1)
                    {
                        _Bearing.Reference = value;
                    }
                    else if (Convert.ToInt16(menuItem.Tag) == 2)
                    {
                        _Bearing.OuterDiameter = ConvertBearingValue(ConvertToDouble(value));
                    }
                    else if (Convert.ToInt16(menuItem.Tag) == 3)
                    {
                        _Bearing.InnerDiameter = ConvertBearingValue(ConvertToDouble(value));
                    }
                    else if (Convert.ToInt16(menuItem.Tag) == 4)
                    {
                        _Bearing.Width = ConvertBearingValue(ConvertToDouble(value));
                    }
                    else if (Convert.ToInt16(menuItem.Tag) == 5)
                    {
                        _Bearing.Description = value;
                    }
                }
            }

        }

        /// <summary>
        /// Commas become dots before an invariant-culture parse, so "12,5" and "12.5" both give
        /// 12.5. Text that still fails to parse, such as "abc" or an empty cell, gives 0.
        /// </summary>
        private double ConvertToDouble(string text)
        {
            string str = text.Replace(",", ".");
            double result;
            if (Double.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            return 0;
        }

        /// <summary>
        /// Makes two passes over the rows. The first finds existing bearings by reference so the
        /// user can be warned. The second saves rows, skipping the header and any row matched to a
        /// default bearing.
        /// </summary>
        private void ImportBtn_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (CanImport())
                {
                    // Existing lubrication bearings; the rows are matched against them by
                    // reference.
                    List<Bearing> _BearingList = BearingBusinessLogic.GetBearingList(BearingBusinessLogic.BearingType.btLubrication);
                    int existingBearingCount = 0;
                    int resetToDefaultCount = 0;
                    foreach (ListViewItem item in listView.Items)
                    {
                        item.Font = new Font(item.Font, FontStyle.Regular);
                        // Matching uses the text of the column mapped to the reference, compared
                        // case-insensitively. A matched bearing is kept in item.Tag for the save loop.
                        int refIndex = IndexOfBearingAttribute(mnuBearingName);
                        string refText = (refIndex >= 0 && refIndex < item.SubItems.Count) ? item.SubItems[refIndex].Text : string.Empty;
                        Bearing bearing = _BearingList.Find(b => b.Reference.ToLower() == refText.ToLower());
                        if (bearing != null)
                        {
                            if (bearing.Status == BLShared.BearingStatusEnum.bsDefault)
                            {
                                resetToDefaultCount++;
                            }
                            else
                            {
                                existingBearingCount++;
                            }
                            item.Tag = bearing;
                        }
                    }

                    // With existing custom matches the user must confirm with Yes, and the
                    // default-bearing count is appended to the question. With only default matches
                    // there is just an information box. No means nothing is saved.
                    string message = string.Empty;
                    if (existingBearingCount > 0)
                    {
                        message = _ResManager.GetString("String26", BLShared.CurrentUICulture);
                        if (resetToDefaultCount > 0)
                        {
                            message += Environment.NewLine + string.Format(_ResManager.GetString("String39", BLShared.CurrentUICulture), resetToDefaultCount);
                        }
                        if (MessageBox.Show(message, _ResManager.GetString("String9", BLShared.CurrentUICulture), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    else if (resetToDefaultCount > 0)
                    {
                        MessageBox.Show(string.Format(_ResManager.GetString("String39", BLShared.CurrentUICulture), resetToDefaultCount), _ResManager.GetString("String9", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Example: rows are a header, A matching a custom bearing, B with no match,
                    // and C matching a default. A is updated, B is created, C and the header are
                    // skipped, giving created 1 and updated 1.
                    int createdBearingCount = 0;
                    int updatedBearingCount = 0;
                    bool firstItem = true;
                    BearingBusinessLogic _BearingBusinessLogic = new BearingBusinessLogic();
                    foreach (ListViewItem item in listView.Items)
                    {
                        if (firstItem)
                        {
                            firstItem = false;
                            if (headerBtn.Checked)
                            {
                                continue;
                            }
                        }
                        // Rows matched to a default bearing are not saved. Every other row builds
                        // a new custom bearing that SaveOrUpdateUserBearing stores.
                        if ((item.Tag == null) || ((item.Tag as Bearing).Status != BLShared.BearingStatusEnum.bsDefault))
                        {
                            var _Bearing = new Bearing( BLShared.BearingStatusEnum.bsCustom, BearingBusinessLogic.BearingType.btLubrication );
                            FillBearingValue(item, _Bearing, listView.Columns);
                            // Rows with an empty reference are not saved and not counted.
                            if (_Bearing.Reference != string.Empty)
                            {
                                _BearingBusinessLogic.SaveOrUpdateUserBearing(_Bearing);
                                if (item.Tag != null)
                                {
                                    updatedBearingCount++;
                                }
                                else
                                {
                                    createdBearingCount++;
                                }
                            }
                        }
                    }
                    // Refreshes the shared bearing cache so other views see the saved rows.
                    // _Imported is then set so FormClosing stores this layout.
                    BearingBusinessLogic.RefreshBearingListCache();
                    MessageBox.Show(string.Format(_ResManager.GetString("String27", BLShared.CurrentUICulture), createdBearingCount) + Environment.NewLine +
                        string.Format(_ResManager.GetString("String28", BLShared.CurrentUICulture), updatedBearingCount), _ResManager.GetString("String9", BLShared.CurrentUICulture),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    _Imported = true;
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, _ResManager.GetString("String11", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void mnuImportFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ImportFromFile(openFileDialog1.FileName,false);
            }
        }

        private void mbuImportClipboard_Click(object sender, EventArgs e)
        {
            ImportFromClipboard();
        }

        /// <summary>
        /// While a parse runs, the button only requests cancellation once and the dialog stays
        /// open. Otherwise it closes with Cancel.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            if (_bckParseDataWorker.IsBusy)
            {
                if (!_bckParseDataWorker.CancellationPending)
                {
                    _bckParseDataWorker.CancelAsync();
                }
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Only restyles the first row; it does not reparse. The save loop reads the box at click
        /// time to decide whether to skip that row.
        /// </summary>
        private void headerBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (_FirstItem != null)
            {
                if (headerBtn.Checked)
                {
                    _FirstItem.BackColor = SystemColors.Control;
                    _FirstItem.ForeColor = Color.DodgerBlue;
                    _FirstItem.Font = new Font(listView.Font, FontStyle.Italic);
                }
                else
                {
                    _FirstItem.BackColor = listView.BackColor;
                    _FirstItem.ForeColor = listView.ForeColor;
                    _FirstItem.Font = listView.Font;
                }
                listView.Refresh();
            }
        }

        /// <summary>
        /// OwnerDraw is on for the custom headers, so rows must be drawn here. DrawDefault hands
        /// them back to the system drawing.
        /// </summary>
        private void ListView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Headers mapped to a field (tag above 0) are drawn bold in midnight blue. Unmapped
        /// headers, and those mapped to the item tagged 0, are drawn bold in dark orange.
        /// </summary>
        void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            using (Font boldFont = new Font(listView.Font, FontStyle.Bold))
            {
                e.DrawBackground();
                ToolStripMenuItem menuItem = e.Header.Tag as ToolStripMenuItem;
                if ((menuItem != null) && (Convert.ToInt32(menuItem.Tag) > 0))
                {
                    e.Graphics.DrawString(e.Header.Text, boldFont, Brushes.MidnightBlue, e.Bounds, new StringFormat { Alignment = StringAlignment.Center });
                }
                else
                {
                    e.Graphics.DrawString(e.Header.Text, boldFont, Brushes.DarkOrange, e.Bounds, new StringFormat { Alignment = StringAlignment.Center });
                }
            }
        }
        /// <summary>
        /// The config is static and shared by every instance of the dialog. A missing file gives
        /// defaults of ';' and a header row. A read failure is only logged and leaves the previous
        /// value, or the same defaults if there was none.
        /// </summary>
        public static void ReadBearingConfigurations()
        {
            try
            {
                if (File.Exists(BLShared.BearingConfigFileName))
                {
                    Stream stream = null;
                    var serializer = new XmlSerializer(typeof(ImportLayoutConfig));
                    stream = new FileStream(BLShared.BearingConfigFileName, FileMode.Open);
                    _BearingLayoutConfig = (ImportLayoutConfig)serializer.Deserialize(stream);
                    stream.Close();
                }
                else
                {
                    _BearingLayoutConfig = new ImportLayoutConfig();
                    _BearingLayoutConfig.Separator = ";" ;
                    _BearingLayoutConfig.HeaderColumnName = true;
                }
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
                if (_BearingLayoutConfig == null)
                {
                    _BearingLayoutConfig = new ImportLayoutConfig();
                    _BearingLayoutConfig.Separator = ";" ;
                    _BearingLayoutConfig.HeaderColumnName = true;
                }
            }
        }

        /// <summary>
        /// Overwrites the config file with the current layout and does nothing when no layout has
        /// been read. Failures are only logged, so closing the dialog never fails because of them.
        /// </summary>
        public static void SaveBearingConfiguration()
        {
            try
            {
                if (_BearingLayoutConfig == null) return;

                var serializer = new XmlSerializer(typeof(ImportLayoutConfig));
                TextWriter writer = new StreamWriter(BLShared.BearingConfigFileName);
                serializer.Serialize(writer, _BearingLayoutConfig);
                writer.Close();
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error occured while saving bearing config settings \n" + ex.Message, Log.Level.Error);	
            }
        }
        /// <summary>
        /// Reads the config on first access, so callers outside the dialog get the stored layout
        /// without opening the form.
        /// </summary>
        public static ImportLayoutConfig BearingLayoutConfig
        {
            get
            {
                if (_BearingLayoutConfig == null) ReadBearingConfigurations();
                return _BearingLayoutConfig;
            }
        }
        private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }
    }
}
