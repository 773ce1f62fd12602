/*
 * Wraps a category record as a measurement node in the tree view. Its sensor and lubrication flags
 * are worked out from CategoryDetail and its CategorySensor on each read rather than stored.
 * Callers must assign CategoryDetail before reading those flags or calling ToolTip, because they
 * dereference it without null checks; only ToString copes with a missing detail or sensor. ToolTip
 * builds multi-line text in this order: the interval, then either lubrication bearing, grease and
 * grease gun lines or a fault-frequency bearing line, then ids when a debugger is attached.
 */
using System;
using System.Collections.Generic;
using System.Data;
using UltraWave_Suite.Bearing;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Grease;
using UltraWave_Suite.GreaseGun;
using UltraWave_Suite.Lube;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Sensor;
using System.Resources;
using System.Reflection;

namespace UltraWave_Suite.Node
{
    /// <summary>
    /// Represents a measurement node of the tree view.
    /// </summary>
    public class MeasurementNode : NodeBase
    {
        #region Fields (5) 

        /// <summary>
        /// Null until assigned through CategoryDetail; nearly every property below reads through
        /// it.
        /// </summary>
        private CategoryDetail _CategoryDetail;
        private AlarmLevel _AlarmLevel;
        private LubeAlarmLevel _LubeAlarmLevel;
        /// <summary>
        /// Overwritten on every IsExtended read, so it only holds the most recent result.
        /// </summary>
        private bool _IsExtended;
        /// <summary>
        /// Starts as an empty list so callers can add alarms at once; the setter can replace it
        /// with any list, including null.
        /// </summary>
        private List<Alarm.Alarm> _AttachedAlarms = new List<Alarm.Alarm>();
        #endregion Fields 

        #region Constructors (2) 

        /// <summary>
        /// Initializes a new instance of the MeasurementNode class.
        /// </summary>
        public MeasurementNode()
        {
            // A new node is always a Category node with no 340 subtype and no child type.
            this.TreeNodeType = NodeBusinessLogic.TreeNodeTypes.Category;
            this.TreeNodeType340 = NodeBusinessLogic.TreeNodeTypes340.None;
            this.ChildNodeType = NodeBusinessLogic.ChildNodeTypes.None;
        }

        /// <summary>
        /// Initializes a new instance of the MeasurementNode class.
        /// Copies from another node.
        /// </summary>
        /// <param name="node">node to copy (base node)</param>
        public MeasurementNode(MeasurementNode node) : base(node)
        {
            // Resets the type fields after the base copy; TreeNodeType340 is not set here, so it
            // keeps whatever value the base constructor gives it.
            this.TreeNodeType = NodeBusinessLogic.TreeNodeTypes.Category;
            this.ChildNodeType = NodeBusinessLogic.ChildNodeTypes.None;
        }

        #endregion Constructors 

        #region Properties (13) 

        /// <summary>
        /// True only for lubrication nodes whose settings are flagged undefined or that have no
        /// interval value. For example, a lubrication node with settings defined but
        /// CategoryIntervel null still returns true.
        /// </summary>
        public bool IsLubeSettingsUndefined
        {
            // Should the settings dialog for a lubrication point is shown on drag & drop from the lube page.
            get { return IsLubeSense && (_CategoryDetail.IsLubeSettingsUndefined || !_CategoryDetail.CategoryIntervel.HasValue); }
        }

        /// <summary>
        /// Gets or sets CategoryDetail.
        /// </summary>
        public CategoryDetail CategoryDetail
        {
            get { return _CategoryDetail; }
            set { _CategoryDetail = value; }
        }

        public List<Alarm.Alarm> AttachedAlarms
        {
            get { return _AttachedAlarms; }
            set { _AttachedAlarms = value; }
        }

        /// <summary>
        /// Gets or sets AlarmLevel.
        /// </summary>
        public AlarmLevel AlarmLevel
        {
            get { return _AlarmLevel; }
            set { _AlarmLevel = value; }
        }

        /// <summary>
        /// Gets or sets LubeAlarmLevel.
        /// </summary>
        public LubeAlarmLevel LubeAlarmLevel
        {
            get { return _LubeAlarmLevel; }
            set { _LubeAlarmLevel = value; }
        }

