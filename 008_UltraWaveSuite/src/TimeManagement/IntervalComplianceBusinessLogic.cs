/*
 * Tracks whether measurements on each category node arrive on schedule, and stores per-node
 * compliance records through IntervalComplianceDataAccess. Activation, deactivation and the
 * catch-up calculation run on one BackgroundWorker. A caller fills the category list or picks a
 * mode, Start stores the mode, DoWork branches on it, and start, progress and end callbacks report
 * the run. Static hooks react to saved, restored and deleted measurements by adding or removing
 * evaluation records. GetComplianceGeoMean folds stored evaluations and the current one into a
 * geometric mean, and ComplianceEvaluation turns the gap between a scheduled date and today into a
 * deviation, a status and a percentage score.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Event;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.Views.TreeView;

namespace UltraWave_Suite.TimeManagement
{
    public class IntervalComplianceBusinessLogic
    {
        /// <summary>
        /// Selects which branch _bgrndWorker_DoWork runs; Start stores it before launching the
        /// worker.
        /// </summary>
        public enum ComplianceMode
        {
            Activate,
            Deactivate,
            Calculate
        };

        /// <summary>
        /// Start callback, raised from DoWork, so it runs on the worker's thread pool thread rather
        /// than the caller's thread.
        /// </summary>
        private DelegateComplianceCalculationtEvent m_OnDelegateComplianceDataStart;
        /// <summary>
        /// End callback, raised from RunWorkerCompleted after a run, or directly from Start when
        /// the compliance table is missing, so callers get it even when no work runs.
        /// </summary>
        private DelegateComplianceCalculationtEvent m_OnDelegateComplianceDataEnd;
        /// <summary>
        /// Progress callback, given a running index that counts every category view the calculation
        /// pass visits, including the ones it skips.
        /// </summary>
        private DelegateComplianceCalculationtProgress m_OnDelegateComplianceProgress;
        public DelegateComplianceCalculationtEvent      OnDelegateComplianceDataStart      { get => m_OnDelegateComplianceDataStart;    set => m_OnDelegateComplianceDataStart  = value; }
        public DelegateComplianceCalculationtEvent      OnDelegateComplianceDataEnd        { get => m_OnDelegateComplianceDataEnd;      set => m_OnDelegateComplianceDataEnd    = value; }
        public DelegateComplianceCalculationtProgress   OnDelegateComplianceDataProgress  { get => m_OnDelegateComplianceProgress;      set => m_OnDelegateComplianceProgress   = value; }

        /// <summary>
        /// Category views matched from the IDs given to the public ComputeNodesCompliance overload;
        /// cleared on each call to it.
        /// </summary>
        private List<CategoryView>          CategoryViews       = new List<CategoryView>();
        /// <summary>
        /// Category IDs as strings for the activate and deactivate branches; DoWork converts each
        /// with Convert.ToInt32, so a non-numeric entry throws and ends the run with an error.
        /// </summary>
        private List<string>                CategoryList        = new List<string>();
        private BackgroundWorker            _bgrndWorker        = new BackgroundWorker();
        private IntervalComplianceDataAccess _DataAccess        = new IntervalComplianceDataAccess();
        /// <summary>
        /// Read by DoWork on the worker thread and written by Start just before the worker is
        /// launched.
        /// </summary>
        private ComplianceMode              complianceMode      = ComplianceMode.Calculate;

        public IntervalComplianceBusinessLogic()
        {
            // Needed by CancelAsync, which throws InvalidOperationException on a BackgroundWorker
            // that does not support cancellation.
            _bgrndWorker.WorkerSupportsCancellation = true;
            _bgrndWorker.DoWork += _bgrndWorker_DoWork;
            _bgrndWorker.RunWorkerCompleted += _bgrndWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Creates the compliance database objects; it either returns true or rethrows, so false is
        /// never returned.
        /// </summary>
        public bool InitializeCompliance()
        {
            try
            {
                _DataAccess.CreateDatabaseObjects();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// VERSION UPDATE STUFF
        /// </summary>
        public enum IntervalComplianceVersions
        {
            Initial = 1,
            AddStartDate = 2
        }

        /// <summary>
        /// Must return the highest IntervalComplianceVersions member, because CheckVersionUpdate
        /// upgrades only up to this value and ignores a new enum step until this getter returns it.
        /// </summary>
        public static int LatestComplianceVersion    // Updat Version Management (12/07/2018)
        {
            get => (int)IntervalComplianceVersions.AddStartDate;
        }

        /// <summary>
        /// Calls a function to get the Mandatory Constraints
        /// </summary>
        public static List<TableConstraint> GetAllMandatoryConstraints()
        {
            try
            {
                IntervalComplianceDataAccess db = new IntervalComplianceDataAccess();
                return db.GetAllMandatoryConstraints();
            }
            catch (Exception ex)
            {
                // Any failure is rewrapped as SDTException, carrying the message plus the class
                // and method labels.
                throw new SDTException(ex.Message, "IntervalComplianceBusinessLogic",
                    "public static GetAllMandatoryConstraints()");
            }
        }

        /// <summary>
        /// Calls a function to update the UAS to the latest version
        /// </summary>
        public static bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            try
            {
                IntervalComplianceDataAccess db = new IntervalComplianceDataAccess();
                return db.VersionUpdate(CurrentVersion);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "IntervalComplianceBusinessLogic",
                    "public static bool VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)");
            }
        }

        /// <summary>
        /// Brings the stored compliance version up to LatestComplianceVersion one step at a time,
        /// then stores the latest. With stored version 1 and latest 2, fromVersion is 2, step 2
        /// runs and true is returned. With stored version 2, fromVersion 3 exceeds 2, nothing runs
        /// and false is returned, meaning nothing needed updating.
        /// </summary>
        public static bool CheckVersionUpdate()
        {
            try
            {
                bool success = false;
                IntervalComplianceDataAccess db = new IntervalComplianceDataAccess();
                int fromVersion = db.GetComplianceVersion() + 1;
                int toVersion = LatestComplianceVersion;

                if (toVersion >= fromVersion)
                {
                    // Process updates

                    for (int version = fromVersion; version <= toVersion; version++)
                    {
                        db.CheckVersionUpdate(version);
                    }

                    // Written once, after all steps; if any step throws, this is skipped and the
                    // stored version stays unchanged.
                    db.SetComplianceVersion(toVersion);

                    success = true;
                }

                return success;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "IntervalComplianceBusinessLogic",
                    "public static bool VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)");
            }
        }

        /// <summary>
        /// Active means an activation date is stored for the node; unlike
        /// IsIntervalComplianceStart, no start date is required. Each call creates a new data
        /// access object and queries the settings again.
        /// </summary>
        public static bool IsIntervalComplianceActive(int _CatgeoryID)
        {
            IntervalComplianceDataAccess db = new IntervalComplianceDataAccess();
            IntervalComplianceNodeSettings _ICNodeSettings = db.GetIntervalComplianceNodeSettings(_CatgeoryID);
            return _ICNodeSettings.ActivateDate != null;
        }

        /// <summary>
        /// return true if:
        /// - IntervalCompliance is active
        /// - AND IntervalCompliance has a start date
        /// </summary>
        public static bool IsIntervalComplianceStart(int _CatgeoryID)
        {
            IntervalComplianceDataAccess db = new IntervalComplianceDataAccess();
            IntervalComplianceNodeSettings _ICNodeSettings = db.GetIntervalComplianceNodeSettings(_CatgeoryID);
            return (_ICNodeSettings.ActivateDate != null) && (_ICNodeSettings.StartDate != null);
        }

        /// <summary>
        /// When the compliance table is missing, no worker runs and the end callback fires
        /// synchronously on the caller's thread. When the worker is already busy, the request
        /// starts nothing and no end callback is raised for it.
        /// </summary>
        public void Start(ComplianceMode mode)
        {
            complianceMode = mode;

            if (_DataAccess.TableExist("tbl_tran_compliance"))
            {
                if (!_bgrndWorker.IsBusy)
                {
                    _bgrndWorker.RunWorkerAsync();              // call _bgrndWorker_DoWork()
                }
            }
            else
            {
                if (OnDelegateComplianceDataEnd != null)
                    OnDelegateComplianceDataEnd(this);
            }
        }

        /// <summary>
        /// Collects the views whose NodeID matches each ID, skipping unknown IDs, then starts a
        /// Calculate run; the calculation pass itself walks NodeBusinessLogic.CategoryViews.
        /// </summary>
        public void ComputeNodesCompliance(List<string> _CategoryIDs)
        {
            CategoryViews.Clear();

            foreach (string _CategoryID in _CategoryIDs)
            {
                var catView = NodeBusinessLogic.CategoryViews.Find(t => t.NodeID == Convert.ToInt32(_CategoryID));             // find category on catList
                if (catView != null)
                {
                    CategoryViews.Add(catView);
                }
            }

            Start(ComplianceMode.Calculate);                // call _bgrndWorker_DoWork()
        }

        /// <summary>
        /// Function to Active IntervalCompliance
        /// </summary>
        public void ActivateIntervalCompliance(List<string> _CategoryIDs)
        {
            // DoWork reads CategoryList later on the worker thread, so the list is filled before
            // Start launches the run.
            CategoryList.Clear();
            CategoryList.AddRange(_CategoryIDs);
            Start(ComplianceMode.Activate);
        }

        /// <summary>
        /// Function to desactivate IntervalCompliance
        /// </summary>
        public void DesactivateIntervalCompliance(List<string> _CategoryIDs)
        {
            CategoryList.Clear();
            CategoryList.AddRange(_CategoryIDs);
            Start(ComplianceMode.Deactivate);
        }

        /// <summary>
        /// Runs on the caller's thread, without the worker or its callbacks. The first failing ID
        /// stops the loop and the exception is rethrown, leaving the earlier IDs already reset.
        /// </summary>
        public void ForceDesactivateIntervalCompliance(List<string> _CategoryIDs)
        {
            try
            {
                foreach (string _CategoryID in _CategoryIDs)
                {
                    DesactivateComplianceData(Convert.ToInt32(_CategoryID));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Function to Active the IntervalCompliance process
        /// Process: 
        ///     1) Create a record on tbl_tran_compliance 
        ///     2) Create a record on tbl_tran_compliance_evaluation with value 100
        /// </summary>
        private void ActivateIntervalCompliance(int _CatgeoryID)
        {
            try
            {
                IntervalComplianceNodeSettings _ICNodeSettings = _DataAccess.GetIntervalComplianceNodeSettings(_CatgeoryID);

                // if "ActivteDate" on "tbl_tran_compliance" is already set, we stop the activation process.
                if (_ICNodeSettings.ActivateDate != null)
                    return;

                // Reached only for inactive nodes, so repeating a request on an active node adds
                // no second 100 percent record. The first record has no measurement ID, today's
                // date, zero deviation and a full score.
                _DataAccess.ActivateIntervalCompliance(_CatgeoryID);
                _DataAccess.AddNodeComplianceEvaluation(null, _CatgeoryID, SystemDateTime.Today, 0, 100);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Function to desactivate the IntervalCompliance process
        /// Process: 
        ///     1) Deletes all records created on tbl_trans_compliance_evaluation
        ///     2) Deletes the record correspoding to the "NodID" on tbl_trans_compliance
        /// </summary>
        private void DesactivateComplianceData(int _CategoryID)
        {
            try
            {
                _DataAccess.ResetComplianceData(_CategoryID);

                // Besides the node itself, data is also reset for the category view that
                // FindLastRelatedMeasurementNode returns for it, when one exists.
                CategoryView catView = NodeBusinessLogic.FindLastRelatedMeasurementNode(_CategoryID);
                if (catView != null)
                {
                    _DataAccess.ResetComplianceData(Convert.ToInt32(catView.NodeID));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes the category and date straight to DeleteMeasurement; failures are rewrapped as
        /// SDTException with the method labels.
        /// </summary>
        public static void dbgDeleteMeasurement(int _CatgeoryID, DateTime dateGreaterOrEqualThan)
        {
            try
            {
                IntervalComplianceDataAccess db = new IntervalComplianceDataAccess();
                db.DeleteMeasurement(_CatgeoryID, dateGreaterOrEqualThan);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "IntervalComplianceBusinessLogic", "DeleteMeasurement(int _CatgeoryID, DateTime dateGreaterOrEqualThan)");
            }
        }

        /// <summary>
        /// Event Async that compute nodes intervalcompliance if they are active
        /// </summary>
        private void _bgrndWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Exceptions from the activate and deactivate branches end the run and reach
            // RunWorkerCompleted as e.Error; the calculate branch catches its own.
            if (OnDelegateComplianceDataStart != null)
                OnDelegateComplianceDataStart(this);

            if (complianceMode == ComplianceMode.Activate)
            {
                foreach (string s in CategoryList)
                {
                    ActivateIntervalCompliance(Convert.ToInt32(s));
                }
            }
            else if (complianceMode == ComplianceMode.Deactivate)
            {
                foreach (string s in CategoryList)
                {
                    DesactivateComplianceData(Convert.ToInt32(s));
                }
            }
            else if (complianceMode == ComplianceMode.Calculate)
            {
                ComputeNodesCompliance();
            }
        }

        /// <summary>
        /// A failed activation or deactivation is shown before the end callback, which callers
        /// still get.
        /// </summary>
        private void _bgrndWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                System.Windows.Forms.MessageBox.Show(e.Error.Message);

            if (OnDelegateComplianceDataEnd != null)
                OnDelegateComplianceDataEnd(this);
        }

        /// <summary>
        /// Main function to compute nodes
        /// </summary>
        private void ComputeNodesCompliance()
        {
            // Only non-Workshop nodes with both an activation and a start date are computed.
            // Progress is reported after every view, computed or not, starting at 0. Any exception
            // stops the whole pass and is only written to the console, so RunWorkerCompleted sees
            // no error.
            try
            {
                int index = 0;
                foreach (CategoryView _CatView in NodeBusinessLogic.CategoryViews)
                {
                    if ((_CatView.AssetOperationType != NodeBusinessLogic.AssetOperationTypes.Workshop) 
                        && IsIntervalComplianceStart(Convert.ToInt32(_CatView.NodeID)))
                    {
                        ComputeNodeCompliance(_CatView);
                    }
                    if (m_OnDelegateComplianceProgress != null)
                        m_OnDelegateComplianceProgress(this, index++);
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }
        private void ComputeNodeCompliance(CategoryView _CatView)
        {
            try
            {
                // Get measuredDateTime from last measurement
                MeasurementBase _Measurement = NodeBusinessLogic.GetLastMeasurement(_CatView);
                // With no measurement there is no date to schedule from, so nothing is checked for
                // this node.
                if(_Measurement == null)
                {
                    return;
                }

                // Calculations starts from "last measureddatetime"
                DateTime _lastMeasurementDate = _Measurement.MeasuredDateTime;

                // The next due date comes from the last measured date, the interval type and the
                // interval. A MinValue result means no schedule and stops CheckDataNotCollected at
                // once.
                DateTime _ScheduledDateTime = ToDoListBusinessLogic.GetNextMeasurementDate(_lastMeasurementDate, _CatView.IntervelType, _CatView.CategoryIntervel);

                CheckDataNotCollected(_CatView, _ScheduledDateTime);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Geometric mean of the list, with zero entries left out of the product but still counted
        /// in the root. For [100, 0, 25] the product is 2500 and the cube root about 13.57; an
        /// empty list gives 0.
        /// </summary>
        private double GeoMean(List<double> evaluationList)
        {
            double geoMeanValue = 0;
            if (evaluationList.Count > 0)
            {
                geoMeanValue = 1;
                for (int i = 0; i < evaluationList.Count; i++)
                {
                    if (evaluationList[i] != 0)
                    {
                        geoMeanValue = geoMeanValue * evaluationList[i];
                    }
                    else
                    {
                        geoMeanValue = geoMeanValue * 1;
                    }
                }
                geoMeanValue = Math.Pow(geoMeanValue, (1 / (double)evaluationList.Count));

                if (geoMeanValue < 0)
                {
                    geoMeanValue = 0;
                }
            }
            return geoMeanValue;
        }
        private void CheckDataNotCollected(CategoryView _CatView, DateTime _ScheduledDateTime)
        {
            // MinValue marks that no schedule could be derived, and it also ends the recursion.
            if (_ScheduledDateTime == DateTime.MinValue)
                return;
            
            ComplianceEvaluation complianceEvaluation = new ComplianceEvaluation();
            complianceEvaluation.EvaluateCurrentStatus(_ScheduledDateTime, _CatView);

            if (complianceEvaluation.status == ComplianceStatus.DataNotCollected)
            {
                // A placeholder measurement is stored for the missed slot. Only when it returns an
                // ID are the evaluation and the automatic DataNotCollected event on the parent
                // node saved.
                int? _MeasurementNotCollectedID = _DataAccess.SaveDataNotCollectedMeasurement(_CatView, _ScheduledDateTime);
                if (_MeasurementNotCollectedID != null)
                {
                    _DataAccess.AddNodeComplianceEvaluation(Convert.ToInt32(_MeasurementNotCollectedID), Convert.ToInt32(_CatView.NodeID), _ScheduledDateTime, complianceEvaluation.deviation, complianceEvaluation.evaluation);
                    EventBusinessLogic.SaveAutomaticEvent(_CatView.ParentID, _ScheduledDateTime, Narration.NarrativeBusinessLogic.NarraEnumId.DataNotCollected);
                }
                // Recursion advances one interval at a time until a slot is no longer overdue by a
                // full interval. With IntervalInDays 7 and the first slot 20 days past, the slots
                // at 20 and 13 days are recorded; the slot at 6 days is Missed, so recursion stops
                // there.
                CheckDataNotCollected(_CatView, _ScheduledDateTime.AddDays(_CatView.IntervalInDays));
            }
        }

        /// <summary>
        /// Async to Get GeoMean Values
        /// </summary>
        public Double? GetComplianceGeoMean(MeasurementNode _Category, List<double> evaluation_list, out ComplianceEvaluation compliance_evaluation)
        {
            // The out value is always assigned; when no schedule is found it keeps its defaults:
            // zero deviation and evaluation, status None. Null is returned for Workshop nodes,
            // nodes not started, nodes with no measurement or no stored evaluations, and when no
            // next date exists.
            compliance_evaluation = new ComplianceEvaluation();
            if (_Category.AssetOperationType != NodeBusinessLogic.AssetOperationTypes.Workshop)
            {
                if (IsIntervalComplianceStart((int)_Category.NodeID))
                {
                    // A temporary view carries only the fields that GetLastMeasurement and the
                    // schedule lookup need from the node's category details.
                    CategoryView _cView = new CategoryView();
                    _cView.NodeName = _Category.NodeName;
                    _cView.NodeID = _Category.NodeID;
                    _cView.CategoryIntervel = _Category.CategoryDetail.CategoryIntervel;
                    _cView.IntervelType = _Category.CategoryDetail.IntervelType;
                    _cView.CategorySensor = _Category.CategoryDetail.CategorySensor;

                    MeasurementBase _Measurement = NodeBusinessLogic.GetLastMeasurement(_cView);
                    if(_Measurement == null)
                    {
                        return null;
                    }

                    DateTime _ScheduledDateTime = ToDoListBusinessLogic.GetNextMeasurementDate(_Measurement.MeasuredDateTime, _cView.IntervelType, _cView.CategoryIntervel);

                    List<double>    _EvaluationList = _DataAccess.GetEvaluationList(Convert.ToInt32(_cView.NodeID));
                    
                    if(_EvaluationList.Count == 0)
                    {
                        return null;
                    }

                    if (_ScheduledDateTime != DateTime.MinValue)
                    {
                        compliance_evaluation.EvaluateCurrentStatus(_ScheduledDateTime, _cView);

                        // The live evaluation is put first, unless the last measurement is a
                        // NotCollected placeholder.
                        if (_Measurement.MeasurementSatus != MeasurementBusinessLogic.MeasurementStatusFlag.NotCollected)
                        {
                            _EvaluationList.Insert(0, compliance_evaluation.evaluation);
                        }

                        double geoMean = GeoMean(_EvaluationList);
                        // The reversal happens after the mean, so it changes only the order handed
                        // back: a live evaluation inserted at index 0 ends up last.
                        // evaluation_list is appended to, not cleared.
                        _EvaluationList.Reverse();
                        evaluation_list.AddRange(_EvaluationList);

                        return geoMean;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the stored settings for a node listed in NodeBusinessLogic.CategoryViews, or a
        /// new empty settings object when the node is not listed.
        /// </summary>
        public static IntervalComplianceNodeSettings GetIntervalComplianceNodeSettings(int NodeID)
        {
            IntervalComplianceNodeSettings _Result = new IntervalComplianceNodeSettings();
            DateTime _ScheduledDateTime = DateTime.MinValue;

            CategoryView _CategoryView = NodeBusinessLogic.CategoryViews.Find((c) => c.NodeID == Convert.ToInt32(NodeID));
            if (_CategoryView != null)
            {
                IntervalComplianceDataAccess _da = new IntervalComplianceDataAccess();
                _Result = _da.GetIntervalComplianceNodeSettings(Convert.ToInt32(_CategoryView.NodeID));

                
                if (_ScheduledDateTime == DateTime.MinValue)
                {
                    _ScheduledDateTime = NodeBusinessLogic.GetNextMeasurementDate(_CategoryView);
                }
            }
            return _Result;
        }

        public static void OnRestoreMeasurements(Hashtable measurementBaseList)
        {
            // Hashtable has no defined enumeration order, so the restored measurements reach
            // OnMeasurementSaved in whatever order it yields them.
            foreach (DictionaryEntry de in measurementBaseList)
            {
                OnMeasurementSaved(de.Value as MeasurementBase);
            }
        }
        public static void OnMeasurementSaved(MeasurementBase _Measurement)
        {
            IntervalComplianceDataAccess _DataAccess = new IntervalComplianceDataAccess();

            // Measurements on unknown categories or Workshop nodes leave compliance data
            // untouched.
            CategoryView _CtView = NodeBusinessLogic.CategoryViews.Find(ct => ct.NodeID == _Measurement.CategoryID);
            if (_CtView != null && _CtView.AssetOperationType != NodeBusinessLogic.AssetOperationTypes.Workshop)
            {
                OnAddMeasurement(_CtView, _Measurement);
            }
        }
        private static void OnAddMeasurement(CategoryView _CtView, MeasurementBase _Measurement)
        {
            // For an active node, the first measurement after activation only records the start
            // date and gets no evaluation. Later measurements are scored against the date due
            // after the previous collected one, with the deviation running from that date to the
            // current day, as EvaluateCurrentStatus computes it.
            IntervalComplianceDataAccess _DataAccess = new IntervalComplianceDataAccess();

            IntervalComplianceNodeSettings _ICNodeSettings = _DataAccess.GetIntervalComplianceNodeSettings(Convert.ToInt32(_CtView.NodeID));

            if (_ICNodeSettings.ActivateDate != null)
            {
                if(_ICNodeSettings.StartDate == null)
                {
                    _DataAccess.SetStartDate(Convert.ToInt32(_CtView.NodeID), _Measurement.MeasuredDateTime);
                    return;
                }

                // Get "previous" measuredDateTime
                DateTime previousMeasuredDateTime = NodeBusinessLogic.GetPreviousCollectedMeasurementDateTime(_CtView, _Measurement.MeasuredDateTime);
                // MinValue means no earlier collected measurement exists, so no evaluation is
                // added.
                if (previousMeasuredDateTime != DateTime.MinValue)               
                {
                    // Get next "scheduled" measuredDateTime
                    DateTime _ScheduledDateTime = ToDoListBusinessLogic.GetNextMeasurementDate(previousMeasuredDateTime, _CtView.IntervelType, _CtView.CategoryIntervel);
                    if (_ScheduledDateTime != DateTime.MinValue)
                    {
                        ComplianceEvaluation complianceEvaluation = new ComplianceEvaluation();
                        complianceEvaluation.EvaluateCurrentStatus(_ScheduledDateTime, _CtView);

                        _DataAccess.AddNodeComplianceEvaluation(Convert.ToInt32(_Measurement.MeasurementID), Convert.ToInt32(_CtView.NodeID), _ScheduledDateTime, complianceEvaluation.deviation, complianceEvaluation.evaluation);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the evaluation tied to the deleted measurement only for listed, non-Workshop
        /// nodes with an activation date; no start date is required here.
        /// </summary>
        public static void MeasurementDeleted(int MeasurementID, int NodeID)
        {
            CategoryView _CtView = NodeBusinessLogic.CategoryViews.Find(ct => ct.NodeID == NodeID);
            if (_CtView != null)
            {
                if (_CtView.AssetOperationType != NodeBusinessLogic.AssetOperationTypes.Workshop)
                {
                    if (IsIntervalComplianceActive(Convert.ToInt32(_CtView.NodeID)))
                    {
                        IntervalComplianceDataAccess _DataAccess = new IntervalComplianceDataAccess();
                        _DataAccess.DeleteNodeComplianceEvaluation(MeasurementID, NodeID);
                    }
                }
            }
        }

        /// <summary>
        /// Return Compliance EVALUATION that contains:
        ///     - DEVIATION in days
        ///     - EVALUATION in percent
        ///     - STATUS
        /// </summary>
        public struct ComplianceEvaluation
        {
            /// <summary>
            /// Whole days from the scheduled date to today, truncated toward zero; negative while
            /// the date is still ahead.
            /// </summary>
            public double deviation;
            public double evaluation;
            public ComplianceStatus status;

            public void EvaluateCurrentStatus(DateTime _ScheduledDate, CategoryView _catView)
            {
                deviation = (int)SystemDateTime.Today.Subtract(_ScheduledDate).TotalDays;

                // With whole-day values, the status is DataNotCollected once the deviation reaches
                // IntervalInDays. It is Missed from 1 day late up to that point, and Scheduled on
                // or before the due date. For a 10-day interval, deviations 1 to 9 are Missed and
                // 10 or more are DataNotCollected.
                if (deviation > _catView.IntervalInDays - 1)
                {
                    status = ComplianceStatus.DataNotCollected;
                }
                else
                    if (deviation > 0)
                {
                    status = ComplianceStatus.Missed;
                }
                else
                {
                    status = ComplianceStatus.Scheduled;
                }

                // Scheduled keeps 100. Missed scores (1 - deviation/IntervalInDays)*100, so 3 days
                // late on a 10-day interval gives 70. A deviation of 12 gives -20, which the clamp
                // raises to 0.
                evaluation = 100;
                if (status == ComplianceStatus.DataNotCollected ||
                    status == ComplianceStatus.Missed)
                {
                    evaluation = (1 - Math.Abs(deviation / _catView.IntervalInDays)) * 100;
                }
                if (evaluation < 0)
                {
                    evaluation = 0;
                }
            }
        }

        /// <summary>
        /// None is the default status of a ComplianceEvaluation that was never evaluated.
        /// </summary>
        public enum ComplianceStatus
        {
            None,
            Scheduled,
            Missed,
            DataNotCollected
        }

        public bool IsBusy()
        {
            return _bgrndWorker.IsBusy;
        }

        /// <summary>
        /// Sets the worker's CancellationPending flag.
        /// </summary>
        public void CancelAsync()
        {
            _bgrndWorker.CancelAsync();
        }

        /// <summary>
        /// Signature of the start and end callbacks; sender is the instance whose worker ran.
        /// </summary>
        public delegate void DelegateComplianceCalculationtEvent(IntervalComplianceBusinessLogic sender);
        /// <summary>
        /// currentIndex is the zero-based position of the visited view in
        /// NodeBusinessLogic.CategoryViews.
        /// </summary>
        public delegate void DelegateComplianceCalculationtProgress(IntervalComplianceBusinessLogic sender, int currentIndex);
    }
}
