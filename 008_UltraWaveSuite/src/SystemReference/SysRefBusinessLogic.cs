using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;

using UltraWave_Suite.Database;
using SDTException = UltraWave_Suite.Base_Classes.SDTException;
using UltraWave_Suite.Properties;
using UltraWave_Suite.SystemReference;



namespace UltraWave_Suite.SystemReference {
    /// <summary>
    /// SystemReference BusinessLogic
    /// 
    /// SystemReference are static standing reference values that other pkg's refer to.
    /// For example, system-wide alarm codes and reference properties of the operating system, datasources, system constants, and UI elements. The agent architecture can define what constitutes a 'resource', but the system reference (tables) of the resources must be persisted. The resource framework is the underlying representation of the <agent,plugin> architecture and defines how persisted state such as software status, software versioning, production schedule assingment, type (of software), execution status (started, dormant, terminated) are persisted as resources
    /// 
    /// this is specified to a data model at the enterprise level and common Data Acess layer that can be used
    /// 
    /// </summary>
    public class SysRefBusinessLogic {

        private SysRefDataAccess _DataAccess = new SysRefDataAccess();

        /// <summary>
        /// Uses a new data-access instance, so this static method needs no object.
        /// </summary>
        public static List<TableConstraint> GetAllMandatoryConstraints() {
            try {
                SysRefDataAccess da = new SysRefDataAccess();
                return da.GetAllMandatoryConstraints();
            }
            catch (Exception exc) {
                throw new SDTException(exc.Message, "OperatorBusinessLogic", "public static GetAllMandatoryConstraints()");
            }
        }

        #region Database and Table Schema

        public bool InitializeDatabaseSchema() {
            try {
                _DataAccess.CreateDatabaseSchema();
                return true;
            }
            catch (Exception exc) {
                throw exc;
            }
        }

        /// <summary>
        /// Delete all tables in the schema
        /// Create new schema in request
        /// </summary>
        /// <param name="SchemaName"></param>
        /// <param name="CreateNew"></param>
        /// <returns></returns>
        public bool CleanDatabaseSchema(string SchemaName, bool CreateNew) {
            try {
                _DataAccess.CleanDatabaseSchema(SchemaName, CreateNew);
                return true;
            }
            catch (Exception exc) {
                throw exc;
            }
        }

        /// <summary>
        /// Check if schema "public" exists
        /// If yes: a) create a new schema as required, b) move public to required schema c) delete all tables in public and recreate required objects
        /// If no: a) simply create new schema
        /// </summary>
        /// <param name="SchemaToMove"></param>
        /// <returns></returns>
        public bool MovePublicSchema(string SchemaToMove) {
            try {
                bool res = false;
                // The public schema is cleaned only after a successful rename. A failed rename is
                // logged and reported as false, and public is left as it was.
                if (_DataAccess.ReNameSchema("public", SchemaToMove)) {
                    // The second argument asks for the public schema to be created again once the
                    // clean-up is done.
                    _DataAccess.CleanDatabaseSchema("public", true);
                    res = true;
                }
                else {
                    Log.Instance.LogMsg("Move public schema to " + SchemaToMove + " failed.", Log.Level.Error);
                }
                return res;
            }
            catch (Exception exc) {
                throw exc;
            }

        }


        /// <summary>
        /// Rename the schema to a new one
        /// </summary>
        /// <param name="oldname"></param>
        /// <param name="newname"></param>
        /// <returns></returns>
        public bool RenameSchema(string oldname, string newname) {
            try {
                bool res = false;
                // False from the data layer is logged and returned. Exceptions propagate
                // unchanged.
                if (_DataAccess.EditSchema(oldname, newname)) {
                    res = true;
                }
                else {
                    Log.Instance.LogMsg("Schema rename failed.", Log.Level.Error);
                }
                return res;
            }
            catch (Exception exc) {
                throw exc;
            }
        }

        #endregion

        #region Initialization of Data

        public bool InitializeReferences() {
            try {

                // The database objects must exist before the seed data below is saved into them.
                _DataAccess.CreateDatabaseObjects();

                //Save Points from xml file Resource
                Stream memfile = null;
                List<FFTPoint> FFTPoints = new List<FFTPoint>();
                // The serializer is built for List<FFTPoint>, so the embedded XML root must match
                // the default list element name.
                XmlSerializer xmlLimitSerializer = new XmlSerializer(FFTPoints.GetType());
                memfile = new MemoryStream(Resources.FFTPoints);

                // Replaces the empty list above with the deserialized content. A malformed
                // resource throws here, before any data is saved.
                FFTPoints = (List<FFTPoint>)xmlLimitSerializer.Deserialize(memfile);
                SaveFFTPoints(FFTPoints);

                //Save Windows from xml file Resource
                List<WindowType> WindowTypes = new List<WindowType>();
                // Same pattern for window types. The earlier stream is replaced, not disposed; it
                // only holds bytes in memory.
                XmlSerializer xmlWindowSerializer = new XmlSerializer(WindowTypes.GetType());
                memfile = new MemoryStream(Resources.WindowTypes);

                WindowTypes = (List<WindowType>)xmlWindowSerializer.Deserialize(memfile);
                SaveWindowTypes(WindowTypes);

                //Save Colors
                List<string> aColors = new List<string>();
                aColors.Add("Black");
                aColors.Add("Blue");
                aColors.Add("Cyan");
                aColors.Add("Green");
                aColors.Add("Yellow");
                aColors.Add("Orange");
                aColors.Add("Red");
                aColors.Add("White");

                _DataAccess.SaveAlarmColors(aColors);
                return true;
            }
            catch (Exception exc) {
                throw (exc);
            }
        }

        #endregion

        #region FFT Points

        /// <summary>
        /// Save Points from xml file Resource 
        /// </summary>
        /// <param name="FFTPoints"></param>
        /// <returns></returns>
        public bool SaveFFTPoints(List<FFTPoint> FFTPoints) {
            return _DataAccess.SaveFFTPoints(FFTPoints);
        }
        #endregion

        #region Window Types
        /// <summary>
        /// Save Windows from xml file Resource 
        /// </summary>
        /// <param name="WindowTypes"></param>
        /// <returns></returns>
        public bool SaveWindowTypes(List<WindowType> WindowTypes) {
            return _DataAccess.SaveWindowTypes(WindowTypes);
        }

        public List<WindowType> RetrieveWindowTypes() {
            return _DataAccess.GetWindowTypes();
        }
        #endregion

        #region Get info

        public List<FFTPoint> RetrieveFFTPoints() {
            return _DataAccess.GetFFTPoints();
        }

        /// <summary>
        /// The argument is passed straight to the data layer as the lookup value for a single
        /// point.
        /// </summary>
        public FFTPoint RetrieveFFTPoint(int FFTPoints) {
            return _DataAccess.GetFFTPoint(FFTPoints);
        }


        #endregion
    }
}
