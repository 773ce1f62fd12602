using System;

using UltraWave_Suite.Database;


namespace UltraWave_Suite.SystemCommonData {
    /// <summary>
    /// SysCommonData BusinessLogic
    /// 
    /// Define the general or common interface for the sytemcommondata package.
    /// Classes define follow the 3-part architectural approach (Application, Businesslogic, Dataaccess object)
    /// This businesslogic can interface with other reusable packages as wells as an interfacing package to the
    /// UI.
    /// </summary>
    internal static class SysCommonDataBusinessLogic {

        /// <summary>
        /// One shared data-access instance for all static calls. Its table and sequence names are
        /// fixed in its constructor to the "public" schema.
        /// </summary>
        private static SysCommonDataAccess _DataAccess = new SysCommonDataAccess();  

        #region Initialization of Data

        /// <summary>
        /// Initialize the environment objects for the public common data.
        /// Create the license table if not exist.
        /// </summary>
        /// <returns></returns>
        public static bool InitializePublicCommonData() {
            try {

                // The call's result is not checked. Reaching the return means the create
                // statements ran without throwing.
                _DataAccess.CreatePublicCommonData();
                return true;
            }
            catch (Exception exc) {
                throw exc;
            }
        }

        #endregion

        #region EndPoint

        /// <summary>
        /// Set License and options in License Table 
        /// </summary>
        /// <param name="serial_number"></param>
        /// <param name="hardware_code"></param>
        /// <param name="license_number"></param>
        /// <param name="option">More license</param>
        /// <returns></returns>
        public static bool SetMasterLicenseOption(long serial_number, long hardware_code, long license_number,long option) {
            // Inserts the master row if none exists, otherwise overwrites it, so repeated calls
            // keep a single master record.
            return _DataAccess.SetMasterLicenseOption(serial_number, hardware_code, license_number, option);
        }

        /// <summary>
        /// Remove License and options in License Table 
        /// </summary>
        /// <param name="serial_number"></param>
        /// <param name="hardware_code"></param>
        /// <param name="license_number"></param>
        /// <returns></returns>
        public static bool RemoveMasterLicenseOption(long serial_number, long hardware_code, long license_number) {
            // Deletes only rows that match all three values. The master flag is not checked, so a
            // matching non-master row is removed as well.
            return _DataAccess.RemoveMasterLicenseOption(serial_number, hardware_code, license_number);

        }

        /// <summary>
        /// Remove all License and options in License Table 
        /// </summary>
        /// <returns></returns>
        public static bool RemoveMasterLicenseOption() {
            // Deletes every row flagged as master. Non-master rows stay.
            return _DataAccess.RemoveMasterLicenseOption();
        }

        #endregion

    }
}
