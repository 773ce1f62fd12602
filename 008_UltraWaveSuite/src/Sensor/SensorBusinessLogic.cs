/*
 * Manages the sensor catalogue. It seeds the database with sensor groups and sensors deserialized
 * from an embedded XML resource, using a separate resource when the SDT340 data folder is active.
 * It applies per-version catalogue updates by syncing that resource against the database, and it
 * validates, saves, looks up and deletes single sensors. Most instance methods delegate to one
 * SensorDataAccess held per instance, and several lookups wrap that call in the main form's mutex,
 * releasing it in a finally block. Static members turn stored unit settings into enum indexes or
 * unit labels, and keep lazily filled soft-ID lists shared by all instances.
 */
namespace UltraWave_Suite.Sensor
{
    #region ALL NAMESPACES ARE REQUIRED
    using System;
    using System.IO;
    using System.Resources;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Linq;

    using Infragistics.Win.UltraWinGrid;

    using UltraWave_Suite.Database;
    using SDTException = UltraWave_Suite.Base_Classes.SDTException;
    using UltraWave_Suite.SystemConfig;
    using UltraWave_Suite.Node;
    using UltraWave_Suite.Views.Sensor;
    #endregion



    /// <summary>
    /// Each instance owns its own resource manager, data-access object and cached SDT340 sensor
    /// list, while the static lists and the force flag near the end are shared by every instance.
    /// </summary>
    public class SensorBusinessLogic
    {
        /// <summary>
        /// Underlying values follow declaration order starting at 0, so None is 7 and
        /// Accelerometer_Extended is 10; inserting a member anywhere but the end shifts every later
        /// value and any number already stored for it.
        /// </summary>
        public enum SensorGroups
        {
            Ultrasound_Basic,
            Ultrasound_Extended,
            Acoustic_Basic,
            Acoustic_Extended,
            RPM,
            Tempreture,
            MassFlow,
            None,
            Humidity_Temperature,
            Accelerometer_Basic,
            Accelerometer_Extended
            
        }
        /// <summary>
        /// AccelerationMeasureUnit casts the stored setting straight to this enum, so this member
        /// order (0 g, 1 mm/s², 2 inch/s²) decides which label a stored number gets.
        /// </summary>
        public enum AccelerationUnits
        {
            g,
            MillimeterPerSecSquared,
            InchPerSecSquared
        }
        /// <summary>
        /// TemperatureMeasureUnit casts the stored index to this enum and returns the member name,
        /// so 0 gives Celsius and 1 gives Fahrenheit.
        /// </summary>
        public enum TemparetureUnits
        {
            Celsius,
            Fahrenheit
        }

        /// <summary>
        /// VelocityMeasureUnit treats 0, the first member, as mm/s and any other value as inch/s;
        /// the grease, frequency and bearing enums below follow the same first-member-is-0 rule.
        /// </summary>
        public enum VelocityUnits
        {
            MillimeterSecond,
            InchPerSecond
        }
        public enum GreaseUnits
        {
            g,
            oz
        }

        public enum FrequencyUnits
        {
            Hertz,
            CPM
        }

        public enum BearingUnits
        {
            mm,
            inch
        }


        /// <summary>
        /// Supplies the texts and captions of the validation dialogs; each lookup passes
        /// BLShared.CurrentUICulture instead of the thread's culture.
        /// </summary>
        ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Sensor.SensorStrings", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Every instance call reaches the database through this object, and its SensorCounter and
        /// SensorCounterDelegate are set through it, so settings made on one SensorBusinessLogic do
        /// not reach another instance.
        /// </summary>
        SensorDataAccess _DataAccess = new SensorDataAccess();


        /// <summary>
        /// Read together with the static force flag in RetrieveSensor(string); while this stays
        /// false and the flag is set, soft-ID lookups use the embedded SDT340 list.
        /// </summary>
        bool _IsSensors340 = false;
        /// <summary>
        /// Null until AllSensors340 first builds it, then reused for the life of this instance.
        /// </summary>
        List<Sensor> _AllSensors340 = null;

        #region INITIALIZE
        /// <summary>
        /// Initializes Sensors for the Application's first run
        /// </summary>
        /// <returns></returns>
        public bool InitializeSensor()
        {
            // Tables are created first because the save below writes into them; the auto-ID step
            // runs last, once the rows are in place.
            try
            {
                //Create All the tables for Database
                _DataAccess.CreateDatabaseObjects();
                List<SensorGroup> SensorGroups = new List<SensorGroup>();
                Stream xmlstream = null;
                // The empty list only supplies the type for the serializer; Deserialize replaces
                // it with a new list.
                XmlSerializer xmls = new XmlSerializer(SensorGroups.GetType());

                // The data-folder flag picks which embedded catalogue seeds the database; both
                // resources are read as the same List<SensorGroup> shape.
                if (Base_Classes.BLShared.IsSDT340DataFolder)
                {
                    xmlstream = new MemoryStream(UltraWave_Suite.Properties.Resources.SensorsSDT340);
                }
                else
                {
                    xmlstream = new MemoryStream(UltraWave_Suite.Properties.Resources.Sensors);
                }

                //Deserialize and save to Database the SensorGroups and Sensors
                SensorGroups = (List<SensorGroup>)xmls.Deserialize(xmlstream);

                _DataAccess.SaveAllSensorsWithGroups(SensorGroups);

                //set the sensor auto id @ PostgrSQL
                _DataAccess.SetSensorAutoID();
                return true;

            } catch (Exception e)
            {
                // Any failure reaches the caller, so the method either returns true or throws; it
                // has no false path.
                throw e;
            }
        }

