/*
 * Lets the user switch interval compliance on or off for a list of node ids and reports the result
 * to a callback set by the caller. Load adds each id's last related measurement node to the list.
 * The shared button handler validates and confirms the request, then asks the compliance manager
 * to activate or deactivate. The manager's start and end notifications drive the wait indicator:
 * after an activation, the first end notification launches a compliance computation over the same
 * ids, and any other end notification hides the indicator, fires the callback and can close the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using System.Reflection;
using Npgsql;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.Node;
using UltraWave_Suite.Measurement;
using static UltraWave_Suite.Base_Classes.BLShared;
using static UltraWave_Suite.TimeManagement.IntervalComplianceBusinessLogic;
using UltraWave_Suite.Views.TreeView;
using UltraWave_Suite.Narration;

namespace UltraWave_Suite.TimeManagement
{
    public partial class frmNodeComplianceSettings : Form
    {
        /// <summary>
        /// Callback signature: the final id list, and whether Load added linked measurement node
        /// ids to it.
        /// </summary>
        public delegate void DelegateComplianceAction(List<string> idList, Boolean linkedCategory);

        /// <summary>
        /// This is the same list object the caller passed in, so ids appended in Load also show up
        /// in the caller's list. Every id must parse as an integer.
        /// </summary>
        private List<string> _IDList;
        /// <summary>
        /// Each form owns its own manager, so that manager's notifications reach only this form's
        /// handlers.
        /// </summary>
        private IntervalComplianceBusinessLogic m_IntervalComplianceManager = new IntervalComplianceBusinessLogic();
        /// <summary>
        /// Starts at None and becomes ModifyInProgress after an activate or deactivate request goes
        /// through. It becomes Completted when the form closes in that state.
        /// </summary>
        private UIStatus _CurrentStatus;
        /// <summary>
        /// Set only when exactly one id was passed, before any linked ids are appended. A non-null
        /// value turns on the already-in-state check and the activate button toggling.
        /// </summary>
        private int? _CategoryID;
        private Boolean _LinkedCategory;

        public UIStatus CurrentStatus
        {
            get { return _CurrentStatus; }
        }

        /// <summary>
        /// True from an activation request until its first end notification, which then starts the
        /// compliance computation instead of finishing.
        /// </summary>
        private Boolean _Activate;
        private DelegateComplianceAction _OnDelegateComplianceAction;
        /// <summary>
        /// When true, the form closes itself right after reporting a finished action through the
        /// callback.
        /// </summary>
        private Boolean m_CloseOnAction;

        public frmNodeComplianceSettings(List<string> idList, Boolean closeOnAction = false)
        {
            _CurrentStatus = UIStatus.None;
            InitializeComponent();
            _IDList = idList;
            m_CloseOnAction = closeOnAction;

        }

        private void frmNodeComplianceSettings_Load(object sender, EventArgs e)
        {
            Icon = Properties.Resources.GARRALIAIcon;

            /// Compliance manager events
            m_IntervalComplianceManager.OnDelegateComplianceDataStart += DataComplianceCheckStart;
            m_IntervalComplianceManager.OnDelegateComplianceDataEnd += DataComplianceCheckEnd;
            m_IntervalComplianceManager.OnDelegateComplianceDataProgress += DataComplianceProgress;

            lblWaitMessage.Visible = false;
            pictureBoxLoad.Visible = false;

            _Activate = false;

            // With one id, e.g. ["7"], _CategoryID becomes 7. With two or more ids it stays null.
            if (_IDList.Count == 1)
            {
                _CategoryID = Convert.ToInt32(_IDList[0]);
            }

            /// Antiguamente no se podían aplicar jornadas/Waitnings a los parámetros y era obligatorio aplicar 
            /// estas características en su tipificación (categoría), por eso si se cambia en la tipificación se aplica también 
            /// en todos los parámetros .
            var linkedId = new List<string>();
            // Each id is looked up in turn; e.g. FindLastRelatedMeasurementNode(7) returning node
            // 12 gives linkedId ["12"].
            foreach (var id in _IDList)
            {
                var lastCategory = NodeBusinessLogic.FindLastRelatedMeasurementNode(Convert.ToInt32(id));
                if (lastCategory != null)
                {
                    linkedId.Add(lastCategory.NodeID.ToString());
                }
            }

            foreach (var id in linkedId)
            {
                // Only ids not yet present are appended, so repeats among the linked nodes, or ids
                // already passed in, add nothing. _LinkedCategory turns true only if at least one
                // id was actually added. Example: ["7"] with linked ["12","7"] ends as ["7","12"].
                if (_IDList.FindIndex(s => s == id) == -1)
                {
                    _IDList.Add(id);
                    _LinkedCategory = true;
                }
            }

        }

        private void DataComplianceCheckStart(IntervalComplianceBusinessLogic sender)
        {
            // BeginInvoke queues each change on the thread that owns the control, so this handler
            // works even when raised from a thread other than the UI thread.
            lblWaitMessage.BeginInvoke(new MethodInvoker(() => { lblWaitMessage.Visible = true; }));
            pictureBoxLoad.BeginInvoke(new MethodInvoker(() => { pictureBoxLoad.Visible = true; }));
        }

        private void DataComplianceCheckEnd(IntervalComplianceBusinessLogic sender)
        {
            // The flag is cleared before computing so that the next end notification takes the
            // reporting branch rather than starting another computation.
            if (_Activate)
            {
                _Activate = false;
                /// Actualizar el nodo
                m_IntervalComplianceManager.ComputeNodesCompliance(_IDList);

            }
            else
            {
                //Intervalo
                lblWaitMessage.Visible = false;
                pictureBoxLoad.Visible = false;

                // The callback is optional; with none set, the indicator is still hidden and the
                // close still happens.
                _OnDelegateComplianceAction?.Invoke(_IDList, _LinkedCategory);
                if (m_CloseOnAction) {
                    this.Close();
                }
            }
        }

        private void DataComplianceProgress(IntervalComplianceBusinessLogic sender, int currentIndex)
        {

        }



        /// <summary>
        /// KeyPreview is set on the form, so Escape closes it even while a button has focus.
        /// </summary>
        private void frmNodeComplianceSettings_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                // Any failure is rethrown as GARRALIAException, carrying the original message plus
                // the form and handler names.
                throw new UltraWave_Suite.GARRALIAException(ex.Message, "frmNodeComplianceSettings", "frmNodeComplianceSettings_KeyDown(object sender, KeyEventArgs e)");
            }
        }

        private void frmNodeComplianceSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing without a completed request leaves the status at None, so the caller can
            // tell that nothing changed.
            if (_CurrentStatus == UIStatus.ModifyInProgress)
            {
                _CurrentStatus = UIStatus.Completted;
            }
        }

        private void btnSetIntervalCompliance_Click(object sender, EventArgs e)
        {
            // Both buttons share this handler; their Tag strings "True" and "False" choose
            // activation or deactivation.
            Boolean activate = Convert.ToBoolean((sender as Button).Tag);

            //validar que para activar la jornada la categoria este bien configurada
            if (activate && !this.CanSetIntervalCompliance())
                return;

            // If the user declines, or a single category is already in the requested state, the
            // handler stops here with no change.
            if (this.ConfirmActivateIntervalCompliance(activate))
            {
                // The busy cursor is restored in finally, even when the manager throws.
                Cursor = Cursors.AppStarting;
                try
                {
                    if (Convert.ToBoolean((sender as Button).Tag))
                    {
                        // _Activate is set only after the request returns, so the following end
                        // notification leads to ComputeNodesCompliance.
                        m_IntervalComplianceManager.ActivateIntervalCompliance(_IDList);
                        _Activate = true;
                        // With one category, the activate button is disabled after activating and
                        // re-enabled after deactivating. The deactivate button is never toggled.
                        if (_CategoryID != null)
                        {
                            btnActivateIntervalCompliance.Enabled = false;
                        }
                    }
                    else
                    {
                        _Activate = false;
                        m_IntervalComplianceManager.DesactivateIntervalCompliance(_IDList);
                        if (_CategoryID != null)
                        {
                            btnActivateIntervalCompliance.Enabled = true;
                        }

                    }
                    _CurrentStatus = UIStatus.ModifyInProgress;

                }
                catch (Exception ex)
                {
                    throw new UltraWave_Suite.GARRALIAException(ex.Message, "frmNodeComplianceSettings", "btnSetIntervalCompliance_Click");
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }


        /// <summary>
        /// Checks every id, including those added in Load, as a category node in
        /// NodeBusinessLogic.TreeNodes. The first one with no interval, or with interval type None,
        /// shows a warning and stops the whole request.
        /// </summary>
        private Boolean CanSetIntervalCompliance()
        {
            ResourceManager _ResourceManager = new ResourceManager("UltraWave_Suite.Node.NodeStrings", Assembly.GetExecutingAssembly());
            foreach (string Id in _IDList)
            {
                var idnode = Convert.ToInt32(Id);
                var cat = NodeBusinessLogic.TreeNodes[idnode] as CategoryView;

                if (cat.CategoryIntervel == null || cat.IntervelType == NodeBusinessLogic.CategoryIntervels.None)
                {
                    // The stored text holds literal backslash-n pairs, which are turned into real
                    // line breaks here.
                    MessageBox.Show(_ResourceManager.GetString("String107", BLShared.CurrentUICulture).Replace(@"\n", "\n"),
                    _ResourceManager.GetString("String106", BLShared.CurrentUICulture),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Focus();
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Returns true only when the user answers Yes. For a single category it first reads that
        /// category's settings, and returns false without asking when activating with ActivateDate
        /// already set or deactivating with ResetDate already set.
        /// </summary>
        private Boolean ConfirmActivateIntervalCompliance(Boolean activate)
        {
            Boolean notifyUi = false;
            if (_CategoryID != null)
            {
                notifyUi = true;
                var intervalComplianceSettings = IntervalComplianceBusinessLogic.GetIntervalComplianceNodeSettings((int)_CategoryID);
                if ((activate && intervalComplianceSettings.ActivateDate != null) || (!activate && intervalComplianceSettings.ResetDate != null))
                {
                    return false;
                }
            }

            ResourceManager ActivateIntervalCompliance = new ResourceManager("UltraWave_Suite.TimeManagement.TimeManagementStrings", Assembly.GetExecutingAssembly());
            string message = "";
            // Picks one of four prompts: String8 or String4 when activating, String7 or String3
            // when deactivating. The first of each pair is used when a single category was passed;
            // String2 is the title.
            if (!activate)
            {
                if (notifyUi)
                {
                    message = ActivateIntervalCompliance.GetString("String7", BLShared.CurrentUICulture);
                }
                else
                {
                    message = ActivateIntervalCompliance.GetString("String3", BLShared.CurrentUICulture);
                }
            }
            else
            {
                if (notifyUi)
                {
                    message = ActivateIntervalCompliance.GetString("String8", BLShared.CurrentUICulture);
                }
                else
                {
                    message = ActivateIntervalCompliance.GetString("String4", BLShared.CurrentUICulture);
                }

            }

            var _Confirmation = MessageBox.Show(message, ActivateIntervalCompliance.GetString("String2", BLShared.CurrentUICulture), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Under Mono a closed message box hands the keyboard to no window; the form takes it
            // back, or Escape, its only way out, would reach nothing.
            Focus();

            if (_Confirmation == System.Windows.Forms.DialogResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Sends one command holding several DELETE statements. It removes rows flagged mes_flag=2
        /// from six measurement tables, all rows from both compliance tables, and events whose
        /// nar_id equals the hash code of DataNotCollected.
        /// </summary>
        private void ResetAll()
        {
            NpgsqlConnection Conn;
            Conn = new NpgsqlConnection(DAShared.GetDBConnection().BuildConnectionString(DAShared.CurrentSchema));
            Conn.Open();
            // The command runs, and the connection is closed, only when Open leaves the state as
            // Open.
            if (Conn.State == System.Data.ConnectionState.Open)
            {
                String query = @"DELETE FROM tbl_tran_measur_accelerobasic WHERE mes_flag=2;
                               DELETE FROM tbl_tran_measur_acceleroextended WHERE mes_flag=2;
                               DELETE FROM tbl_tran_measur_rpmbasic WHERE mes_flag=2;
                               DELETE FROM tbl_tran_measur_tempbasic WHERE mes_flag=2;
                               DELETE FROM tbl_tran_measur_ultrabasic	WHERE mes_flag=2;
                               DELETE FROM tbl_tran_measur_ultraextended WHERE mes_flag=2;
                               DELETE FROM tbl_tran_compliance;
                               DELETE FROM tbl_mast_compliance_settings;
                               DELETE FROM tbl_mast_events WHERE nar_id = "+ NarrativeBusinessLogic.NarraEnumId.DataNotCollected.GetHashCode() + ";";

                using (NpgsqlCommand CommandDB = new NpgsqlCommand(query, Conn))
                {
                    CommandDB.ExecuteNonQuery();
                }
                Conn.Close();
            }


        }



        /// <summary>
        /// Write-only; setting it replaces any earlier callback rather than adding another.
        /// </summary>
        public DelegateComplianceAction OnDelegateComplianceAction
        {
            set
            {
                _OnDelegateComplianceAction = value;
            }
        }

    }

}
