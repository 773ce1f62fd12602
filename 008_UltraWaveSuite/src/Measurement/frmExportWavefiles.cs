/*
 * Lets the user choose dynamic sensors on one tab, load their measurements that carry an attached
 * wavefile, narrow them in a checked list grouped by sensor, and write the checked wavefiles into
 * a chosen folder. On load, LoadDynamicSensors fills _ExtViews and FillDynamicSensorList turns it
 * into checked items keyed by SoftID. LoadWavefiles then reads those checked keys, queries the
 * store and keeps matching measurements in _WaveList, which FillWavefilesList shows as checked
 * items keyed by WaveFileID. On export, LoadExportList matches the checked keys back against
 * _WaveList, and Export fetches each wavefile stream and writes it to disk. The list must be
 * refilled after every LoadWavefiles, since export reads _WaveList and the list-view checks
 * together, and every handler wraps failures in GARRALIAException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

using Infragistics.Win.UltraWinListView;

using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Properties;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Views.Sensor;

namespace UltraWave_Suite.Measurement
{
    /// <summary>Form for exporting wavefiles</summary>
    public class frmExportWavefiles : Form
    {
        #region Constructors
        /// <summary>
        /// The icon is set here and again in frmExportWavefiles_Load, so both paths show the same
        /// icon.
        /// </summary>
        public frmExportWavefiles()
        {
            // Needed for Win Form Designer support
            this.InitializeComponent();

            // Set the icon
            this.Icon = Resources.GARRALIAIcon;
        }
        #endregion

        #region Events' Methods
        /// <summary>Method in charge of handling the ServerConnectionChanged event</summary>
        public static void OnServerConnectionChanged(object _this, bool serverIsAlive)
        {
            (_this as frmExportWavefiles).cmdApply.Enabled = serverIsAlive;
            (_this as frmExportWavefiles).cmdExport.Enabled = serverIsAlive;
        }
        #endregion

        /// <summary>Get a list of selected soft id</summary>
        private List<string> GetSelectedSoftID()
        {
            // Keys of uvlExtList items are sensor SoftIDs, set in FillDynamicSensorList; with
            // nothing checked the result is an empty list.
            List<string> aos_Result = new List<string>();
            for (int i = 0; i < this.uvlExtList.CheckedItems.Count; i++)
            {
                aos_Result.Add(this.uvlExtList.CheckedItems[i].Key);
            }
            return aos_Result;
        }
        // End of GetSelectedSoftID

        /// <summary>Load the wavefiles for the selected sensors</summary>
        private void LoadWavefiles()
        {
            try
            {
                // Same collection as GetSelectedSoftID: one SoftID per checked sensor item, so an
                // unchecked sensor contributes no measurements.
                List<string> aos_SelectedSoftIDs = new List<string>();
                for (int i = 0; i < this.uvlExtList.CheckedItems.Count; i++)
                {
                    aos_SelectedSoftIDs.Add(this.uvlExtList.CheckedItems[i].Key);
                }

                // Get a list of all the measurement for the selected sensor
                List<MeasurementBase> aosMeasurement_ExtList = new List<MeasurementBase>();

                // The list is emptied before the query, so if retrieval throws, _WaveList stays
                // empty while the list view still shows the previous fill until FillWavefilesList
                // runs again.
                this._WaveList.Clear();

                // Apply the date filter if needed
                if (this.ucApplyDateRange.Checked)
                {
                    // Both bounds come from the date editors, whose mask is date-only; how the
                    // range is applied to measurement times is decided inside
                    // RetrieveMeasurements.
                    aosMeasurement_ExtList = MeasurementBusinessLogic.RetrieveMeasurements(aos_SelectedSoftIDs, Convert.ToDateTime(this.dtpFromDate.Value), Convert.ToDateTime(this.dtpToDate.Value));
                }
                // No date filter
                else
                {
                    aosMeasurement_ExtList = MeasurementBusinessLogic.RetrieveMeasurements(aos_SelectedSoftIDs);
                }

                // Now extract the wavefiles
                foreach (MeasurementBase mb in aosMeasurement_ExtList)
                {
                    // Only two concrete types are kept, ExtendedMeasurement tested first and
                    // AcceleroDynamicMeasurement second, and only when AttachedWaveFile is set.
                    // This keeps every _WaveList entry one of those types with a wavefile, which
                    // LoadExportList relies on when it reads AttachedWaveFile without a null
                    // check.
                    ExtendedMeasurement extMeas = mb as ExtendedMeasurement;

                    // Add to the list only if the data point has attached wavefiles
                    if (extMeas != null)
                    {
                        if (extMeas.AttachedWaveFile != null)
                        {
                            this._WaveList.Add(extMeas);
                        }
                    }
                    else
                    {
                        // Any other MeasurementBase subtype fails both casts and is silently left
                        // out.
                        AcceleroDynamicMeasurement accDynMeas = mb as AcceleroDynamicMeasurement;
                        if (accDynMeas != null)
                        {
                            if (accDynMeas.AttachedWaveFile != null)
                            {
                                this._WaveList.Add(accDynMeas);
                            }
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                // Every handler rethrows as GARRALIAException with the form name and method
                // signature. Only the message of the caught exception is carried over.
                throw new GARRALIAException(_e.Message, this.Name, "LoadWavefiles()");
            }
        }
        // End of LoadWavefiles

        /// <summary>Fill the wavefiles list</summary>
        /// <param name="FilterSensor">The sensor filter</param>
        /// <param name="FilterTimeStamp">The timestamp Filter</param>
        private void FillWavefilesList(string FilterSensor, string FilterTimeStamp)
        {
            // Rebuilds ulvWavefiles from _WaveList alone, with no store access, so it can run on
            // each keystroke in either filter box as well as after LoadWavefiles.
            try
            {
                // Clear the list
                this.ulvWavefiles.Items.Clear();

                // Retrieve the filter keywords
                List<string> FilterKeywordsSensor = BLShared.GetFilterKeywords(FilterSensor);
                // A keyword list with Count 0 switches that filter off, as the branches below
                // treat only a non-empty list as an active filter.
                List<string> FilterKeywordsWavefile = BLShared.GetFilterKeywords(FilterTimeStamp);

                foreach (MeasurementBase mb in this._WaveList)
                {
                    ExtendedMeasurement extMeas = mb as ExtendedMeasurement;
                    if (extMeas != null)
                    {
                        if (extMeas.AttachedWaveFile != null)
                        {
                            // Make sure this wavefile is part of the filter if any are specified.
                            bool Include = true;
                            // Within one filter any keyword match is enough, and when both filters
                            // are active both must match. Example: sensor keywords Pump and Fan
                            // with time keyword 14: keep a sensor named Pump A measured at 14:05
                            // and drop one named Motor; string.Contains is ordinal, so matching is
                            // case-sensitive.
                            if (FilterKeywordsSensor.Count > 0 && FilterKeywordsWavefile.Count > 0)
                            {
                                // The timestamp text uses PCCulture short date and short time, the
                                // same text shown in the time stamp column, so the user filters on
                                // exactly what they see.
                                string Date = String.Format(BLShared.PCCulture, "{0:d}", extMeas.MeasuredDateTime);
                                string Time = String.Format(BLShared.PCCulture, "{0:t}", extMeas.MeasuredDateTime);
                                string TimeStamp = Date + " " + Time;
                                IEnumerable<string> query1 = from keywords in FilterKeywordsSensor
                                                             where extMeas.Sensor.SensorName.Contains(keywords)
                                                             select keywords;
                                IEnumerable<string> query2 = from keywords in FilterKeywordsWavefile
                                                             where TimeStamp.Contains(keywords)
                                                             select keywords;

                                // Count() of zero means no keyword matched, which excludes the
                                // wavefile.
                                if (query1.Count() == 0 || query2.Count() == 0)
                                    Include = false;
                            }
                            else if (FilterKeywordsSensor.Count > 0)
                            {
                                IEnumerable<string> query1 = from keywords in FilterKeywordsSensor
                                                             where extMeas.Sensor.SensorName.Contains(keywords)
                                                             select keywords;
                                if (query1.Count() == 0)
                                    Include = false;
                            }
                            else if (FilterKeywordsWavefile.Count > 0)
                            {
                                string Date = String.Format(BLShared.PCCulture, "{0:d}", extMeas.MeasuredDateTime);
                                string Time = String.Format(BLShared.PCCulture, "{0:t}", extMeas.MeasuredDateTime);
                                string TimeStamp = Date + " " + Time;
                                IEnumerable<string> query2 = from keywords in FilterKeywordsWavefile
                                                             where TimeStamp.Contains(keywords)
                                                             select keywords;
                                if (query2.Count() == 0)
                                    Include = false;
                            }

                            // Add the wavefile to the list
                            if (Include)
                            {
                                // First step is to set the group corresponding the before selection the list
                                UltraListViewGroup group = null;
                                // Groups are keyed by SoftID and titled with the sensor name.
                                // Items.Clear does not touch Groups, so a group created by an
                                // earlier fill is found here and reused.
                                if (!this.ulvWavefiles.Groups.Exists(extMeas.Sensor.SoftID))
                                {
                                    group = new UltraListViewGroup();
                                    group.Key = extMeas.Sensor.SoftID;
                                    group.Text = extMeas.Sensor.SensorName;
                                    this.ulvWavefiles.Groups.Add(group);
                                }
                                else
                                {
                                    group = this.ulvWavefiles.Groups[extMeas.Sensor.SoftID];
                                }

                                // Build the sub items
                                UltraListViewSubItem subItemSampleRate = new UltraListViewSubItem();
                                // Sub-items must be built in the order of SubItemColumns in
                                // InitializeComponent: sample rate, number of samples, bits per
                                // sample, time stamp. The time stamp still shows first after the
                                // name because of its VisiblePositionInDetailsView.
                                subItemSampleRate.Value = extMeas.AttachedWaveFile.SampleRate;
                                UltraListViewSubItem subItemNumberOfSamples = new UltraListViewSubItem();
                                subItemNumberOfSamples.Value = extMeas.AttachedWaveFile.NumberOfSamples;
                                UltraListViewSubItem subItemBitsPerSample = new UltraListViewSubItem();
                                subItemBitsPerSample.Value = extMeas.AttachedWaveFile.BitsPerSample;
                                string date = String.Format(BLShared.PCCulture, "{0:d}", extMeas.MeasuredDateTime);
                                string time = String.Format(BLShared.PCCulture, "{0:t}", extMeas.MeasuredDateTime);
                                UltraListViewSubItem subItemTimeStamp = new UltraListViewSubItem();
                                subItemTimeStamp.Value = date + " " + time;

                                UltraListViewSubItem[] subitemsToAdd = new UltraListViewSubItem[] { subItemSampleRate, subItemNumberOfSamples, subItemBitsPerSample, subItemTimeStamp };
                                UltraListViewItem item = new UltraListViewItem(extMeas.AttachedWaveFile.WaveFileName, subitemsToAdd);
                                // The key is the WaveFileID as a string; LoadExportList compares
                                // checked keys with WaveFileID.ToString(), so both sides must keep
                                // the same format or export finds nothing.
                                item.Key = extMeas.AttachedWaveFile.WaveFileID.ToString();
                                item.Value = extMeas.AttachedWaveFile.WaveFileName;
                                // Every item starts checked, so each refill, including one per
                                // keystroke in the filter boxes, selects all shown wavefiles again
                                // and drops earlier unchecks.
                                item.CheckState = CheckState.Checked;
                                this.ulvWavefiles.Items.Add(item);
                                // The group is assigned after the item is added to the list view's
                                // collection.
                                item.Group = group;
                            }
                        }
                    }
                    else
                    {
                        // This branch repeats the filter, grouping and item layout of the
                        // ExtendedMeasurement branch for accelerometer measurements; a change to
                        // one branch needs the same change in the other, since both write the same
                        // columns and keys.
                        AcceleroDynamicMeasurement accDynMeas = mb as AcceleroDynamicMeasurement;
                        if (accDynMeas != null)
                        {
                            if (accDynMeas.AttachedWaveFile != null)
                            {
                                // Make sure this wavefile is part of the filter if any are specified.
                                bool Include = true;
                                if (FilterKeywordsSensor.Count > 0 && FilterKeywordsWavefile.Count > 0)
                                {
                                    string Date = String.Format(BLShared.PCCulture, "{0:d}", accDynMeas.MeasuredDateTime);
                                    string Time = String.Format(BLShared.PCCulture, "{0:t}", accDynMeas.MeasuredDateTime);
                                    string TimeStamp = Date + " " + Time;
                                    IEnumerable<string> query1 = from keywords in FilterKeywordsSensor
                                                                 where accDynMeas.Sensor.SensorName.Contains(keywords)
                                                                 select keywords;
                                    IEnumerable<string> query2 = from keywords in FilterKeywordsWavefile
                                                                 where TimeStamp.Contains(keywords)
                                                                 select keywords;

                                    if (query1.Count() == 0 || query2.Count() == 0)
                                        Include = false;
                                }
                                else if (FilterKeywordsSensor.Count > 0)
                                {
                                    IEnumerable<string> query1 = from keywords in FilterKeywordsSensor
                                                                 where accDynMeas.Sensor.SensorName.Contains(keywords)
                                                                 select keywords;
                                    if (query1.Count() == 0)
                                        Include = false;
                                }
                                else if (FilterKeywordsWavefile.Count > 0)
                                {
                                    string Date = String.Format(BLShared.PCCulture, "{0:d}", accDynMeas.MeasuredDateTime);
                                    string Time = String.Format(BLShared.PCCulture, "{0:t}", accDynMeas.MeasuredDateTime);
                                    string TimeStamp = Date + " " + Time;
                                    IEnumerable<string> query2 = from keywords in FilterKeywordsWavefile
                                                                 where TimeStamp.Contains(keywords)
                                                                 select keywords;
                                    if (query2.Count() == 0)
                                        Include = false;
                                }

                                // Add the wavefile to the list
                                if (Include)
                                {
                                    // First step is to set the group corresponding the before selection the list
                                    UltraListViewGroup group = null;
                                    if (!this.ulvWavefiles.Groups.Exists(accDynMeas.Sensor.SoftID))
                                    {
                                        group = new UltraListViewGroup();
                                        group.Key = accDynMeas.Sensor.SoftID;
                                        group.Text = accDynMeas.Sensor.SensorName;
                                        this.ulvWavefiles.Groups.Add(group);
                                    }
                                    else
                                    {
                                        group = this.ulvWavefiles.Groups[accDynMeas.Sensor.SoftID];
                                    }

                                    // Build the sub items
                                    UltraListViewSubItem subItemSampleRate = new UltraListViewSubItem();
                                    subItemSampleRate.Value = accDynMeas.AttachedWaveFile.SampleRate;
                                    UltraListViewSubItem subItemNumberOfSamples = new UltraListViewSubItem();
                                    subItemNumberOfSamples.Value = accDynMeas.AttachedWaveFile.NumberOfSamples;
                                    UltraListViewSubItem subItemBitsPerSample = new UltraListViewSubItem();
                                    subItemBitsPerSample.Value = accDynMeas.AttachedWaveFile.BitsPerSample;
                                    string date = String.Format(BLShared.PCCulture, "{0:d}", accDynMeas.MeasuredDateTime);
                                    string time = String.Format(BLShared.PCCulture, "{0:t}", accDynMeas.MeasuredDateTime);
                                    UltraListViewSubItem subItemTimeStamp = new UltraListViewSubItem();
                                    subItemTimeStamp.Value = date + " " + time;

                                    UltraListViewSubItem[] subitemsToAdd = new UltraListViewSubItem[] { subItemSampleRate, subItemNumberOfSamples, subItemBitsPerSample, subItemTimeStamp };
                                    UltraListViewItem item = new UltraListViewItem(accDynMeas.AttachedWaveFile.WaveFileName, subitemsToAdd);
                                    item.Key = accDynMeas.AttachedWaveFile.WaveFileID.ToString();
                                    item.Value = accDynMeas.AttachedWaveFile.WaveFileName;
                                    item.CheckState = CheckState.Checked;
                                    this.ulvWavefiles.Items.Add(item);
                                    item.Group = group;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                // The method signature text passed here only labels the exception; it does not
                // affect behaviour.
                throw new GARRALIAException(_e.Message, this.Name, "FillWavefilesList(string FilterSensor, string FilterTimeStamp)");
            }
        }
        // End of FillWavefilesList

        /// <summary>Load the dynamic sensors</summary>
        private void LoadDynamicSensors()
        {
            try
            {

                // Sensor views are read once from the store and kept in _ExtViews; only the form
                // load calls this, so sensors added later appear only when the form is reopened.
                SensorBusinessLogic slb = new SensorBusinessLogic();

                this._ExtViews = slb.RetrieveExtendedSensorViews();
            }
            catch (Exception _e)
            {
                throw new GARRALIAException(_e.Message, this.Name, "LoadDynamicSensors()");
            }
        }
        // End of LoadDynamicSensors()


        /// <summary>Fill the form with the sensors containing dynamic measurements</summary>
        private void FillDynamicSensorList(string Filter)
        {
            try
            {
                // The sensor list is rebuilt from _ExtViews, so filtering never queries the store,
                // but every rebuild resets all items to checked.
                this.uvlExtList.Items.Clear();

                // Retrieve the filter keywords
                List<string> FilterKeywordsSensor = BLShared.GetFilterKeywords(Filter);

                for (int j = 0; j < this._ExtViews.Count; j++)
                {
                    // Only keep the sensors in the filter
                    bool Include = true;
                    // Keywords are matched against SensorName with ordinal Contains, and any
                    // single match keeps the sensor.
                    if (FilterKeywordsSensor.Count > 0)
                    {
                        IEnumerable<string> query1 = from keywords in FilterKeywordsSensor
                                                     where this._ExtViews[j].SensorName.Contains(keywords)
                                                     select keywords;
                        if (query1.Count() == 0)
                            Include = false;
                    }

                    // Sensors of type Accelerometer_Extended are always listed. Others are listed
                    // when heterodyned and not SoftID 0x0339, or, in the 340 data folder, whatever
                    // their type, provided they are active there. Everything else is skipped.
                    if (Include)
                    {
                        // First extension SMA n SD will not be included as dynamic sensors
                        if (this._ExtViews[j].SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                        {
                            // Create the list (SMA n SD)
                            UltraListViewItem itemSSD = new UltraListViewItem();
                            // The SoftID key is what LoadWavefiles reads back from CheckedItems to
                            // query measurements.
                            itemSSD.Key = this._ExtViews[j].SoftID;

                            // Hide the code(DY-RW) for GARRALIA340.
                            if (!BLShared.IsGARRALIA340DataFolder)
                            {
                                // Outside the 340 data folder the name gets a suffix so the two
                                // listed kinds can be told apart.
                                itemSSD.Value = this._ExtViews[j].SensorName + "(DY-Rw)";
                            }
                            else
                            {
                                itemSSD.Value = this._ExtViews[j].SensorName;
                            }
                            itemSSD.CheckState = CheckState.Checked;
                            this.uvlExtList.Items.Add(itemSSD);
                        }
                        else if ((Sensor.Sensor.IsSensorDynamicHeterodyned(this._ExtViews[j].SoftID) && this._ExtViews[j].SoftID != "0x0339") || BLShared.IsGARRALIA340DataFolder)
                        {
                            //Filter sensor that is not active, only for 340 system
                            bool sensorActive = true;
                            if (BLShared.IsGARRALIA340DataFolder)
                            {
                                // In the 340 data folder, sensors reported inactive by their
                                // HardID are left out of the list.
                                sensorActive = SensorsParameters340BusinessLogic.SensorIsActive(this._ExtViews[j].HardID);
                            }

                            if (sensorActive)
                            {
                                //then only the heterodyned dynamic measurements
                                UltraListViewItem itemDynH = new UltraListViewItem();
                                itemDynH.Key = this._ExtViews[j].SoftID;

                                // Hide the code(DY-HT) for GARRALIA340.
                                if (!BLShared.IsGARRALIA340DataFolder)
                                {
                                    itemDynH.Value = this._ExtViews[j].SensorName + "(DY-Ht)";
                                }
                                else
                                {
                                    // In the 340 data folder the shown text is the configuration
                                    // name, while the filter above matched SensorName, so filter
                                    // keywords apply to a name that may differ from the visible
                                    // text.
                                    itemDynH.Value = SensorsParameters340BusinessLogic.GetSensorConfigName(this._ExtViews[j].SoftID);
                                }
                                itemDynH.CheckState = CheckState.Checked;
                                this.uvlExtList.Items.Add(itemDynH);
                            }
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                throw new GARRALIAException(_e.Message, this.Name, "FillDynamicSensorList(string Filter)");
            }
        }
        // End of FillDynamicSensorList

        /// <summary>Prepare the export list</summary>
        private List<MeasurementBase> LoadExportList()
        {
            try
            {
                // Create a list of all the measurement to export
                List<string> aos_SelectedSoftIDs = new List<string>();
                // Despite the variable name, the keys read here come from ulvWavefiles and are
                // WaveFileID strings set in FillWavefilesList.
                for (int i = 0; i < this.ulvWavefiles.CheckedItems.Count; i++)
                {
                    aos_SelectedSoftIDs.Add(this.ulvWavefiles.CheckedItems[i].Key);
                }

                // Create the list of wavefiles to export
                List<MeasurementBase> results = new List<MeasurementBase>();
                // The walk is over _WaveList, not over the visible items, so the result keeps
                // _WaveList order and holds only entries whose wavefile item is currently present
                // and checked.
                foreach (MeasurementBase mb in this._WaveList)
                {
                    ExtendedMeasurement extMeas = mb as ExtendedMeasurement;
                    if (extMeas != null)
                    {
                        // Add the measurement to the export list if the wavefile is checked
                        if (aos_SelectedSoftIDs.Contains(extMeas.AttachedWaveFile.WaveFileID.ToString()))
                        {
                            results.Add(mb);
                        }
                    }
                    else
                    {
                        AcceleroDynamicMeasurement accDynMeas = mb as AcceleroDynamicMeasurement;
                        if (accDynMeas != null)
                        {
                            // Add the measurement to the export list if the wavefile is checked
                            if (aos_SelectedSoftIDs.Contains(accDynMeas.AttachedWaveFile.WaveFileID.ToString()))
                            {
                                results.Add(mb);
                            }
                        }
                    }
                }
                // Empty when nothing is checked; Export then shows the warning box instead of
                // writing files.
                return results;
            }
            catch (Exception _e)
            {
                throw new GARRALIAException(_e.Message, this.Name, "LoadExportList()");
            }
        }
        // End of LoadExportList()

        /// <summary>Export the file</summary>
        private void Export()
        {
            // Export runs on the UI thread: it builds the list, sizes the progress bar, writes
            // files one by one, and resets the bar in finally on both success and failure.
            try
            {
                // Prepare the list of wavefiles to export
                List<MeasurementBase> ExportableMeasurements = this.LoadExportList();

                // Update the progress bar
                this.pbExport.Maximum = ExportableMeasurements.Count;
                // Maximum is set first to the item count, so Value steps from 0 to that count, one
                // step per measurement.
                this.pbExport.Minimum = 0;
                this.pbExport.Value = 0;
                this.pbExport.Visible = true;
                this.pbExport.Update();

                // Get the export folder
                string FolderToExport = this.txtFolder.Text.Trim();

                // With no exportable measurements no file is written and only a warning is shown.
                if (ExportableMeasurements.Count > 0)
                {
                    // Export the wavefile
                    for (int i = 0; i < ExportableMeasurements.Count; i++)
                    {
                        // The stream is fetched here rather than taken from the cached
                        // AttachedWaveFile; CategoryID and MeasurementID are read with .Value, so
                        // both must be set or the nullable access throws.
                        WaveFile wavefile = MeasurementBusinessLogic.RetrieveWaveFile(ExportableMeasurements[i].CategoryID.Value, ExportableMeasurements[i].MeasurementID.Value);
                        // A wavefile without a stream is skipped with no message, but the progress
                        // bar still advances for it.
                        if (wavefile.WaveFileStream != null)
                        {
                            // The file name is the folder, a backslash, the measurement time in
                            // CurrentCulture with spaces turned to underscores and colons and
                            // slashes turned to dots, then an underscore and the wavefile name. A
                            // time text such as 14:05:09 becomes 14.05.09; two measurements with
                            // the same time text and name map to the same path.
                            string WavefilePathAndName = FolderToExport + "\\" + ExportableMeasurements[i].MeasuredDateTime.ToString(BLShared.CurrentCulture).Replace(" ", "_").Replace(":", ".").Replace("/", ".").Replace("\\", ".") + "_" + wavefile.WaveFileName;
                            using (System.IO.Stream stream = wavefile.WaveFileStream)
                            {
                                // The stream is rewound so the whole content is copied whatever
                                // position it was left at.
                                stream.Position = 0;
                                // The whole wavefile is held in memory as one array, sized from
                                // the stream length cast to int.
                                byte[] data = new byte[stream.Length];
                                stream.Read(data, 0, (int)stream.Length);

                                // FileMode.Create replaces any existing file of that name instead
                                // of failing.
                                System.IO.FileStream fs = new System.IO.FileStream(WavefilePathAndName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                fs.Write(data, 0, (int)stream.Length);
                                fs.Flush();
                                fs.Close();

                                // The stream is closed and cleared on the wavefile object here;
                                // the using block then disposes the same stream again on exit.
                                wavefile.WaveFileStream.Close();
                                wavefile.WaveFileStream = null;
                            }
                        }
                        // The reference is dropped before the forced collection that follows, so
                        // the buffer and wavefile of this step can be reclaimed before the next
                        // one is loaded.
                        wavefile = null;

                        // Release the memory
                        System.GC.Collect();

                        // Update the progress bar
                        this.pbExport.Value = i + 1;
                        // Update repaints the bar at once, because the loop holds the UI thread
                        // and normal painting would wait until it ends.
                        this.pbExport.Update();
                    }

                    // Information box built from resource strings in CurrentUICulture, shown once
                    // after the loop.
                    MessageBox.Show(this._ResManager.GetString("String27", BLShared.CurrentUICulture), this._ResManager.GetString("String28", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Warning box from resource strings when no wavefile is checked.
                    MessageBox.Show(this._ResManager.GetString("String29", BLShared.CurrentUICulture), this._ResManager.GetString("String30", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception _e)
            {
                throw new GARRALIAException(_e.Message, this.Name, "Export()");
            }
            finally
            {
                // Update the progress bar
                this.pbExport.Maximum = 0;
                // The finally block zeroes and hides the bar whether the export finished or threw.
                this.pbExport.Minimum = 0;
                this.pbExport.Value = 0;
                this.pbExport.Visible = false;
                this.pbExport.Update();
            }
        }
        // End of Export

        #region Form Events
        private void frmExportWavefiles_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Sets the icon again, as the constructor does.
                this.Icon = Resources.GARRALIAIcon;

                // Set the date format
                this.dtpFromDate.FormatProvider = BLShared.PCCulture;
                this.dtpToDate.FormatProvider = BLShared.PCCulture;

                // Load the dynamic sensors
                this.LoadDynamicSensors();

                // Fill the dynamic sensor list
                this.FillDynamicSensorList(string.Empty);

                // Load the wavefiles
                this.LoadWavefiles();

                // Fill the wavefiles list
                this.FillWavefilesList(string.Empty, string.Empty);

                // Both editors are set to today only after the first load, so that load sees the
                // designer values if the date range is applied.
                this.dtpFromDate.Value = DateTime.Today;
                this.dtpToDate.Value = DateTime.Today;
            }
            catch (Exception _e)
            {
                throw new GARRALIAException(_e.Message, this.Name, "frmExportWavefiles_Load(object sender, EventArgs e)");
            }
        }
        /// <summary>
        /// Closes the form without any export-state check.
        /// </summary>
        private void cmdClose_Click(System.Object sender, System.EventArgs e)
        {
            // Close is also blocked in practice during export, because Export_Click disables
            // cmdClose until the export returns.
            this.Close();
        }

        /// <summary>
        /// Apply queries the store again with the checked sensors and the date range, then refills
        /// the wavefile list with the current filter texts.
        /// </summary>
        private void cmdApply_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // LoadWavefiles must run before FillWavefilesList, which only displays what
                // _WaveList holds.
                this.LoadWavefiles();
                this.FillWavefilesList(this.textBoxFilterWave.Text.Trim(), this.txtFilterWaveTs.Text.Trim());

                // Select first tab
                this.utExportWavefiles.Tabs[0].Selected = true;
            }
            catch (Exception _e)
            {
                throw new GARRALIAException(_e.Message, this.Name, "cmdApply_Click(object sender, EventArgs e)");
            }

        }
        // End of cmdApply_Click

        private void cmdFolder_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The dialog caption comes from resource strings in CurrentUICulture.
                this.fbgPath.Description = this._ResManager.GetString("String31", BLShared.CurrentUICulture);
                if (this.fbgPath.ShowDialog() == DialogResult.OK)
                {
                    // txtFolder is read-only, so in this form the dialog is the only place the
                    // export folder is set.
                    this.txtFolder.Text = this.fbgPath.SelectedPath;
                }
            }
            catch (Exception _e)
            {
                throw new GARRALIAException(_e.Message, this.Name, "cmdFolder_Click(object sender, EventArgs e)");
            }

        }

        /// <summary>
        /// Enables or disables the date editors and their label with the check box; the date range
        /// itself is read only when Apply runs.
        /// </summary>
        private void ucApplyDateRange_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                this.dtpFromDate.Enabled = this.ucApplyDateRange.Checked;
                this.dtpToDate.Enabled = this.ucApplyDateRange.Checked;
                this.ultraLabel2.Enabled = this.ucApplyDateRange.Checked;

            }
            catch (Exception _e)
            {
                throw new GARRALIAException(_e.Message, this.Name, "ucApplyDateRange_CheckedChanged(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Checks the folder text, locks the close and export buttons, runs Export, and unlocks the
        /// buttons in finally.
        /// </summary>
        private void Export_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Only emptiness is checked here; a missing or unwritable folder surfaces as an
                // exception from the file write inside Export.
                if (this.txtFolder.Text.Trim() != string.Empty)
                {
                    // Disable user interaction while wavefile are being exported
                    this.cmdClose.Enabled = false;
                    // The finally block sets both buttons back to enabled whatever their state was
                    // before the click.
                    this.cmdExport.Enabled = false;

                    this.Export();
                }

                else
                    MessageBox.Show(this._ResManager.GetString("String32", BLShared.CurrentUICulture), this._ResManager.GetString("String33", BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception _e)
            {
                throw new GARRALIAException(_e.Message, this.Name, "Export_Click(object sender, EventArgs e)");
            }
            finally
            {
                // Reenable user interaction
                this.cmdClose.Enabled = true;
                this.cmdExport.Enabled = true;
            }

        }

        /// <summary>
        /// Ctrl+F opens the filter panel for the active tab; KeyPreview is set in
        /// InitializeComponent so the form sees the key before the focused control does.
        /// </summary>
        private void frmExportWavefiles_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.F && e.Control))
                {
                    // Index 0 is the wavefile tab and index 1 is the sensor tab, matching the
                    // order the tabs are added in InitializeComponent.
                    if (this.utExportWavefiles.ActiveTab.Index == 0)
                    {
                        this.panelFilterWave.Visible = true;
                        textBoxFilterWave.Focus();
                    }
                    else if (this.utExportWavefiles.ActiveTab.Index == 1)
                    {
                        this.panelFilterSensor.Visible = true;
                        textBoxFilterSensor.Focus();
                    }
                }
            }
            catch (Exception _e)
            {
                throw new GARRALIAException(_e.Message, this.Name, "frmExportWavefiles_KeyDown(object sender, KeyEventArgs e)");
            }
        }

        /// <summary>
        /// The hover image and the normal image are swapped on mouse enter and leave for both close
        /// buttons.
        /// </summary>
        private void CloseFilterButtonWave_MouseEnter(object sender, EventArgs e)
        {
            this.CloseFilterButtonWave.Appearance.Image = Resources.cancel_f2;
        }

        private void CloseFilterButtonWave_MouseLeave(object sender, EventArgs e)
        {
            this.CloseFilterButtonWave.Appearance.Image = Resources.cancel;
        }

        private void CloseFilterButtonSensor_MouseEnter(object sender, EventArgs e)
        {
            this.CloseFilterButtonSensor.Appearance.Image = Resources.cancel_f2;
        }

        private void CloseFilterButtonSensor_MouseLeave(object sender, EventArgs e)
        {
            this.CloseFilterButtonSensor.Appearance.Image = Resources.cancel;

        }

        private void CloseFilterButtonSensor_Click(object sender, EventArgs e)
        {
            // Hiding the panel leaves the filter text in place, so the sensor list stays filtered.
            this.panelFilterSensor.Visible = false;
            this.uvlExtList.Focus();
        }

        private void CloseFilterButtonWave_Click(object sender, EventArgs e)
        {
            // Hiding the panel leaves both filter texts in place, so the wavefile list stays
            // filtered.
            this.panelFilterWave.Visible = false;
            this.ulvWavefiles.Focus();
        }

        /// <summary>
        /// Each text change rebuilds the sensor list, resetting all sensor items to checked.
        /// </summary>
        private void textBoxFilterSensor_TextChanged(object sender, EventArgs e)
        {
            this.FillDynamicSensorList(this.textBoxFilterSensor.Text.Trim());
        }

        /// <summary>
        /// Both wavefile filter boxes share this handler, so a change in either refilters on both
        /// texts from _WaveList without a store query.
        /// </summary>
        private void textBoxFilterWave_TextChanged(object sender, EventArgs e)
        {
            this.FillWavefilesList(this.textBoxFilterWave.Text.Trim(), this.txtFilterWaveTs.Text.Trim());
        }
        private void ultraTabPageControl2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree; sizes, positions and captions come from the form's resource
        /// file through ApplyResources. The four sub-item columns are added in the order
        /// FillWavefilesList fills sub-items, and the event handlers for buttons, filter boxes, the
        /// date check box, Load and KeyDown are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExportWavefiles));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("kSampleRate");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("kNumberOfSamples");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("kBitsPerSample");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn4 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("kTimeStamp");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelFill = new System.Windows.Forms.Panel();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.panelFilterWave = new System.Windows.Forms.Panel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.txtFilterWaveTs = new System.Windows.Forms.TextBox();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.CloseFilterButtonWave = new Infragistics.Win.Misc.UltraButton();
            this.textBoxFilterWave = new System.Windows.Forms.TextBox();
            this.panelWaveBottom = new System.Windows.Forms.Panel();
            this.txtFolder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.pbExport = new System.Windows.Forms.ProgressBar();
            this.cmdFolder = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cmdClose = new Infragistics.Win.Misc.UltraButton();
            this.cmdExport = new Infragistics.Win.Misc.UltraButton();
            this.ulvWavefiles = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.panelFilterSensor = new System.Windows.Forms.Panel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.CloseFilterButtonSensor = new Infragistics.Win.Misc.UltraButton();
            this.textBoxFilterSensor = new System.Windows.Forms.TextBox();
            this.panelOptionBottom = new System.Windows.Forms.Panel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ucApplyDateRange = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpToDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtpFromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cmdApply = new Infragistics.Win.Misc.UltraButton();
            this.uvlExtList = new Infragistics.Win.UltraWinListView.UltraListView();
            this.utExportWavefiles = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.fbgPath = new System.Windows.Forms.FolderBrowserDialog();
            this.ultraTabPageControl1.SuspendLayout();
            this.panelFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            this.panelFilterWave.SuspendLayout();
            this.panelWaveBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulvWavefiles)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.panelFilterSensor.SuspendLayout();
            this.panelOptionBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucApplyDateRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvlExtList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utExportWavefiles)).BeginInit();
            this.utExportWavefiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Controls.Add(this.panelFill);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // panelFill
            // 
            resources.ApplyResources(this.panelFill, "panelFill");
            this.panelFill.Controls.Add(this.ultraGroupBox3);
            this.panelFill.Name = "panelFill";
            // 
            // ultraGroupBox3
            // 
            resources.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
            this.ultraGroupBox3.Controls.Add(this.panelFilterWave);
            this.ultraGroupBox3.Controls.Add(this.panelWaveBottom);
            this.ultraGroupBox3.Controls.Add(this.ulvWavefiles);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            // 
            // panelFilterWave
            // 
            resources.ApplyResources(this.panelFilterWave, "panelFilterWave");
            this.panelFilterWave.Controls.Add(this.ultraLabel5);
            this.panelFilterWave.Controls.Add(this.txtFilterWaveTs);
            this.panelFilterWave.Controls.Add(this.ultraLabel3);
            this.panelFilterWave.Controls.Add(this.CloseFilterButtonWave);
            this.panelFilterWave.Controls.Add(this.textBoxFilterWave);
            this.panelFilterWave.Name = "panelFilterWave";
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // txtFilterWaveTs
            // 
            resources.ApplyResources(this.txtFilterWaveTs, "txtFilterWaveTs");
            this.txtFilterWaveTs.Name = "txtFilterWaveTs";
            this.txtFilterWaveTs.TextChanged += new System.EventHandler(this.textBoxFilterWave_TextChanged);
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // CloseFilterButtonWave
            // 
            appearance1.Image = global::UltraWave_Suite.Properties.Resources.cancel;
            this.CloseFilterButtonWave.Appearance = appearance1;
            resources.ApplyResources(this.CloseFilterButtonWave, "CloseFilterButtonWave");
            this.CloseFilterButtonWave.Name = "CloseFilterButtonWave";
            this.CloseFilterButtonWave.Click += new System.EventHandler(this.CloseFilterButtonWave_Click);
            // 
            // textBoxFilterWave
            // 
            resources.ApplyResources(this.textBoxFilterWave, "textBoxFilterWave");
            this.textBoxFilterWave.Name = "textBoxFilterWave";
            this.textBoxFilterWave.TextChanged += new System.EventHandler(this.textBoxFilterWave_TextChanged);
            // 
            // panelWaveBottom
            // 
            resources.ApplyResources(this.panelWaveBottom, "panelWaveBottom");
            this.panelWaveBottom.Controls.Add(this.txtFolder);
            this.panelWaveBottom.Controls.Add(this.pbExport);
            this.panelWaveBottom.Controls.Add(this.cmdFolder);
            this.panelWaveBottom.Controls.Add(this.ultraLabel1);
            this.panelWaveBottom.Controls.Add(this.cmdClose);
            this.panelWaveBottom.Controls.Add(this.cmdExport);
            this.panelWaveBottom.Name = "panelWaveBottom";
            // 
            // txtFolder
            // 
            resources.ApplyResources(this.txtFolder, "txtFolder");
            appearance2.BackColor = System.Drawing.Color.White;
            this.txtFolder.Appearance = appearance2;
            this.txtFolder.BackColor = System.Drawing.Color.White;
            this.txtFolder.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.txtFolder.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.ReadOnly = true;
            // 
            // pbExport
            // 
            resources.ApplyResources(this.pbExport, "pbExport");
            this.pbExport.Maximum = 20;
            this.pbExport.Name = "pbExport";
            // 
            // cmdFolder
            // 
            this.cmdFolder.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            resources.ApplyResources(this.cmdFolder, "cmdFolder");
            this.cmdFolder.Name = "cmdFolder";
            this.cmdFolder.Click += new System.EventHandler(this.cmdFolder_Click);
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // cmdClose
            // 
            this.cmdClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            resources.ApplyResources(this.cmdClose, "cmdClose");
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdExport
            // 
            this.cmdExport.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            resources.ApplyResources(this.cmdExport, "cmdExport");
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.Click += new System.EventHandler(this.Export_Click);
            // 
            // ulvWavefiles
            // 
            resources.ApplyResources(this.ulvWavefiles, "ulvWavefiles");
            this.ulvWavefiles.ItemSettings.HideSelection = false;
            this.ulvWavefiles.ItemSettings.SubItemsVisibleInToolTipByDefault = true;
            this.ulvWavefiles.MainColumn.Key = "kFileName";
            this.ulvWavefiles.MainColumn.Text = resources.GetString("ulvWavefiles.MainColumn.Text");
            this.ulvWavefiles.MainColumn.VisiblePositionInDetailsView = 0;
            this.ulvWavefiles.MainColumn.Width = 140;
            this.ulvWavefiles.Name = "ulvWavefiles";
            ultraListViewSubItemColumn1.Key = "kSampleRate";
            resources.ApplyResources(ultraListViewSubItemColumn1, "ultraListViewSubItemColumn1");
            ultraListViewSubItemColumn1.VisiblePositionInDetailsView = 3;
            ultraListViewSubItemColumn2.Key = "kNumberOfSamples";
            resources.ApplyResources(ultraListViewSubItemColumn2, "ultraListViewSubItemColumn2");
            ultraListViewSubItemColumn2.VisiblePositionInDetailsView = 4;
            ultraListViewSubItemColumn3.Key = "kBitsPerSample";
            resources.ApplyResources(ultraListViewSubItemColumn3, "ultraListViewSubItemColumn3");
            ultraListViewSubItemColumn3.VisiblePositionInDetailsView = 5;
            ultraListViewSubItemColumn4.Key = "kTimeStamp";
            resources.ApplyResources(ultraListViewSubItemColumn4, "ultraListViewSubItemColumn4");
            ultraListViewSubItemColumn4.VisiblePositionInDetailsView = 2;
            ultraListViewSubItemColumn4.Width = 110;
            this.ulvWavefiles.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2,
            ultraListViewSubItemColumn3,
            ultraListViewSubItemColumn4});
            this.ulvWavefiles.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.ulvWavefiles.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.ulvWavefiles.ViewSettingsDetails.FullRowSelect = true;
            this.ulvWavefiles.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
            // 
            // ultraTabPageControl2
            // 
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Controls.Add(this.panel2);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Paint += new System.Windows.Forms.PaintEventHandler(this.ultraTabPageControl2_Paint);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.ultraGroupBox1);
            this.panel2.Name = "panel2";
            // 
            // ultraGroupBox1
            // 
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Controls.Add(this.uvlExtList);
            this.ultraGroupBox1.Controls.Add(this.panelFilterSensor);
            this.ultraGroupBox1.Controls.Add(this.panelOptionBottom);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // panelFilterSensor
            // 
            resources.ApplyResources(this.panelFilterSensor, "panelFilterSensor");
            this.panelFilterSensor.Controls.Add(this.ultraLabel4);
            this.panelFilterSensor.Controls.Add(this.CloseFilterButtonSensor);
            this.panelFilterSensor.Controls.Add(this.textBoxFilterSensor);
            this.panelFilterSensor.Name = "panelFilterSensor";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // CloseFilterButtonSensor
            // 
            appearance3.Image = global::UltraWave_Suite.Properties.Resources.cancel;
            this.CloseFilterButtonSensor.Appearance = appearance3;
            resources.ApplyResources(this.CloseFilterButtonSensor, "CloseFilterButtonSensor");
            this.CloseFilterButtonSensor.Name = "CloseFilterButtonSensor";
            this.CloseFilterButtonSensor.Click += new System.EventHandler(this.CloseFilterButtonSensor_Click);
            // 
            // textBoxFilterSensor
            // 
            resources.ApplyResources(this.textBoxFilterSensor, "textBoxFilterSensor");
            this.textBoxFilterSensor.Name = "textBoxFilterSensor";
            this.textBoxFilterSensor.TextChanged += new System.EventHandler(this.textBoxFilterSensor_TextChanged);
            // 
            // panelOptionBottom
            // 
            resources.ApplyResources(this.panelOptionBottom, "panelOptionBottom");
            this.panelOptionBottom.Controls.Add(this.ultraGroupBox2);
            this.panelOptionBottom.Controls.Add(this.cmdApply);
            this.panelOptionBottom.Name = "panelOptionBottom";
            // 
            // ultraGroupBox2
            // 
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Controls.Add(this.ucApplyDateRange);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox2.Controls.Add(this.dtpToDate);
            this.ultraGroupBox2.Controls.Add(this.dtpFromDate);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // ucApplyDateRange
            // 
            resources.ApplyResources(this.ucApplyDateRange, "ucApplyDateRange");
            this.ucApplyDateRange.Name = "ucApplyDateRange";
            this.ucApplyDateRange.CheckedChanged += new System.EventHandler(this.ucApplyDateRange_CheckedChanged);
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // dtpToDate
            // 
            this.dtpToDate.DateTime = new System.DateTime(2020, 10, 24, 0, 0, 0, 0);
            this.dtpToDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.dtpToDate, "dtpToDate");
            this.dtpToDate.MaskInput = "{date}";
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Value = new System.DateTime(2020, 10, 24, 0, 0, 0, 0);
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.DateTime = new System.DateTime(2020, 10, 24, 0, 0, 0, 0);
            this.dtpFromDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            resources.ApplyResources(this.dtpFromDate, "dtpFromDate");
            this.dtpFromDate.MaskInput = "{date}";
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Value = new System.DateTime(2020, 10, 24, 0, 0, 0, 0);
            // 
            // cmdApply
            // 
            this.cmdApply.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
            resources.ApplyResources(this.cmdApply, "cmdApply");
            this.cmdApply.Name = "cmdApply";
            this.cmdApply.Click += new System.EventHandler(this.cmdApply_Click);
            // 
            // uvlExtList
            // 
            resources.ApplyResources(this.uvlExtList, "uvlExtList");
            this.uvlExtList.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.uvlExtList.Name = "uvlExtList";
            this.uvlExtList.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.uvlExtList.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.uvlExtList.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.uvlExtList.ViewSettingsList.ColumnWidth = 200;
            this.uvlExtList.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            // 
            // utExportWavefiles
            // 
            resources.ApplyResources(this.utExportWavefiles, "utExportWavefiles");
            this.utExportWavefiles.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utExportWavefiles.Controls.Add(this.ultraTabPageControl1);
            this.utExportWavefiles.Controls.Add(this.ultraTabPageControl2);
            this.utExportWavefiles.Name = "utExportWavefiles";
            this.utExportWavefiles.SharedControlsPage = this.ultraTabSharedControlsPage1;
            ultraTab3.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            ultraTab4.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab4.ForceApplyResources = "";
            this.utExportWavefiles.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3,
            ultraTab4});
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.utExportWavefiles);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExportWavefiles";
            this.Load += new System.EventHandler(this.frmExportWavefiles_Load);
            this.KeyDown += new KeyEventHandler(this.frmExportWavefiles_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.panelFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.panelFilterWave.ResumeLayout(false);
            this.panelFilterWave.PerformLayout();
            this.panelWaveBottom.ResumeLayout(false);
            this.panelWaveBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulvWavefiles)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.panelFilterSensor.ResumeLayout(false);
            this.panelFilterSensor.PerformLayout();
            this.panelOptionBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucApplyDateRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uvlExtList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utExportWavefiles)).EndInit();
            this.utExportWavefiles.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Private members
        /// <summary>
        /// Container for designer components, disposed in Dispose when set.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utExportWavefiles;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.FolderBrowserDialog fbgPath;
        private System.Windows.Forms.Panel panelFill;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        /// <summary>
        /// Checked wavefile list; item keys are WaveFileID strings and groups are keyed by sensor
        /// SoftID.
        /// </summary>
        private Infragistics.Win.UltraWinListView.UltraListView ulvWavefiles;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        /// <summary>
        /// Checked sensor list; item keys are sensor SoftIDs read by LoadWavefiles.
        /// </summary>
        private Infragistics.Win.UltraWinListView.UltraListView uvlExtList;
        /// <summary>
        /// Read-only export folder text, set by cmdFolder_Click and trimmed before use.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFolder;
        private System.Windows.Forms.ProgressBar pbExport;
        private Infragistics.Win.Misc.UltraButton cmdFolder;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton cmdClose;
        private Infragistics.Win.Misc.UltraButton cmdExport;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucApplyDateRange;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpToDate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpFromDate;
        private Infragistics.Win.Misc.UltraButton cmdApply;
        /// <summary>
        /// Resource manager for the measurement string table; every lookup passes CurrentUICulture.
        /// </summary>
        private System.Resources.ResourceManager _ResManager = new System.Resources.ResourceManager("UltraWave_Suite.Measurement.MeasurementStrings", System.Reflection.Assembly.GetExecutingAssembly());
        private System.Windows.Forms.Panel panelOptionBottom;
        private System.Windows.Forms.Panel panelWaveBottom;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelFilterWave;
        private System.Windows.Forms.Panel panelFilterSensor;
        private System.Windows.Forms.TextBox textBoxFilterWave;
        private System.Windows.Forms.TextBox textBoxFilterSensor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraButton CloseFilterButtonWave;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraButton CloseFilterButtonSensor;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        /// <summary>
        /// Second wavefile filter box, whose keywords are matched against the time stamp text.
        /// </summary>
        private System.Windows.Forms.TextBox txtFilterWaveTs;
        #endregion

        #region Private members' variables
        /// <summary>List of all the data points for the selected sensors</summary>
        private List<MeasurementBase> _WaveList = new List<MeasurementBase>();
        /// <summary>List of all the dynamic sensor</summary>
        private List<SensorView> _ExtViews = new List<SensorView>();
        #endregion
    }
}