        /// <summary>
        /// On first access, flattens every group of the embedded SDT340 catalogue into one list,
        /// whatever the data-folder flag says, and later reads return the same cached list. Group
        /// order and sensor order are kept, so FirstOrDefault in RetrieveSensor(string) finds the
        /// earliest entry when a soft ID appears twice.
        /// </summary>
        List<Sensor> AllSensors340
        {
            get
            {
                if(_AllSensors340 == null)
                {

                    _AllSensors340 = new List<Sensor>();
                    List<SensorGroup> SensorGroups = new List<SensorGroup>();
                    XmlSerializer xmls = new XmlSerializer(SensorGroups.GetType());
                    Stream xmlstream = new MemoryStream(UltraWave_Suite.Properties.Resources.SensorsSDT340);
                    SensorGroups = (List<SensorGroup>)xmls.Deserialize(xmlstream);

                    for (int i = 0; i < SensorGroups.Count; i++ )
                    {
                        _AllSensors340.AddRange(SensorGroups[i].Sensors); //adding All the sensors of SDT340 
                    }
                     
                }
    
                return _AllSensors340;
            }
        }
        #endregion

        #region Validation
        /// <summary>
        /// Runs its checks in a fixed order and stops at the first failure, showing one modal
        /// warning and returning false; it returns true only when every check passes. The group ID
        /// is checked first, so the later SensorGroupID.Value read cannot meet a null.
        /// </summary>
        private bool ValidateSensor(Sensor CurrentSensor)
        {
            bool value = true;

            if(CurrentSensor.SensorGroupID == null)
            {
                // String10 is the message body and String11 the caption, because MessageBox.Show
                // takes text before caption; each later check uses the next key pair the same way.
                System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String10", Base_Classes.BLShared.CurrentUICulture),
                        _ResManager.GetString("String11", Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                value = false;
            }
                
            else if (CurrentSensor.SoftID == string.Empty)
            {
                System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String12", Base_Classes.BLShared.CurrentUICulture),
                        _ResManager.GetString("String13", Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                value = false;
            }
             
            else if (CurrentSensor.HardID == string.Empty)
            {
                System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String14", Base_Classes.BLShared.CurrentUICulture),
                        _ResManager.GetString("String15", Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                value = false;
            }
            else if (CurrentSensor.SensorName == string.Empty)
            {
                System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String16", Base_Classes.BLShared.CurrentUICulture),
                    _ResManager.GetString("String17", Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                value = false;
            }
            else
            {
                // Soft IDs must be unique across all sensors. A hit with the same SensorID is the
                // sensor being edited and is allowed: editing sensor 12 when its soft ID matches
                // only itself passes, while a new sensor with a null SensorID that reuses any
                // existing soft ID fails, since null != 12 is true.
                Sensor sensor = RetrieveSensor(CurrentSensor.SoftID);

                if (sensor != null)
                {
                    if (sensor.SensorID != CurrentSensor.SensorID)
                    {
                       System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String18", Base_Classes.BLShared.CurrentUICulture),
                           _ResManager.GetString("String19", Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        value = false;
                    }
                }
                // The name check runs only after the soft-ID check passed, so at most one dialog
                // appears per call.
                if (value)
                {
                    // Names must be unique within the sensor's group; as with the soft ID, only
                    // the first returned match is compared with the sensor's own ID.
                    List<Sensor> Sensors = RetrieveSensor(CurrentSensor.SensorGroupID.Value, CurrentSensor.SensorName);

                    if (Sensors.Count > 0)
                    {
                        if (Sensors[0].SensorID != CurrentSensor.SensorID)
                        {
                            System.Windows.Forms.MessageBox.Show(_ResManager.GetString("String20", Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String21", Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            value = false;
                        }
                    }
                }
            }
            return value;
        }

        

        #endregion   

        #region Pre 2012November16 Version Update, but to be kept for history maintenance
        /// <summary>
        /// Brings the database catalogue in line with the embedded one for the current data folder.
        /// Each embedded group is looked up by type and inserted when missing. Each of its sensors
        /// is then looked up in the database by soft ID, inserted under that group ID when absent,
        /// or otherwise updated from the embedded copy. Nothing is deleted, so database sensors
        /// that the resource lacks stay as they are. The flag goes unchanged to UpdateSensor, and
        /// the method returns true or throws SDTException.
        /// </summary>
        bool VerifyAndUpdateSensors(bool SensorNameExtensionChanged)
        {
            try
            {
                
                List<SensorGroup> AllSelectableSensors = new List<SensorGroup>();
                
                Stream xmlstream = null;

                XmlSerializer xmls = new XmlSerializer(AllSelectableSensors.GetType());

                if (Base_Classes.BLShared.IsSDT340DataFolder == false)
                {
                    xmlstream = new MemoryStream(UltraWave_Suite.Properties.Resources.Sensors);

                    //Deserialize and save to Database the SensorGroups and Sensors
                    AllSelectableSensors = (List<SensorGroup>)xmls.Deserialize(xmlstream);
                }
                else
                {
                    xmlstream = new MemoryStream(UltraWave_Suite.Properties.Resources.SensorsSDT340);
                    //Deserialize and save to Database the SensorGroups and Sensors
                    AllSelectableSensors = (List<SensorGroup>)xmls.Deserialize(xmlstream);
                }

                for (int indexsground = 0; indexsground < AllSelectableSensors.Count; indexsground++)
                {
                    
                    // A null result means the group is not yet in the database; its ID then comes
                    // from the insert below, so its sensors can be saved under it in the same
                    // pass.
                    SensorGroup CurrentSelectableSensorGroup = RetrieveSensorGroup(AllSelectableSensors[indexsground].SensorGroupType);
                    Nullable<Int32> CurrentSelectableSensorGroupID;
                    CurrentSelectableSensorGroupID = null;

                    //CurrentSensorGroup == null means that a new add sensor group selectable requires being added (new version only)
                    if (CurrentSelectableSensorGroup == null)
                    {
                        CurrentSelectableSensorGroupID = _DataAccess.SaveSensorGroup(AllSelectableSensors[indexsground]);
                    }
                    else
                    {
                        CurrentSelectableSensorGroupID = CurrentSelectableSensorGroup.SensorGroupID;
                    }

                    //loop through sensors within this sensor group selectable
                    for (int indexsensor = 0; indexsensor < AllSelectableSensors[indexsground].Sensors.Count; indexsensor++)
                    {
                        // Uses RetrieveSensorFromDB instead of RetrieveSensor(string), so the
                        // static force-SDT340 flag has no effect on which sensors count as already
                        // existing.
                        Sensor CurrentSensor = RetrieveSensorFromDB(AllSelectableSensors[indexsground].Sensors[indexsensor].SoftID);

                        //if does not exist then save it otherwise update it
                        if (CurrentSensor == null)
                        {
                            List<Sensor> newSensorList = new List<Sensor>();
                            newSensorList.Add(AllSelectableSensors[indexsground].Sensors[indexsensor]);
                            // SaveSensors takes a list, so the single new sensor is wrapped in a
                            // one-element list.
                            _DataAccess.SaveSensors(Convert.ToInt32(CurrentSelectableSensorGroupID), newSensorList);
                        }
                        else
                        {
                            _DataAccess.UpdateSensor(CurrentSensor,AllSelectableSensors[indexsground].Sensors[indexsensor], SensorNameExtensionChanged);
                        }
                    }
                }

                return true ;


            } catch (Exception e)
            {
                throw new SDTException(e.Message, "SensorBusinessLogic", "VerifyAndUpdateSensors(Boolean SensorNameExtensionChanged)");
            }
        }

        /// <summary>
        /// Always reads the regular embedded catalogue, whatever the data folder. For basic and
        /// extended ultrasound and accelerometer groups only, it passes each sensor found by soft
        /// ID, together with its embedded copy, to the data layer's node-name update. Rethrows any
        /// failure as SDTException.
        /// </summary>
        void UpdateMeasurementNodeNames_2012November16()
        {
            //it is just an update to the measurement nodes without touching the sensor groups and sensors

            try
            {

                List<SensorGroup> AllSelectableSensors = new List<SensorGroup>();

                Stream xmlstream = null;
              
                XmlSerializer xmls = new XmlSerializer(AllSelectableSensors.GetType());

                //only regular US and Accelerometer have to be renamed
                xmlstream = new MemoryStream(UltraWave_Suite.Properties.Resources.Sensors); 

                //Deserialize and save to Database the SensorGroups and Sensors
                AllSelectableSensors = (List<SensorGroup>)xmls.Deserialize(xmlstream);


                //loop through the sensor groups
                for (int indexsground = 0; indexsground < AllSelectableSensors.Count; indexsground++)
                {

                    // The group type tested below is read from the database row found for the
                    // embedded group's type, so the filter applies to groups already in the
                    // database.
                    SensorGroup CurrentSelectableSensorGroup = RetrieveSensorGroup(AllSelectableSensors[indexsground].SensorGroupType);
                   
                    // US basic/extended, Accelero Basic/Extended
                    if (CurrentSelectableSensorGroup.SensorGroupType == SensorGroups.Ultrasound_Basic ||
                        CurrentSelectableSensorGroup.SensorGroupType == SensorGroups.Ultrasound_Extended ||
                        CurrentSelectableSensorGroup.SensorGroupType == SensorGroups.Accelerometer_Basic ||
                        CurrentSelectableSensorGroup.SensorGroupType == SensorGroups.Accelerometer_Extended)
                    {
                        for (int indexsensor = 0; indexsensor < AllSelectableSensors[indexsground].Sensors.Count; indexsensor++)
                        {
                            // Goes through RetrieveSensor(string), so while the static force flag
                            // is set the first argument comes from the embedded SDT340 list and
                            // not from the database.
                            Sensor CurrentSensor = RetrieveSensor(AllSelectableSensors[indexsground].Sensors[indexsensor].SoftID);
                            _DataAccess.UpdateMeasurementNodeNamesExtension_2012November16(CurrentSensor, AllSelectableSensors[indexsground].Sensors[indexsensor]);
                        }
                    }
                    
                }


            }
            catch (Exception e)
            {
                throw new SDTException(e.Message, "SensorBusinessLogic", "UpdateMeasurementNodeNames_2012November16()");
            }
        }



        /// <summary>
        /// Renames one soft ID through the data layer and reports true, wrapping any failure in
        /// SDTException; VersionUpdate calls it only after ReplaceSoftID_FK_Constraints.
        /// </summary>
        bool UpdateSensorSoftID(string oldSoftID, string newSoftID)
        {
            try
            {
                _DataAccess.UpdateSensorSoftID(oldSoftID, newSoftID);
                return true;

            }
            catch (Exception e)
            {
                throw new SDTException(e.Message, "SensorBusinessLogic", "UpdateSensorSoftID(string oldSoftID, string newSoftID)");
            }

        }
        /// <summary>
        /// Hands the constraint replacement to the data layer; in VersionUpdate it runs before the
        /// soft-ID renames, and any failure is rethrown as SDTException.
        /// </summary>
        bool ReplaceSoftID_FK_Constraints()
        {
            try
            {
                _DataAccess.ReplaceSoftID_FK_Constraints();
                return true;

            }
            catch (Exception e)
            {
                throw new SDTException(e.Message, "SensorBusinessLogic", "ReplaceSoftID_FK_Constraints()");
            }

        }
        //returns a list of all primary key foreign constraints (tables with unique constraint)
        public static List<TableConstraint> GetAllMandatoryConstraints()
        {
            try
            {
                // Being static, it builds its own SensorDataAccess instead of using the instance
                // field, and rethrows any failure as SDTException.
                SensorDataAccess _DataAccess = new SensorDataAccess();
                return _DataAccess.GetAllMandatoryConstraints();

            }
            catch (Exception e)
            {
                throw new SDTException(e.Message, "SensorBusinessLogic", "public static GetAllMandatoryConstraints()");
            }
        }
        #endregion

        #region Touchscreen Version Updates Management
        /// <summary>
        /// Applies the catalogue work tied to one schema version. Each listed version maps to a
        /// fixed sequence of data-layer updates and catalogue syncs, and most listed versions act
        /// only when the SDT340 data folder is not active. Every other case, including a listed
        /// version whose folder condition fails, falls through to the data layer's generic
        /// VersionUpdate. Returns true or throws SDTException.
        /// </summary>
        public bool VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)
        {
            try
            {
                ////////////////////ADD NEW SENSORS/////////////////////////////
                if ((Base_Classes.BLShared.UASVersions.Add_New_Sensors_2009Sept21 == CurrentVersion) && (Base_Classes.BLShared.IsSDT340DataFolder == false))
                {
                    // In this branch and the next, the parameter-column version update runs before
                    // the sync.
                    _DataAccess.VersionUpdate(Base_Classes.BLShared.UASVersions.Add_Sensor_Parameter_Columns_2009Oct27);
                    VerifyAndUpdateSensors(false);
                }
                else if (Base_Classes.BLShared.UASVersions.Add_Humidity_Accelarometer_SensorTypes_2010Mar11 == CurrentVersion ||
                    Base_Classes.BLShared.UASVersions.Add_Needle_USSensors_Modify_Existing_Names_2010May31 == CurrentVersion ||
                    (Base_Classes.BLShared.UASVersions.Change_Accelerometer_mVG_Sensors_2010June03 == CurrentVersion && (Base_Classes.BLShared.IsSDT340DataFolder == false)))
                {
                    _DataAccess.VersionUpdate(Base_Classes.BLShared.UASVersions.Add_Sensor_Parameter_Columns_2009Oct27);
                    _DataAccess.VersionUpdate(CurrentVersion);

                    //Update Sensors with New Sensor Name
                    VerifyAndUpdateSensors(false);
       
                    //overwrite the sensorsequence value which may have been affected by VerifyAndUpdateSensors
                    // when a new sensor has to be inserted
                    _DataAccess.VersionUpdate(Base_Classes.BLShared.UASVersions.Change_SensorSeq_Current_Value_2009Oct27);
                }
                else if ((Base_Classes.BLShared.UASVersions.Rename_Sensors_Name_2011April27 == CurrentVersion) && (Base_Classes.BLShared.IsSDT340DataFolder == false))
                {
                    VerifyAndUpdateSensors(false);
  
                }

                else if ((Base_Classes.BLShared.UASVersions.Add_and_Change_Columns_for_Accelero_Temp_Humidity_US_CategoryDetail_2012January17 == CurrentVersion) && (Base_Classes.BLShared.IsSDT340DataFolder == false))
                {

                    // Constraints are replaced before the two soft-ID renames, and the sync runs
                    // after them, so an embedded entry carrying one of the new IDs finds the
                    // renamed row and is updated, not inserted again; true is passed as the
                    // name-extension flag.
                    ReplaceSoftID_FK_Constraints();
                    UpdateSensorSoftID("0x0D01", "0x0E01");
                    UpdateSensorSoftID("0x0D02", "0x0E02");
                    VerifyAndUpdateSensors(true);

                }
                else if ((Base_Classes.BLShared.UASVersions.Update_MeasurementNodes_names_and_Add_speed_for_vib_dyn_2012November16 == CurrentVersion) && (Base_Classes.BLShared.IsSDT340DataFolder == false))
                {

                    // Only node names are touched here; the sensor groups and sensors are not
                    // synced for this version.
                    UpdateMeasurementNodeNames_2012November16();
                  
                
                }
                else if ((Base_Classes.BLShared.UASVersions.Add_FlexID2_RS2NL_RS2T_sensors == CurrentVersion) && (Base_Classes.BLShared.IsSDT340DataFolder == false))
                {
                    VerifyAndUpdateSensors(false);
                }
                else if ((Base_Classes.BLShared.UASVersions.Add_LubeCheckerPro_Management_2016May24 == CurrentVersion) && (Base_Classes.BLShared.IsSDT340DataFolder == false))
                {
                    VerifyAndUpdateSensors(false);
                }
                else if ((Base_Classes.BLShared.UASVersions.Add_RS2A_ExtUsAmp_sensors_CleanBadUserBearing_2023May == CurrentVersion))
                {
                    // This is the only sync branch with no data-folder condition, so it also runs
                    // for SDT340 folders.
                    VerifyAndUpdateSensors(false);
                }
                else
                {
                    // Reached for unlisted versions and for listed ones blocked by their folder
                    // check; for example, the first branch's version on an SDT340 folder ends up
                    // here and goes straight to the data layer.
                    _DataAccess.VersionUpdate(CurrentVersion);
                }
                return true;
            }
            catch (Exception e)
            {
                throw new SDTException(e.Message, "NarrativeBusinessLogic", "public static bool VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)");

            }
        }
        #endregion

        #region MANAGE SENSOR GROUPS AND SENSORS
        /// <summary>
        /// Save Sensor Group and Sensor
        /// </summary>
        /// <param name="SensorGroups">List of Sensor Group and Related Sensors</param>
        /// <returns>true/false</returns>
        public bool SaveSensorsWithGroups(List<SensorGroup> SensorGroups)
        {
            return _DataAccess.SaveAllSensorsWithGroups(SensorGroups);
        }

        /// <summary>
        /// Save Sensor group and Sensor
        /// </summary>
        /// <param name="SensorGroups">List of Sensor Groups</param>
        /// <param name="SaveWithID">true - Retain sensor ID, false - ID starting from 1</param>
        /// <returns>true/false</returns>
        public bool SaveSensorsWithGroups(List<SensorGroup> SensorGroups, bool SaveWithID)
        {
            // Resets the data layer's SensorCounter to zero before each save through this
            // overload; the single-argument overload leaves the counter as it is.
            _DataAccess.SensorCounter = 0;
            return _DataAccess.SaveAllSensorsWithGroups(SensorGroups, SaveWithID);
        }

        /// <summary>
        /// Builds a Sensor from the arguments and runs ValidateSensor, which may show a dialog. It
        /// then inserts the sensor into the given group when SensorID is null, or updates it
        /// otherwise. Returns false without touching the database when validation fails; otherwise
        /// returns the data layer's result.
        /// </summary>
        public bool SaveSensor(Nullable<int> SensorID, int GroupID, string SoftID, string SensorName, string HardID, Nullable<int> ParameterOne, 
                             Nullable<int> ParameterTwo, Nullable<int> ParameterThree, Nullable<int> ParameterFour)
        {
            bool result = false;

            Sensor TempSensor = new Sensor();

            TempSensor.SensorID = SensorID;
            TempSensor.SoftID = SoftID;
            TempSensor.SensorGroupID = GroupID;
            TempSensor.SensorName = SensorName;
            TempSensor.HardID = HardID;
            TempSensor.ParameterOne = ParameterOne;
            TempSensor.ParameterTwo = ParameterTwo;
            TempSensor.ParameterThree = ParameterThree;
            TempSensor.ParameterFour = ParameterFour;
            List<Sensor> sensor1 = new List<Sensor>();
            sensor1.Add(TempSensor);
            if (ValidateSensor(TempSensor))
            {
                if (SensorID == null)
                {
                    result = _DataAccess.SaveSensors(GroupID, sensor1);
                }
                else
                {
                    result = _DataAccess.UpdateSensors(sensor1);
                }
            }

            return result;
        }

        /// <summary>
        /// Finds a free soft ID in a group. The prefix is the first sensor's soft ID minus its last
        /// two characters, and hex numbers from FF down to 1 are appended until a candidate no
        /// sensor in the group uses is found. Example: "AB03" gives prefix "AB", then "ABFF",
        /// "ABFE" and so on are tried; below 16 the suffix has one digit, such as "ABF", because
        /// ToString("X") does not pad. An empty group makes sensorList[0] throw, rethrown as
        /// SDTException.
        /// </summary>
        public string CreateIntellSensorSoftID(int GroupID)
        {
            try
            {
                string SoftIDBase = string.Empty;
                List<Sensor> sensorList = RetrieveAllSensorsInSensorGroup(GroupID);
                SoftIDBase = sensorList[0].SoftID.Substring(0, sensorList[0].SoftID.Length - 2);
                int i;
                int MAX_SENSOR_ID = 0xff;
                bool uniqueSensNameFound = false;
                string _TestID = String.Empty;
                
                // Counts down, so the highest free number is taken and 0 is never tried.
                for (i=MAX_SENSOR_ID; i>0; i--)
                {
                    _TestID = SoftIDBase + i.ToString("X");
                    // The match is an exact, case-sensitive string comparison, so an existing soft
                    // ID in lowercase would not block its uppercase candidate.
                    IEnumerable<Sensor> sens = from esen in sensorList where esen.SoftID == _TestID select esen;
                    List<Sensor> sensorList2 = new List<Sensor>();
                    foreach (Sensor SENSOR in sens)
                    {
                        sensorList2.Add(SENSOR);
                    }

                    if (sensorList2.Count == 0) //sensor not found? then, the sensor name is unique
                    {
                        // SoftIDBase now holds the result, which is returned after the loop.
                        SoftIDBase = _TestID;
                        uniqueSensNameFound = true;
                        break;
                    }
                }

                // no more names to create for the given sensor type
                if (!uniqueSensNameFound)
                {
                    Log.Instance.LogMsg("Can not create a new softid under group id - " + GroupID.ToString() + ". all the ids already created", Log.Level.Error);
                    SoftIDBase = String.Empty;
                }
                return SoftIDBase;
            }
            
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "SensorBusinessLogic", "CreateIntellSensorSoftID(int GroupID)");
            }
        }
        
        /// <summary>
        /// Deletes a sensor
        /// </summary>
        /// <param name="SensorID">Sensor ID</param>
        /// <returns>true/false</returns>
        public bool DeleteSensor(int SensorID)
        {
            // The sensor is used without a null check, so an unknown SensorID throws here, before
            // any node is touched.
            Sensor sen = RetrieveSensor(SensorID);
            List<string> SoftIDs = new List<string>();
            SoftIDs.Add(sen.SoftID);

            NodeBusinessLogic c = new NodeBusinessLogic();
            //Retrieve all measurement nodes depending on sensor
            List<DatabaseNode> dblist = c.RetrieveDatabases(false);
            for (int i = 0; i < dblist.Count; i++)
            {
                List<UltraWave_Suite.Node.MeasurementNode> mlist = c.RetrieveAllCategories(dblist[i].NodeID.Value, SoftIDs, false);
                for (int j = 0; j < mlist.Count; j++)
                {
                    c.DeleteNode(mlist[j].NodeID.Value);
                    // The deleted node's ParentID is read from the object still held in memory,
                    // and that parent's alarm state is refreshed after each delete.
                    NodeBusinessLogic.RefreshParentAlarm(mlist[j].ParentID.Value);
                }
            }

            // The sensor row goes last, and the data layer's result becomes the method's result.
            return _DataAccess.DeleteSensor(SensorID);
        }

        /// <summary>
        /// Retrieve a particular Sensor
        /// </summary>
        /// <param name="SensorID">Sensor ID</param>
        /// <returns>Sensor</returns>
        public Sensor RetrieveSensor(int SensorID)
        {
            Sensor result = null;

            try
            {
                // The same label is passed to ReleaseMutex in the finally block, whichever way the
                // wait went; result stays null when WaitMutex returns false.
                if (MainForm.WaitMutex("RetrieveSensor(int SensorID)"))
                {

                    result = _DataAccess.GetSensor(SensorID);
                }
            }
            finally
            {
                MainForm.ReleaseMutex("RetrieveSensor(int SensorID)");
            }            


            return result;
        }

        /// <summary>
        /// Returns every sensor in the group with that name, or null when the mutex wait returns
        /// false.
        /// </summary>
        public List<Sensor> RetrieveSensor(int GroupID, string SensorName)
        {
            List<Sensor> result = null;

            try
            {
                if (MainForm.WaitMutex("RetrieveSensor(int GroupID, string SensorName)"))
                {

                    result = _DataAccess.GetAllSensorsInSensorGroup(GroupID, SensorName);
                }
            }
            finally
            {
                MainForm.ReleaseMutex("RetrieveSensor(int GroupID, string SensorName)");
            }

            return result;
        }

        /// <summary>
        /// Retrieves a particular sensor
        /// </summary>
        /// <param name="SoftID">Sensor's Soft ID</param>
        /// <returns>Sensor</returns>
        public Sensor RetrieveSensor(string SoftID)
        {
            Sensor result = null;

            try
            {
                if (MainForm.WaitMutex("RetrieveSensor(string SoftID)"))
                {
                    // While ForceRetreiveSensor340 is set and _IsSensors340 is false, the soft ID
                    // is matched against the embedded SDT340 list, giving the first match or null,
                    // and the database is not queried.
                    if ((_ForceRetreiveSensor340) && (_IsSensors340 == false))
                    {
                        result = AllSensors340.Where(s => s.SoftID == SoftID).FirstOrDefault();
                    }
                    else
                        result = _DataAccess.GetSensor(SoftID);
                }
            }
            finally
            {
                MainForm.ReleaseMutex("RetrieveSensor(string SoftID)");
            }


            return result;
        }

        /// <summary>
        /// Unlike the soft-ID lookup, this takes no mutex.
        /// </summary>
        public Sensor RetrieveSensorByHardId(string HardID)
        {
                    return _DataAccess.RetrieveSensorByHardId(HardID);
        }

        /// <summary>
        /// Skips both the main-form mutex and the force-SDT340 redirect that RetrieveSensor(string)
        /// applies.
        /// </summary>
        public Sensor RetrieveSensorFromDB(string SoftID)
        {
          return _DataAccess.GetSensorFromDB(SoftID);
        }


        public List<Sensor> RetrieveAllSensors()
        {
            return _DataAccess.AllSensors;
        }
        public List<Sensor> RetrieveAllSensors(string schema_code)
        {
            return _DataAccess.GetAllSensors(schema_code);
        }


        /// <summary>
        /// Fetches the whole sensor list for that schema and returns the first entry with the soft
        /// ID, or null when none has it.
        /// </summary>
        public Sensor RetrieveSensor(string schema_code, string SoftID)
        {
            return _DataAccess.GetAllSensors(schema_code).Where(s => s.SoftID == SoftID).FirstOrDefault();
        }
        public void ClearAllSensors()
        {
            _DataAccess.ClearAllSensors();
        }
        /// <summary>
        /// Makes the same data call as RetrieveSensor(int, string), but with string.Empty as the
        /// name and without the mutex.
        /// </summary>
        public List<Sensor> RetrieveAllSensorsInSensorGroup(int GroupID)
        {
            return _DataAccess.GetAllSensorsInSensorGroup(GroupID, string.Empty);

        }

        /// <summary>
        /// Waits on MainForm.mut directly, while the sensor lookups go through the labelled
        /// WaitMutex helper; the mutex is released in the finally block.
        /// </summary>
        public SensorGroup RetrieveSensorGroup(int GroupID)
        {
            SensorGroup result = null;

            try
            {
                if (MainForm.mut.WaitOne())
                {

                    result = _DataAccess.GetSensorGroup(GroupID);
                }
            }
            finally
            {
                MainForm.mut.ReleaseMutex();
            }
            return result;
        }

        /// <summary>
        /// VerifyAndUpdateSensors reads a null result as "group not yet in the database" and
        /// inserts the group.
        /// </summary>
        public SensorGroup RetrieveSensorGroup(SensorGroups Type)
        {
             SensorGroup result = null;

             try
             {
                 if (MainForm.mut.WaitOne())
                 {

                     result = _DataAccess.GetSensorGroup(Type);
                 }
             }
             finally
             {
                 MainForm.mut.ReleaseMutex();
             }


            return result;
        }


        public SensorGroup RetrieveSensorGroupWithSensors(int GroupID)
        {
            return _DataAccess.GetSensorGroupWithSensors(GroupID);
        }

        public List<SensorGroup> RetrieveAllSensorGroups()
        {
            return _DataAccess.GetAllSensorGroups();
        }

        public List<SensorGroup> RetrieveAllSensorGroupsWithSensors()
        {
            return _DataAccess.GetAllSensorGroupsWithSensors();
        }

        public SensorView RetrieveSensorView(string SoftID)
        {
            return _DataAccess.GetSensorView(SoftID);
        }

        public List<SensorView> RetrieveAllSensorViews()
        {
            return _DataAccess.GetAllSensorViews();
        }

        /// <summary>
        /// Keeps only views whose SensorID is 100 or higher, in the order the data layer returns
        /// them.
        /// </summary>
        public List<SensorView> RetrieveAllIntelligentSensorViews()
        {
            List<SensorView> views = new List<SensorView>();
            List<SensorView> rawviews = _DataAccess.GetAllSensorViews();
            for (int i=0; i<rawviews.Count; i++)
            {
                if (rawviews[i].SensorID >= 100)
                {
                    views.Add(rawviews[i]);
                }
            }
            return views;
        }

        public List<SensorView> RetrieveExtendedSensorViews()
        {
            // Passes true as the first argument, while RetrieveBasicSensorViews passes false.
            return _DataAccess.GetAllSensorViews(true);
        }

        public List<SensorView> RetrieveExtendedSensorViews(bool isRaw)
        {
            return _DataAccess.GetAllSensorViews(true, isRaw);
        }

        public List<SensorView> RetrieveBasicSensorViews()
        {
            return _DataAccess.GetAllSensorViews(false);
        }

        public List<SensorView> RetrieveSensorViews()
        {
            return _DataAccess.GetSensorViews();
        }

        public SensorGroups RetrieveSensorGroupType(int GroupID)
        {
            return _DataAccess.GetSensorGroupType(GroupID);
        }

        public SensorGroups RetrieveSensorGroupType(string SoftID)
        {
            return _DataAccess.GetSensorGroupType(SoftID);
        }

        /// <summary>
        /// Returns the sensor with the given ID exactly as RetrieveSensor(int) does, under the same
        /// mutex; nothing in it is random.
        /// </summary>
        public Sensor RandomSensor(int SensorID)
        {
            return RetrieveSensor(SensorID);
        }


        #endregion

        #region Regional Settings

        public static string TemperatureMeasureUnit()
        {
            // Returns the enum member name for the stored index, so a setting of "1" gives
            // "Fahrenheit"; an index outside the enum, such as 5, comes back as its digits, which
            // is what Enum.ToString does for undefined values.
            return ((TemparetureUnits)Convert.ToInt32(TemperatureMeasureUnitEnum())).ToString();
        }

        /// <summary>
        /// Returns the stored temperature unit index, or Celsius (0) when the setting is empty. A
        /// non-numeric setting throws FormatException.
        /// </summary>
        public static int TemperatureMeasureUnitEnum()
        {
            SysConfigBusinessLogic _SysConfig = new SysConfigBusinessLogic();
            int defaultsetting = Convert.ToInt16(SensorBusinessLogic.TemparetureUnits.Celsius);
            string enumsetting = _SysConfig.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.TemperatureUnit);
            if (enumsetting != string.Empty)
            {
                defaultsetting = Convert.ToInt32(enumsetting);
            }

            return defaultsetting ;
        }

        public static string AccelerationMeasureUnit()
        {
            // Index 0 gives "g", 1 gives "mm/s²", and every other value, including unknown ones,
            // gives "inch/s²".
            AccelerationUnits result = (AccelerationUnits)Convert.ToInt32(AccelerationMeasureUnitEnum());
            if (result == AccelerationUnits.g)
            {
                return "g";
            }
            else if (result == AccelerationUnits.MillimeterPerSecSquared)
            {
                return "mm/s²";
            }
            else
            {
                return "inch/s²";
            }
        }
  
        public static string USMeasureUnit()
        {
            return "dBµV";
        }


        /// <summary>
        /// Returns 0 (g) when the setting is empty; otherwise the stored text is parsed as Int32,
        /// so non-numeric text throws FormatException.
        /// </summary>
        public static int AccelerationMeasureUnitEnum()
        {
            SysConfigBusinessLogic _SysConfig = new SysConfigBusinessLogic();
            int defaultsetting = Convert.ToInt16(SensorBusinessLogic.AccelerationUnits.g);
            string enumsetting = _SysConfig.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.AccelerationUnit);
            if(enumsetting != string.Empty)
            {
                defaultsetting = Convert.ToInt32(enumsetting);
            }

            return defaultsetting;
        }

        public static string VelocityMeasureUnit()
        {
            // Only 0 maps to "mm/s"; any other stored index gives "inch/s".
            if (Convert.ToInt32(VelocityMeasureUnitEnum()) == 0)
            {
                return "mm/s";
            }
            else
            {
                return "inch/s";
            }
        }

        public static string AcceleroSensorSensivityUnit()
        {
            return "V/g";
        }

        public static string USSensorSensivityUnit()
        {
            return "V/dB";
        }

        
        /// <summary>
        /// Returns 0 (mm/s) when the setting is empty, otherwise the parsed Int32 value.
        /// </summary>
        public static int VelocityMeasureUnitEnum()
        {
            SysConfigBusinessLogic _SysConfig = new SysConfigBusinessLogic();
            int defaultsetting = Convert.ToInt16(SensorBusinessLogic.VelocityUnits.MillimeterSecond);
            string enumsetting = _SysConfig.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.VelocityUnit);
            if (enumsetting != string.Empty)
            {
                defaultsetting = Convert.ToInt32(enumsetting);
            }

            return defaultsetting;
        }

        public static string FrequencyUnit()
        {
            // Only 0 maps to "Hz"; any other index gives "cpm".
            if (Convert.ToInt32(FrequencyUnitEnum()) == 0)
            {
                return "Hz";
            }
            else
            {
                return "cpm";
            }
        }

        public static int FrequencyUnitEnum()
        {
            SysConfigBusinessLogic _SysConfig = new SysConfigBusinessLogic();
            int defaultsetting = Convert.ToInt16(SensorBusinessLogic.FrequencyUnits.Hertz);
            string enumsetting = _SysConfig.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.FrequencyUnit);
            if (enumsetting != string.Empty)
            {
                defaultsetting = Convert.ToInt32(enumsetting);
            }

            return defaultsetting;
        }

