/*
 * Lets the user set the acquisition (record) time of the measurement categories under one parent
 * node, one sensor at a time. On Load it reads the parent path and all categories, then fills a
 * sensor combo with the distinct sensors that are not temperature, RPM or lubrication. Choosing a
 * sensor (and, when BLShared.IsGARRALIA340DataFolder is set, a samplerate) refreshes the allowed
 * maximum duration, the sensor picture, the header label and a checkable list of the matching
 * categories. The duration is edited in a numeric box or, under the flag, a minute/second picker,
 * with _CurrentTimeSpan as the shared last valid value. The button sends the checked node IDs and
 * the seconds to NodeBusinessLogic, then reloads the categories and redraws the list with the
 * updated rows underlined.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Text;
using System.Drawing;

using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Views.Sensor;
using UltraWave_Suite.Sensor;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Win32;


namespace UltraWave_Suite.Node
{
    public class frmCategoryAcquisitionTime : Form
    {
        /// <summary>
        /// One list row: either a single category node or two nodes that share a parent and sensor
        /// HardID, so that checking the row updates both at once.
        /// </summary>
        public class CoupleNode
        {
            public MeasurementNode Node1;
            public MeasurementNode Node2;
            public CoupleNode(MeasurementNode n1)
            {
                this.Node1 = n1;
                this.Node2 = null;
            }
            public CoupleNode(MeasurementNode n1,MeasurementNode n2)
            {
                this.Node1 = n1;
                this.Node2 = n2;
            }
        }

        /// <summary>
        /// Last accepted duration; the picker handlers revert to it when a new value exceeds
        /// _TimeSpanMax, and it seeds the picker when SetRecordTimeLimit clamps the value.
        /// </summary>
        private TimeSpan _CurrentTimeSpan;
        /// <summary>
        /// Upper bound for the picker, assigned by SetRecordTimeLimit; it is a zero TimeSpan until
        /// that method first assigns it.
        /// </summary>
        private TimeSpan _TimeSpanMax;
        private int _ParentNodeID;
        private List<MeasurementNode> _Categories;



        /// <summary>
        /// Localized UI strings (String113, String115, String26), always read with
        /// BLShared.CurrentUICulture.
        /// </summary>
        ResourceManager _ResManager = new System.Resources.ResourceManager("UltraWave_Suite.Node.NodeStrings", System.Reflection.Assembly.GetExecutingAssembly());


        NodeBusinessLogic _NodeManager = new NodeBusinessLogic();
        SensorBusinessLogic _SensorManager = new SensorBusinessLogic();

        /// <summary>
        /// Accelerometer rates are filled once in Load; the US list below is cleared and refilled
        /// for each selected sensor by LoadSamplerateList_US.
        /// </summary>
        List<CategoryHelper.Samplerate> _samplerateList_accelero = new List<CategoryHelper.Samplerate>();
        List<CategoryHelper.Samplerate> _samplerateList_US = new List<CategoryHelper.Samplerate>();

        /// <summary>
        /// Base DateTime for the picker: a duration is shown as this base plus N seconds, so its
        /// Minute and Second fields read the duration back, e.g. 80 s shows as 1:20. Only minutes
        /// and seconds are read back, so hours are not part of the round trip.
        /// </summary>
        DateTime _ZeroDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);

        private System.ComponentModel.IContainer components;
        private Button SetAcquisitiontimeBtn;
        private UltraCombo ucSensorList;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox sensorPictureBox;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel2;
        private Panel panelSamplerate;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucSamplerateList;
        private Label lbl_Samplerate;
        private Label label3;
        private Panel panelAcqTime;
        private DateTimePicker dateTimePicker1;
        private Label labelTimeRMS;
        private Label labelSec;
        private Label label2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTimeRMS;
        private Label label4;
        private ListView listView1;
        private ColumnHeader columnHeader2;
        private UltraFormattedLinkLabel ultraFormattedLinkLabel1;
        private ColumnHeader columnHeader3;

        private String _ParentNodePath = String.Empty;

        /// <summary>
        /// Only stores the parent ID; every data load waits for the Load event.
        /// </summary>
        public frmCategoryAcquisitionTime(int ParentNodeID)
        {
            InitializeComponent();
            this._ParentNodeID = ParentNodeID;
        }

        

        private void frmCategoryAcquisitionTime_Load(object sender, EventArgs e)
        {
            this.sensorPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;

            // The flag selects the editing mode: samplerate panel and minute/second picker when
            // set, numeric seconds box with its unit label otherwise.
            this.panelSamplerate.Visible = BLShared.IsGARRALIA340DataFolder;
            this.dateTimePicker1.Visible = BLShared.IsGARRALIA340DataFolder;
            this.txtTimeRMS.Visible = !BLShared.IsGARRALIA340DataFolder;
            this.labelSec.Visible = !BLShared.IsGARRALIA340DataFolder;
            
            // Binds the samplerate combo to the Value and DisplayName members of
            // CategoryHelper.Samplerate, so its Value is the numeric rate.
            this.ucSamplerateList.ValueMember = "Value";
            this.ucSamplerateList.DisplayMember = "DisplayName";

            // Add samplerate which can be used in accelerometer (Sound & Vibration)
            this._samplerateList_accelero.Add(new CategoryHelper.Samplerate(32000, "RW 32Ksps"));
            this._samplerateList_accelero.Add(new CategoryHelper.Samplerate(64000, "RW 64Ksps"));

            // Path and categories must be loaded before LoadSensorList, which reads _Categories.
            this._ParentNodePath = _NodeManager.RetrieveNodeFullPath(this._ParentNodeID);
            this._Categories = _NodeManager.RetrieveAllCategories(this._ParentNodeID);

            // Selecting the first sensor row here can raise ucSensorList_ValueChanged, which sets
            // the limits and fills the list before the default duration below is written.
            LoadSensorList();

            // Default duration of 5 seconds, written to both editors so they agree; the picker
            // shows 0:05.
            this._CurrentTimeSpan = TimeSpan.FromSeconds(5);
            this.txtTimeRMS.Value = this._CurrentTimeSpan.TotalSeconds;
            this.dateTimePicker1.Value = _ZeroDateTime.AddSeconds(this._CurrentTimeSpan.TotalSeconds);
        }

        /// <summary>
        /// Check existance of contextual acoustic nodes under contextual folder
        /// </summary>
        public static bool Init(int ParentNodeID, out bool containLubesense)
        {
            // Returns true when at least one category is neither temperature, RPM nor lubrication;
            // an empty category list returns false with containLubesense false.
            containLubesense = false;

            NodeBusinessLogic _NodeManager = new NodeBusinessLogic();
            List<MeasurementNode> _Categories = _NodeManager.RetrieveAllCategories(ParentNodeID);
            int _CatCount = 0;
            foreach (MeasurementNode mc in _Categories)
            {
                // Same eligibility filter as LoadSensorList, so a true result means the sensor
                // combo will have at least one entry.
                if (!mc.CategoryDetail.CategorySensor.IsTemperature && !mc.CategoryDetail.CategorySensor.IsRPM && !mc.CategoryDetail.IsLubrication)
                {
                    _CatCount += 1;
                }

                if (mc.CategoryDetail.IsLubrication)
                {
                    containLubesense = true;
                }
            }
            return (_CatCount > 0);
        }

        private void LoadSensorList()
        {
            // Builds one SensorView per distinct HardID among the eligible categories, in category
            // order.
            List<SensorView> _SensorViews = new List<SensorView>();
            foreach (MeasurementNode node in this._Categories)
            {
                // The Exists check removes duplicates by HardID, so the first category with a
                // given HardID supplies the name and IDs shown.
                if (!node.CategoryDetail.CategorySensor.IsTemperature && !node.CategoryDetail.CategorySensor.IsRPM && !node.CategoryDetail.IsLubrication
                    && !_SensorViews.Exists(sv => sv.HardID == node.CategoryDetail.CategorySensor.HardID))
                {
                   
                    SensorView _SV = new SensorView();
                    _SV.SensorID = node.CategoryDetail.CategorySensor.SensorID;
                    _SV.SensorName = node.CategoryDetail.CategorySensor.SensorName;
                    _SV.SoftID = node.CategoryDetail.CategorySensor.SoftID;
                    _SV.HardID = node.CategoryDetail.CategorySensor.HardID;
                    _SV.SensorGroupID = node.CategoryDetail.CategorySensor.SensorGroupID;
                    _SV.SensorGroupType = node.CategoryDetail.CategorySensor.SensorGroupType;

                    // Under the flag, any sensor name containing "Acc100" is shortened to exactly
                    // that text.
                    if (BLShared.IsGARRALIA340DataFolder && _SV.SensorName.Contains("Acc100"))
                    {
                        _SV.SensorName = "Acc100";
                    }

                    _SensorViews.Add(_SV);
                }
            }
            
            // In both modes the combo value is the sensor HardID, which GetSelectedSensor turns
            // back into a Sensor.
            if (BLShared.IsGARRALIA340DataFolder)
            {
                this.ucSensorList.ValueMember = "HardID";
            }
            else
            {
                this.ucSensorList.ValueMember = "HardID";
            }
            this.ucSensorList.DisplayMember = "SensorName";
            this.ucSensorList.DataSource = _SensorViews;

            // With no eligible sensors the combo has no rows, nothing is selected and the list
            // view stays empty.
            if (this.ucSensorList.Rows.Count > 0)
                this.ucSensorList.Rows[0].Selected = true;
        }

        private Sensor.Sensor GetSelectedSensor()
        {
            // A null combo value converts to an empty string; the result can be null, which every
            // caller checks.
            return this._SensorManager.RetrieveSensorByHardId(Convert.ToString(this.ucSensorList.Value));
        }


        /// <summary>
        /// Order matters: under the flag the samplerate list is rebound first, because
        /// SetRecordTimeLimit and RefreshListView both read ucSamplerateList.Value.
        /// </summary>
        private void ucSensorList_ValueChanged(object sender, EventArgs e)
        {
            Sensor.Sensor selectedSensor = GetSelectedSensor();

            if (selectedSensor != null)
            {
                if (BLShared.IsGARRALIA340DataFolder)
                {
                    // The US list instance is refilled in place, so the binding is reset and
                    // RefreshList is called to make the combo show the new contents.
                    this.ucSamplerateList.DataSource = null;

                    if (selectedSensor.IsAcc)
                    {
                        this.ucSamplerateList.DataSource = _samplerateList_accelero;
                    }
                    else
                    {
                        // Add samplerate which can be used in US sensors (Utrasound)
                        LoadSamplerateList_US(SensorsParameters340BusinessLogic.GetSensorParameter340FocusMode(selectedSensor.HardID));
                        this.ucSamplerateList.DataSource = _samplerateList_US;
                    }

                    this.ucSamplerateList.RefreshList();
                    // Selecting the first rate can raise ucSamplerateList_ValueChanged, which
                    // repeats the limit and list refresh for that rate.
                    this.ucSamplerateList.SelectedIndex = 0;
                }

                SetRecordTimeLimit(selectedSensor);
                LoadSensorPic(selectedSensor);
                RefreshParentNodePathLabel();
                RefreshListView(selectedSensor, null);
            }
        }

        private void LoadSamplerateList_US(bool include_focus)
        {
            // Always offers 32000; 128000 and 256000 are added only when the focus-mode query for
            // the sensor returns true.
            this._samplerateList_US.Clear();
            this._samplerateList_US.Add(new CategoryHelper.Samplerate(32000, "HtTF-32Ksps"));

            if (include_focus)
            {
                this._samplerateList_US.Add(new CategoryHelper.Samplerate(128000, "focUS-128Ksps"));
                this._samplerateList_US.Add(new CategoryHelper.Samplerate(256000, "focUS-256Ksps"));
            }
        }

        /// <summary>
        /// Outside the flag the limit is a fixed 80 seconds (1:20). Under the flag it comes from
        /// the parameter record for the sensor's HardID and the selected samplerate: a larger
        /// current value is clamped down, e.g. 100 s with a maximum of 60 becomes 60 s and the
        /// picker shows 1:00. When the record has no MaxRecordTime the previous limits are kept.
        /// </summary>
        private void SetRecordTimeLimit(Sensor.Sensor _Sensor)
        {
            // Set max record duration to 1:20 min
            if (false == BLShared.IsGARRALIA340DataFolder)
            {
                this.txtTimeRMS.MaxValue = 80;
                this._TimeSpanMax = TimeSpan.FromSeconds(80);
                return;
            }

            // If record time currently set for this Sensor is greater than the Maximum available, adjust the value
            var item = SensorsParameters340BusinessLogic.GetSensorParameter340(_Sensor.HardID, Convert.ToInt32(this.ucSamplerateList.Value), 0);
            if (item.MaxRecordTime.HasValue)
            {
                if (Convert.ToInt32(this.txtTimeRMS.Value) > Convert.ToInt32(item.MaxRecordTime))
                {
                    this.txtTimeRMS.Value = Convert.ToInt32(item.MaxRecordTime);
                    this._CurrentTimeSpan = TimeSpan.FromSeconds(Convert.ToInt32(item.MaxRecordTime));
                    this.dateTimePicker1.Value = _ZeroDateTime.AddSeconds(this._CurrentTimeSpan.TotalSeconds);
                }

                this.txtTimeRMS.MaxValue = Convert.ToInt32(item.MaxRecordTime);
                this._TimeSpanMax = TimeSpan.FromSeconds(Convert.ToInt32(item.MaxRecordTime));
            }
        }

        /// <summary>
        /// When the box is hidden it only mirrors the picker, so this recomputes seconds from the
        /// picker's minute and second, reverts the picker if over the limit, and otherwise stores
        /// the value.
        /// </summary>
        private void txtTimeRMS_ValueChanged(object sender, EventArgs e)
        {
            if (!txtTimeRMS.Visible)
            {
                // Example: with a limit of 80 s, a picker value of 1:30 gives 90 > 80 and is
                // reverted.
                if (this.dateTimePicker1.Value.Minute * 60 + this.dateTimePicker1.Value.Second > this._TimeSpanMax.TotalSeconds)
                {
                    this.dateTimePicker1.Value = _ZeroDateTime.AddSeconds(this._CurrentTimeSpan.TotalSeconds);
                    return;
                }

                this._CurrentTimeSpan = TimeSpan.FromSeconds(this.dateTimePicker1.Value.Minute * 60 + this.dateTimePicker1.Value.Second);
                this.txtTimeRMS.Value = this._CurrentTimeSpan.TotalSeconds;
            }
        }

        /// <summary>
        /// The picker path must keep txtTimeRMS updated, because the button always sends
        /// txtTimeRMS.Value, even when only the picker is visible.
        /// </summary>
        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            if (this.dateTimePicker1.Value.Minute * 60 + this.dateTimePicker1.Value.Second > this._TimeSpanMax.TotalSeconds)
            {
                // Assigning the previous value raises this handler again with the last accepted
                // duration, which normally passes the check.
                this.dateTimePicker1.Value = _ZeroDateTime.AddSeconds(this._CurrentTimeSpan.TotalSeconds);
                return;
            }

            this._CurrentTimeSpan = TimeSpan.FromSeconds(this.dateTimePicker1.Value.Minute * 60 + this.dateTimePicker1.Value.Second);
            this.txtTimeRMS.Value = this._CurrentTimeSpan.TotalSeconds;
        }

        /// <summary>
        /// A new rate changes the label and the limit; under the flag the list is filtered again by
        /// HardID and the new rate, while outside the flag the list is left as it is.
        /// </summary>
        private void ucSamplerateList_ValueChanged(object sender, EventArgs e)
        {
            Sensor.Sensor selectedSensor = GetSelectedSensor();

            if (selectedSensor != null)
            {
                RefreshParentNodePathLabel();

                SetRecordTimeLimit(selectedSensor);
                if (BLShared.IsGARRALIA340DataFolder)
                {
                    // Same filter as the flagged branch of RefreshListView(Sensor, …); a null
                    // checked list makes every row checked.
                    RefreshListView(
                        this._Categories.FindAll(c => c.CategoryDetail.CategorySensor.HardID == selectedSensor.HardID && c.CategoryDetail.Samplerate == Convert.ToInt32(this.ucSamplerateList.Value)),
                        null);
                }
            }
        }

        private void LoadSensorPic(Sensor.Sensor selectedSensor)
        {
            // The flag decides whether the picture comes from HardIDEnum or from the SoftID
            // string.
            if (BLShared.IsGARRALIA340DataFolder)
            {
                LoadSensor340Pic(selectedSensor);
            }
            else
            {
                LoadSensor2XXPic(selectedSensor);
            }
        }

        private void LoadSensor340Pic(Sensor.Sensor selectedSensor)
        {

            // Local ResourceManager over Properties.Resources, separate from the string field of
            // the same name.
            ResourceManager _ResManager = new System.Resources.ResourceManager("UltraWave_Suite.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());

            string ressource = String.Empty;

            // Several hard IDs share one image; any value not listed falls through to "generic".
            switch (selectedSensor.HardIDEnum)
            {
                case Sensor.Sensor.EnumHardId.FlexId2:
                    ressource = "extSensorFlexID2";
                    break;
                case Sensor.Sensor.EnumHardId.FlexId3:
                    ressource = "extSensorFlexID2";
                    break;
                case Sensor.Sensor.EnumHardId.Paradish2:
                    ressource = "extSensorParaDish2";
                    break;
                case Sensor.Sensor.EnumHardId.ExtUS:
                    ressource = "newextSensorCableLemoBnc";
                    break;
                case Sensor.Sensor.EnumHardId.RS2NL100:
                case Sensor.Sensor.EnumHardId.RS2NL300:
                case Sensor.Sensor.EnumHardId.RS2NL500:
                case Sensor.Sensor.EnumHardId.RS2NLC:
                    ressource = "extSensRS1Needle";
                    break;
                case Sensor.Sensor.EnumHardId.RS2T:
                    ressource = "RS2T";
                    break;
                case Sensor.Sensor.EnumHardId.LUBEsense1:
                    ressource = "extSensorLUBEsense1";
                    break;
                case Sensor.Sensor.EnumHardId.Acc100:
                    ressource = "accelerometer";
                    break;
                case Sensor.Sensor.EnumHardId.RPM:
                    ressource = "extSensorRPM";
                    break;
                case Sensor.Sensor.EnumHardId.TEMP:
                    ressource = "intSensorPyro";
                    break;
                case Sensor.Sensor.EnumHardId.AirSense:
                    ressource = "airsense";
                    break;
                case Sensor.Sensor.EnumHardId.UltraSense:
                    ressource = "ultrasense";
                    break;
                default:
                    ressource = "generic";
                    break;
            }
            if (ressource != String.Empty)
            {
                Image img;
                // GetObject returns null for a name missing from the resources, which clears the
                // picture.
                img = (Image)_ResManager.GetObject(ressource);
                this.sensorPictureBox.Image = img;
            }
            else
            {
                this.sensorPictureBox.Image = null;
            }
        }

        private void LoadSensor2XXPic(Sensor.Sensor selectedSensor)
        {
            ResourceManager _ResManager = new System.Resources.ResourceManager("UltraWave_Suite.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());

            string ressource = String.Empty;

            // Exact, case-sensitive string match on SoftID; groups of IDs share one image, and an
            // unlisted ID shows "generic".
            switch (selectedSensor.SoftID)
            {
                case "0x020A":
                case "0x030A":
                case "0x040A":
                    ressource = "intSensorUS";
                    break;
                case "0x0208":
                case "0x0308":
                case "0x0408":
                    ressource = "extSensorSherlog";
                    break;
                case "0x0220":
                case "0x0320":
                case "0x0420":
                    ressource = "extSensorFlexID2";
                    break;
                case "0x020B":
                case "0x030B":
                    ressource = "extSensorPara";
                    break;
                case "0x0211":
                case "0x0311":
                case "0x0411":
                    ressource = "extSensorParaDish2";
                    break;
                case "0x0203":
                case "0x0303":
                case "0x0403":
                    ressource = "extSensorClosed18";
                    break;
                case "0x0202":
                case "0x0302":
                case "0x0402":
                    ressource = "extSensorClosed08";
                    break;
                case "0x0204":
                case "0x0304":
                case "0x0404":
                    ressource = "extSensorOpen10mm";
                    break;
                case "0x0205":
                case "0x0305":
                case "0x0405":
                    ressource = "extSensorOpen16mm";
                    break;
                case "0x0201":
                case "0x0301":
                case "0x0401":
                    ressource = "newextSensorCableLemoBnc";
                    break;
                case "0x0219":
                case "0x0229":
                case "0x0239":
                case "0x0319":
                case "0x0329":
                case "0x0339":
                    ressource = "extSensNeedle";
                    break;
                case "0x020C":
                case "0x030C":
                case "0x040C":
                case "0x020E":
                case "0x030E":
                case "0x040E":
                case "0x020F":
                case "0x030F":
                case "0x040F":
                case "0x0210":
                case "0x0310":
                case "0x0410":
                case "0x0214":
                case "0x0314":
                case "0x0414":
                case "0x0215":
                case "0x0315":
                case "0x0415":
                case "0x0216":
                case "0x0316":
                case "0x0416":
                case "0x0217":
                case "0x0317":
                case "0x0417":
                    ressource = "extSensRS1Needle";
                    break;
                case "0x020D":
                case "0x030D":
                case "0x040D":
                    ressource = "extSensorRS1Threaded";
                    break;
                case "0x0221":
                case "0x0321":
                case "0x0421":
                    ressource = "RS2T";
                    break;
                case "0x0222":
                case "0x0322":
                case "0x0422":
                    ressource = "extSensorLUBEsense1";
                    break;
                case "0x0C01":
                case "0x0E01":
                case "0x0C02":
                case "0x0E02":
                    ressource = "accelerometer"; 
                    break;
                case "0x0801":
                    ressource = "extSensorRPM";
                    break; 
                case "0x0802":
                    ressource = "intSensorRPM";
                    break;
                case "0x0902":
                    ressource = "extSensorPyro";
                    break;
                case "0x0903":
                    ressource = "intSensorPyro";
                    break;
                case "0x0B01":
                    ressource = "generic";
                    break;
                case "0x0A01":
                case "0x0A02":
                case "0x0A03":
                    ressource = "extSensorMflLowPres";
                    break;
                case "0x0A04":
                case "0x0A05":
                    ressource = "extSensorMflHighPres";
                    break;
                case "0x0601":
                    ressource = "extSensordBA";
                    break;
                case "0x0901":
                    ressource = "extSensorThermocoupleIF";
                    break;
                default:
                    ressource = "generic";
                    break;
            }
            if (ressource != String.Empty)
            {
                Image img;
                img = (Image)_ResManager.GetObject(ressource);
                this.sensorPictureBox.Image = img;
            }
            else
            {
                this.sensorPictureBox.Image = null;
            }
        }

        private void RefreshParentNodePathLabel()
        {
            // Label argument is the sensor name, with the rate text appended in parentheses under
            // the flag, e.g. "Acc100(RW 32Ksps)"; String113 receives it together with the parent
            // path.
            var text = this.ucSensorList.Text.ToString();
            if (BLShared.IsGARRALIA340DataFolder)
            {
                text += "(" + this.ucSamplerateList.Text.ToString() + ")";
            }

            this.ultraFormattedLinkLabel1.Value = String.Format(this._ResManager.GetString("String113", BLShared.CurrentUICulture), text, this._ParentNodePath);
        }

        private void RefreshListView(Sensor.Sensor _Sensor, List<String> _NodesChecked)
        {
            // Selects the categories for the sensor's HardID, also matching the selected
            // samplerate under the flag, and hands them to the list overload.
            if (!BLShared.IsGARRALIA340DataFolder)
            {
                this.RefreshListView(this._Categories.FindAll(c => c.CategoryDetail.CategorySensor.HardID == _Sensor.HardID), _NodesChecked);
            }
            else
            {
                this.RefreshListView(
                    this._Categories.FindAll(c => c.CategoryDetail.CategorySensor.HardID == _Sensor.HardID && c.CategoryDetail.Samplerate == Convert.ToInt32(this.ucSamplerateList.Value)),
                    _NodesChecked);
            }
        }

        private string GetItemAcquisitionTimeStr(CoupleNode node)
        {
            // A pair shows both times, e.g. "5 / 10 sec"; a single node shows "5 sec".
            if (node.Node2 != null)
            {
                return String.Format("{0} / {1} sec", Convert.ToString(node.Node1.CategoryDetail.Recordtime), Convert.ToString(node.Node2.CategoryDetail.Recordtime));
            }
            else
            {
                return Convert.ToString(node.Node1.CategoryDetail.Recordtime) + " sec";
            }
        }

        private string GetItemText(CoupleNode node)
        {
            // Row text is Node1's full path, plus for a pair the part of Node2's path after its
            // first '('. Example: Node2 path "A/B (X)" splits into "A/B " and "X)", giving the
            // suffix " (X)". Anything after a second '(' is dropped.
            string nodeFullPath = this._NodeManager.RetrieveNodeFullPath(Convert.ToInt32(node.Node1.NodeID));
            string otherSuffix = String.Empty;
            if (node.Node2 != null)
            {
                string[] n2FullPath = this._NodeManager.RetrieveNodeFullPath(Convert.ToInt32(node.Node2.NodeID)).Split('(');
                if (n2FullPath.Length > 1)
                {
                    otherSuffix = " (" + n2FullPath[1];
                }
            }
            return nodeFullPath + otherSuffix;
        }

        private void RefreshListView(List<MeasurementNode> list, List<String> _NodesChecked)
        {
            // Groups by parent and HardID; outside the flag the first two nodes of a group form
            // one pair and any further nodes get no row, while under the flag each group shows
            // only its first node.
            var grnodeqry = list.GroupBy(m => new { m.ParentID, m.CategoryDetail.CategorySensor.HardID });
            // Clearing first means a refresh always rebuilds every row from the given list.
            this.listView1.Items.Clear();
            foreach (var g in grnodeqry)
            {
                ListViewItem item = new ListViewItem();
                // Needed so the underline font set on the time subitem below is shown instead of
                // the item style.
                item.UseItemStyleForSubItems = false;

                if (!BLShared.IsGARRALIA340DataFolder)
                {
                    if (g.Count() > 1)
                    {
                        item.Tag = new CoupleNode(g.ToList()[0], g.ToList()[1]);
                    }
                    else
                    {
                        item.Tag = new CoupleNode(g.ToList()[0]);
                    }
                }
                else
                {
                    // This version with 1 nodes "channel" in case of US
                    item.Tag = new CoupleNode(g.ToList()[0]);
                }

                // Only Node1's ID is matched against the checked list, even when the row holds a
                // pair.
                string nodeId1 = (item.Tag as CoupleNode).Node1.NodeID.ToString();

                item.Text = this.GetItemText(item.Tag as CoupleNode);
                ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem(item, this.GetItemAcquisitionTimeStr(item.Tag as CoupleNode));
                item.SubItems.Add(subItem);
                
                // The item is added before Checked is set, so ItemChecked fires and enables the
                // button.
                this.listView1.Items.Add(item);

                // A null list checks every row (first display); after an update, only rows whose
                // Node1 ID was sent are checked and their time is underlined.
                if (_NodesChecked == null || _NodesChecked.IndexOf(nodeId1) != -1)
                {
                    item.Checked = true;
                    if (_NodesChecked != null)
                    {
                        subItem.Font = new Font(subItem.Font, FontStyle.Underline);
                    }
                }
            }
        }

        private void SetAcquisitiontimeBtn_Click(object sender, EventArgs e)
        {
            // Collects the IDs of both nodes of each checked row, so a pair always gets the same
            // time.
            List<String> _NodesChecked = new List<String>();
            for (int i = 0; i < this.listView1.Items.Count; i++)
            {
                if (this.listView1.Items[i].Checked)
                {
                    CoupleNode ck = this.listView1.Items[i].Tag as CoupleNode;
                    _NodesChecked.Add(ck.Node1.NodeID.ToString());
                    if (ck.Node2 != null)
                    {
                        _NodesChecked.Add(ck.Node2.NodeID.ToString());
                    }

                }
            }

            // Nothing is sent when no row is checked.
            if (_NodesChecked.Count > 0)
            {
                // Seconds come from txtTimeRMS in both modes, truncated to an int by
                // Convert.ToInt32.
                if (this._NodeManager.UpdateCategoryAcquisitionTime(Convert.ToInt32(this.txtTimeRMS.Value), _NodesChecked))
                {
                    Sensor.Sensor _Sensor = GetSelectedSensor();
                    if (_Sensor != null)
                    {
                        // Reloading is required because _Categories still holds the old Recordtime
                        // values shown in the time column.
                        this._Categories = this._NodeManager.RetrieveAllCategories(this._ParentNodeID);
                        RefreshListView(_Sensor, _NodesChecked);
                    }
                }
                else
                {
                    // On failure the list is left unchanged and an error box shows String115 with
                    // String26 as the title.
                    System.Windows.Forms.MessageBox.Show(this._ResManager.GetString("String115", BLShared.CurrentUICulture), this._ResManager.GetString("String26", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void frmCategoryAcquisitionTime_Resize(object sender, EventArgs e)
        {
            // Lets the time column fill the remaining form width, less 20 pixels.
            this.listView1.Columns[1].Width = this.Width - this.listView1.Columns[0].Width - 20;
        }

        private void listView1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // The button is enabled only while at least one row is checked.
            this.SetAcquisitiontimeBtn.Enabled = (this.listView1.CheckedItems.Count > 0);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container when it exists, then the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring; txtTimeRMS starts at 3 within 0 to 80, and Load then
        /// overwrites it with 5.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager ui_resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCategoryAcquisitionTime));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SensorViews", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorGroupID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorGroupName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SoftID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HardID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorGroupUnit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SensorGroupType");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.SetAcquisitiontimeBtn = new System.Windows.Forms.Button();
            this.ucSensorList = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.sensorPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panelSamplerate = new System.Windows.Forms.Panel();
            this.lbl_Samplerate = new System.Windows.Forms.Label();
            this.ucSamplerateList = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.panelAcqTime = new System.Windows.Forms.Panel();
            this.labelSec = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.labelTimeRMS = new System.Windows.Forms.Label();
            this.txtTimeRMS = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.ultraFormattedLinkLabel1 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ucSensorList)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelSamplerate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucSamplerateList)).BeginInit();
            this.panelAcqTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeRMS)).BeginInit();
            this.SuspendLayout();
            // 
            // SetAcquisitiontimeBtn
            // 
            ui_resources.ApplyResources(this.SetAcquisitiontimeBtn, "SetAcquisitiontimeBtn");
            this.SetAcquisitiontimeBtn.Name = "SetAcquisitiontimeBtn";
            this.SetAcquisitiontimeBtn.UseVisualStyleBackColor = true;
            this.SetAcquisitiontimeBtn.Click += new System.EventHandler(this.SetAcquisitiontimeBtn_Click);
            // 
            // ucSensorList
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ucSensorList.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn11.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ui_resources.ApplyResources(ultraGridColumn11.Header, "ultraGridColumn11.Header");
            ultraGridColumn11.Header.VisiblePosition = 2;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 77;
            ultraGridColumn11.ForceApplyResources = "Header";
            ultraGridColumn12.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ui_resources.ApplyResources(ultraGridColumn12.Header, "ultraGridColumn12.Header");
            ultraGridColumn12.Header.VisiblePosition = 3;
            ultraGridColumn12.Width = 127;
            ultraGridColumn12.ForceApplyResources = "Header";
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn3.Header.VisiblePosition = 4;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn4.Header.VisiblePosition = 5;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn5.Header.VisiblePosition = 6;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn9});
            this.ucSensorList.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ucSensorList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ucSensorList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ucSensorList.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucSensorList.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ucSensorList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ucSensorList.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ucSensorList.DisplayLayout.MaxColScrollRegions = 1;
            this.ucSensorList.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ucSensorList.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ucSensorList.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ucSensorList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ucSensorList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ucSensorList.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ucSensorList.DisplayLayout.Override.CellAppearance = appearance8;
            this.ucSensorList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ucSensorList.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ucSensorList.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            ui_resources.ApplyResources(appearance10, "appearance10");
            this.ucSensorList.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ucSensorList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ucSensorList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ucSensorList.DisplayLayout.Override.RowAppearance = appearance11;
            this.ucSensorList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ucSensorList.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ucSensorList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ucSensorList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ucSensorList.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ucSensorList.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            ui_resources.ApplyResources(this.ucSensorList, "ucSensorList");
            this.ucSensorList.Name = "ucSensorList";
            this.ucSensorList.ValueChanged += new System.EventHandler(this.ucSensorList_ValueChanged);
            // 
            // sensorPictureBox
            // 
            this.sensorPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.sensorPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ui_resources.ApplyResources(this.sensorPictureBox, "sensorPictureBox");
            this.sensorPictureBox.Name = "sensorPictureBox";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.panelSamplerate);
            this.flowLayoutPanel1.Controls.Add(this.panelAcqTime);
            ui_resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.ucSensorList);
            ui_resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label3
            // 
            ui_resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // panelSamplerate
            // 
            this.panelSamplerate.Controls.Add(this.lbl_Samplerate);
            this.panelSamplerate.Controls.Add(this.ucSamplerateList);
            ui_resources.ApplyResources(this.panelSamplerate, "panelSamplerate");
            this.panelSamplerate.Name = "panelSamplerate";
            // 
            // lbl_Samplerate
            // 
            ui_resources.ApplyResources(this.lbl_Samplerate, "lbl_Samplerate");
            this.lbl_Samplerate.Name = "lbl_Samplerate";
            // 
            // ucSamplerateList
            // 
            this.ucSamplerateList.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            ui_resources.ApplyResources(this.ucSamplerateList, "ucSamplerateList");
            this.ucSamplerateList.Name = "ucSamplerateList";
            this.ucSamplerateList.ValueChanged += new System.EventHandler(this.ucSamplerateList_ValueChanged);
            // 
            // panelAcqTime
            // 
            this.panelAcqTime.Controls.Add(this.labelSec);
            this.panelAcqTime.Controls.Add(this.dateTimePicker1);
            this.panelAcqTime.Controls.Add(this.labelTimeRMS);
            this.panelAcqTime.Controls.Add(this.txtTimeRMS);
            ui_resources.ApplyResources(this.panelAcqTime, "panelAcqTime");
            this.panelAcqTime.Name = "panelAcqTime";
            // 
            // labelSec
            // 
            ui_resources.ApplyResources(this.labelSec, "labelSec");
            this.labelSec.Name = "labelSec";
            // 
            // dateTimePicker1
            // 
            ui_resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
            // 
            // labelTimeRMS
            // 
            ui_resources.ApplyResources(this.labelTimeRMS, "labelTimeRMS");
            this.labelTimeRMS.Name = "labelTimeRMS";
            // 
            // txtTimeRMS
            // 
            this.txtTimeRMS.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
            this.txtTimeRMS.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            ui_resources.ApplyResources(this.txtTimeRMS, "txtTimeRMS");
            this.txtTimeRMS.MaxValue = 80;
            this.txtTimeRMS.MinValue = 0;
            this.txtTimeRMS.Name = "txtTimeRMS";
            this.txtTimeRMS.PromptChar = ' ';
            this.txtTimeRMS.Value = 3;
            this.txtTimeRMS.ValueChanged += new System.EventHandler(this.txtTimeRMS_ValueChanged);
            // 
            // label2
            // 
            ui_resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label4
            // 
            ui_resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // listView1
            // 
            ui_resources.ApplyResources(this.listView1, "listView1");
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3});
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView1_ItemChecked);
            // 
            // columnHeader2
            // 
            ui_resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            ui_resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // ultraFormattedLinkLabel1
            // 
            ui_resources.ApplyResources(this.ultraFormattedLinkLabel1, "ultraFormattedLinkLabel1");
            this.ultraFormattedLinkLabel1.Name = "ultraFormattedLinkLabel1";
            this.ultraFormattedLinkLabel1.TabStop = true;
            // 
            // frmCategoryAcquisitionTime
            // 
            ui_resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraFormattedLinkLabel1);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.SetAcquisitiontimeBtn);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.sensorPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCategoryAcquisitionTime";
            this.Load += new System.EventHandler(this.frmCategoryAcquisitionTime_Load);
            this.Resize += new System.EventHandler(this.frmCategoryAcquisitionTime_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ucSensorList)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelSamplerate.ResumeLayout(false);
            this.panelSamplerate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucSamplerateList)).EndInit();
            this.panelAcqTime.ResumeLayout(false);
            this.panelAcqTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimeRMS)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
