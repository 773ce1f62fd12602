using System;
using System.Collections.Generic;
using UltraWave_Suite.Database;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.DomainGraphs
{
    public class DomainGraphBusinessLogic
    {
        #region Resource
        /// <summary>
        /// The base name has to match the embedded resource in this assembly. If it doesn't,
        /// GetString throws when the delete prompt is built, and DeleteFrequencyBand reports that
        /// as an SDTException.
        /// </summary>
        private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.DomainGraphs.DomainStrings", System.Reflection.Assembly.GetExecutingAssembly());
        #endregion

        /// <summary>
        /// Each business-logic instance owns one data-access object, created with it and shared by
        /// all its instance methods.
        /// </summary>
        DomainGraphDataAccess _DataAccess = new DomainGraphDataAccess();

        #region Enums

        #region DomainGraphs
        public enum DomainGraphs
        {
            /// <summary>
            /// The implicit values are TimeDomain = 0, FreqDomain = 1 and None = 2.
            /// </summary>
            TimeDomain,
            FreqDomain,
            None
        }
        #endregion

        #region Cursor Types
        public enum CursorTypes
        {
            /// <summary>
            /// Only Marker_TWF is numbered, and the rest count up from it: Marker_FFT_ACC is 11 and
            /// Bearing_FFT_VEL is 21. These ints reach the data layer through
            /// GraphCursor.CursorType, so adding or reordering members shifts every later value.
            /// </summary>
            None = -1, Marker_TWF = 10, Marker_FFT_ACC, Marker_FFT_VEL, Delta_TWF, Delta_FFT_ACC, Delta_FFT_VEL, Periodic_TWF, Periodic_FFT_ACC, Periodic_FFT_VEL, Bearing_TWF, Bearing_FFT_ACC, Bearing_FFT_VEL
        }
        #endregion

        #region Cursor Subtypes
        public enum CursorSubTypes
        {
            /// <summary>
            /// The values are explicit and spaced apart, so a new member can go anywhere without
            /// changing the others. Changing an existing number changes what the data layer
            /// receives for that subtype.
            /// </summary>
            None = -1, Marker_One = 00, Marker_Two = 01,
            Delta_One = 100, Delta_Two = 101,
            Periodic_One = 500,
            SpeedModulation_One = 1000,
            BPFI_One = 1500, BPFO_One = 2000, BSF_One = 2500, FTF_One = 3000
        }
        #endregion

        #region Special Functions
        public enum SpecialFFTFunction
        {
            /// <summary>
            /// The implicit values are None = 0 and VibrationVelocity = 1. The peak-comment methods
            /// take this as a plain int, so reordering the members changes which comments match.
            /// </summary>
            None, VibrationVelocity
        }
        #endregion

        #endregion

        #region Graph Cursor Logic

        static public List<TableConstraint> GetAllMandatoryConstraints()
        {
            const string title = "public static GetAllMandatoryConstraints()";
            try
            {
                // This static method makes its own data-access object, separate from any
                // instance's _DataAccess.
                DomainGraphDataAccess OBJ = new DomainGraphDataAccess();
                return OBJ.GetAllMandatoryConstraints();
            }
            catch (Exception ex)
            {
                // Only the message text goes into the SDTException, together with the class name
                // and a method label.
                throw new SDTException(ex.Message, "DomainGraphBusinessLogic", title);
            }
        }

        static public bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            const string title = "VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)";
            try
            {
                // This builds a fresh data-access object for each call, so it needs no
                // business-logic instance.
                DomainGraphDataAccess OBJ = new DomainGraphDataAccess();
                return OBJ.VersionUpdate(CurrentVersion);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "DomainGraphBusinessLogic", title);
            }
        }

        /// <summary>
        /// Initalizes the Database Object
        /// </summary>
        public bool InitializeCursorCordinate()
        {
            try
            {
                _DataAccess.CreateDatabaseObjects();
                // This never returns false: it returns true on success and throws on any failure.
                return true;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "DomainGraphBusinessLogic", "InitializeCursorCordinate()");
            }
        }

        /// <summary>
        /// Saves the graph cursor.
        /// </summary>
        /// <param name="CurrentCursor">The cusror settings.</param>
        /// <param name="isAttach">if set to <c>true</c> [is attach].</param>
        public bool SaveGraphCursor(GraphCursor CurrentCursor, bool isAttach)
        {
            // There is no try/catch here, so data-layer exceptions reach the caller as they are,
            // not wrapped in SDTException.
            return _DataAccess.SaveGraphCursor(CurrentCursor, isAttach);
        }

        /// <summary>
        /// Gets the graph cursor.
        /// </summary>
        /// <param name="graphType">Type of the graph.</param>
        /// <param name="curType">Type of the cur.</param>
        /// <param name="NodeID">The node ID.</param>
        /// <param name="MeasurementID">The measurement ID.</param>
        public GraphCursor GetGraphCursor(DomainGraphs graphType, CursorTypes curType, int NodeID, int MeasurementID)
        {
            // As with SaveGraphCursor, exceptions are not wrapped here.
            return _DataAccess.GetGraphCursor(graphType, curType, NodeID, MeasurementID);
        }

        /// <summary>
        /// Deletes the graph cursor.
        /// </summary>
        /// <param name="NodeID">The node ID.</param>
        /// <param name="MeasurementID">The measurement ID.</param>
        public bool DeleteGraphCursor(int NodeID, int MeasurementID)
        {
            try
            {
                // This overload passes no graph or cursor type, only the node and measurement.
                return _DataAccess.DeleteGraphCursor(NodeID, MeasurementID);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "DomainGraphBusinessLogic", "DeleteGraphCursor(int NodeID, int MeasurementID)");
            }
        }

        /// <summary>
        /// Deletes the graph cursor.
        /// </summary>
        /// <param name="NodeID">The node ID.</param>
        /// <param name="MeasurementID">The measurement ID.</param>
        /// <param name="graphType">Type of the graph.</param>
        /// <param name="CursorType">Type of the cursor.</param>
        public bool DeleteGraphCursor(int NodeID, int MeasurementID, DomainGraphs graphType, CursorTypes CursorType)
        {
            try
            {
                GraphCursor TempCursor = new GraphCursor();
                // Enum.GetHashCode returns the member's underlying int, so this stores the numeric
                // cursor type: Marker_TWF gives 10, Delta_TWF gives 13, None gives -1.
                TempCursor.CursorType = CursorType.GetHashCode();
                TempCursor.NodeID = NodeID;
                TempCursor.MeasurementID = MeasurementID;
                // The temporary cursor carries only the fields the delete needs; the others keep
                // their defaults.
                return _DataAccess.DeleteGraphCursor(graphType, TempCursor);
            }
            catch (Exception ex)
            {

                throw new SDTException(ex.Message, "DomainGraphBusinessLogic", "DeleteGraphCursor(DomainGraphs graphType, CursorTypes CursorType, int NodeID, int MeasurementID)");
            }
        }

        /// <summary>
        /// Deletes the graph cursor.
        /// </summary>
        /// <param name="NodeID">The node ID.</param>
        /// <param name="MeasurementID">The measurement ID.</param>
        /// <param name="graphType">Type of the graph.</param>
        /// <param name="CursorType">Type of the cursor.</param>
        /// <param name="CursorSubType">Type of the cursor sub.</param>
        public bool DeleteGraphCursor(int NodeID, int MeasurementID, DomainGraphs graphType, CursorTypes CursorType, CursorSubTypes CursorSubType)
        {
            try
            {
                GraphCursor TempCursor = new GraphCursor();
                // The subtype is not stored on the cursor; it goes to the data layer as a separate
                // argument.
                TempCursor.CursorType = CursorType.GetHashCode();
                TempCursor.NodeID = NodeID;
                TempCursor.MeasurementID = MeasurementID;
                return _DataAccess.DeleteGraphCursor(graphType, TempCursor, CursorSubType);
            }
            catch (Exception ex)
            {

                throw new SDTException(ex.Message, "DomainGraphBusinessLogic", "DeleteGraphCursor(DomainGraphs graphType, CursorTypes CursorType, int NodeID, int MeasurementID)");
            }
        }

        /// <summary>
        /// Attaches and save graph cursor.
        /// </summary>
        /// <param name="cursor">The cursor.</param>
        public bool AttachAndSaveGraphCursor(GraphCursor cursor)
        {
            try
            {
                // This is the same data call as SaveGraphCursor with isAttach forced to true, but
                // failures are wrapped in SDTException.
                return _DataAccess.SaveGraphCursor(cursor, true);
            }
            catch (Exception ex)
            {

                throw new SDTException(ex.Message, "DomainGraphBusinessLogic", "AttachAndSaveGraphCursor(GraphCursor cursor)");
            }
        }


        /// <summary>
        /// Retrieves the graph cursors.
        /// </summary>
        /// <param name="NodeID">The node ID.</param>
        public List<GraphCursor> RetrieveGraphCursors(int NodeID)
        {
            try
            {
                return _DataAccess.GetCursors(NodeID);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "DomainGraphBusinessLogic", "RetrieveGraphCursor(DomainGraphBusinessLogic.CursorTypes CuresorType, int NodeID, int MeasurementID)");
            }
        }
        #endregion



        #region Peak/Comments methods

        /// <summary>
        /// Saves a Peak Comment
        /// </summary>
        /// <param name="WaveFileID">The wave file ID.</param>
        /// <param name="PeakXCordinate">The peak X cordinate.</param>
        /// <param name="PeakYCordinate">The peak Y cordinate.</param>
        /// <param name="CommentXCordinate">The comment X cordinate.</param>
        /// <param name="CommentYCordinate">The comment Y cordinate.</param>
        /// <param name="CommentText">Text of the comment.</param>
        /// <param name="SpecialFFTFunction">The special FFT function.</param>
        public bool SavePeakComment(int WaveFileID, double PeakXCordinate, double PeakYCordinate, double CommentXCordinate, double CommentYCordinate, string CommentText, int SpecialFFTFunction)
        {
            try
            {
                // The peak point and the comment position are stored separately, so a comment
                // label can sit away from the peak it points to.
                PeakComment mComment = new PeakComment();
                mComment.WaveID = WaveFileID;
                mComment.PeakXCordinate = PeakXCordinate;
                mComment.PeakYCordinate = PeakYCordinate;
                mComment.CommentXCordinate = CommentXCordinate;
                mComment.CommentYCordinate = CommentYCordinate;
                mComment.CommentText = CommentText;
                mComment.SpecialFFTFunction = SpecialFFTFunction;
                return _DataAccess.SavePeakComment(mComment);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "DomainGraphBusinessLogic", "SavePeakComment(int WaveFileID, int PeakXCordinate, int PeakYCordinate, int CommentXCordinate, int CommentYCordinate, int CommentHeight, int CommentWidth, string CommentText, int SpecialFFTFunction)");
            }
        }

        /// <summary>
        /// Retrieves Peak Comments for the given Wave File ID
        /// </summary>
        /// <param name="WaveFileID">Wave file ID.</param>
        public List<PeakComment> RetrievePeakComments(int WaveFileID)
        {
            try
            {
                return _DataAccess.GetPeakComments(WaveFileID);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "DomainGraphBusinessLogic", "RetrievePeakComments(int WaveFileID)");
            }
        }


        /// <summary>
        /// Retrieves the peak comments.
        /// </summary>
        /// <param name="WaveFileID">The wave file ID.</param>
        /// <param name="SpecialFFTFunction">The special FFT function.</param>
        public List<PeakComment> RetrievePeakComments(int WaveFileID, int SpecialFFTFunction)
        {
            try
            {
                // This returns only the comments saved with the given special FFT function, where
                // the one-argument overload takes only the wave file.
                return _DataAccess.GetPeakComments(WaveFileID, SpecialFFTFunction);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "DomainGraphBusinessLogic", "RetrievePeakComments(int WaveFileID, int SpecialFFTFunction)");
            }
        }


        /// <summary>
        /// Deletes the peak comments.
        /// </summary>
        /// <param name="WaveFileID">The wave file ID.</param>
        /// <param name="SpecialFFTFunction">The special FFT function.</param>
        public bool DeletePeakComments(int WaveFileID, int SpecialFFTFunction)
        {
            try
            {
                // Deletion is scoped to both the wave file and the special FFT function.
                return _DataAccess.DeletePeakComments(WaveFileID, SpecialFFTFunction);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "DomainGraphBusinessLogic", "DeletePeakComments(int WaveFileID, int SpecialFFTFunction)");
            }
        }
        #endregion

        #region Frequency Band methods

        /// <summary>
        /// Saves the frequency band.
        /// </summary>
        /// <param name="MeasurementID">The measurement ID.</param>
        /// <param name="BandName">Name of the band.</param>
        /// <param name="LowerFrequencyLimit">The lower frequency limit.</param>
        /// <param name="UpperFrequencyLimit">The upper frequency limit.</param>
        /// <param name="BandColor">Color of the band.</param>
        /// <param name="ColorAlpha">The color alpha.</param>
        public bool SaveFrequencyBand(int MeasurementID, string BandName, double LowerFrequencyLimit, double UpperFrequencyLimit, System.Drawing.Color BandColor, int ColorAlpha)
        {
            try
            {
                // A new band is tied to its measurement. BandID is left at its default, so any ID
                // assignment happens in the data layer.
                FrequencyBand mBand = new FrequencyBand();
                mBand.MeasurementID = MeasurementID;
                mBand.BandName = BandName;
                mBand.LowerFrequencyLimit = LowerFrequencyLimit;
                mBand.UpperFrequencyLimit = UpperFrequencyLimit;
                mBand.BandColor = BandColor;
                mBand.ColorAlphaValue = ColorAlpha;
                return _DataAccess.SaveFrequencyBand(mBand);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "DomainGraphBusinessLogic", "SaveFrequencyBand(int MeasurementID, string BandName, double LowerFrequencyLimit, double UpperFrequencyLimit, Color BandColor, int ColorAlpha)");
            }
        }

        /// <summary>
        /// Updates the frequency band.
        /// </summary>
        /// <param name="BandID">The band ID.</param>
        /// <param name="BandName">Name of the band.</param>
        /// <param name="LowerFrequencyLimit">The lower frequency limit.</param>
        /// <param name="UpperFrequencyLimit">The upper frequency limit.</param>
        /// <param name="BandColor">Color of the band.</param>
        /// <param name="ColorAlpha">The color alpha.</param>
        public bool UpdateFrequencyBand(int BandID, string BandName, double LowerFrequencyLimit, double UpperFrequencyLimit, System.Drawing.Color BandColor, int ColorAlpha)
        {
            try
            {
                // The band is found by BandID alone. MeasurementID is left at its default here, so
                // whatever the data layer does with it, it gets no caller value.
                FrequencyBand mBand = new FrequencyBand();
                mBand.BandID = BandID;
                mBand.BandName = BandName;
                mBand.LowerFrequencyLimit = LowerFrequencyLimit;
                mBand.UpperFrequencyLimit = UpperFrequencyLimit;
                mBand.BandColor = BandColor;
                mBand.ColorAlphaValue = ColorAlpha;
                return _DataAccess.UpdateFrequencyBand(mBand);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "DomainGraphBusinessLogic", "UpdateFrequencyBand(int BandID, string BandName, double LowerFrequencyLimit, double UpperFrequencyLimit, Color BandColor, int ColorAlpha)");
            }
        }

        /// <summary>
        /// Deletes the frequency band.
        /// </summary>
        /// <param name="BandID">The band ID.</param>
        public bool DeleteFrequencyBand(int BandID)
        {
            try
            {
                // This shows a modal Yes/No box, so the call blocks until the user answers and
                // needs a UI thread. Only Yes reaches the data layer; No returns false and nothing
                // is deleted.
                if (MessageBox.Show(_ResManager.GetString("String1", BLShared.CurrentUICulture), _ResManager.GetString("String2", BLShared.CurrentUICulture), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    return _DataAccess.DeleteFrequencyBand(BandID);
                else
                    return false;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "DomainGraphBusinessLogic", "DeleteFrequencyBand(int BandID)");
            }
        }

        /// <summary>
        /// Retrieves the default name for a new band.
        /// </summary>
        /// <param name="MeasurementID">The measurement ID.</param>
        public string RetrieveDefaultBandName(int MeasurementID)
        {
            try
            {
                // The default name is built by the data layer from the measurement's existing
                // bands.
                return _DataAccess.GetDefaultBandName(MeasurementID);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "DomainGraphBusinessLogic", "RetrieveDefaultBandName(int MeasurementID)");
            }
        }

        /// <summary>
        /// Retrieves the frequency band by ID.
        /// </summary>
        /// <param name="BandID">The band ID.</param>
        public FrequencyBand RetrieveFrequencyBand(int BandID)
        {
            try
            {
                return _DataAccess.GetFrequencyBand(BandID);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "DomainGraphBusinessLogic", "RetrieveFrequencyBand(int BandID)");
            }
        }

        /// <summary>
        /// Retrieves all frequency bands for a given dataset.
        /// </summary>
        /// <param name="MeasurementID">The measurement ID.</param>
        public List<FrequencyBand> RetrieveFrequencyBands(int MeasurementID)
        {
            try
            {
                return _DataAccess.GetFrequencyBands(MeasurementID);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "DomainGraphBusinessLogic", "RetrieveFrequencyBands(int MeasurementID)");
            }
        }
        #endregion

    }
}