        public static string GreaseMeasureUnit()
        {
            if (Convert.ToInt32(GreaseMeasureUnitEnum()) == 0)
            {
                return "g";
            }
            else
            {
                return "oz";
            }
        }

        public static int GreaseMeasureUnitEnum()
        {
            SysConfigBusinessLogic _SysConfig = new SysConfigBusinessLogic();
            int defaultsetting = Convert.ToInt16(SensorBusinessLogic.GreaseUnits.g);
            string enumsetting = _SysConfig.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.GreaseUnit);
            if (enumsetting != string.Empty)
            {
                // Unlike the other unit settings, this one is parsed with ToInt16, so text beyond
                // the Int16 range, such as "40000", throws OverflowException.
                defaultsetting = Convert.ToInt16(enumsetting);
            }

            return defaultsetting;
        }

        public static string BearingMeasureUnit()
        {
            // Only 0 maps to "mm"; any other index gives "inch".
            if (Convert.ToInt32(BearingMeasureUnitEnum()) == 0)
            {
                return "mm";
            }
            else
            {
                return "inch";
            }
        }

        public static int BearingMeasureUnitEnum()
        {
            SysConfigBusinessLogic _SysConfig = new SysConfigBusinessLogic();
            int defaultsetting = Convert.ToInt16(SensorBusinessLogic.BearingUnits.mm);
            string enumsetting = _SysConfig.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.BearingUnit);
            if (enumsetting != string.Empty)
            {
                defaultsetting = Convert.ToInt32(enumsetting);
            }

