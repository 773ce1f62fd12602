/*
 * Shows the lubrication bearings in a list where the user can search, add, edit, delete or import
 * them, and can optionally pick one. On load the bearings from BearingBusinessLogic are copied
 * into _BearingList, which stays the full list. FillBearingList and the search handler both
 * rebuild the listView rows from that list, and each row keeps its Bearing in Tag, so selection,
 * edit and delete read the object back from the row. Add, edit and delete save through
 * _BearingManager and then patch the list or the rows, while import reloads everything. In
 * selection mode the Select button closes the dialog with OK, and the caller then reads
 * SelectedBearing.
 */
using Infragistics.Win;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.Bearing
{
    public class frmBearing : Form
    {
        #region Private members
        /// <summary>
        /// Supplies the message box texts, which are always looked up with
        /// BLShared.CurrentUICulture.
        /// </summary>
        private ResourceManager _ResManager = new("UltraWave_Suite.Bearing.BearingStrings", System.Reflection.Assembly.GetExecutingAssembly());
        private BearingBusinessLogic _BearingManager = new();
        /// <summary>
        /// When false, the Select button is hidden, so the dialog only manages bearings and cannot
        /// return a choice.
        /// </summary>
        private bool m_SelectionBearingMode = true;
        /// <summary>
        /// Holds a bearing to preselect, set through the SelectedBearing setter before the form
        /// loads; on load the row with the same Reference is selected.
        /// </summary>
        private Bearing? _SelectedBearing = null;
        /// <summary>
        /// The parent shows a wait cursor from the constructor until frmBearing_Load finishes
        /// filling the list.
        /// </summary>
        private Form? _ParentForm;
        /// <summary>
        /// Optional starting search text; it is applied on load only after the list is filled, so
        /// that its TextChanged filter has rows to work on.
        /// </summary>
        private string _FilterName;
        /// <summary>
        /// Full bearing list; after a search the list view may show only some of these rows.
        /// </summary>
        private List<Bearing> _BearingList = new();
        #endregion
        #region Public members
        /// <summary>
        /// The unit from SensorBusinessLogic is appended in parentheses to headers 1 to 3, the
        /// outer diameter, inner diameter and width columns in designer order. This code assumes
        /// those column positions.
        /// </summary>
        public frmBearing(Form parentForm, bool selectionBearingMode, string filterName = null)
        {
            InitializeComponent();
            _ParentForm = parentForm;
            if (_ParentForm != null)
                _ParentForm.Cursor = Cursors.WaitCursor;
            m_SelectionBearingMode = selectionBearingMode;
            // Stays disabled until listView raises its first SelectedIndexChanged event.
            selectBtn.Enabled = false;
            selectBtn.Visible = m_SelectionBearingMode;
            // Mono sizes a tool-strip text box to its text, which left the empty search box no width.
            crToolStripTextBoxSearch.TextBox.MinimumSize = new Size(150, 0);
            _FilterName = filterName;
            listView.Items.Clear();
            // Rows added by FillBearingList get a regular font of their own, so the bold setting
            // shows mainly on the headers.
            listView.Font = new Font(listView.Font, FontStyle.Bold);
            listView.Columns[1].Text += "(" + SensorBusinessLogic.BearingMeasureUnit() + ")";
            listView.Columns[2].Text += "(" + SensorBusinessLogic.BearingMeasureUnit() + ")";
            listView.Columns[3].Text += "(" + SensorBusinessLogic.BearingMeasureUnit() + ")";
        }

        /// <summary>
        /// Disposes the designer container before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Designer generated code
        private System.ComponentModel.IContainer? components = null;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button selectBtn;
        private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonEdit;
        private System.Windows.Forms.ToolStripButton toolStripButtonDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton mnuImportBearing;
        private System.Windows.Forms.ToolStripButton mnuExportBearing;
        private System.Windows.Forms.ToolStrip toolStripAction;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripButton1;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader kName;
        private System.Windows.Forms.ColumnHeader kOD;
        private System.Windows.Forms.ColumnHeader kID;
        private System.Windows.Forms.ColumnHeader kWidth;
        private System.Windows.Forms.ColumnHeader kType;
        private System.Windows.Forms.ToolStripTextBox crToolStripTextBoxSearch;


        //Required method for Designer support - do not modify
        //the contents of this method with the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBearing));
            this.panelBottom = new System.Windows.Forms.Panel();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.selectBtn = new System.Windows.Forms.Button();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuImportBearing = new System.Windows.Forms.ToolStripButton();
            this.mnuExportBearing = new System.Windows.Forms.ToolStripButton();
            this.toolStripAction = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripLabel();
            this.crToolStripTextBoxSearch = new System.Windows.Forms.ToolStripTextBox();
            this.listView = new System.Windows.Forms.ListView();
            this.kName = new System.Windows.Forms.ColumnHeader();
            this.kOD = new System.Windows.Forms.ColumnHeader();
            this.kID = new System.Windows.Forms.ColumnHeader();
            this.kWidth = new System.Windows.Forms.ColumnHeader();
            this.kType = new System.Windows.Forms.ColumnHeader();
            this.panelBottom.SuspendLayout();
            this.toolStripAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.CancelBtn);
            this.panelBottom.Controls.Add(this.selectBtn);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // selectBtn
            // 
            resources.ApplyResources(this.selectBtn, "selectBtn");
            this.selectBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.selectBtn.Name = "selectBtn";
            this.selectBtn.UseVisualStyleBackColor = true;
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAdd.Image = global::UltraWave_Suite.Properties.Resources.Add_32x32;
            resources.ApplyResources(this.toolStripButtonAdd, "toolStripButtonAdd");
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Click += new System.EventHandler(this.btn_addBearing_Click);
            // 
            // toolStripButtonEdit
            // 
            this.toolStripButtonEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEdit.Image = global::UltraWave_Suite.Properties.Resources.Edit_doc_32x32;
            resources.ApplyResources(this.toolStripButtonEdit, "toolStripButtonEdit");
            this.toolStripButtonEdit.Name = "toolStripButtonEdit";
            this.toolStripButtonEdit.Click += new System.EventHandler(this.btn_editBearing_Click);
            // 
            // toolStripButtonDel
            // 
            this.toolStripButtonDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDel.Image = global::UltraWave_Suite.Properties.Resources.delete_2_32;
            resources.ApplyResources(this.toolStripButtonDel, "toolStripButtonDel");
            this.toolStripButtonDel.Name = "toolStripButtonDel";
            this.toolStripButtonDel.Click += new System.EventHandler(this.btn_deleteBearing_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // mnuImportBearing
            // 
            this.mnuImportBearing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuImportBearing.Image = global::UltraWave_Suite.Properties.Resources.download_doc_32x32;
            resources.ApplyResources(this.mnuImportBearing, "mnuImportBearing");
            this.mnuImportBearing.Name = "mnuImportBearing";
            this.mnuImportBearing.Click += new System.EventHandler(this.mnuImportBearing_Click);
            // 
            // mnuExportBearing
            // 
            this.mnuExportBearing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mnuExportBearing.Image = global::UltraWave_Suite.Properties.Resources.upload_doc_32x32;
            resources.ApplyResources(this.mnuExportBearing, "mnuExportBearing");
            this.mnuExportBearing.Name = "mnuExportBearing";
            this.mnuExportBearing.Click += new System.EventHandler(this.mnuExportBearing_Click);
            // 
            // toolStripAction
            // 
            this.toolStripAction.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.toolStripAction, "toolStripAction");
            this.toolStripAction.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripAction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAdd,
            this.toolStripButtonEdit,
            this.toolStripButtonDel,
            this.toolStripSeparator1,
            this.mnuImportBearing,
            this.mnuExportBearing,
            this.toolStripSeparator2,
            this.toolStripButton1,
            this.crToolStripTextBoxSearch});
            this.toolStripAction.Name = "toolStripAction";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Name = "toolStripButton1";
            // 
            // crToolStripTextBoxSearch
            // 
            resources.ApplyResources(this.crToolStripTextBoxSearch, "crToolStripTextBoxSearch");
            this.crToolStripTextBoxSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crToolStripTextBoxSearch.Name = "crToolStripTextBoxSearch";
            this.crToolStripTextBoxSearch.TextChanged += new System.EventHandler(this.crToolStripTextBoxSearch_TextChanged);
            // 
            // listView
            // 
            this.listView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.kName,
            this.kOD,
            this.kID,
            this.kWidth,
            this.kType});
            resources.ApplyResources(this.listView, "listView");
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HideSelection = false;
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.ShowGroups = false;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_ColumnClick);
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // kName
            // 
            resources.ApplyResources(this.kName, "kName");
            // 
            // kOD
            // 
            resources.ApplyResources(this.kOD, "kOD");
            // 
            // kID
            // 
            resources.ApplyResources(this.kID, "kID");
            // 
            // kWidth
            // 
            resources.ApplyResources(this.kWidth, "kWidth");
            // 
            // kType
            // 
            resources.ApplyResources(this.kType, "kType");
            // 
            // frmBearing
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelBtn;
            this.Controls.Add(this.listView);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.toolStripAction);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBearing";
            this.Load += new System.EventHandler(this.frmBearing_Load);
            this.panelBottom.ResumeLayout(false);
            this.toolStripAction.ResumeLayout(false);
            this.toolStripAction.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region Methods
        /// <summary>
        /// The steps run in a fixed order: load the bearings, fill the list, apply the search text,
        /// preselect, then restore the parent cursor. The double-click handler is attached here,
        /// not in the designer.
        /// </summary>
        private void frmBearing_Load(object? sender, EventArgs e)
        {
            this.Icon = Properties.Resources.GARRALIAIcon;
            mnuExportBearing.Visible = false;

            listView.DoubleClick += new EventHandler(ListView1_DoubleClick);
            // Only btLubrication bearings are loaded, both here and in the import reload.
            _BearingList.AddRange(BearingBusinessLogic.GetBearingList(BearingBusinessLogic.BearingType.btLubrication));
            // Selecting row 0 raises SelectedIndexChanged, which enables the Select button
            // whenever the list has rows.
            FillBearingList(0);
            if (_FilterName != null)
            {
                // Setting Text raises TextChanged, which replaces the rows with only the matching
                // ones.
                crToolStripTextBoxSearch.Text = _FilterName;
            }
            if (_SelectedBearing != null) // If defined for edit mode
            {
                // Runs after filtering, so if the bearing was filtered out, no row matches and the
                // selection is left as it is.
                SetSelectBearing(_SelectedBearing.Reference);
            }
            if (_ParentForm != null)
            {
                _ParentForm.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Rebuilds every row from _BearingList and then selects SelectedIndex. When the list is
        /// not empty, the caller must pass an index inside it. The name and type columns fit their
        /// content, and the numeric columns fit their headers. The search box text is not applied
        /// here, so all bearings show even if a filter was typed.
        /// </summary>
        private void FillBearingList(int SelectedIndex)
        {
            listView.Items.Clear();
            listView.BeginUpdate();
            for (int i = 0; i < _BearingList.Count; i++)
            {
                ListViewItem lvItem = new(new string[] { _BearingList[i].Reference, _BearingList[i].DisplayOuterDiameter.ToString(), _BearingList[i].DisplayInnerDiameter.ToString(), _BearingList[i].DisplayWidth.ToString(), _BearingList[i].Description });
                lvItem.Tag = _BearingList[i];

                lvItem.Font = new Font(listView.Font, FontStyle.Regular);
                listView.Items.Add(lvItem);
            }
            listView.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            listView.Columns[1].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            listView.Columns[2].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            listView.Columns[3].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            listView.Columns[4].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            listView.EndUpdate();
            // Guards the empty list, where Items[SelectedIndex] would throw.
            if (_BearingList.Count > 0)
            {
                listView.Items[SelectedIndex].Selected = true;
            }
        }
        /// <summary>
        /// The getter reads the selected row's Tag, not _SelectedBearing. The setter only stores
        /// the target to preselect on load, so a value that was set is not what the getter returns.
        /// </summary>
        public Bearing? SelectedBearing
        {
            get
            {
                if (listView.SelectedItems.Count == 1 && listView.SelectedItems[0].Tag != null)
                    return (listView.SelectedItems[0].Tag as Bearing);
                else
                    return null;
            }
            set
            {
                _SelectedBearing = value;
            }
        }
        /// <summary>
        /// Compares References with string ==, so the match is exact and case-sensitive. Only the
        /// first match is selected, and if nothing matches nothing changes. Select() moves focus to
        /// the list view.
        /// </summary>
        private void SetSelectBearing(string bearingName)
        {
            for (int i = 0; i < listView.Items.Count; i++)
                if ((listView.Items[i].Tag as Bearing).Reference == bearingName)
                {
                    listView.SelectedItems.Clear();
                    listView.Items[i].Selected = true;
                    listView.EnsureVisible(listView.Items[i].Index);
                    listView.Select();
                    return;
                }
        }
        /// <summary>
        /// Finds a row by BearingID rather than by reference, and returns -1 when no visible row
        /// holds that bearing.
        /// </summary>
        private int IndexOfBearing(Bearing bearing)
        {
            for (int i = 0; i < listView.Items.Count; i++)
            {
                if ((listView.Items[i].Tag as Bearing).BearingID == bearing.BearingID)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Does nothing when AddBearingAvailable refuses. A bearing with the same type,
        /// manufacturer and reference is rejected before saving.
        /// </summary>
        private void btn_addBearing_Click(object? sender, EventArgs e)
        {
            if (!_BearingManager.AddBearingAvailable())
                return;
            using frmBearingEdit dlg = new();
            // Any result other than Cancel is treated as accepted.
            if (dlg.ShowDialog() != DialogResult.Cancel)
            {
                Bearing newBearing = dlg.GetBearing();
                if (BearingBusinessLogic.FindBearing(newBearing.BearingType, newBearing.Manufacturer, newBearing.Reference) != null)
                {
                    MessageBox.Show(_ResManager.GetString("String12", BLShared.CurrentUICulture), _ResManager.GetString("String9", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The ID returned by the save is stored on the bearing so later delete and edit
                // calls can identify it.
                newBearing.BearingID = _BearingManager.SaveUserBearing(newBearing);
                // Add to the end of the btCustom block
                Bearing btCustomLast = _BearingList.FindLast(delegate (Bearing b) { return b.Status == BLShared.BearingStatusEnum.bsCustom; });
                int lastIndex = -1;
                if (btCustomLast != null)
                    lastIndex = _BearingList.IndexOf(btCustomLast);
                _BearingList.Insert(lastIndex + 1, newBearing);
                FillBearingList(lastIndex + 1);
            }
        }

        /// <summary>
        /// Predefined bearings and bearings that are still referenced cannot be deleted, and the
        /// user must confirm. The record is deleted first and then removed from _BearingList. A row
        /// whose bearing has a null BearingID skips all these checks and is only removed from the
        /// view.
        /// </summary>
        private void btn_deleteBearing_Click(object? sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 1)
            {
                ListViewItem itemToBeDeleted = listView.SelectedItems[0];
                if (itemToBeDeleted != null && itemToBeDeleted.Tag != null)
                {
                    Bearing deletedBearing = itemToBeDeleted.Tag as Bearing;
                    if (deletedBearing != null)
                    {
                        if (deletedBearing.BearingID != null)
                        {
                            if (deletedBearing.Status == BLShared.BearingStatusEnum.bsPredefined)
                            {
                                MessageBox.Show(_ResManager.GetString("String2", BLShared.CurrentUICulture), _ResManager.GetString("String11", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            if (_BearingManager.IsBearingReferenced(deletedBearing))
                            {
                                MessageBox.Show(_ResManager.GetString("String13", BLShared.CurrentUICulture), _ResManager.GetString("String11", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            if (MessageBox.Show(_ResManager.GetString("String1", BLShared.CurrentUICulture), _ResManager.GetString("String9", BLShared.CurrentUICulture), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                                return;
                            _BearingManager.DeleteBearing(deletedBearing);
                            _BearingList.Remove(deletedBearing);
                        }
                    }
                    // Keeps a row selected near the deleted one. With 5 rows, deleting index 2
                    // leaves 4 rows and selects the new index 2. Deleting index 4 leaves 4 rows,
                    // Count equals 4, and index 3 is selected. Deleting the only row selects
                    // nothing.
                    int indexOfBearing = itemToBeDeleted.Index;
                    listView.BeginUpdate();
                    listView.Items.Remove(itemToBeDeleted);
                    if (listView.Items.Count > indexOfBearing) // Select the bearing at the same index
                    {
                        listView.SelectedItems.Clear();
                        listView.Items[indexOfBearing].Selected = true;
                    }
                    else
                    {
                        if (listView.Items.Count == indexOfBearing && listView.Items.Count > 0) // Select the preceding bearing
                        {
                            listView.SelectedItems.Clear();
                            listView.Items[indexOfBearing - 1].Selected = true;
                        }
                    }
                    listView.EndUpdate();
                    listView.Focus();
                }
            }
        }

        /// <summary>
        /// Predefined bearings are refused, and bearings with a null BearingID are ignored. Only an
        /// OK result from the edit dialog copies the returned bearing's values into the row's five
        /// cells and then saves them through UpdateBearing. The row's Tag is left unchanged.
        /// </summary>
        private void btn_editBearing_Click(object? sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 1)
            {
                ListViewItem itemToBeModified = listView.SelectedItems[0];
                if (itemToBeModified != null && itemToBeModified.Tag != null)
                {
                    Bearing? edBearing = itemToBeModified.Tag as Bearing;
                    if (edBearing != null)
                    {
                        if (edBearing.BearingID != null)
                        {
                            if (edBearing.Status == BLShared.BearingStatusEnum.bsPredefined)
                            {
                                MessageBox.Show(_ResManager.GetString("String3", BLShared.CurrentUICulture), _ResManager.GetString("String11", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            frmBearingEdit dlg = new(edBearing);
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                Bearing modifier = dlg.GetBearing();
                                itemToBeModified.Text = modifier.Reference;
                                itemToBeModified.SubItems[1].Text = modifier.DisplayOuterDiameter.ToString();
                                itemToBeModified.SubItems[2].Text = modifier.DisplayInnerDiameter.ToString();
                                itemToBeModified.SubItems[3].Text = modifier.DisplayWidth.ToString();
                                itemToBeModified.SubItems[4].Text = modifier.Description;
                                _BearingManager.UpdateBearing(modifier);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After a successful import the whole list is reloaded from storage. This drops any
        /// filtered view and selects the first row.
        /// </summary>
        private void mnuImportBearing_Click(object? sender, EventArgs e)
        {
            using frmBearingImport dlg = new(_BearingManager);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _BearingList.Clear();
                _BearingList.AddRange(BearingBusinessLogic.GetBearingList(BearingBusinessLogic.BearingType.btLubrication));
                FillBearingList(0);
            }
        }

        /// <summary>
        /// Not reachable from the toolbar as shown, because frmBearing_Load hides this button.
        /// </summary>
        private void mnuExportBearing_Click(object? sender, EventArgs e)
        {
            using frmBearingExport dlg = new();
            dlg.ShowDialog();
        }

        /// <summary>
        /// Also runs when the selection is cleared, so once enabled the Select button stays
        /// enabled.
        /// </summary>
        private void listView1_SelectedIndexChanged(object? sender, EventArgs e)
        {
            selectBtn.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the rows from _BearingList, keeping each bearing whose Reference
        /// IsBearingReferenceEquivalent judges equivalent to the search text. No row is selected
        /// afterwards. The finally block ensures EndUpdate runs even if the match throws, so the
        /// list view does not stay frozen, and all columns are resized to their headers.
        /// </summary>
        private void crToolStripTextBoxSearch_TextChanged(object? sender, EventArgs e)
        {
            try
            {
                listView.BeginUpdate();
                listView.Items.Clear();
                for (int i = 0; i < _BearingList.Count; i++)
                {
                    if (BearingBusinessLogic.IsBearingReferenceEquivalent(_BearingList[i].Reference, crToolStripTextBoxSearch.Text))
                    {
                        ListViewItem lvItem = new(new string[] { _BearingList[i].Reference, _BearingList[i].DisplayOuterDiameter.ToString(), _BearingList[i].DisplayInnerDiameter.ToString(), _BearingList[i].DisplayWidth.ToString(), _BearingList[i].Description });
                        lvItem.Tag = _BearingList[i];
                        listView.Items.Add(lvItem);
                    }
                }
            }
            finally
            {
                listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                listView.EndUpdate();
            }
        }

        private void ListView1_DoubleClick(object? sender, EventArgs e)
        {
            // PerformClick only clicks when the button can be selected. Outside selection mode the
            // Select button is hidden, so double-clicking does nothing. In selection mode the click
            // closes the dialog with OK.
            selectBtn.PerformClick();
        }

        /// <summary>
        /// Each click toggles a column between fitting its content and fitting its header, with the
        /// current mode kept in Tag as the enum's integer value. A header starts with a null Tag,
        /// which Convert.ToInt16 turns into 0. That does not equal ColumnContent (2), so the first
        /// click fits the column to its content and the second click goes back to the header size.
        /// </summary>
        private void listView_ColumnClick(object? sender, ColumnClickEventArgs e)
        {
            ColumnHeader header = listView.Columns[e.Column];

            if (Convert.ToInt16(header.Tag) == ColumnHeaderAutoResizeStyle.ColumnContent.GetHashCode())
            {
                header.Tag = ColumnHeaderAutoResizeStyle.HeaderSize.GetHashCode();
                header.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            else
            {
                header.Tag = ColumnHeaderAutoResizeStyle.ColumnContent.GetHashCode();
                header.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            }
        }

        #endregion
    }
}
