/*
 * A Windows form that turns a set of checked databases, and an optional date range, into a lube
 * consumption-by-period list. It can show that list as a printable report or save it as an XML
 * file. The Load handler fills the checklist with database nodes. Both the view and export buttons
 * first rebuild the shared _LubeConsumptionList through CreateLubeConsumptionList. Only then does
 * ShowReport or the XML serializer read that list. The date pickers are kept so that To is never
 * earlier than From.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

using UltraWave_Suite.Persistency.Model.Filters;
using UltraWave_Suite.Persistency.DAL;
using UltraWave_Suite.Node;
using UltraWave_Suite.Reports.Lube.ConsumptionByPeriod;
using UltraWave_Suite.SystemConfig;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Lube;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.Reports
{
    public class FrmLubeConsumptionPeriod : Form
    {
        /// <summary>
        /// Holds the shared report strings, such as the database caption prefix and the error box
        /// title, both used in every branch below.
        /// </summary>
        private ResourceManager _ResManagerReport = new ResourceManager("UltraWave_Suite.Reports.ReportStrings", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Holds the strings specific to this report: titles, axis captions and the empty-selection
        /// warning.
        /// </summary>
        private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Reports.Lube.ConsumptionByPeriod.ConsumptionByPeriodStrings", Assembly.GetExecutingAssembly());
        
        private Node.NodeBusinessLogic _NodeManager = new Node.NodeBusinessLogic();
        private Lube.ConsumptionByPeriod.LubeConsumptionPeriodBusinessLogic _LubeConsumptionPeriodManager = new Lube.ConsumptionByPeriod.LubeConsumptionPeriodBusinessLogic();

        /// <summary>
        /// Filled by CreateLubeConsumptionList and read by ShowReport and the XML export; it keeps
        /// its previous contents if a rebuild fails.
        /// </summary>
        public List<LubeConsumption> _LubeConsumptionList = new List<LubeConsumption>();

        public FrmLubeConsumptionPeriod()
        {
            InitializeComponent();
        }

        #region METHODS

        #region LUBE CONSUMPTION

        /// <summary>
        /// Chooses a report layout from the default paper size setting, fills its header and chart
        /// parameters, and opens it in a viewer. Expects _LubeConsumptionList to have been rebuilt
        /// first; any exception here is caught by cmdView_Click.
        /// </summary>
        private void ShowReport()
        {
            // Looks up the current database node; its name goes into the DbName header parameter.
            DatabaseNode _db = _NodeManager.RetrieveDatabase(Convert.ToInt32(BLShared.CurrentDatabaseID));
            SysConfigBusinessLogic _SysConfigManager = new SysConfigBusinessLogic();

            SysConfigBusinessLogic.PaperSizes _PaperSize;
            // The stored setting is a numeric string cast to the PaperSizes enum; a non-numeric
            // value throws from Convert.ToInt32.
            _PaperSize = (SysConfigBusinessLogic.PaperSizes)Convert.ToInt32(_SysConfigManager.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.ReportPaperSize));

            // Grams are the fallback unit when no grease unit setting is stored.
            SensorBusinessLogic.GreaseUnits _GreaseUnit = SensorBusinessLogic.GreaseUnits.g;
            string label_GreaseUnit = " (g)";

            string gunit = _SysConfigManager.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.GreaseUnit);
            // An empty setting leaves the grams default in place.
            if (gunit != string.Empty)
            {
                _GreaseUnit = (SensorBusinessLogic.GreaseUnits)Convert.ToInt32(gunit);
            }

            // Only ounces changes the caption; any other unit value keeps " (g)".
            if (_GreaseUnit == SensorBusinessLogic.GreaseUnits.oz)
            {
                label_GreaseUnit = " (oz)";
            }

            // A4 uses repLubeConsumptionPeriod; Letter uses its own layout below. Any other paper
            // size value opens no report and shows no message.
            if (_PaperSize == SysConfigBusinessLogic.PaperSizes.A4)
            {
                repLubeConsumptionPeriod _Report = new repLubeConsumptionPeriod();

                //Link cursos to report
                _Report.SetDataSource(_LubeConsumptionList);


                // Header parameters: a fixed company label, the database name after a localized
                // prefix, the current user, and today's date in the PC culture's short date ("d")
                // pattern.
                _Report.SetParameterValue("CompanyName", "GARRALIA");
                _Report.SetParameterValue("DbName", _ResManagerReport.GetString("String22", BLShared.CurrentUICulture) + _db.NodeName);
                _Report.SetParameterValue("UserName", BLShared.CurrentUser.UserName);
                _Report.SetParameterValue("PrintDate", String.Format(BLShared.PCCulture, "{0:d}", DateTime.Now));

                _Report.SetParameterValue("reptitle", _ResManager.GetString("String1", BLShared.CurrentUICulture));
                _Report.SetParameterValue("repdate", _ResManager.GetString("String7", BLShared.CurrentUICulture));
                // The unit caption is appended to the Y-axis title, so with ounces configured it
                // ends in " (oz)".
                _Report.SetParameterValue("Text_YAxisTitle", _ResManager.GetString("String4", BLShared.CurrentUICulture) + label_GreaseUnit);
                _Report.SetParameterValue("Text_XAxisTitle", _ResManager.GetString("String5", BLShared.CurrentUICulture));
                _Report.SetParameterValue("Text_GraphTitle", _ResManager.GetString("String6", BLShared.CurrentUICulture));

                // Show is non-modal, so this form stays usable while the report is open.
                frmReportViewer _Viewer = new frmReportViewer();
                _Viewer.ReportViewer.ReportSource = _Report;
                _Viewer.Show();
            }
            else
            {
                if (_PaperSize == SysConfigBusinessLogic.PaperSizes.Letter)
                {
                    // Same data and parameters as the A4 branch, only with the Letter layout
                    // class.
                    repLubeConsumptionPeriod_Letter _Report = new repLubeConsumptionPeriod_Letter();

                    //Link cursos to report
                    _Report.SetDataSource(_LubeConsumptionList);

                    _Report.SetParameterValue("CompanyName", "GARRALIA");
                    _Report.SetParameterValue("DbName", _ResManagerReport.GetString("String22", BLShared.CurrentUICulture) + _db.NodeName);
                    _Report.SetParameterValue("UserName", BLShared.CurrentUser.UserName);
                    _Report.SetParameterValue("PrintDate", String.Format(BLShared.PCCulture, "{0:d}", DateTime.Now));

                    _Report.SetParameterValue("reptitle", _ResManager.GetString("String1", BLShared.CurrentUICulture));
                    _Report.SetParameterValue("repdate", _ResManager.GetString("String7", BLShared.CurrentUICulture));
                    _Report.SetParameterValue("Text_YAxisTitle", _ResManager.GetString("String4", BLShared.CurrentUICulture) + label_GreaseUnit);
                    _Report.SetParameterValue("Text_XAxisTitle", _ResManager.GetString("String5", BLShared.CurrentUICulture));
                    _Report.SetParameterValue("Text_GraphTitle", _ResManager.GetString("String6", BLShared.CurrentUICulture));

                    frmReportViewer _Viewer = new frmReportViewer();

                    _Viewer.ReportViewer.ReportSource = _Report;
                    _Viewer.Show();

                } //Letter
            }
        }

        /// <summary>
        /// Rebuilds _LubeConsumptionList from the checked nodes and the optional date range. It
        /// returns true on success. On any exception it shows the message and returns false,
        /// leaving the old list unchanged.
        /// </summary>
        private bool CreateLubeConsumptionList()
        {
            try
            {
                //Prepare the filter string for the SQL query
                string _listfilter = string.Empty;
                // The alarm level filter is passed through unchanged as the third query argument.
                string _lubeAlarmFilters = LubeAlarmBusinessLogic.GetLubeAlarmLevelsForReport();
                // Joins the checked node IDs into a comma-separated list; for nodes 3, 7 and 9 it
                // yields "3, 7, 9". The separator goes only between items, so there is no trailing
                // comma.
                for (int i = 0; i < checkedListBox_tree.CheckedItems.Count; i++)
                {
                    // Every item was added as a DatabaseNode in the Load handler, so the cast
                    // matches.
                    DatabaseNode _dbnode = (DatabaseNode)checkedListBox_tree.CheckedItems[i];

                    _listfilter += _dbnode.NodeID.Value.ToString();

                    if (i < checkedListBox_tree.CheckedItems.Count - 1)
                    {
                        _listfilter += ", ";
                    }

                }

                //Check if date range to apply
                if (chkDateRange.Checked)
                {
                    // The range is passed as extra "and" clauses on mes_datetime. Both ends are
                    // cut to the day with the dd/MMM/yyyy pattern, the upper end being the day
                    // after the To date (exclusive), and the month abbreviation
                    // is the invariant (English) one.
                    _LubeConsumptionList = _LubeConsumptionPeriodManager.GetOVerallLubeConsumptionByPeriodPerLubeType("and mes_datetime >='" + (Convert.ToDateTime(dtpFromDate.Value.ToString())).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' and mes_datetime < '" + (Convert.ToDateTime(dtpToDate.Value.ToString())).Date.AddDays(1).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "'", _listfilter, _lubeAlarmFilters);
                }
                else
                {
                    // An empty first argument applies no date restriction. With the range on, a To
                    // date of day 5 instead gives an exclusive bound at the start of day 6, so all
                    // of day 5 is counted.
                    _LubeConsumptionList = _LubeConsumptionPeriodManager.GetOVerallLubeConsumptionByPeriodPerLubeType(string.Empty, _listfilter, _lubeAlarmFilters);
                }

                return true;

            }
            catch (Exception ex)
            {
                // String17 is the error box title shared by all error messages on this form.
                MessageBox.Show(ex.Message, _ResManagerReport.GetString("String17", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        #endregion LUBE CONSUMPTION

        #endregion

        #region EVENTS

        /// <summary>
        /// View button: warns and stops when nothing is checked. Otherwise it builds the list and
        /// shows the report with a wait cursor.
        /// </summary>
        private void cmdView_Click(object sender, EventArgs e)
        {
            if (checkedListBox_tree.CheckedItems.Count == 0)
            {
                MessageBox.Show(_ResManager.GetString("String3", BLShared.CurrentUICulture), _ResManager.GetString("String2", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            
            // A false result means the error was already shown, so no report is attempted.
            if (CreateLubeConsumptionList())
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    ShowReport();
                }
                catch (Exception error)
                {
                    MessageBox.Show(error.Message, _ResManagerReport.GetString("String17", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                finally
                {
                    // Restores the cursor whether ShowReport succeeded or threw.
                    this.Cursor = Cursors.Default;
                }
            }
        }        

        /// <summary>
        /// Fills the checklist with databases ordered by node_id and sets up the date pickers'
        /// culture and range rule.
        /// </summary>
        private void FrmLubeConsumptionPeriod_Load(object sender, EventArgs e)
        {
            //*********** LOAD TREE DATABASES ************
            try
            {
                //Load databases list

                List<object> dbs = PersistenceFacade.GetInstance.Get(new DatabaseNode(), new OrderFilter(OrderBy.node_id), DatabaseNode.className);

                for (int i = 0; i < dbs.Count; i++)
                {
                    // Workshop and rescue databases are left out, so they can never be selected
                    // for the report.
                    if ((!(dbs[i] as DatabaseNode).IsWorkshop) && (!(dbs[i] as DatabaseNode).IsRescue))
                    {
                        checkedListBox_tree.Items.Add((DatabaseNode)dbs[i]);
                        // Items stay DatabaseNode objects for later casting, but the list displays
                        // their NodeName.
                        checkedListBox_tree.DisplayMember = "NodeName";
                    }
                }
            }
            catch (Exception error)
            {
                throw error;
            }
            //***********END LOAD TREE DATABASES ************


            dtpFromDate.FormatProvider = BLShared.PCCulture;
            // Both pickers format dates with the PC culture, the same culture used for the
            // report's print date.
            dtpToDate.FormatProvider = BLShared.PCCulture;

            // Applies the To ≥ From rule once at start, before any From change fires.
            SetMinimumDate();
        }

        private void SetDataSource()
        {
        }
            

        /// <summary>
        /// Only enables or disables the date pickers. CreateLubeConsumptionList reads
        /// chkDateRange.Checked itself to decide whether to filter.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDateRange.Checked == true)
            {
                groupBox1.Enabled = true;
            }
            else
            {
                groupBox1.Enabled = false;
            }
        }

        /// <summary>
        /// Export button: same selection check and list rebuild as View, then writes the list to a
        /// user-chosen file as XML.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
                if (checkedListBox_tree.CheckedItems.Count == 0)
                {
                    MessageBox.Show(_ResManager.GetString("String3", BLShared.CurrentUICulture), 
                        _ResManager.GetString("String2", BLShared.CurrentUICulture), 
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (CreateLubeConsumptionList())
                {
                    saveFileDialog1.DefaultExt = "xml";
                    DialogResult dialogResult = saveFileDialog1.ShowDialog();

                    // A cancelled dialog or an empty file name skips the export silently.
                    if (dialogResult == DialogResult.OK && saveFileDialog1.FileName != string.Empty)
                    {
                        //Associate the created list to the xml serializer
                        try
                        {
                            // Serializes the whole List<LubeConsumption>, so the file's root
                            // element is the list.
                            System.Xml.Serialization.XmlSerializer xmlfile = new System.Xml.Serialization.XmlSerializer(typeof(List<LubeConsumption>));
                            
                            // StreamWriter with only a path creates the file or overwrites an
                            // existing one, using UTF-8.
                            System.IO.TextWriter writer = new System.IO.StreamWriter(saveFileDialog1.FileName);
                            xmlfile.Serialize(writer, _LubeConsumptionList);
                            writer.Close();
                        }
                        catch (Exception error)
                        {
                            MessageBox.Show(error.Message, _ResManagerReport.GetString("String17", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }

        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the form even while a child control has focus.
        /// </summary>
        private void FrmLubeConsumptionPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception err)
            {
                // Rethrows with the form and handler names attached.
                throw new GARRALIAException(err.Message, "FrmLubeConsumptionPeriod", "FrmLubeConsumptionPeriod_KeyDown(object sender, KeyEventArgs e)");
            }

        }

        /// <summary>
        /// Reapplies the range rule whenever the From date moves. Changes to the To date are not
        /// handled here.
        /// </summary>
        private void dtpFromDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                SetMinimumDate();
            }
            catch (Exception err)
            {
                Log.Instance.LogMsg(err.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Raises To up to From before setting MinDate, so To is never below the new minimum. If
        /// From is day 10 and To is day 8, To becomes day 10. Errors are logged, not shown.
        /// </summary>
        private void SetMinimumDate()
        {
            try
            {
                if (this.dtpToDate.DateTime < this.dtpFromDate.DateTime)
                {
                    this.dtpToDate.DateTime = this.dtpFromDate.DateTime;
                }

                this.dtpToDate.MinDate = this.dtpFromDate.DateTime;
            }
            catch (Exception err)
            {
                Log.Instance.LogMsg(err.Message, Log.Level.Error);
            }
        }

        /// <summary>
        /// Checks every database in the list, whether or not it is already checked.
        /// </summary>
        private void btn_selectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox_tree.Items.Count; i++)
            {
                checkedListBox_tree.SetItemChecked(i, true);
            }           
        }

        /// <summary>
        /// Unchecks every database in the list.
        /// </summary>
        private void btn_diselectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox_tree.Items.Count; i++)
            {
                checkedListBox_tree.SetItemChecked(i, false);
            }           
        }
        #endregion

        #region DESIGNER

        /// <summary>
        /// Components held here are disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button cmdView;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkDateRange;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Both date editors are set non-nullable in InitializeComponent, so their DateTime always
        /// holds a value.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpFromDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpToDate;
        private Infragistics.Win.Misc.UltraButton btn_selectAll;
        private Infragistics.Win.Misc.UltraButton btn_diselectAll;
        private System.Windows.Forms.CheckedListBox checkedListBox_tree;
        private System.Windows.Forms.Label label3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: takes layout and text from the form's resources and wires every event
        /// handler used above. It also turns on KeyPreview for the Escape handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLubeConsumptionPeriod));
            this.cmdView = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtpToDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtpFromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkDateRange = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.btn_selectAll = new Infragistics.Win.Misc.UltraButton();
            this.btn_diselectAll = new Infragistics.Win.Misc.UltraButton();
            this.checkedListBox_tree = new System.Windows.Forms.CheckedListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdView
            // 
            resources.ApplyResources(this.cmdView, "cmdView");
            this.cmdView.Name = "cmdView";
            this.cmdView.UseVisualStyleBackColor = true;
            this.cmdView.Click += new System.EventHandler(this.cmdView_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.dtpToDate);
            this.groupBox1.Controls.Add(this.dtpFromDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // dtpToDate
            // 
            this.dtpToDate.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.dtpToDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.dtpToDate, "dtpToDate");
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Nullable = false;
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.BorderStyle = Infragistics.Win.UIElementBorderStyle.WindowsVista;
            this.dtpFromDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            resources.ApplyResources(this.dtpFromDate, "dtpFromDate");
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Nullable = false;
            this.dtpFromDate.ValueChanged += new System.EventHandler(this.dtpFromDate_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // chkDateRange
            // 
            resources.ApplyResources(this.chkDateRange, "chkDateRange");
            this.chkDateRange.Name = "chkDateRange";
            this.chkDateRange.UseVisualStyleBackColor = true;
            this.chkDateRange.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btn_selectAll
            // 
            resources.ApplyResources(this.btn_selectAll, "btn_selectAll");
            this.btn_selectAll.Name = "btn_selectAll";
            this.btn_selectAll.Click += new System.EventHandler(this.btn_selectAll_Click);
            // 
            // btn_diselectAll
            // 
            resources.ApplyResources(this.btn_diselectAll, "btn_diselectAll");
            this.btn_diselectAll.Name = "btn_diselectAll";
            this.btn_diselectAll.Click += new System.EventHandler(this.btn_diselectAll_Click);
            // 
            // checkedListBox_tree
            // 
            this.checkedListBox_tree.BackColor = System.Drawing.Color.White;
            this.checkedListBox_tree.FormattingEnabled = true;
            resources.ApplyResources(this.checkedListBox_tree, "checkedListBox_tree");
            this.checkedListBox_tree.Name = "checkedListBox_tree";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // FrmLubeConsumptionPeriod
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.checkedListBox_tree);
            this.Controls.Add(this.btn_diselectAll);
            this.Controls.Add(this.btn_selectAll);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdView);
            this.Controls.Add(this.chkDateRange);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLubeConsumptionPeriod";
            this.Load += new System.EventHandler(this.FrmLubeConsumptionPeriod_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmLubeConsumptionPeriod_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
