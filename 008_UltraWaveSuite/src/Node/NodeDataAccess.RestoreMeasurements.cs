/*
 * Restores saved measurements into the database and then relinks alarm data to the new IDs. The
 * single-measurement RestoreMeasurements maps each measurement's category, grease, grease gun,
 * bearing and operator to their new records using old-to-new ID hashtables. It then saves the
 * measurement, either as a new row or under its existing ID. When an alarm reference matches the
 * measurement, it records the old-to-new reference value ID pair in MesRefIDs, which
 * RestoreMeasureReferenceLink reads afterwards to update relative alarms in one statement. The
 * typed list overloads only loop and delegate, and FillStructure builds a node's ancestor chain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Npgsql;

using UltraWave_Suite;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.Node;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Operator;

using UltraWave_Suite.Grease;
using UltraWave_Suite.GreaseGun;
using UltraWave_Suite.Bearing;
using UltraWave_Suite.Base_Classes;

using UltraWave_Suite.Database;





namespace UltraWave_Suite.Node
{
    public partial class NodeDataAccess : DataAccess
    {
        #region Fields


        #endregion        

        #region Restore Methods

        /// <summary>
        /// Restores one measurement and returns true. NodeIDs, GreaseIDs, GreaseGunIDs and
        /// BearingIDs are keyed by the old ID as a string and hold the new ID. MesRefIDs is written
        /// to and Counter is incremented. Any exception is passed on to the caller.
        /// </summary>
        private bool RestoreMeasurements(bool SaveAsNew, MeasurementBase CureMeasurement, Hashtable NodeIDs, Hashtable MesRefIDs,
                                         Hashtable GreaseIDs, Hashtable GreaseGunIDs, Hashtable BearingIDs, List<AlarmReference> AlarmRef, Statistics Counter)
        {
            int? iMesCatID = null;
            int? iMesID = null;
            AlarmReference aRef = null;     
            bool bFreq = true;

            try
            {
                // The match uses the measurement's old CategoryID, so it must run before the
                // category is replaced below. The loop has no break, so if several references
                // match, the last one wins.
                for (int i = 0; i < AlarmRef.Count; i++)
                {
                    if (AlarmRef[i].MeasurementID == CureMeasurement.MeasurementID && AlarmRef[i].NodeID == CureMeasurement.CategoryID)
                    {
                        aRef = AlarmRef[i];
                    }
                }

                // The Hashtable indexer returns null for a key that is not present, and
                // Convert.ToInt32(null) gives 0. A category missing from NodeIDs therefore maps to
                // 0. For example, old category 12 stored with value "45" becomes 45.
                iMesCatID = Convert.ToInt32(NodeIDs[CureMeasurement.CategoryID.ToString()]);

                // The business logic object is bound to the new category, so both the save and the
                // reference attachment below work against it.
                MeasurementBusinessLogic MesLogic = new MeasurementBusinessLogic(Convert.ToInt32(iMesCatID));

                // The category is overwritten only after the alarm reference search above has used
                // the old value.
                CureMeasurement.CategoryID = iMesCatID;

                ExtendedMeasurement extMesurement = CureMeasurement as ExtendedMeasurement;
                // The attached wave file, if there is one, gets the same new category so it stays
                // with its measurement.
                if (extMesurement != null)
				{
                    if (extMesurement.AttachedWaveFile != null)
                        extMesurement.AttachedWaveFile.CategoryID = iMesCatID;
				}


                //link the greases, greasegun & bearings

                BasicMeasurement baseMeasurement = CureMeasurement as BasicMeasurement;                
                // Only measurements that cast to BasicMeasurement carry grease, grease gun and
                // bearing links. Each link is replaced by the record found under its mapped new
                // ID.
                if (baseMeasurement != null)
                {
                    // Each lookup is skipped when its table is null, which is what the RPM, MFL,
                    // temperature and humidity overloads pass. It is also skipped when the
                    // measurement has no such link.
                    if (GreaseIDs != null && baseMeasurement.Grease != null)
                        if (baseMeasurement.Grease.GreaseID != null)
                        {                       
                            Grease.Grease srcGrease = GreaseBusinessLogic.FindGrease(Convert.ToInt32(GreaseIDs[baseMeasurement.Grease.GreaseID.Value.ToString()]));
                            baseMeasurement.Grease = srcGrease;                             
                        }
                    if (GreaseGunIDs != null && baseMeasurement.GreaseGun != null)
                        if (baseMeasurement.GreaseGun.GreaseGunID != null)
                        {                        
                            GreaseGun.GreaseGun srcGun = GreaseGunBusinessLogic.FindGreaseGun(Convert.ToInt32(GreaseGunIDs[baseMeasurement.GreaseGun.GreaseGunID.Value.ToString()]));
                            baseMeasurement.GreaseGun = srcGun; 
                        }

                    if (BearingIDs != null && baseMeasurement.Bearing != null)
                        if (baseMeasurement.Bearing.BearingID != null)
                        {
                            // Bearings are always looked up as the ISO bearing type.
                            Bearing.Bearing srcBear = BearingBusinessLogic.FindBearing(BearingBusinessLogic.BearingType.ISO, Convert.ToInt32(BearingIDs[baseMeasurement.Bearing.BearingID.Value.ToString()]));                           
                            baseMeasurement.Bearing = srcBear; 
                        }
                }

                //reassess if operator exists, use default operator if not
                if (CureMeasurement.Operator != null)
                {
                    // The operator is matched by name rather than by ID. If no operator with that
                    // name exists, the default operator is used. A measurement with no operator
                    // keeps none.
                    OperatorBusinessLogic OpLogic = new OperatorBusinessLogic();
                    CureMeasurement.Operator = OpLogic.RetrieveOperator(CureMeasurement.Operator.OperatorName);
                    if (CureMeasurement.Operator == null)
                        CureMeasurement.Operator = OpLogic.RetrieveDefaultOperator();
                }

                // SaveAsNew chooses between inserting a fresh row and restoring under the stored
                // ID. The third argument, bFreq, is always true here.
                if (SaveAsNew)
                    iMesID = MesLogic.SaveMeasurementAndRetrieveLastID(CureMeasurement, true, bFreq);
                else
                    iMesID = MesLogic.RestoreMeasurementAndRetrieveLastID(CureMeasurement);

                // Both sides are int?. For example, an original ID of 7 saved as 31 counts as one
                // new measurement, while a restore that returns 7 does not.
                if (iMesID != CureMeasurement.MeasurementID)
                    Counter.NewMeasurements++;

                if (aRef != null)
                {
                    int? iRefValID = null;
                    
                    // The reference value is attached using the new measurement ID and the
                    // sensor's SoftID.
                    iRefValID = MesLogic.AttachAndSaveMeasurementReference(Convert.ToInt32(iMesID), CureMeasurement.Sensor.SoftID);
                    
                    // When no new reference value ID comes back, the old reference ID is mapped to
                    // itself. Hashtable.Add throws ArgumentException if the same ReferenceID was
                    // already added.
                    if(iRefValID != null)
                        MesRefIDs.Add(aRef.ReferenceID.ToString(),  iRefValID.ToString());
                    else
                        MesRefIDs.Add(aRef.ReferenceID.ToString(), aRef.ReferenceID.ToString());
                }

                return true;
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }

        /// <summary>
        /// Delegates each RPM measurement to the single-measurement restore. It passes null grease,
        /// grease gun and bearing tables, so no lubrication links are remapped. The first exception
        /// stops the loop, and later items are not processed.
        /// </summary>
        private bool RestoreMeasurements(bool SaveAsNew, List<RPMMeasurement> Measurements, Hashtable NodeIDs, Hashtable MesRefIDs, List<AlarmReference> AlarmRef, Statistics Counter)
        {
            try
            {
                for (int i = 0; i < Measurements.Count; i++)
                {
                    this.RestoreMeasurements(SaveAsNew, Measurements[i], NodeIDs, MesRefIDs, null, null, null, AlarmRef, Counter);
                }

                return true;
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }

        /// <summary>
        /// Same as the RPM overload, applied to MFL measurements, with no lubrication remapping.
        /// </summary>
        private bool RestoreMeasurements(bool SaveAsNew, List<MFLMeasurement> Measurements, Hashtable NodeIDs, Hashtable MesRefIDs, List<AlarmReference> AlarmRef, Statistics Counter)
        {
            try
            {
                for (int i = 0; i < Measurements.Count; i++)
                {
                    this.RestoreMeasurements(SaveAsNew, Measurements[i], NodeIDs, MesRefIDs, null, null, null, AlarmRef, Counter);
                }

                return true;
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }
      
        /// <summary>
        /// Basic measurements receive all three lookup tables, so their grease, grease gun and
        /// bearing links are remapped.
        /// </summary>
        private bool RestoreMeasurements(bool SaveAsNew, List<BasicMeasurement> Measurements, Hashtable NodeIDs, Hashtable MesRefIDs,
                                         Hashtable GreaseIDs, Hashtable GreaseGunIDs, Hashtable BearingIDs, List<AlarmReference> AlarmRef, Statistics Counter)
        {
            try
            {
                for (int i = 0; i < Measurements.Count; i++)
                {
                    this.RestoreMeasurements(SaveAsNew, Measurements[i], NodeIDs, MesRefIDs, GreaseIDs, GreaseGunIDs, BearingIDs, AlarmRef, Counter);
                }

                return true;
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }
      
        /// <summary>
        /// Static accelerometer measurements are restored with grease, grease gun and bearing
        /// remapping, one at a time in list order.
        /// </summary>
        private bool RestoreMeasurements(bool SaveAsNew, List<AcceleroStaticMeasurement> Measurements, Hashtable NodeIDs, Hashtable MesRefIDs,
                                         Hashtable GreaseIDs, Hashtable GreaseGunIDs, Hashtable BearingIDs, List<AlarmReference> AlarmRef, Statistics Counter)
        {
            try
            {
                for (int i = 0; i < Measurements.Count; i++)
                {
                    this.RestoreMeasurements(SaveAsNew, Measurements[i], NodeIDs, MesRefIDs, GreaseIDs, GreaseGunIDs, BearingIDs, AlarmRef, Counter);
                }

                return true;
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }

        /// <summary>
        /// Temperature measurements are restored without lubrication remapping.
        /// </summary>
        private bool RestoreMeasurements(bool SaveAsNew, List<TemperatureMeasurement> Measurements, Hashtable NodeIDs, Hashtable MesRefIDs, List<AlarmReference> AlarmRef, Statistics Counter)
        {
            try
            {
                for (int i = 0; i < Measurements.Count; i++)
                {
                    this.RestoreMeasurements(SaveAsNew, Measurements[i], NodeIDs, MesRefIDs, null, null, null, AlarmRef, Counter);
                }

                return true;
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }

        /// <summary>
        /// Humidity measurements are restored without lubrication remapping.
        /// </summary>
        private bool RestoreMeasurements(bool SaveAsNew, List<HumidityMeasurement> Measurements, Hashtable NodeIDs, Hashtable MesRefIDs, List<AlarmReference> AlarmRef, Statistics Counter)
        {
            try
            {
                for (int i = 0; i < Measurements.Count; i++)
                {
                    this.RestoreMeasurements(SaveAsNew, Measurements[i], NodeIDs, MesRefIDs, null, null, null, AlarmRef, Counter);
                }

                return true;
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }
   
        /// <summary>
        /// Extended measurements also carry an attached wave file, whose category is updated inside
        /// the single-measurement restore.
        /// </summary>
        private bool RestoreMeasurements(bool SaveAsNew, List<ExtendedMeasurement> Measurements, Hashtable NodeIDs, Hashtable MesRefIDs,
                                         Hashtable GreaseIDs, Hashtable GreaseGunIDs, Hashtable BearingIDs, List<AlarmReference> AlarmRef, Statistics Counter)
        {
            int i = 0;
            try
            {
                for (i = 0; i < Measurements.Count; i++)
                {
                    this.RestoreMeasurements(SaveAsNew, Measurements[i], NodeIDs, MesRefIDs, GreaseIDs, GreaseGunIDs, BearingIDs, AlarmRef, Counter);
                }

                return true;
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }
        
        /// <summary>
        /// Dynamic accelerometer measurements get the full remapping, the same as basic
        /// measurements.
        /// </summary>
        private bool RestoreMeasurements(bool SaveAsNew, List<AcceleroDynamicMeasurement> Measurements, Hashtable NodeIDs, Hashtable MesRefIDs,
                                        Hashtable GreaseIDs, Hashtable GreaseGunIDs, Hashtable BearingIDs, List<AlarmReference> AlarmRef, Statistics Counter)
        {
            try
            {
                for (int i = 0; i < Measurements.Count; i++)
                {
                    this.RestoreMeasurements(SaveAsNew, Measurements[i], NodeIDs, MesRefIDs, GreaseIDs, GreaseGunIDs, BearingIDs, AlarmRef, Counter);
                }

                return true;
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }
     
        /// <summary>
        /// Points relative alarms of the given alarm headers at the new reference value IDs.
        /// MesRefIDs has to be filled by the measurement restore before this runs. All updates are
        /// sent as one statement.
        /// </summary>
        private bool RestoreMeasureReferenceLink(Hashtable AlarmIDs, Hashtable MesRefIDs, List<AlarmReference> AlarmRef)
        {
            // Only the values of AlarmIDs, the new alarm header IDs, are used, and they become the
            // ah_id list.
            string[] sAlarmIDs = new string[AlarmIDs.Count];
	        AlarmIDs.Values.CopyTo(sAlarmIDs, 0);

            _sSQL = string.Empty;
            string sCases = string.Empty;
            string sOldIDs = string.Empty;

	        try
	        {
                for (int i = 0; i < AlarmRef.Count; i++)
                {                    
                    // Each saved reference ID with a new one becomes one branch of a single
                    // statement, limited to the alarm headers listed in AlarmIDs.
                    if (MesRefIDs[AlarmRef[i].ReferenceID.ToString()] == null)
                        continue;
                    // For example, reference 5 mapped to 88 adds " when 5 then 88" and adds 5 to
                    // the old ID list.
                    sCases += string.Format(" when {0} then {1}", AlarmRef[i].ReferenceID, MesRefIDs[AlarmRef[i].ReferenceID.ToString()]);
                    sOldIDs += (sOldIDs == string.Empty ? "" : ",") + AlarmRef[i].ReferenceID;
                }
                
                // Both lists must be non-empty, because an empty IN () list is not valid SQL. The
                // WHERE clause limits rows to the listed old IDs, so the CASE always finds a
                // branch and never yields null.
                if (sOldIDs != string.Empty && sAlarmIDs.Length > 0)
                    _sSQL = string.Format("update tbl_mast_relativealarm set refval_id=case refval_id{0} end where refval_id in ({1}) and ah_id in ({2});",
                                          sCases, sOldIDs, string.Join(",", sAlarmIDs));

                // An empty string means there was nothing to relink, and then nothing is sent to the
                // database.
                if (_sSQL != string.Empty)
                    AttachAndExecuteSQL(_sSQL);
	
	            return true;
	        }
	        catch (Exception Exc)
	        {
	            throw Exc;
	        }
        }
        
        /// <summary>
        /// Remaps node_id on non-template alarm headers from old to new node IDs, using CategoryIDs
        /// as an old-to-new table. All rows are changed by one statement.
        /// </summary>
        private bool UpdateAttachedNodeAlarmHeaderTable(Hashtable CategoryIDs)
        {
            _sSQL = string.Empty;
            StringBuilder sqlStringBuilder = new StringBuilder();
            string sCases = string.Empty;
            string sKeys = string.Empty;

            try
            {
                foreach (DictionaryEntry item in CategoryIDs)                    
                {
                    // For example, key 12 with value 45 adds " when 12 then 45", so headers on
                    // node 12 move to node 45.
                    sCases += string.Format(" when {0} then {1}", item.Key, item.Value);
                    sKeys += (sKeys == string.Empty ? "" : ",") + item.Key;
                    sqlStringBuilder.AppendLine(string.Format("when {0} then {1}", item.Key, item.Value));
                }

                // An empty table leaves _sSQL empty, and nothing is executed. The IN list also
                // keeps rows outside the table from reaching a CASE with no matching branch.
                if (sKeys != string.Empty)
                    _sSQL = string.Format("update tbl_mast_alarmheader set node_id=case node_id{0} end where node_id in ({1}) and template=false;", sCases, sKeys);

                if (_sSQL != string.Empty)
                    AttachAndExecuteSQL(_sSQL);

                return true;
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }

        #endregion        

        #region Helper Functions
             
        /// <summary>
        /// Inserts the node whose ID is ChildParentID at the front of BranchList, then repeats for
        /// its parent, so the list runs from root to start node. For example, node 3 with parent 1,
        /// where node 1's parent is 0 and no node has ID 0, gives [1, 3]. Every node in FullList
        /// needs a NodeID and each found node needs a ParentID, or the .Value read and the cast
        /// throw InvalidOperationException.
        /// </summary>
        private void FillStructure(List<NodeBase> FullList, int ChildParentID, List<NodeBase> BranchList)
        {
            NodeBase ParentNode = FullList.Find(delegate(NodeBase Nd) { return  Nd.NodeID.Value == ChildParentID; });

            if (ParentNode != null)
            {
                BranchList.Insert(0, ParentNode);
                FillStructure(FullList, (int)ParentNode.ParentID, BranchList);
            }
                
        }
        
        #endregion

    }
}