        /// <summary>
        /// Gets the value that indicates if Extended.
        /// </summary>
        public bool IsExtended
        {
            get
            {
                // Only the three Extended sensor groups count. Any other group, including the
                // Basic ones, yields false.
                SensorBusinessLogic.SensorGroups sensorGroupType = this._CategoryDetail.CategorySensor.SensorGroupType;
                
                if (sensorGroupType == SensorBusinessLogic.SensorGroups.Ultrasound_Extended ||
                   sensorGroupType == SensorBusinessLogic.SensorGroups.Acoustic_Extended ||
                   sensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                {
                    _IsExtended = true;
                }
                else
                {
                    _IsExtended = false;
                }
                
                return _IsExtended;}
        }

        /// <summary>
        /// Gets the value that indicates if used for lubrication.
        /// </summary>
        public bool IsLubeSense
        {
            // Returns the same flag as IsUseForLubrication.
            get{return this._CategoryDetail.IsLubrication;}
        }

        public bool IsLubeSenseStatic
        {
            get { return this._CategoryDetail.CategorySensor.IsLubeSenseStatic; }
        }
        /// <summary>
        /// Gets the value that indicates if used for lubrication.
        /// </summary>
        public bool IsUseForLubrication
        {
            get { return this._CategoryDetail.IsLubrication; }
        }

        /// <summary>
        /// Gets the value that indicates if Temperature.
        /// </summary>
        public bool IsTemperature
        {
            get { return this._CategoryDetail.CategorySensor.IsTemperature; }
        }

        /// <summary>
        /// Gets the value that indicates if RPM.
        /// </summary>
        public bool IsRPM
        {
            get { return this._CategoryDetail.CategorySensor.IsRPM; }
        }

        /// <summary>
        /// Gets the value that indicates if UltraSonic.
        /// </summary>
        public bool IsUltraSonic
        {
            get
            {
                bool isUS = false;
                // The set covers the Acoustic and Ultrasound groups in both forms, plus
                // Humidity_Temperature and Accelerometer_Basic. Accelerometer_Extended is not in
                // the list, so it returns false.
                if (this._CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Acoustic_Basic ||
                    this._CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Acoustic_Extended ||
                    this._CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Ultrasound_Basic ||
                    this._CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Ultrasound_Extended ||
                    this._CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Humidity_Temperature ||
                    this._CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic)
                {
                    isUS = true;
                }
                return isUS;
            }
        }

        /// <summary>
        /// Gets the class name.
        /// </summary>
        public static string className
        {
            get { return "MeasurementNode"; }
        }
        #endregion Properties 

        #region Methods (2) 

        public override string ToString()
        {
            // The sensor name and SoftID are appended only when both the detail and its sensor
            // exist. Otherwise only the base text is returned.
            if (this._CategoryDetail != null)
            {
                if (this._CategoryDetail.CategorySensor != null)
                    return base.ToString() + " sensor = " + this._CategoryDetail.CategorySensor.SensorName + " softid = " + this._CategoryDetail.CategorySensor.SoftID;
                return base.ToString();
            }
            return base.ToString();
        }

        /// <summary>
        /// Returns a string that represents the node.
        /// </summary>
        /// <returns>A string that represents the node.</returns>
        public string ToolTip()
        {
            // A new resource manager is made on each call. Every label below is looked up in the
            // current UI culture from BLShared.
            ResourceManager resManNodeStrings = new ResourceManager("UltraWave_Suite.Node.NodeStrings", Assembly.GetExecutingAssembly());
            string toolTip = string.Empty;
            
            // Backup nodes get the localized redundancy label on its own line ahead of the
            // interval text.
            if (this.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.Backup)
            {
                toolTip = string.Format("{0}\n", resManNodeStrings.GetString("RedundancyTxt", BLShared.CurrentUICulture)) + this._CategoryDetail.IntervalToString();
            }
            else
            {
                toolTip = this._CategoryDetail.IntervalToString();
            }

            // Lube Data Filter
            if (this.IsLubeSense)
            {
                // Bearing
                BearingBusinessLogic bearingBusinessLogic = new BearingBusinessLogic();
                // Grease
                GreaseBusinessLogic greaseBusinessLogic = new GreaseBusinessLogic();
                // Grease Gun
                GreaseGunBusinessLogic greaseGunBusinessLogic = new GreaseGunBusinessLogic();
                // Find bearing
                Bearing.Bearing findBearing = BearingBusinessLogic.FindBearing(BearingBusinessLogic.BearingType.btLubrication, Convert.ToInt32(this._CategoryDetail.BearingID));
                // When no lubrication bearing matches BearingID, a localized "Bearing: -" line is
                // added instead, so the bearing row is never left out.
                if (findBearing != null)
                {
                    toolTip += findBearing.ToString();
                }
                else
                {
                    toolTip += string.Format("{0}: -\n", resManNodeStrings.GetString("z_Bearing", BLShared.CurrentUICulture));
                }
                // Find grease
                Grease.Grease findGrease = GreaseBusinessLogic.FindGrease(Convert.ToInt32(this.CategoryDetail.GreaseId));
                if (findGrease != null)
                {
                    // The quantity is appended only when MaxGreaseQty has a value; the cast to
                    // Double below relies on this check. The result looks like "Grease: <type>
                    // (<quantity> <unit>)".
                    if (this._CategoryDetail.MaxGreaseQty != null)
                    {
                        string maxGreaseQty = MeasurementBusinessLogic.ConvertGreaseValueStr((Double)this._CategoryDetail.MaxGreaseQty, false) + " " + SensorBusinessLogic.GreaseMeasureUnit();
                        toolTip += string.Format("{0}: {1} ({2})\n", resManNodeStrings.GetString("z_Grease", BLShared.CurrentUICulture), findGrease.GreaseType, maxGreaseQty);
                    }
                    else
                    {
                        toolTip += string.Format("{0}: {1}\n", resManNodeStrings.GetString("z_Grease", BLShared.CurrentUICulture), findGrease.GreaseType);
                    }
                }
                else
                {
                    // A missing grease entry shows "--", unlike the single "-" used for a missing
                    // bearing.
                    toolTip += string.Format("{0}: --\n", resManNodeStrings.GetString("z_Grease", BLShared.CurrentUICulture));
                }
                // Find the greasegun
                GreaseGun.GreaseGun findGreaseGun = GreaseGunBusinessLogic.FindGreaseGun(Convert.ToInt32(this.CategoryDetail.GreaseGunId));
                     
                // Looked up by GreaseGunId; a missing gun gives a localized "GreaseGun: --"
                // placeholder line.
                if (findGreaseGun != null)
                {
                    toolTip += findGreaseGun.ToString();
                }
                else
                {
                    toolTip += string.Format("{0}: --\n", resManNodeStrings.GetString("z_GreaseGun", BLShared.CurrentUICulture));
                }
            }
            // Fault Frequency
            else if (CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption && SensorBusinessLogic.FaultFrequencyBearingSensors.Contains(this.CategoryDetail.CategorySensor.SoftID))
            {
                // Find bearing
                Bearing.Bearing findBearing = BearingBusinessLogic.FindBearing(BearingBusinessLogic.BearingType.btFaultFrequency, Convert.ToInt32(this.CategoryDetail.BearingFaultFreqID));

                // This fault-frequency branch runs only for nodes that are not lubrication points,
                // when the bearing database option is licensed and the sensor SoftID is in
                // FaultFrequencyBearingSensors. If no bearing matches BearingFaultFreqID, nothing
                // is added here.
                if (findBearing != null)
                {
                    toolTip += string.Format("{0}: {1}\n", resManNodeStrings.GetString("z_Bearing", BLShared.CurrentUICulture), findBearing.DisplayName);
                }
            }
            // The extra ids appear only with a debugger attached, and a null ParentID is printed
            // as the word "null".
            if (System.Diagnostics.Debugger.IsAttached)
            {
                toolTip += string.Format("Id: {0} ParentId: {1}\n", this.CategoryDetail.CategoryID, (this.ParentID == null ? "null" : this.ParentID.ToString()));
                toolTip += string.Format("HardId: {0} SoftID: {1}\n", this.CategoryDetail.CategorySensor.HardID, this.CategoryDetail.CategorySensor.SoftID);
            }
            
            return toolTip;
        }
        #endregion Methods 
    }
}
