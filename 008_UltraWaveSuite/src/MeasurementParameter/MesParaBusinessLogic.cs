/*
 * Sits between callers and MesParaDataAccess for measurement parameters: it defines the mode enums
 * that MeasurementParameter stores and passes saves and loads through to the data layer. Instance
 * methods share one data-access object, while the static helpers each build their own and wrap
 * failures in GARRALIAException. Both retrieval methods run their read between MainForm.WaitMutex
 * and MainForm.ReleaseMutex, each under its own key. A successful measurement-parameter save also
 * tells the measurement views to refresh.
 */
using System;
using System.Collections.Generic;
using UltraWave_Suite.MeasurementParameter;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.MeasurementParameter
{
    public class MesParaBusinessLogic
    {
        /// <summary>
        /// One data-access object per instance, used by every instance method; the static methods
        /// do not touch it.
        /// </summary>
        private MesParaDataAccess _DataAccess = new MesParaDataAccess();

        #region Public Enums

        /// <summary>
        /// No explicit values, so members number from 0 in declaration order, as in every enum
        /// here; All is therefore the default for a field of this type.
        /// </summary>
        public enum MeasurementLimits
        {
            All,
            Most_Recent,
            Date_Range,
            From_Event
        }

        public enum ColumnLimits
        {
            All,
            Selected
        }

        public enum SensorLimits
        {
            All,
            Selected
        }

        public enum ArchiveMeasurementLimits
        {
            KeepLastMonth,
            KeepLastYear,
            KeepAfterDate
        }

        /// <summary>
        /// Values run from MeasureLimit = 0 to ArchiveLimit = 11; inserting or reordering members
        /// shifts every later value.
        /// </summary>
        public enum ParameterTypes
        {
            MeasureLimit,
            StaticUSColumnLimit,
            SensorLimit,
            DynamicUSColumnLimit,
            StaticVibrationColumnLimit,
            StaticHumidityColumnLimit,
            DynamicVibrationColumnLimit,
            RPMColumnLimit,
            MFLColumnLimit,
            TemperatureColumnLimit,
            LubeColumnLimit,
            ArchiveLimit
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates the database objects first and inserts the default parameters second; it returns
        /// true only when both calls finish without throwing, and any exception is rethrown to the
        /// caller.
        /// </summary>
        public bool InitializeMeasurePara()
        {
            try
            {
                _DataAccess.CreateDatabaseObjects();
                _DataAccess.InsertDefaultParameters();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Each static call makes its own data-access instance. Any failure is rethrown as
        /// GARRALIAException carrying the message plus this class and method name.
        /// </summary>
        public static List<Database.TableConstraint> GetAllMandatoryConstraints()
        {
            try
            {
                MesParaDataAccess _DAL = new MesParaDataAccess();
                return _DAL.GetAllMandatoryConstraints();
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "MesParaBusinessLogic", "public static GetAllMandatoryConstraints()");
            }
        }

        /// <summary>
        /// Upgrades the settings storage for the given version, using a fresh data-access instance.
        /// Failures are rethrown as GARRALIAException.
        /// </summary>
        public static bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            try
            {
                MesParaDataAccess _DAL = new MesParaDataAccess();
                return _DAL.VersionUpdate(CurrentVersion);
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "MesParaBusinessLogic", "public static bool VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)");
            }
        }
        #endregion

        #region Measurement Parameter
        /// <summary>
        /// No try block, so data-layer exceptions reach the caller. The measurement views are
        /// refreshed only when the save reports true; a false result skips the refresh and returns
        /// false.
        /// </summary>
        public bool SaveMeasurementParameter(MeasurementParameter CurrentParameter)
        {
            bool Result = false;

            if (_DataAccess.SaveMeasureParameter(CurrentParameter))
            {
                Measurement.MeasurementBusinessLogic.RefershMeasurementViews();
                Result = true; 
            }

            return Result;
        }

        /// <summary>
        /// Returns null when WaitMutex reports false, because the read is skipped in that case.
        /// </summary>
        public MeasurementParameter RetrieveMeasurementParameter()
        {
            MeasurementParameter _MeasureParameter = null;

            try
            {
                if (MainForm.WaitMutex("MesParaBusinessLogic.RetrieveMeasurementParameter"))
                {
                    _MeasureParameter = _DataAccess.GetMeasureParameter();
                }
                
                return _MeasureParameter;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on every exit path with the same key used for the wait, including when the
                // wait returned false or the read threw.
                MainForm.ReleaseMutex("MesParaBusinessLogic.RetrieveMeasurementParameter");
            }
        }
        #endregion

        #region Archive Measurement Parameter
        /// <summary>
        /// Passes straight through to the data layer, with no mutex and no view refresh, unlike the
        /// measurement-parameter save.
        /// </summary>
        public bool SaveArchiveMeasurementParameter(ArchiveMeasurementLimits ArchiveMeasureLimitType, string ArchiveMeasureLimit)
        {
            return _DataAccess.SaveArchiveMeasureParameter(ArchiveMeasureLimitType, ArchiveMeasureLimit);
        }

        /// <summary>
        /// Same wait, read and release pattern as RetrieveMeasurementParameter, under its own mutex
        /// key; null comes back if the wait reports false.
        /// </summary>
        public MeasurementParameter RetrieveArchiveMeasurementParameter()
        {
            MeasurementParameter _MeasureParameter = null;

            try
            {
                if (MainForm.WaitMutex("MesParaBusinessLogic.RetrieveArchiveMeasurementParameter"))
                {
                    _MeasureParameter = _DataAccess.GetArchiveMeasureParameter();
                }

                return _MeasureParameter;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                MainForm.ReleaseMutex("MesParaBusinessLogic.RetrieveArchiveMeasurementParameter");
            }
        }
        #endregion
    }
}
