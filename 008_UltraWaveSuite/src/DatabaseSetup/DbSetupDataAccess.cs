namespace UltraWave_Suite.DatabaseSetup
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;
    using UltraWave_Suite.Base_Classes;
    using UltraWave_Suite.Database;
    using UltraWave_Suite.SystemReference;
    using UltraWave_Suite.SystemImage;
    using UltraWave_Suite.Sensor;
    using UltraWave_Suite.Grease;
    using UltraWave_Suite.GreaseGun;
    using UltraWave_Suite.SystemConfig;
    using UltraWave_Suite.SurveyList.SDT170Log;
    using UltraWave_Suite.SurveyList;
    using UltraWave_Suite.Event;
    using UltraWave_Suite.MeasurementParameter;
    using UltraWave_Suite.DomainGraphs;
    using UltraWave_Suite.Postgres;
    using UltraWave_Suite.Narration;
    using UltraWave_Suite.Navigation;
    using UltraWave_Suite.Reports;
    using UltraWave_Suite.Login;
    using UltraWave_Suite.Bearing;
    using UltraWave_Suite.Alarm;
    using UltraWave_Suite.Node;
    using UltraWave_Suite.Operator;
    using UltraWave_Suite.Measurement;
    using UltraWave_Suite.TimeManagement;

    /// <summary>
    /// The Database Access Object Class encapsulates all data access methods to allow 
    /// configuring the Ultraanalysis database and its objects.
    /// It provides the interface to check and communicate and configure with the database.
    /// </summary>
    public class DbSetupDataAccess
    {
        #region Public Functions & Procedures

        #region Constructors

        /// <summary>
        /// Default Constructor to initialize a new instance of the 
        /// DbSetupDataAccess class with default settings.
        /// </summary>
        public DbSetupDataAccess()
        {
        }

        /// <summary>
        /// Constructor to create a new instance of the  
        /// DbSetupDataAccess class using a DBConnection.
        /// </summary>
        /// <param name="Connection">DBConnection to an existing Ultraanalysis database.</param>
        public DbSetupDataAccess( DBConnection Connection )
        {
            // Any failure while creating the database is rethrown as SDTException with the
            // original message and this constructor's name. The original exception type is not
            // kept.
            try
            {
                // The session moves to the chosen schema first, as the start does before it sets a
                // data folder up (Program.PrepareDataFolder).
                DAShared.SetSessionSchema( Connection.Schema );
                DAShared.CreateDatabase( Connection );
            }
            catch( Exception exc )
            {
                throw new SDTException( exc.Message , "DbSetupDataAccess" , @"DbSetupDataAccess(Base_Classes.DBConnection Connection)" );
            }
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Checks if the Connection of the specified 
        /// DBConnection is a valid UASDatabase connection.
        /// </summary>
        /// <returns>True if the specified DBConnection is a valid UASDatabase connection.</returns>
        public bool CheckDatabaseConnection()
        {
            try
            {
                // DBServiceNotRunningException is rethrown as is, so callers can tell a stopped
                // database service apart from other failures. All other errors are wrapped in
                // SDTException.
                return DAShared.CheckDatabaseConnection();
            }
            catch(DBServiceNotRunningException ex)
            {
                throw ex;
            }
            catch( Exception exc )
            {
                throw new SDTException( exc.Message , "DbSetupDataAccess" , @"CheckDatabaseConnection()" );
            }
        }

        /// <summary>
        /// Creates and populates the database tables.
        /// </summary>
        /// <returns>True if all database tables and objects has been created and 
        /// set to there initial default values, otherwise false.</returns>
        public bool CreateDatabaseObjects()
        {
            try
            {
                // The schema must exist before any reference data is written. If schema
                // initialization reports failure, nothing else runs and false is returned.
                SysRefBusinessLogic ReferenceManager = new SysRefBusinessLogic();

                // Create and update tables 
                if( !ReferenceManager.InitializeDatabaseSchema() )
                    return false;

                // Reset Reference Data
                ReferenceManager.InitializeReferences();
                // Every step after this reports failure by throwing, not by returning false. A
                // partly filled database can therefore remain after an exception.
                ReferenceManager = null;
              
                // Set the default system users.
                LoginUserManager loginUserManager = new LoginUserManager();
                loginUserManager.InitializeLoginUser();

                // Set the default reference and measurement images.
                ImageBusinessLogic ImageManager = new ImageBusinessLogic();
                ImageManager.InitializeSysImage();

                // Sets the default system configurations.
                SysConfigBusinessLogic SysConfigManger = new SysConfigBusinessLogic();
                SysConfigManger.InitializeSysConfig();

                // Sets the default sensor types.
                SensorBusinessLogic SensorManager = new SensorBusinessLogic();
                SensorManager.InitializeSensor();

                // Sets the default grease types.
                GreaseBusinessLogic GreaseManager = new GreaseBusinessLogic();
                GreaseManager.InitializeGrease();

                // Sets the default grease gun types.
                GreaseGunBusinessLogic GreaseGunManager = new GreaseGunBusinessLogic();
                GreaseGunManager.InitializeGreaseGun();

                // Sets the default bearing types.
                BearingBusinessLogic BearingManager = new BearingBusinessLogic();
                BearingManager.InitializeBearing();

                // Sets the default alarms to use.
                AlarmBusinessLogic AlarmManager = new AlarmBusinessLogic(true);
                AlarmManager.InitializeAlarm();

                // Sets the default Notifications to use.
                NotificationBusinessLogic NotificationManager = new NotificationBusinessLogic();
                NotificationManager.InitializeNotification();

                // Initialize the Node module with its default settings.
                NodeBusinessLogic NodeManager = new NodeBusinessLogic();
                // Nodes are initialized before the operator, because the default operator is
                // assigned to the existing nodes.
                NodeManager.InitializeNode();

                // Sets the default Operator and assign it to the existing nodes.
                OperatorBusinessLogic OpManager = new OperatorBusinessLogic();
                // Measurement defaults come after nodes and the operator in this sequence. Keep
                // that order if steps are moved.
                OpManager.InitializeOperator();

                // Sets the default folder, routes and measurements for the measurement module.
                MeasurementBusinessLogic MesManager = new MeasurementBusinessLogic();
                MesManager.InitializeMeasurement();

                // Initialize the default interval compliance states.
                IntervalComplianceBusinessLogic ComplianceManager = new IntervalComplianceBusinessLogic();
                ComplianceManager.InitializeCompliance();

                // Initialize the default route list filter.
                SurveyListBusinessLogic SurveyListManager = new SurveyListBusinessLogic( SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170 );
                // Both survey list types need their own default filter, so each type is
                // initialized separately.
                SurveyListManager.InitializeSurveyList();
              
                SurveyListBusinessLogic SurveyList270Manager = new SurveyListBusinessLogic( SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270 );
                SurveyList270Manager.InitializeSurveyList();

                // Initialize the SDT170 log.
                SDT170LogBusinessLogic LogManager = new SDT170LogBusinessLogic();
                LogManager.InitializeSDT170Log();

                // Initialize the event module with its default settings.
                EventBusinessLogic EventManager = new EventBusinessLogic();
                EventManager.InitializeEvent();

                // Initialize the user defined measurement parameters.
                MesParaBusinessLogic MesParaManager = new MesParaBusinessLogic();
                MesParaManager.InitializeMeasurePara();

                // Initialize the domain graph cursor coordinates.
                DomainGraphBusinessLogic DomainGraphManager = new DomainGraphBusinessLogic();
                DomainGraphManager.InitializeCursorCordinate();

                // Intilaize the narrative tables with default settings.
                NarrativeBusinessLogic NarrativeManager = new NarrativeBusinessLogic();
                NarrativeManager.InitializeNarrative();

                // add default entries to the navigation table
                NaviBusinessLogic NaviManager = new NaviBusinessLogic();
                NaviManager.InitializeNavigation();

                // Reached only when every initializer ran without throwing.
                return true;
            }
            catch( Exception exc )
            {
                throw new SDTException( exc.Message , "DbSetupDataAccess" , "CreateDatabaseObjects()" );
            }
        }

        /// <summary>
        /// Checks whether the database still has to be initialized.
        /// </summary>
        /// <returns>True if no configuration object exists yet, otherwise false.</returns>
        public bool InitializeDatabaseNeeded()
        {
            try
            {
                // Check if the configuration object already exists.
                SysConfigDataAccess SCDA = new SysConfigDataAccess();
                // The presence of the configuration object is the only marker that setup has been
                // done. Setup counts as needed until that object exists, even if other tables are
                // present.
                if( SCDA.IsConfigurationObjectExists() )
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch( Exception exc )
            {
                throw new SDTException( exc.Message , "DbSetupDataAccess" , "CreateDatabaseObjects()" );
            }
        }

        /// <summary>
        /// Checks if the database has all needed constraints for consistent data.
        /// </summary>
        private static void CheckConstraints()
        {
            // Mandatory constraints from every module are collected first and then checked in one
            // call. A module left out of this list is not checked.
            List<TableConstraint> TableConstraints = new List<TableConstraint>();

            // UAS SystemDataAccess
            TableConstraints.AddRange( SysRefBusinessLogic.GetAllMandatoryConstraints() );

            // Login
            TableConstraints.AddRange( LoginUserManager.GetAllMandatoryConstraints() );

            // SystemImage
            TableConstraints.AddRange( ImageBusinessLogic.GetAllMandatoryConstraints() );

            // SystemConfig
            TableConstraints.AddRange( SysConfigBusinessLogic.GetAllMandatoryConstraints() );

            // Sensor
            TableConstraints.AddRange( SensorBusinessLogic.GetAllMandatoryConstraints() );

            // Grease
            TableConstraints.AddRange( GreaseBusinessLogic.GetAllMandatoryConstraints() );

            // GreaseGun
            TableConstraints.AddRange( GreaseGunBusinessLogic.GetAllMandatoryConstraints() );

            // Bearing
            TableConstraints.AddRange( BearingBusinessLogic.GetAllMandatoryConstraints() );
    
            // Alarm
            TableConstraints.AddRange( AlarmBusinessLogic.GetAllMandatoryConstraints() );
        
            // Node
            TableConstraints.AddRange( NodeBusinessLogic.GetAllMandatoryConstraints() );

            // Operator
            TableConstraints.AddRange( OperatorBusinessLogic.GetAllMandatoryConstraints() );

            // Measurement
            TableConstraints.AddRange( MeasurementBusinessLogic.GetAllMandatoryConstraints() );

            // TimeManagement
            TableConstraints.AddRange( IntervalComplianceBusinessLogic.GetAllMandatoryConstraints() );

            // SurveyList
            TableConstraints.AddRange( SurveyListBusinessLogic.GetAllMandatoryConstraints( SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170 ) );
            // Both survey list types have their own constraints, as they do in setup and in the
            // version update.
            TableConstraints.AddRange( SurveyListBusinessLogic.GetAllMandatoryConstraints( SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270 ) );
            TableConstraints.AddRange( SDT170LogBusinessLogic.GetAllMandatoryConstraints() );
         
            // Event
            TableConstraints.AddRange( EventBusinessLogic.GetAllMandatoryConstraints() );

            // MesPara
            TableConstraints.AddRange( MesParaBusinessLogic.GetAllMandatoryConstraints() );

            // DomainGraph
            TableConstraints.AddRange( DomainGraphBusinessLogic.GetAllMandatoryConstraints() );

            // Narration
            TableConstraints.AddRange( NarrativeBusinessLogic.GetAllMandatoryConstraints() );
            
            // Navigation
            TableConstraints.AddRange( NaviBusinessLogic.GetAllMandatoryConstraints() );
            
            // Reports
            TableConstraints.AddRange( ReportBusinessLogic.GetAllMandatoryConstraints() );

            // Check all constraints.
            DataAccess.CheckConstraints( TableConstraints );
        }

        /// <summary>
        /// Updates the database to the current UAS version.
        /// </summary>
        /// <returns>True if update was successful, other wise false.</returns>
        public static bool VersionUpdate()
        {
            try
            {
                bool RetVal = false;

                // Need to check if a new version is availble for update.
                int StartVersion = BLShared.CurrentVersion.GetHashCode() + 1;
                int EndVersion = BLShared.LatestVersion.GetHashCode();

                // Need to check if a new version is availble for update.
                if( EndVersion >= StartVersion )
                {
                    Log.Instance.LogMsg( _ResManager.GetString( "String6" , BLShared.CurrentUICulture ) , Log.Level.SplashMessage );
          
                    // One transaction spans every step and the version write, so schema changes
                    // and the stored version are committed or rolled back together. A failure at
                    // any step leaves the database at its old version.
                    DAShared.GetDatabase().BeginTransaction();

                    // Loop through all version diffs within one Version update.
                    for( int NewVersion = StartVersion; NewVersion <= EndVersion; NewVersion++ )
                    {
                        // Records the step in progress in a static field, so the last value is
                        // kept after the method returns or throws.
                        Count = NewVersion;

                        // This deletes a file, not a database row, so a later rollback does not
                        // restore it. File.Delete does not throw when the file is missing, but it
                        // does throw when the folder is missing or access is denied, and that
                        // aborts the whole update.
                        if( NewVersion == (int)BLShared.UASVersions.Update_CategoryDetails_Columns_2014December12 )
                        {
                            // Delete the dockconfig.xml - if it exist
                            System.IO.File.Delete( BLShared.DockConfigFileName );	
                        }

                        // Like the file delete at step 27, this runs outside the database
                        // transaction and is not undone if a later step fails.
                        if( NewVersion == (int)BLShared.UASVersions.Apply_LubeExpert_Changes_2019May7 )
                        {
                            BLShared.RemoveLayoutSettings();
                        }

                        // This must run before BearingBusinessLogic.VersionUpdate in the same
                        // step, which the fixed call order below ensures.
                        if( NewVersion == (int)BLShared.UASVersions.Modify_BearingLogicAndGraphCursors_2021_December )
                        {
                            BearingBusinessLogic.Prepare_Modify_Bearing_2021_December();
                        }

                        // The call order below is fixed for every version. Reordering it can
                        // change results where one module's step depends on another's tables.
                        GreaseBusinessLogic.VersionUpdate( (BLShared.UASVersions)NewVersion );
                        GreaseGunBusinessLogic.VersionUpdate( (BLShared.UASVersions)NewVersion );
                        BearingBusinessLogic.VersionUpdate( (BLShared.UASVersions)NewVersion );
                        NodeBusinessLogic.VersionUpdate( (BLShared.UASVersions)NewVersion );
                        EventBusinessLogic.VersionUpdate( (BLShared.UASVersions)NewVersion );
                        MesParaBusinessLogic.VersionUpdate( (BLShared.UASVersions)NewVersion );
                        SDT170LogBusinessLogic.VersionUpdate( (BLShared.UASVersions)NewVersion );
                        DomainGraphBusinessLogic.VersionUpdate( (BLShared.UASVersions)NewVersion );
                        SysConfigBusinessLogic.VersionUpdate( (BLShared.UASVersions)NewVersion );
                        AlarmBusinessLogic.VersionUpdate( (BLShared.UASVersions)NewVersion );
                        NarrativeBusinessLogic.VersionUpdate( (BLShared.UASVersions)NewVersion );
                        NaviBusinessLogic.VersionUpdate( (BLShared.UASVersions)NewVersion );
                        MeasurementBusinessLogic.VersionUpdate( (BLShared.UASVersions)NewVersion );
                        IntervalComplianceBusinessLogic.VersionUpdate( (BLShared.UASVersions)NewVersion );
                        ImageBusinessLogic.VersionUpdate( (BLShared.UASVersions)NewVersion );

                        // Survey lists are typed, so both the SDT170 and the SDT270 list must be
                        // upgraded. New instances are created per step.
                        SurveyListBusinessLogic SurveyListManager = new SurveyListBusinessLogic( SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170 );
                        SurveyListManager.VersionUpdate( (BLShared.UASVersions)NewVersion );
                        SurveyListBusinessLogic SurveyListManager6 = new SurveyListBusinessLogic( SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270 );
                        SurveyListManager6.VersionUpdate( (BLShared.UASVersions)NewVersion );
                        SensorBusinessLogic SenManager = new SensorBusinessLogic();
                        SenManager.VersionUpdate( (BLShared.UASVersions)NewVersion );
                        LoginUserManager loginBlManager = new LoginUserManager();
                        loginBlManager.VersionUpdate( (BLShared.UASVersions)NewVersion );
                        NotificationBusinessLogic.VersionUpdate( (BLShared.UASVersions)NewVersion );
                        ReportBusinessLogic.VersionUpdate( (BLShared.UASVersions)NewVersion );

                    }

                    // Update the version counter and save the updated value, because the method SQLBuilder.SetVersionToCurrent()
                    // was not run.
                    SysConfig sysConfig = new SysConfig( SysConfigBusinessLogic.SysConfigTypes.Default_Settings, 
                                                         SysConfigBusinessLogic.DefaultSettings.DatabaseVersion, 
                                                         EndVersion.ToString() );
                    SysConfigBusinessLogic SCB = new SysConfigBusinessLogic();
                    SCB.UpdateSystemSetting( sysConfig, DAShared.GetDatabase().CurrentTransaction );

                    // Commit happens once, after every step and the version write have succeeded.
                    DAShared.GetDatabase().CommitTransaction();

                    // clear the UAS cache
                    SCB.ClearCache();

                    // At the end, read the current db version from database and store it in the static
                    // variable BLShared.CurrentVersion!!!
                    BLShared.ReadCurrentVersion();

                    RetVal = true;
                }
                else
                {
                    ReportBusinessLogic.CleanReportTables();
                }

                // Runs whether or not an update took place, including when the database was
                // already current.
                TimeManagement.IntervalComplianceBusinessLogic.CheckVersionUpdate();

                return RetVal;
            }
            catch( Exception exc )
            {
                // Rolls back every step and the version write of this run. Work outside the
                // database, such as deleted files or removed layout settings, stays done.
                DAShared.GetDatabase().RollBackTransaction();
                throw new SDTException( exc.Message , "DbSetupDataAccess" , @"VersionUpdate()" );
            }
        }

        #endregion Methods

        #endregion Public Functions & Procedures

        #region Class Attributes

        /// <summary>
        /// Holds the number of the version step last started by VersionUpdate. It is shared by all
        /// instances and stays 0 until an update runs.
        /// </summary>
        private static int Count = 0;

        // Read the string resources needed for dlg messages
        private static ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.DatabaseSetup.DbSetupStrings", Assembly.GetExecutingAssembly());

        #endregion Class Attributes
    }
}