            return defaultsetting;
        }


        public static double? AmountGreaseHalfStroke()
        {
            double? result;
            result = null;
            SysConfigBusinessLogic _SysConfig = new SysConfigBusinessLogic();
            string amount = _SysConfig.RetrieveDefaultSetting(SysConfigBusinessLogic.DefaultSettings.AmountGreaseHalfStroke);
            if (amount != string.Empty)
            {
                result = Convert.ToDouble(amount);
                result = Measurement.MeasurementBusinessLogic.ConvertGreaseValue(result.Value, false);
            }
                       
            return result;
        }

        #endregion

        /// <summary>
        /// Passes straight through to this instance's data-access object, so a value set here
        /// changes the delegate that object holds.
        /// </summary>
        public SensorInsertConuterDelegate SensorCounterDelegate
            {
            get
            {
                return _DataAccess.SensorCounterDelegate;
            }
            set
            {
                _DataAccess.SensorCounterDelegate = value;
            }
            }
        
        /// <summary>
        /// Static list shared by all instances, filled with eight soft IDs on the first read while
        /// it is empty. The same list object is returned each time, so a caller that clears it
        /// causes a refill on the next read, and one that adds to it changes what every later
        /// caller sees.
        /// </summary>
        public static System.Collections.Generic.List<string> ForbiddenSensorsFor270Survey
        {
            get
            {
                if (forbiddenSensorsfor270survey.Count == 0 )
                {
                    forbiddenSensorsfor270survey.Add("0x0209");
                    forbiddenSensorsfor270survey.Add("0x0219");
                    forbiddenSensorsfor270survey.Add("0x0229");
                    forbiddenSensorsfor270survey.Add("0x0239");
                    forbiddenSensorsfor270survey.Add("0x0309");
                    forbiddenSensorsfor270survey.Add("0x0319");
                    forbiddenSensorsfor270survey.Add("0x0329");
                    forbiddenSensorsfor270survey.Add("0x0339");
                }

                    return forbiddenSensorsfor270survey;
                 
            }
        }
        /// <summary>
        /// Empty until the first ForbiddenSensorsFor270Survey read fills it.
        /// </summary>
        static List<string> forbiddenSensorsfor270survey = new List<string>();



        /// <summary>
        /// Write-only switch shared by every instance; RetrieveSensor(string) reads it on each
        /// call.
        /// </summary>
        public static bool ForceRetreiveSensor340
        {
            set
            {
                _ForceRetreiveSensor340 = value;
            }
        }

        /// <summary>
        /// Defaults to false, so soft-ID lookups go to the database until the setter is used.
        /// </summary>
        static bool _ForceRetreiveSensor340 = false;

        /// <summary>
        /// Built on the first read from the data-folder flag at that moment: 21 soft IDs for an
        /// SDT340 folder, 22 otherwise. Later reads return the cached list even if the flag
        /// changes, until ResetFaultFrequencyBearingSensors empties it.
        /// </summary>
        public static System.Collections.Generic.List<string> FaultFrequencyBearingSensors
        {
            get
            {
                if (faultFrequencySensors.Count == 0)
                {
                    if (Base_Classes.BLShared.IsSDT340DataFolder == true)
                    {
                        faultFrequencySensors.Add("0x0E01");
                        faultFrequencySensors.Add("0x0E02");
                        faultFrequencySensors.Add("0x0E04");
                        faultFrequencySensors.Add("0x0E05");
                        faultFrequencySensors.Add("0x0E06");
                        faultFrequencySensors.Add("0x0E07");

                        faultFrequencySensors.Add("0x0321");
                        faultFrequencySensors.Add("0x0421");
                        faultFrequencySensors.Add("0x0521");

                        faultFrequencySensors.Add("0x0317");
                        faultFrequencySensors.Add("0x0417");
                        faultFrequencySensors.Add("0x0517");

                        faultFrequencySensors.Add("0x0316");
                        faultFrequencySensors.Add("0x0416");
                        faultFrequencySensors.Add("0x0516");

                        faultFrequencySensors.Add("0x0315");
                        faultFrequencySensors.Add("0x0415");
                        faultFrequencySensors.Add("0x0515");

                        faultFrequencySensors.Add("0x0314");
                        faultFrequencySensors.Add("0x0414");
                        faultFrequencySensors.Add("0x0514");
                    }
                    else
                    {
                        faultFrequencySensors.Add("0x0E01");
                        faultFrequencySensors.Add("0x0E02");

                        faultFrequencySensors.Add("0x0321");
                        faultFrequencySensors.Add("0x0421");

                        faultFrequencySensors.Add("0x0317");
                        faultFrequencySensors.Add("0x0417");

                        faultFrequencySensors.Add("0x0316");
                        faultFrequencySensors.Add("0x0416");

                        faultFrequencySensors.Add("0x0315");
                        faultFrequencySensors.Add("0x0415");

                        faultFrequencySensors.Add("0x0314");
                        faultFrequencySensors.Add("0x0414");

                        faultFrequencySensors.Add("0x030D");
                        faultFrequencySensors.Add("0x040D");

                        faultFrequencySensors.Add("0x0310");
                        faultFrequencySensors.Add("0x0410");

                        faultFrequencySensors.Add("0x030F");
                        faultFrequencySensors.Add("0x040F");

                        faultFrequencySensors.Add("0x030E");
                        faultFrequencySensors.Add("0x040E");

                        faultFrequencySensors.Add("0x030C");
                        faultFrequencySensors.Add("0x040C");
                    }

                }

                return faultFrequencySensors;
            }
        }

        /// <summary>
        /// Clears the cached list so the next FaultFrequencyBearingSensors read rebuilds it for the
        /// current data folder; it must be called after that flag changes for the list to follow
        /// it.
        /// </summary>
        public static void ResetFaultFrequencyBearingSensors()
        {
            faultFrequencySensors.Clear();
        }

        /// <summary>
        /// Cache behind FaultFrequencyBearingSensors; an empty list means it is rebuilt on the next
        /// read.
        /// </summary>
        static System.Collections.Generic.List<string> faultFrequencySensors= new System.Collections.Generic.List<string>();


       
       
    }
}
