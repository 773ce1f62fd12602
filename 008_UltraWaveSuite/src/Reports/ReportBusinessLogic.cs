/*
 * Passes report storage calls straight to a ReportDataAccess: the instance methods share one data
 * access object for captured graphs, node pictures and settings. The static methods build a
 * throwaway one for schema-level work, such as constraints, version steps and emptying the tables.
 * Along the way, the only change is that a null setting value becomes an empty string. The enums
 * name the graph kinds, panel kinds and setting keys handed to that layer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.SystemImage;

namespace UltraWave_Suite.Reports
{
    /// <summary>
    /// Report data kept in the data folder: the graphs captured for the asset condition report,
    /// the picture of a node, and the report texts and settings (node 0 holds the general ones).
    /// </summary>
    public class ReportBusinessLogic
    {
        /// <summary>The graph kinds captured for the report; 0 marks a reading row without image.</summary>
        public enum ReportImageTypes
        {
            None = 0,
            StaticTrend = 1,
            US_Spectrum = 2,
            Velocity_Spectrum = 3,
            Acc_Spectrum = 4,
            TWF = 5,
            BaseLine = 6,
            ProcessStatistic = 7
        }

        /// <summary>The panels of a graph window that a capture puts together (the Tag of each).</summary>
        public enum ReportSubImageTypes
        {
            Graph = 0,
            Indicator = 1,
            Peak = 2,
            Marker = 3,
            Delta = 4,
            Periodic = 5,
            Bearing = 6
        }

        /// <summary>The stored texts: general ones (node 0) and those of each asset.</summary>
        public enum ReportSettingType
        {
            None = 0,
            CompanyName = 1,
            CompanyLogoPath = 2,
            Inspector = 3,
            Certification = 4,
            AssetOwnerName = 5,
            AssetOwnerLogoPath = 6,
            ReportLocation = 7,
            RemoveEmptyAsset = 8,
            Description = 9,
            Condition = 10,
            Criticality = 11,
            Situation = 12,
            Comments = 13,
            Recommendation = 14
        }

        /// <summary>
        /// One data access object per instance, used by every non-static method.
        /// </summary>
        private ReportDataAccess _DataAccess = new ReportDataAccess();

        #region Database

        /// <summary>
        /// Static and built on a new data access, so schema checks can run without a
        /// ReportBusinessLogic instance.
        /// </summary>
        public static List<TableConstraint> GetAllMandatoryConstraints()
        {
            return new ReportDataAccess().GetAllMandatoryConstraints();
        }

        /// <summary>
        /// The result is whatever the data access reports for this version step.
        /// </summary>
        public static bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            return new ReportDataAccess().VersionUpdate(CurrentVersion);
        }

        public static void CleanReportTables()
        {
            // Empties the report tables; this class keeps no data of its own, so nothing here has
            // to be reset afterwards.
            new ReportDataAccess().CleanReportTables();
        }

        #endregion

        #region Graphs

        /// <summary>
        /// node_id is nullable and passed as is, so how a null node is treated is decided by the
        /// data access.
        /// </summary>
        public List<ReportImage> GetReportGraph(int? node_id)
        {
            return _DataAccess.GetReportGraph(node_id);
        }

        public int GetNbReportGraph(int? node_id)
        {
            return _DataAccess.GetNbReportGraph(node_id);
        }

        /// <summary>
        /// mes_id and measDateTime tie the graph to one reading; the nullable id returned is the
        /// one the data access gives for the stored picture.
        /// </summary>
        public int? SaveImage(int? node_id, int? mes_id, DateTime measDateTime, ReportImageTypes imageType, Image image)
        {
            return _DataAccess.SaveImage(node_id, mes_id, measDateTime, imageType, image);
        }

        /// <summary>
        /// Lets a caller check whether a graph of this kind already exists for the node and
        /// reading, for example before SaveImage or RemoveImage.
        /// </summary>
        public bool HasReportGraph(int? node_id, int? mes_id, ReportImageTypes imageType)
        {
            return _DataAccess.HasReportGraph(node_id, mes_id, imageType);
        }

        /// <summary>
        /// Removes the graph identified by the same three values that HasReportGraph checks.
        /// </summary>
        public void RemoveImage(int? node_id, int? mes_id, ReportImageTypes imageType)
        {
            _DataAccess.RemoveImage(node_id, mes_id, imageType);
        }

        #endregion

        #region Node picture

        public SysImage GetNodeReportPicture(int? node_id)
        {
            return _DataAccess.GetNodeReportPicture(node_id);
        }

        /// <summary>
        /// Stores one picture for the node; the nullable id returned comes from the data access.
        /// </summary>
        public int? SaveNodeReportPicture(int? node_id, Image image)
        {
            return _DataAccess.SaveNodeReportPicture(node_id, image);
        }

        public void DeleteNodeReportPicture(int? node_id)
        {
            _DataAccess.DeleteNodeReportPicture(node_id);
        }

        #endregion

        #region Settings

        /// <summary>
        /// A null value is turned into an empty string first, so the data layer never receives null
        /// for a setting.
        /// </summary>
        public int? SaveSetting(int node_id, ReportSettingType settingType, string settingValue)
        {
            return _DataAccess.SaveSetting(node_id, settingType, settingValue ?? string.Empty);
        }

        /// <summary>
        /// Returns the stored texts of one node, keyed by setting type.
        /// </summary>
        public Dictionary<ReportSettingType, string> GetSetting(int node_id)
        {
            return _DataAccess.GetSetting(node_id);
        }

        #endregion
    }
}
