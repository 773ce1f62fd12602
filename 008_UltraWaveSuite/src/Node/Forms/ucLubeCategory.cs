/*
 * Edits the lubrication settings of a measurement node: grease, grease gun, lubrication bearing,
 * rotating speed, replenishment rate, acquisition time and a linked fault-frequency bearing. The
 * host calls InitializeComponents once the control has a parent. It then fills the control with
 * LoadCategoryLUBEsense or PasteSettingsLUBESense, and reads it back through the public
 * properties, CopySettingsLUBESense and ValidatedLubeDataBeforeSave. The value-changed handlers
 * feed each other: picking a gun sets _GGOInGram, and picking a bearing or rate recalculates the
 * grease quantity, which then fills the shot counts and the recommendation. Rotating speed drives
 * both the churning time and the two-entry acquisition-time list whose minimum the validators
 * enforce. Listeners receive m_OnValidation when the gun's output is judged usable or not, and
 * m_OnBearingChange when the fault-frequency link or the lubrication bearing changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace UltraWave_Suite.Node.Forms
{
    public partial class ucLubeCategory : UserControl
    {
        /// <summary>
        /// Owner handed to frmBearing. It is captured once in InitializeComponents and is null when
        /// the control's parent is not a Form.
        /// </summary>
        private Form _parentForm;
        /// <summary>
        /// Created in InitializeComponents, so any handler that sets or clears errors (grease gun,
        /// bearing match) needs that call to have run first.
        /// </summary>
        private ErrorProvider errorProvider;

        public delegate void OnValidation(bool valid);
        /// <summary>
        /// Invoked by CheckGreaseGun: true when the selected gun has a positive output, false
        /// otherwise. Nothing is called when no listener is attached.
        /// </summary>
        public OnValidation m_OnValidation;

        /// <summary>
        /// Every lookup passes BLShared.CurrentUICulture. Several strings contain literal
        /// backslash-n pairs that callers turn into line breaks with Replace.
        /// </summary>
        private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Node.NodeStrings", System.Reflection.Assembly.GetExecutingAssembly());
        /// <summary>
        /// Defaults used when no rotating speed is set. setAcquisitionTime resets both to these
        /// values before each recalculation, and the validators compare the acquisition time
        /// against _minimum_acquisition_time.
        /// </summary>
        private int _recommended_acquisition_time = 4;
        private int _minimum_acquisition_time = 2;
        /// <summary>
        /// Set on the combo's first Enter and never cleared, so the Validating check only starts
        /// once the user has been in the acquisition-time combo.
        /// </summary>
        private bool _acquisitionTimeEntered;

        public delegate void OnBearingChange(Bearing.Bearing bearing);
        /// <summary>
        /// Called with the linked fault-frequency bearing when one is chosen, and with null when
        /// the link is removed or the lubrication bearing changes.
        /// </summary>
        public OnBearingChange m_OnBearingChange;

        /// <summary>
        /// True when the current grease quantity came from the quantity dialog.
        /// SetGreaseQtyFromGram overwrites it on every call and uses it to choose the italic style.
        /// </summary>
        bool _manualGreaseQty = false;
        /// <summary>
        /// Grease delivered per half stroke of the selected gun, in grams. It is 0 for a gun with
        /// no output, which stops every grease calculation below from running.
        /// </summary>
        private double? _GGOInGram;
        /// <summary>
        /// Grease quantity in whole grams that drives the shot counts and the recommendation.
        /// GetMaxGreaseQtyInGram sets it to null whenever no quantity can be calculated.
        /// </summary>
        private int? _CalculatedGreaseQtyInGram;
        /// <summary>
        /// The same quantity converted to the display unit by ConvertGreaseValue; this is the value
        /// txtGreaseQty shows.
        /// </summary>
        private double? _CalculatedGreaseQtyInUnit;
        /// <summary>
        /// Recommended upper bound for the gun's half-stroke output: a third of the grease
        /// quantity, at least 1 gram. CheckGreaseGunOutput warns when the gun delivers more.
        /// </summary>
        private double? _MaxGreaseGunOutputInGram;

        /// <summary>
        /// Rebuilt on every setAcquisitionTime call and bound to cbAcquisitionTime.
        /// </summary>
        private BindingList<CategoryHelper.AcquisitionTime> bindingList;

        /// <summary>
        /// Filled in InitializeComponents with two rates and bound to ucReplenishment.
        /// </summary>
        List<CategoryHelper.Replenishment> _replenishmentList = new List<CategoryHelper.Replenishment>();


        /// <summary>
        /// Builds only the designer layout; the data-driven setup is in InitializeComponents, which
        /// the host calls separately. The Enter hook records that the user has visited the
        /// acquisition-time combo.
        /// </summary>
        public ucLubeCategory()
        {
            InitializeComponent();
            cbAcquisitionTime.Enter += (s, e) => _acquisitionTimeEntered = true;
        }

        /// <summary>
        /// Must run after the control is placed in its parent, because it reads Parent. It must
        /// also run before any load, because it creates the error provider and fills the grease,
        /// gun, bearing and replenishment lists that the loads select from.
        /// </summary>
        public void InitializeComponents()
        {
            errorProvider = new ErrorProvider(this);
            _parentForm = this.Parent as Form;

            // The label and the text editor both show the linked bearing. The label loses its
            // dashed designer border, and SendToBack moves the editor behind its siblings in
            // z-order.
            LinkedBearingFaultFreqLbl.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            LinkedBearingFaultFreqTxt.SendToBack();
            // The right-hand Edit button stays hidden until a gun is selected;
            // cmbGreaseGunType_ValueChanged switches it on.
            cmbGreaseGunType.ButtonsRight[0].Visible = false;
            labelRecommendation.Text = string.Empty;
            labelGreaseGunOutput.Text = string.Empty;

            if (Base_Classes.BLShared.IsGARRALIA270XxDataFolder)
            {
                txtAcquisitionTime.MaxValue = 80;
            }

            // Passing null selects nothing, so both combos start empty.
            RefreshGreaseList(null);
            RefreshGreaseGunList(null);

            LoadBearing_LUBEList();
            // The unit text comes from SensorBusinessLogic, the same source used for the gun
            // output and recommendation texts.
            labelCalulatedGreaseQtyUnit.Text = Sensor.SensorBusinessLogic.GreaseMeasureUnit();

            ucReplenishment.Clear();
            // IDs 0 and 1 carry factors 0.005 and 0.002. GetMaxGreaseQtyInGram multiplies
            // OuterDiameter × Width by the chosen factor, so ID 0 gives two and a half times the
            // grease of ID 1.
            _replenishmentList.Add(new CategoryHelper.Replenishment(0, 0.005, _ResManager.GetString("String103", Base_Classes.BLShared.CurrentUICulture)));
            _replenishmentList.Add(new CategoryHelper.Replenishment(1, 0.002, _ResManager.GetString("String104", Base_Classes.BLShared.CurrentUICulture)));

            ucReplenishment.DisplayMember = "DisplayName";
            ucReplenishment.ValueMember = "id";
            ucReplenishment.DataSource = _replenishmentList;
            // The first rate is the default. While no bearing is selected, the recalculation run
            // by its ValueChanged handler finds nothing to compute.
            ucReplenishment.SelectedIndex = 0;

            // Without the bearing database option, the fault-frequency field shows an explanatory
            // resource text instead of a bearing. Replace turns the literal backslash-n pairs from
            // the resource into line breaks.
            if (!CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption)
            {
                LinkedBearingFaultFreqTxt.Text = _ResManager.GetString("String118", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n");
            }
        }

        /// <summary>
        /// Hides the signal-mode option set and shrinks this control by the panel's height. The
        /// returned height lets the host shrink its own layout by the same amount; hiding the panel
        /// leaves its Height unchanged, so the value returned is the height removed.
        /// </summary>
        public int hidePanelSignal()
        {
            panelSignalsSetting.Visible = false;
            this.Height -= panelSignalsSetting.Height;
            return panelSignalsSetting.Height;
        }

        /// <summary>
        /// bearing must not be null, since its DisplayName is read. Setting Text raises
        /// LinkedBearingFaultFreqTxt_ValueChanged, which mirrors the name into the label and
        /// rechecks the match. Setting the speed recalculates churning and acquisition times.
        /// Unlike the FaultFrequenceyBearing setter, this method also notifies m_OnBearingChange.
        /// </summary>
        public void SetBearingFF(Bearing.Bearing bearing, double? bearingRotatingSpeed)
        {
            LinkedBearingFaultFreqTxt.Tag = bearing;
            LinkedBearingFaultFreqTxt.Text = bearing.DisplayName;
            txtBearingRotatingSpeed.Value = bearingRotatingSpeed;

            m_OnBearingChange?.Invoke(bearing);
        }

        #region Grease

        /// <summary>
        /// Rebuilds the grease combo from GreaseList, keyed by GreaseID and shown by GreaseType,
        /// then selects the entry whose type equals _SelectedGreaseType. If several greases share
        /// that type, the last one wins; null or no match leaves nothing selected.
        /// </summary>
        private void RefreshGreaseList(string _SelectedGreaseType)
        {
            cmbGreaseType.Items.Clear();
            List<Grease.Grease> listGrease = Grease.GreaseBusinessLogic.GreaseList;
            Infragistics.Win.ValueListItem newItem = null;
            for (int i = 0; i < listGrease.Count; i++)
            {
                Infragistics.Win.ValueListItem item = cmbGreaseType.Items.Add(listGrease[i].GreaseID, listGrease[i].GreaseType);

                if (_SelectedGreaseType == listGrease[i].GreaseType)
                    newItem = item;
            }
            if (newItem != null)
                cmbGreaseType.SelectedItem = newItem;
            else
                cmbGreaseType.SelectedIndex = -1;
        }

        #endregion

        #region Grease gun

        /// <summary>
        /// Same scheme for guns: keyed by GreaseGunID, shown and matched by GreaseGunName. With
        /// duplicate names the last one is selected; null or no match clears the selection.
        /// </summary>
        private void RefreshGreaseGunList(string _SelectedGreasGunName)
        {
            cmbGreaseGunType.Items.Clear();
            List<GreaseGun.GreaseGun> listGreaseGun = GreaseGun.GreaseGunBusinessLogic.GreaseGunList;
            Infragistics.Win.ValueListItem newItem = null;
            for (int i = 0; i < listGreaseGun.Count; i++)
            {
                Infragistics.Win.ValueListItem item = cmbGreaseGunType.Items.Add(listGreaseGun[i].GreaseGunID, listGreaseGun[i].GreaseGunName);

                if (_SelectedGreasGunName == listGreaseGun[i].GreaseGunName)
                    newItem = item;
            }
            if (newItem != null)
                cmbGreaseGunType.SelectedItem = newItem;
            else
                cmbGreaseGunType.SelectedIndex = -1;
        }

        #endregion

        /// <summary>
        /// Fills the control from a stored node, in an order that matters. Replenishment comes
        /// first so the rate is in place, then bearing and speed, then the grease gun, whose
        /// ValueChanged handler sets _GGOInGram and computes the default quantity. The stored
        /// MaxGreaseQty is applied last as a manual quantity, overriding that default. A missing
        /// grease, gun or bearing is marked with a red background.
        /// </summary>
        public void LoadCategoryLUBEsense(MeasurementNode _Category)
        {
            if (_Category.CategoryDetail.Replenishment.HasValue)
                ucReplenishment.Value = _Category.CategoryDetail.Replenishment;

            if (_Category.CategoryDetail.GreaseId != null)
            {
                // The grease is looked up by the stored ID, and its GreaseID selects the matching
                // combo entry.
                cmbGreaseType.Value = Grease.GreaseBusinessLogic.FindGrease(_Category.CategoryDetail.GreaseId.Value).GreaseID;
                cmbGreaseType.Appearance.ResetBackColor();
            }
            else
            {
                cmbGreaseType.Appearance.BackColor = Color.Red;
            }

            if (_Category.CategoryDetail.BearingID != null)
            {
                // A stored ID that is not in the lubrication list leaves the combo as it was, but
                // the red markers are still cleared.
                var bearing = Bearing.BearingBusinessLogic.FindBearing(Bearing.BearingBusinessLogic.BearingType.btLubrication, _Category.CategoryDetail.BearingID.Value);
                if (bearing != null)
                {
                    // Raises comboBearing_ValueChanged, which recalculates grease quantity and
                    // churning time.
                    comboBearing.Value = bearing.BearingID;
                }
                comboBearing.Appearance.ResetBackColor();
                txtBearingRotatingSpeed.Appearance.ResetBorderColor();
            }
            else
            {
                // With no bearing there is no n·dm to compute, so the stored churning time is
                // shown instead.
                txtChurningTime.Value = Convert.ToInt32(_Category.CategoryDetail.ChurningTime);
                comboBearing.Appearance.BackColor = Color.Red;
                txtBearingRotatingSpeed.Appearance.BorderColor = Color.Red;
            }


            if (_Category.CategoryDetail.BearingRotatingSpeed != null)
            {
                // Setting the value already raises txtBearingRotatingSpeed_ValueChanged; the
                // explicit setAcquisitionTime call below rebuilds the list once more with the same
                // speed.
                txtBearingRotatingSpeed.Value = Convert.ToDouble(_Category.CategoryDetail.BearingRotatingSpeed);

                setAcquisitionTime(txtBearingRotatingSpeed.Value);
            }


            if (_Category.CategoryDetail.GreaseGunId != null)
            {
                cmbGreaseGunType.Appearance.ResetBackColor();
                cmbGreaseGunType.Value = GreaseGun.GreaseGunBusinessLogic.FindGreaseGun(_Category.CategoryDetail.GreaseGunId.Value).GreaseGunID;
            }
            else
            {
                cmbGreaseGunType.Appearance.BackColor = Color.Red;
            }
            // The editor keeps the stored time, while the combo only offers the minimum and
            // recommended entries computed from the speed.
            txtAcquisitionTime.Value = _Category.CategoryDetail.Recordtime;
            cbAcquisitionTime.SelectedValue = _Category.CategoryDetail.Recordtime;

            // Passing the stored quantity as manual_qty disables ucReplenishment. The quantity is
            // styled as calculated only when it equals what the current bearing, gun and rate
            // give.
            if (_Category.CategoryDetail.MaxGreaseQty.HasValue)
            {
                SetGreaseQtyFromGram(SelectedBearing, Convert.ToInt32(_Category.CategoryDetail.MaxGreaseQty));
            }
            // The option set's two items carry data values 0 and 1, so the stored mode is used
            // directly as the checked index.
            ultraOptionSet.CheckedIndex = _Category.CategoryDetail.LubeSaveSignalMode;
        }

        /// <summary>
        /// Clear empties the combo before the new list is bound. With selectBearingID, the matching
        /// bearing is selected, which raises comboBearing_ValueChanged.
        /// </summary>
        private void LoadBearing_LUBEList(int? selectBearingID = null)
        {
            comboBearing.Clear();
            List<Bearing.Bearing> _Bearinglist = Bearing.BearingBusinessLogic.GetBearingList(Bearing.BearingBusinessLogic.BearingType.btLubrication);
            comboBearing.DataSource = _Bearinglist;
            comboBearing.DisplayMember = "DisplayName";
            comboBearing.ValueMember = "BearingID";
            if (selectBearingID.HasValue)
            {
                comboBearing.Value = selectBearingID;
            }
        }

        /// <summary>
        /// Opens the grease dialog. On OK, the list is rebuilt and the grease whose type the dialog
        /// reports is selected.
        /// </summary>
        private void cmbGreaseType_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            using frmGrease _FrmGrease = new frmGrease();
            if (_FrmGrease.ShowDialog() == DialogResult.OK)
            {
                RefreshGreaseList(_FrmGrease.GreaseType);
            }
        }

        private void cmbGreaseType_ValueChanged(object sender, EventArgs e)
        {
            // Choosing a grease removes the red "missing" background set by the loaders.
            cmbGreaseType.Appearance.ResetBackColor();
        }

        /// <summary>
        /// Shows the Edit button only while a gun is selected, and stores the gun's half-stroke
        /// output in _GGOInGram, displayed in the grease unit. A positive output re-enables the
        /// inputs and recalculates the quantity from the bearing, discarding any manual quantity. A
        /// zero or missing output marks the combo red, sets an error icon, and lets
        /// CheckGreaseGun(false) warn and disable the inputs.
        /// </summary>
        private void cmbGreaseGunType_ValueChanged(object sender, EventArgs e)
        {
            if (cmbGreaseGunType.SelectedItem != null)
            {
                cmbGreaseGunType.ButtonsRight[0].Visible = true;
                cmbGreaseGunType.Appearance.ResetBackColor();
                GreaseGun.GreaseGun _Greasegun = GreaseGun.GreaseGunBusinessLogic.FindGreaseGun(Convert.ToInt32(cmbGreaseGunType.SelectedItem.DataValue));
                _GGOInGram = Convert.ToDouble(_Greasegun.AmountOfGreaseHalfStroke);
                labelGreaseGunOutput.Text = string.Format(_ResManager.GetString("String102", Base_Classes.BLShared.CurrentUICulture), Measurement.MeasurementBusinessLogic.ConvertGreaseValueStr(Convert.ToDouble(_GGOInGram)), Sensor.SensorBusinessLogic.GreaseMeasureUnit());

                if (_GGOInGram > 0)
                {
                    cmbGreaseGunType.Appearance.ResetForeColor();
                    errorProvider.Clear();
                    CheckGreaseGun(true);
                    SetGreaseQtyFromGram(SelectedBearing);
                }
                else
                {
                    errorProvider.SetError(cmbGreaseGunType, _ResManager.GetString("String98", Base_Classes.BLShared.CurrentUICulture));
                    cmbGreaseGunType.Appearance.ForeColor = Color.Red;
                    CheckGreaseGun(false);
                }
            }
            else
                cmbGreaseGunType.ButtonsRight[0].Visible = false;
        }

        /// <summary>
        /// Add opens an empty gun dialog; Edit opens it with the selected gun and does nothing when
        /// no gun is selected. On OK, an added gun is selected by name in a rebuilt list. For
        /// either button, the dialog's output then replaces _GGOInGram and the same
        /// enable-or-disable path as cmbGreaseGunType_ValueChanged runs.
        /// </summary>
        private void cmbGreaseGunType_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            DialogResult _DialogResult = DialogResult.Cancel;
            using frmGreaseGun _FrmGreaseGun = new frmGreaseGun();
            if (e.Button.Key.Equals("Add"))
            {
                _DialogResult = _FrmGreaseGun.ShowDialog();
            }
            else
            {
                if (cmbGreaseGunType.SelectedItem != null)
                {
                    int grease_gun_id = Convert.ToInt32(cmbGreaseGunType.SelectedItem.DataValue);
                    _FrmGreaseGun.GreaseGun = GreaseGun.GreaseGunBusinessLogic.FindGreaseGun(grease_gun_id);
                    _DialogResult = _FrmGreaseGun.ShowDialog();
                }
            }
            if (_DialogResult == DialogResult.OK)
            {
                if (_FrmGreaseGun.GreaseGun != null)
                {
                    if (e.Button.Key.Equals("Add"))
                    {
                        // Selecting the new gun by name also raises cmbGreaseGunType_ValueChanged.
                        RefreshGreaseGunList(_FrmGreaseGun.GreaseGun.GreaseGunName);
                    }
                    _GGOInGram = Convert.ToDouble(_FrmGreaseGun.GreaseGun.AmountOfGreaseHalfStroke);
                    labelGreaseGunOutput.Text = string.Format(_ResManager.GetString("String102", Base_Classes.BLShared.CurrentUICulture), Measurement.MeasurementBusinessLogic.ConvertGreaseValueStr(Convert.ToDouble(_GGOInGram)), Sensor.SensorBusinessLogic.GreaseMeasureUnit());

                    if (_FrmGreaseGun.GreaseGun.AmountOfGreaseHalfStroke > 0)
                    {
                        cmbGreaseGunType.Appearance.ResetForeColor();
                        errorProvider.Clear();
                        CheckGreaseGun(true);
                        SetGreaseQtyFromGram(SelectedBearing);
                    }
                    else
                    {
                        // The Edit button stays visible, so the gun's output can be corrected from
                        // here.
                        cmbGreaseGunType.ButtonsRight[0].Visible = true;
                        CheckGreaseGun(false);
                    }
                }
            }
        }

        #region Bearing

        /// <summary>
        /// Marks a mismatch between the lubrication bearing and the linked fault-frequency bearing:
        /// both names turn dark orange and an error icon appears next to the info button.
        /// </summary>
        private void SetBearingSyncError()
        {
            LinkedBearingFaultFreqLbl.Appearance.ForeColor = Color.DarkOrange;
            comboBearing.Appearance.ForeColor = Color.DarkOrange;
            errorProvider.SetError(BearingInfoBtn, _ResManager.GetString("String133", Base_Classes.BLShared.CurrentUICulture));
        }

        /// <summary>
        /// Undoes the colours set by SetBearingSyncError and clears the error provider.
        /// </summary>
        private void ResetBearingSyncError()
        {
            LinkedBearingFaultFreqLbl.Appearance.ResetForeColor();
            comboBearing.Appearance.ResetForeColor();
            errorProvider.Clear();
        }

        /// <summary>
        /// Runs on every bearing selection. It clears the red markers and enables the
        /// grease-quantity edit and restore buttons only when a bearing is selected. It then passes
        /// null to listeners, rechecks the fault-frequency link, recalculates the grease quantity
        /// and recomputes churning time from n·dm.
        /// </summary>
        private void comboBearing_ValueChanged(object sender, EventArgs e)
        {
            comboBearing.Appearance.ResetBackColor();
            txtBearingRotatingSpeed.Appearance.ResetBorderColor();

            Bearing.Bearing bearing = SelectedBearing;
            txtGreaseQty.ButtonsLeft[0].Enabled = (bearing != null);
            txtGreaseQty.ButtonsRight[0].Enabled = (bearing != null);

            ResetBearingSyncError();

            if (bearing != null)
            {
                m_OnBearingChange?.Invoke(null);

                //check if fault frequency is syncrhonized
                if (CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption && LinkedBearingFaultFreqTxt.Tag != null && !Bearing.BearingBusinessLogic.IsBearingReferenceEquivalent(bearing.Reference, (LinkedBearingFaultFreqTxt.Tag as Bearing.Bearing).Reference))
                {
                    SetBearingSyncError();
                }

                // Recalculating from the bearing drops any manual quantity and re-enables
                // ucReplenishment.
                SetGreaseQtyFromGram(bearing);

                // GetSpeed returns null until a speed is entered, and GetChurningTime then gives
                // 9.
                txtChurningTime.Value = GetChurningTime(GetSpeed());
            }
        }

        /// <summary>
        /// Shared by comboBearing and LinkedBearingFaultFreqTxt. Each editor button carries a short
        /// Tag: 1 is the bearing button on comboBearing, while 2 and 3 are the gear and delete
        /// buttons on the fault-frequency field. A button without a Tag converts to 0 and falls to
        /// the last branch, which opens the drop-down.
        /// </summary>
        private void comboBearing_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            Bearing.Bearing bearing = SelectedBearing;

            if (Convert.ToInt16(e.Button.Tag) == 1)
            {
                // Shift alone, with no other modifier, opens the alternative bearing picker.
                if (ModifierKeys == Keys.Shift)
                {
                    SelectBearingNewForm();
                }
                else
                {
                    // The dialog starts from the linked fault-frequency bearing's Reference, or
                    // from null when there is no link.
                    string selected_id = null;

                    if (FaultFrequenceyBearing != null)
                        selected_id = FaultFrequenceyBearing.Reference;

                    using Bearing.frmBearing _FrmBearing = new Bearing.frmBearing(_parentForm, true, selected_id);
                    if (bearing != null)
                        _FrmBearing.SelectedBearing = bearing;
                    // After OK, the bearing cache is refreshed before the list is reloaded, so a
                    // bearing created or edited in the dialog is in the bound list; reloading
                    // selects it by ID.
                    if (_FrmBearing.ShowDialog(this) == DialogResult.OK)
                    {
                        Bearing.Bearing objSelectedBearing = _FrmBearing.SelectedBearing;
                        if (objSelectedBearing != null)
                        {
                            comboBearing.Appearance.ResetBackColor();
                            txtBearingRotatingSpeed.Appearance.ResetBorderColor();

                            //refreh cache
                            Bearing.BearingBusinessLogic.RefreshBearingListCache();

                            //refresh list
                            LoadBearing_LUBEList(objSelectedBearing.BearingID);
                        }
                    }
                }
            }
            else if (Convert.ToInt16(e.Button.Tag) == 2)
            {
                SelectLinkedBearingFreq();
            }
            else if (Convert.ToInt16(e.Button.Tag) == 3)
            {
                // Removing the link needs the bearing database option; without it the button does
                // nothing.
                if (CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption)
                {
                    LinkedBearingFaultFreqTxt.ResetText();
                    LinkedBearingFaultFreqTxt.Tag = null;
                    m_OnBearingChange?.Invoke(null);
                }
            }
            else
                comboBearing.DropDown();
        }

        private void comboBearing_BeforeDropDown(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Chooses the fault-frequency bearing to link. Without the database option it only shows
        /// an information message. Otherwise it searches the fault-frequency catalogue with the
        /// first run of digits and the symbols _ @ . / # &amp; + - found in the lubrication
        /// bearing's Reference; for a reference such as NU 6205-2RS the search text is 6205-2.
        /// Nothing happens when no lubrication bearing is selected.
        /// </summary>
        private void SelectLinkedBearingFreq()
        {
            if (!CheckInstall.Base_Classes.License.LicenseLogic.p_BearingDatabaseOption)
            {
                MessageBox.Show(_ResManager.GetString("String118", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n") + Environment.NewLine + _ResManager.GetString("String119", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n"), _ResManager.GetString("String101", Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                return;
            }

            Bearing.Bearing bearing = SelectedBearing;
            if (bearing != null)
            {
                string _Recherche = System.Text.RegularExpressions.Regex.Match(bearing.Reference, "[0-9_@.\\/#&+-]+").Value;

                using Bearing.frmBearingFaultFreq _FrmBearingFaultFreq = new Bearing.frmBearingFaultFreq(_Recherche, Bearing.BearingBusinessLogic.BearingType.btFaultFrequency);

                if (_FrmBearingFaultFreq.ShowDialog() == DialogResult.OK)
                {
                    Bearing.Bearing objSelectedBearing = _FrmBearingFaultFreq.SelectedBearing();
                    if (objSelectedBearing != null)
                    {

                        // Refreshes the shared bearing cache after the dialog, as the lubrication
                        // pickers do, before the choice is linked.
                        Bearing.BearingBusinessLogic.RefreshBearingListCache();

                        //select fault frequency
                        LinkedBearingFaultFreqTxt.Tag = objSelectedBearing;
                        // Setting Text raises LinkedBearingFaultFreqTxt_ValueChanged, which
                        // rechecks the match against the lubrication bearing.
                        LinkedBearingFaultFreqTxt.Text = objSelectedBearing.DisplayName;

                        m_OnBearingChange?.Invoke(objSelectedBearing);
                    }
                }
            }
        }

        /// <summary>
        /// Alternative lubrication-bearing picker, opened with Shift. It starts on the current
        /// bearing's ID and, on OK, refreshes the cache and reloads comboBearing with the choice
        /// selected.
        /// </summary>
        private void SelectBearingNewForm()
        {
            int? bearingId = null;

            Bearing.Bearing bearing = SelectedBearing;
            if (bearing != null)
            {
                bearingId = bearing.BearingID;
            }
            using Bearing.frmBearingFaultFreq _FrmBearing = new Bearing.frmBearingFaultFreq(bearingId, Bearing.BearingBusinessLogic.BearingType.btLubrication);

            if (_FrmBearing.ShowDialog() == DialogResult.OK)
            {
                Bearing.Bearing objSelectedBearing = _FrmBearing.SelectedBearing();
                if (objSelectedBearing != null)
                {
                    comboBearing.Appearance.ResetBackColor();
                    txtBearingRotatingSpeed.Appearance.ResetBorderColor();

                    //refresh cache
                    Bearing.BearingBusinessLogic.RefreshBearingListCache();

                    //refresh list
                    LoadBearing_LUBEList(objSelectedBearing.BearingID);
                }
            }
        }
        #endregion

        /// <summary>
        /// A new rate recalculates the default quantity and discards any manual quantity.
        /// </summary>
        private void ucReplenishment_ValueChanged(object sender, EventArgs e)
        {
            SetGreaseQtyFromGram(SelectedBearing);
        }

        /// <summary>
        /// Speed feeds both churning time (through n·dm) and the acquisition-time list. Both are
        /// recomputed on every change, including when the loaders set the speed.
        /// </summary>
        private void txtBearingRotatingSpeed_ValueChanged(object sender, EventArgs e)
        {
            txtChurningTime.Value = GetChurningTime(GetSpeed());

            setAcquisitionTime(txtBearingRotatingSpeed.Value);
        }

        /// <summary>
        /// The label mirrors the editor's text. The mismatch flag is raised when both a lubrication
        /// bearing and a linked bearing exist and IsBearingReferenceEquivalent reports that their
        /// references differ.
        /// </summary>
        private void LinkedBearingFaultFreqTxt_ValueChanged(object sender, EventArgs e)
        {
            LinkedBearingFaultFreqLbl.Text = LinkedBearingFaultFreqTxt.Text;
            ResetBearingSyncError();

            //check if fault frequency is syncrhonized

            Bearing.Bearing bearing = SelectedBearing;
            if (bearing != null && LinkedBearingFaultFreqTxt.Tag != null && !Bearing.BearingBusinessLogic.IsBearingReferenceEquivalent(bearing.Reference, (LinkedBearingFaultFreqTxt.Tag as Bearing.Bearing).Reference))
            {
                SetBearingSyncError();
            }
        }

        /// <summary>
        /// Builds the two acquisition-time choices, a minimum and a recommended time, from the
        /// rotating speed; a null speed keeps the defaults 4 and 2. The recommended time falls in
        /// steps as speed rises. The minimum is 60 / speed × 7, truncated and kept between 2 and
        /// the recommended time. Examples: speed 100 gives 4 and 20; speed 5 gives 84, capped to
        /// 80; speed 3000 gives 0, raised to 2, with 5 recommended.
        /// </summary>
        private void setAcquisitionTime(object rotatingSpeed)
        {
            List<CategoryHelper.AcquisitionTime> _AcquisitionTimeList = new List<CategoryHelper.AcquisitionTime>();
            _recommended_acquisition_time = 4;
            _minimum_acquisition_time = 2;
            if (rotatingSpeed != null)
            {

                double dRotatingSpeed = Convert.ToDouble(rotatingSpeed);
                double tempAcquisitionTime = (60 / dRotatingSpeed) * 7;
                _minimum_acquisition_time = (int)tempAcquisitionTime;

                // Bands include their upper edge and are checked in order, so a speed of 9.5 lands
                // in the ≤24 band and gets 60.
                if (dRotatingSpeed <= 9)
                {
                    _recommended_acquisition_time = 80;
                }
                else if (dRotatingSpeed <= 24)
                {
                    _recommended_acquisition_time = 60;
                }
                else if (dRotatingSpeed <= 49)
                {
                    _recommended_acquisition_time = 45;
                }
                else if (dRotatingSpeed <= 74)
                {
                    _recommended_acquisition_time = 35;
                }
                else if (dRotatingSpeed <= 99)
                {
                    _recommended_acquisition_time = 25;
                }
                else if (dRotatingSpeed <= 249)
                {
                    _recommended_acquisition_time = 20;
                }
                else if (dRotatingSpeed <= 499)
                {
                    _recommended_acquisition_time = 15;
                }
                else if (dRotatingSpeed <= 749)
                {
                    _recommended_acquisition_time = 12;
                }
                else if (dRotatingSpeed <= 999)
                {
                    _recommended_acquisition_time = 9;
                }
                else if (dRotatingSpeed <= 1499)
                {
                    _recommended_acquisition_time = 7;
                }
                else if (dRotatingSpeed <= 1999)
                {
                    _recommended_acquisition_time = 6;
                }
                else if (dRotatingSpeed <= 3000)
                {
                    _recommended_acquisition_time = 5;
                }
                else
                {
                    _recommended_acquisition_time = 4;
                }

                if (_minimum_acquisition_time < 2)
                {
                    _minimum_acquisition_time = 2;
                }

                if(_minimum_acquisition_time > _recommended_acquisition_time)
                {
                    _minimum_acquisition_time = _recommended_acquisition_time;
                }

            }



            // The minimum entry is tagged red and the recommended one green; the owner-drawn combo
            // draws only their names.
            _AcquisitionTimeList.Add(new CategoryHelper.AcquisitionTime(_ResManager.GetString("String94", Base_Classes.BLShared.CurrentUICulture), _minimum_acquisition_time, Color.Red));
            _AcquisitionTimeList.Add(new CategoryHelper.AcquisitionTime(_ResManager.GetString("String95", Base_Classes.BLShared.CurrentUICulture), _recommended_acquisition_time, Color.Green));

            // A fresh BindingList is bound on each call. DisplayMember and ValueMember are set
            // after the data source, so the combo's SelectedValue maps to AcquisitionTime.Value.
            bindingList = new BindingList<CategoryHelper.AcquisitionTime>(_AcquisitionTimeList);
            cbAcquisitionTime.DataSource = bindingList;
            cbAcquisitionTime.DisplayMember = "DisplayName";
            cbAcquisitionTime.ValueMember = "Value";
        }

        /// <summary>
        /// Maps n·dm from GetSpeed to a churning time in bands: below 46000 gives 22, values up to
        /// 76000 step down to 10, and anything above gives 9. A null speed also gives 9. Example:
        /// 70000 is not below 70000 but is at most 76000, so it gives 10.
        /// </summary>
        private int GetChurningTime(int? speed)
        {
            if (speed != null)
            {
                if (speed < 46000)
                {
                    return 22;
                }
                else if (speed < 52000)
                {
                    return 20;
                }
                else if (speed < 58000)
                {
                    return 18;
                }
                else if (speed < 64000)
                {
                    return 16;
                }
                else if (speed < 70000)
                {
                    return 12;
                }
                else if (speed <= 76000)
                {
                    return 10;
                }
                else
                {
                    return 9;
                }
            }
            return 9;
        }

        /// <summary>
        /// Draws each item's DisplayName in the system text colour over the standard background.
        /// Index -1 (no item) gets only the background, and nothing is drawn in the designer.
        /// </summary>
        private void cbAcquistionTime_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (!(DesignMode))
            {
                e.DrawBackground();
                ComboBox cBox = (ComboBox)sender;
                if (e.Index == -1)
                {
                    return;
                }
                string text = ((CategoryHelper.AcquisitionTime)cBox.Items[e.Index]).DisplayName;
                e.Graphics.DrawString(text, cBox.Font, new SolidBrush(SystemColors.ControlText), e.Bounds.X, e.Bounds.Y);
            }
        }

        /// <summary>
        /// The designer wires this to cbAcquisitionTime.Validating, not to txtAcquisitionTime.
        /// Cancelling keeps focus on the combo, and the value is then forced up to the minimum.
        /// Convert.ToInt32 of an empty value is 0, so an empty editor fails whenever the minimum is
        /// above 0. A hidden combo (the point's sensor is no LUBEsense) or one the user never
        /// entered is not checked: Windows validates no hidden control and no control that never
        /// had the focus, Mono validates every child when the form closes.
        /// </summary>
        private void txtAcquisitionTime_Validating(object sender, CancelEventArgs e)
        {
            if (cbAcquisitionTime.Visible && _acquisitionTimeEntered && Convert.ToInt32(txtAcquisitionTime.Value) < _minimum_acquisition_time)
            {
                e.Cancel = true;
                MessageBox.Show(_ResManager.GetString("String97", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n"),
                    _ResManager.GetString("String96", Base_Classes.BLShared.CurrentUICulture),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtAcquisitionTime.Value = _minimum_acquisition_time;
            }
        }

        /// <summary>
        /// Fires only for user selections, not when SelectedValue is set in code, so the loaders'
        /// stored time is not overwritten here. The chosen entry's Value is copied into the numeric
        /// editor, which is what gets saved.
        /// </summary>
        private void cbAcquisitionTime_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedItem != null)
            {
                CategoryHelper.AcquisitionTime _AcquisitionTime = (CategoryHelper.AcquisitionTime)((ComboBox)sender).SelectedItem;
                txtAcquisitionTime.Value = _AcquisitionTime.Value;
            }
        }

        /// <summary>
        /// Widens the drop-down list to twice the combo's width, floored: a 75-pixel combo gets a
        /// 150-pixel list.
        /// </summary>
        private void cbAcquisitionTime_DropDown(object sender, EventArgs e)
        {
            cbAcquisitionTime.DropDownWidth = (int)Math.Floor(cbAcquisitionTime.Width * 2.0);
        }

        /// <summary>
        /// Moving focus to the numeric editor takes it away from the combo, which raises the
        /// combo's Validating check against the minimum.
        /// </summary>
        private void cbAcquisitionTime_DropDownClosed(object sender, EventArgs e)
        {
            txtAcquisitionTime.Focus();
        }

        /// <summary>
        /// Works only with a bearing selected. Tag "1" opens the quantity dialog seeded with the
        /// displayed value; tag "2" restores the calculated quantity.
        /// </summary>
        private void txtGreaseQty_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (comboBearing.Value != null)
            {
                if (Convert.ToInt16(e.Button.Tag) == 1)
                {

                    // The gun output is read from the gun list again rather than taken from
                    // _GGOInGram.
                    double? greaseGunOutput = GetGreaseGunOutputInGram();
                    if (greaseGunOutput != null)
                    {
                        frmGreaseQty _FrmGreaseQty = new frmGreaseQty(Convert.ToDouble(txtGreaseQty.Value));
                        if (_FrmGreaseQty.ShowDialog() == DialogResult.OK)
                        {
                            // The entered grams are divided by the gun output, multiplied back and
                            // floored, which floors the entered grams, except that 0 becomes one
                            // shot's worth. Example: 10.7 g at 1.5 g is about 7.13 shots, giving
                            // 10 g; 0 g gives 1 shot and 1 g.
                            double tmpCalculatedGreaseNbShot = _FrmGreaseQty.GetGreaseQtyInGram() / Convert.ToDouble(greaseGunOutput);
                            if (tmpCalculatedGreaseNbShot == 0)
                                tmpCalculatedGreaseNbShot = 1;
                            SetGreaseQtyFromGram(SelectedBearing, Convert.ToInt32(Math.Floor(tmpCalculatedGreaseNbShot * Convert.ToDouble(greaseGunOutput))), true);
                        }
                    }
                }
                else
                {
                    // Restore recalculates from bearing, gun and rate, drops the manual quantity
                    // and re-enables ucReplenishment.
                    SetGreaseQtyFromGram(SelectedBearing);
                }
            }
        }

        /// <summary>
        /// Single switch for whether the gun is usable. False shows an error message, disables the
        /// bearing, acquisition-time, grease-quantity and replenishment inputs, and notifies
        /// m_OnValidation. True enables them again and notifies.
        /// </summary>
        private void CheckGreaseGun(bool _ValideGGO)
        {
            if (_ValideGGO == false)
            {
                MessageBox.Show(_ResManager.GetString("String98", Base_Classes.BLShared.CurrentUICulture)
                                + Environment.NewLine + _ResManager.GetString("String99", Base_Classes.BLShared.CurrentUICulture)
                                , _ResManager.GetString("String68", Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Error);
                comboBearing.Enabled = false;
                txtAcquisitionTime.Enabled = false;
                txtGreaseQty.Enabled = false;
                ucReplenishment.Enabled = false;

                m_OnValidation?.Invoke(false);
            }
            else
            {
                comboBearing.Enabled = true;
                txtAcquisitionTime.Enabled = true;
                txtGreaseQty.Enabled = true;
                ucReplenishment.Enabled = true;
                m_OnValidation?.Invoke(true);
            }
        }

        /// <summary>
        /// Default grease quantity in grams, rounded down to a whole number of gun shots. Shots =
        /// floor(OuterDiameter × Width × rate / gun output), at least 1; grams = floor(shots ×
        /// output), at least 1. Example: diameter 100, width 25, rate 0.005 and output 1.5 give
        /// 12.5 / 1.5 = 8.33, so 8 shots and 12 g; rate 0.002 gives 3 shots and 4 g. Needs a
        /// bearing, a positive output and a selected rate.
        /// </summary>
        private int? GetMaxGreaseQtyInGram(Bearing.Bearing bearing)
        {
            if (bearing != null && _GGOInGram.HasValue && Convert.ToDouble(_GGOInGram) > 0.0)
            {
                CategoryHelper.Replenishment replenishment = (CategoryHelper.Replenishment)ucReplenishment.SelectedItem.ListObject;

                int calculatedGreaseNbShot = (int)Math.Floor(Convert.ToDouble(bearing.OuterDiameter) * Convert.ToDouble(bearing.Width) * replenishment.Value / Convert.ToDouble(_GGOInGram));
                if (calculatedGreaseNbShot == 0)
                    calculatedGreaseNbShot = 1;

                int tempGreaseQtyInGram = (int)Math.Floor(calculatedGreaseNbShot * Convert.ToDouble(_GGOInGram));
                if (tempGreaseQtyInGram == 0)
                    tempGreaseQtyInGram = 1;
                return tempGreaseQtyInGram;
            }
            else
            {
                // With no bearing or no usable gun, the stored quantity is cleared as well, so
                // CalculatedGreaseQtyInGram reads 0 afterwards.
                _CalculatedGreaseQtyInGram = null;
                return null;
            }
        }

        /// <summary>
        /// Central recalculation. When manual_qty is given, it replaces the calculated grams and
        /// ucReplenishment is disabled; otherwise the calculated value is used and the rate stays
        /// editable. Nothing on screen changes when no quantity can be calculated. The result fills
        /// txtGreaseQty in the display unit, the shot counts and the recommendation text.
        /// </summary>
        private void SetGreaseQtyFromGram(Bearing.Bearing bearing, int? manual_qty = null, bool manualGreaseQty = false)
        {
            _manualGreaseQty = manualGreaseQty;
            int? temp = GetMaxGreaseQtyInGram(bearing);

            if (temp != null)
            {
                int? _default;
                if (manual_qty == null)
                {
                    _default = temp;
                    ucReplenishment.Enabled = true;
                }
                else
                {
                    _default = manual_qty;
                    ucReplenishment.Enabled = false;
                }
                if (_default != null)
                {
                    _CalculatedGreaseQtyInGram = Convert.ToInt32(_default);
                    _CalculatedGreaseQtyInUnit = Measurement.MeasurementBusinessLogic.ConvertGreaseValue(Convert.ToInt32(_default));


                    txtGreaseQty.Value = _CalculatedGreaseQtyInUnit;

                    setGreaseNbShot();

                    // The recommendation is a third of the quantity, at least 1 g: 12 g gives 3.96
                    // g, while 2 g gives 0.66 g, raised to 1.
                    _MaxGreaseGunOutputInGram = Convert.ToDouble(_CalculatedGreaseQtyInGram) * 0.33;
                    if (_MaxGreaseGunOutputInGram < 1)
                        _MaxGreaseGunOutputInGram = 1;
                    labelRecommendation.Text = string.Format(_ResManager.GetString("String91", Base_Classes.BLShared.CurrentUICulture), Measurement.MeasurementBusinessLogic.ConvertGreaseValueStr(Convert.ToDouble(_MaxGreaseGunOutputInGram)), Sensor.SensorBusinessLogic.GreaseMeasureUnit());


                    //if custom qty
                    txtGreaseQty.Appearance.Reset();
                    // Italic and underlined marks a quantity that came from the dialog or differs
                    // from the calculation; bold green marks the calculated default. A stored
                    // quantity equal to the calculation is therefore shown as calculated.
                    if (_manualGreaseQty || _default != temp)
                    {
                        txtGreaseQty.Appearance.FontData.Italic = Infragistics.Win.DefaultableBoolean.True;
                        txtGreaseQty.Appearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.True;
                    }
                    else
                    {
                        txtGreaseQty.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        txtGreaseQty.Appearance.ForeColor = Color.Green;
                    }
                }
                else
                {
                    labelRecommendation.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Fills the total shot count and then the per-step counts. When the total cannot be
        /// computed, all four editors keep their previous values.
        /// </summary>
        private void setGreaseNbShot()
        {
            int? maxGreaseNbShot = GetMaxGreaseNbShot();

            if (maxGreaseNbShot != null)
            {
                txtGreaseNbShot.Value = maxGreaseNbShot;
                setNbShots();
            }
        }

        /// <summary>
        /// Total shots = quantity / gun output, rounded. Math.Round rounds ties to even, so 2.5
        /// shots becomes 2. Example: 12 g at 1.5 g is 8 shots.
        /// </summary>
        private int? GetMaxGreaseNbShot()
        {
            if (_GGOInGram.HasValue && _CalculatedGreaseQtyInGram.HasValue && Convert.ToDouble(_GGOInGram) > 0.0)
            {
                return Convert.ToInt32(Math.Round(Convert.ToDouble(_CalculatedGreaseQtyInGram) / Convert.ToDouble(_GGOInGram)));
            }
            return null;
        }

        private void setNbShots()
        {
            txtNbShotStep1.Value = GetStepNbShot(1);
            txtNbShotStep2.Value = GetStepNbShot(2);
            txtNbShotOtherStep.Value = GetStepNbShot(0);
        }

        /// <summary>
        /// Shots for one step: 25 % of the quantity for step 1, 15 % for step 2 and 10 % for any
        /// other value, divided by the gun output, floored and at least 1. Example: 12 g at 1.5 g
        /// gives 2, then 1.2 → 1 and 0.8 → 1. Without a quantity or a positive output it returns 1.
        /// </summary>
        private int GetStepNbShot(int step) //passage step:=0 (step=0 --> "other" steps) step:=1 (step1) step:=2 (step2)
        {
            int calculatedGreaseNbShot = 1;

            double calculationFactor = 1.0;

            if (_GGOInGram.HasValue && _CalculatedGreaseQtyInGram.HasValue && Convert.ToDouble(_GGOInGram) > 0.0)
            {
                if (step == 1)
                {
                    calculationFactor = 0.25 / Convert.ToDouble(_GGOInGram);
                }
                else if (step == 2)
                {
                    calculationFactor = 0.15 / Convert.ToDouble(_GGOInGram);
                }
                else
                {
                    calculationFactor = 0.1 / Convert.ToDouble(_GGOInGram);
                }

                calculatedGreaseNbShot = (int)Math.Floor(Convert.ToDouble(_CalculatedGreaseQtyInGram) * calculationFactor);

                if (calculatedGreaseNbShot < 1)
                {
                    calculatedGreaseNbShot = 1;
                }
            }
            return calculatedGreaseNbShot;
        }

        /// <summary>
        /// The bearing object bound to the selected comboBearing entry, or null when none is
        /// selected.
        /// </summary>
        public Bearing.Bearing SelectedBearing
        {
            get
            {
                if (comboBearing.SelectedItem != null)
                {
                    return comboBearing.SelectedItem.ListObject as Bearing.Bearing;
                }
                return null;
            }
        }

        private int? GetSpeed()
        {
            Bearing.Bearing bearing = SelectedBearing;
            if (bearing != null && txtBearingRotatingSpeed.Value != null)
            {
                // The mean diameter times the speed (n·dm). With OuterDiameter 100, InnerDiameter
                // 40 and speed 1000: (100 + 40) / 2 × 1000 = 70000.
                // Returns null when no bearing or no speed is set.
                return (int)Math.Floor((Convert.ToDouble(bearing.OuterDiameter) + Convert.ToDouble(bearing.InnerDiameter)) / 2 * Convert.ToDouble(txtBearingRotatingSpeed.Value));
            }
            else
                return null;
        }

        /// <summary>
        /// Shows the lubrication bearing information dialog modally, owned by this control.
        /// </summary>
        private void BearingInfoBtn_Click(object sender, EventArgs e)
        {
            frmLubeBearingInformation _FrmLubeBearingInformation = new frmLubeBearingInformation();

            _FrmLubeBearingInformation.ShowDialog(this);
        }

        #region Public Properties

        /// <summary>
        /// Speed as entered, or null when the editor is empty.
        /// </summary>
        public double? SelectedBearingRotatingSpeed
        {
            get
            {
                if (txtBearingRotatingSpeed.Value != null)
                {
                    return Convert.ToDouble(txtBearingRotatingSpeed.Value);
                }
                return null;
            }
        }

        /// <summary>
        /// The getter reads the link stored in the text editor's Tag. The setter ignores null, so
        /// it cannot remove a link, and unlike SetBearingFF it does not notify m_OnBearingChange.
        /// </summary>
        public Bearing.Bearing FaultFrequenceyBearing
        {
            get
            {
                return (LinkedBearingFaultFreqTxt.Tag as Bearing.Bearing);
            }
            set
            {
                if (value != null)
                {
                    LinkedBearingFaultFreqTxt.Tag = value;
                    LinkedBearingFaultFreqTxt.Text = value.DisplayName;
                }
            }
        }
        

        /// <summary>
        /// Data value of the selected grease entry, which is its GreaseID.
        /// </summary>
        public int? SelectedGreaseId
        {
            get
            {
                if (cmbGreaseType.SelectedItem != null && cmbGreaseType.SelectedItem.DataValue != null)
                {
                    return Convert.ToInt32(cmbGreaseType.SelectedItem.DataValue);
                }
                return null;
            }
        }

        /// <summary>
        /// Data value of the selected gun entry, which is its GreaseGunID.
        /// </summary>
        public int? SelectedGreaseGunId
        {
            get
            {
                if (cmbGreaseGunType.SelectedItem != null && cmbGreaseGunType.SelectedItem.DataValue != null)
                {
                    return Convert.ToInt32(cmbGreaseGunType.SelectedItem.DataValue);
                }
                return null;
            }
        }

        /// <summary>
        /// This and the three step properties read the read-only editors filled by setGreaseNbShot
        /// and setNbShots.
        /// </summary>
        public int? SelectedMaxGreaseShot
        {
            get
            {
                if (txtGreaseNbShot.Value != null)
                {
                    return Convert.ToInt32(txtGreaseNbShot.Value);
                }
                return null;
            }
        }

        public int? SelectedNbShotStep1
        {
            get
            {

                if (txtNbShotStep1.Value != null)
                {
                    return Convert.ToInt32(txtNbShotStep1.Value);
                }
                return null;
            }
        }
        public int? SelectedNbShotStep2
        {
            get
            {

                if (txtNbShotStep2.Value != null)
                {
                    return Convert.ToInt32(txtNbShotStep2.Value);
                }
                return null;
            }
        }

        public int? SelectedNbShotOtherStep
        {
            get
            {

                if (txtNbShotOtherStep.Value != null)
                {
                    return Convert.ToInt32(txtNbShotOtherStep.Value);
                }
                return null;
            }
        }

        /// <summary>
        /// ID of the selected replenishment entry, 0 or 1. It relies on an entry being selected,
        /// which InitializeComponents sets up.
        /// </summary>
        public int? SelectedReplenishment
        {
            get
            {
                return ((CategoryHelper.Replenishment)ucReplenishment.SelectedItem.ListObject).ID;
            }
        }

        /// <summary>
        /// Reads the numeric editor, not the combo; the combo only copies its selection into the
        /// editor.
        /// </summary>
        public int? SelectedAcquisitionTime
        {
            get
            {
                if (txtAcquisitionTime.Value != null)
                {
                    return Convert.ToInt32(txtAcquisitionTime.Value);
                }
                return null;
            }
        }

        /// <summary>
        /// Either calculated from n·dm or, when no bearing is stored, the churning time set by the
        /// loaders.
        /// </summary>
        public int? SelectedChurningTime
        {
            get
            {
                if (txtChurningTime.Value != null)
                {
                    return Convert.ToInt32(txtChurningTime.Value);
                }
                return null;
            }
        }

        /// <summary>
        /// Returns 0 when no quantity has been calculated, since Convert.ToInt32 of a null value
        /// gives 0.
        /// </summary>
        public int CalculatedGreaseQtyInGram
        {
            get
            {
                return Convert.ToInt32(_CalculatedGreaseQtyInGram);
            }
        }

        /// <summary>
        /// Checked index of the two-item option set; the loaders store it back unchanged.
        /// </summary>
        public int LubeSaveSignalMode
        {
            get
            {
                return ultraOptionSet.CheckedIndex;
            }
        }

        #endregion

        /// <summary>
        /// Looks up the output of the selected gun each time it is called. A gun with no output
        /// gives 0, and no selection gives null.
        /// </summary>
        private double? GetGreaseGunOutputInGram()
        {
            if (cmbGreaseGunType.SelectedItem != null && cmbGreaseGunType.SelectedItem.DataValue != null)
            {
                GreaseGun.GreaseGun _GreaseGun = GreaseGun.GreaseGunBusinessLogic.FindGreaseGun(Convert.ToInt32(cmbGreaseGunType.SelectedItem.DataValue));

                return Convert.ToDouble(_GreaseGun.AmountOfGreaseHalfStroke);
            }
            else
                return null;
        }

        /// <summary>
        /// Writes the current selections into _Category. BearingID and BearingFaultFreqID are
        /// written only when a bearing or link exists, so earlier values on _Category remain
        /// otherwise; the other fields are overwritten on each call.
        /// </summary>
        public void CopySettingsLUBESense(CategoryDetail _Category)
        {
            Bearing.Bearing bearing = SelectedBearing;
            _Category.GreaseId = SelectedGreaseId;
            _Category.GreaseGunId = SelectedGreaseGunId;
            if (bearing != null)
            {
                _Category.BearingID = Convert.ToInt32(bearing.BearingID);
            }
            _Category.BearingRotatingSpeed = SelectedBearingRotatingSpeed;
            _Category.Replenishment = SelectedReplenishment;

            _Category.Recordtime = SelectedAcquisitionTime;
            if (LinkedBearingFaultFreqTxt.Tag != null)
            {
                _Category.BearingFaultFreqID = (LinkedBearingFaultFreqTxt.Tag as Bearing.Bearing).BearingID;
            }
        }

        /// <summary>
        /// Applies copied settings the way LoadCategoryLUBEsense does, with three differences. It
        /// marks and sets txtBearingRotatingSpeed2, a speed editor owned by the caller, alongside
        /// this control's own editor. It also restores the linked fault-frequency bearing. It
        /// leaves replenishment and the signal mode unchanged.
        /// </summary>
        public void PasteSettingsLUBESense(CategoryDetail _Category, Infragistics.Win.UltraWinEditors.UltraNumericEditor txtBearingRotatingSpeed2)
        {
            #region LUBEsense Setting

            if (_Category.GreaseId != null)
            {
                cmbGreaseType.Value = Grease.GreaseBusinessLogic.FindGrease(_Category.GreaseId.Value).GreaseID;
                cmbGreaseType.Appearance.ResetBackColor();
            }
            else
            {
                cmbGreaseType.Appearance.BackColor = Color.Red;
            }

            if (_Category.BearingID != null)
            {
                var lube_bearing = Bearing.BearingBusinessLogic.FindBearing(Bearing.BearingBusinessLogic.BearingType.btLubrication, _Category.BearingID.Value);
                if (lube_bearing != null)
                {
                    comboBearing.Value = lube_bearing.BearingID;
                }
                comboBearing.Appearance.ResetBackColor();
                txtBearingRotatingSpeed2.Appearance.ResetBorderColor();
            }
            else
            {
                txtChurningTime.Value = Convert.ToInt32(_Category.ChurningTime);
                comboBearing.Appearance.BackColor = Color.Red;
                txtBearingRotatingSpeed2.Appearance.BorderColor = Color.Red;
            }

            if (_Category.BearingRotatingSpeed != null)
            {
                txtBearingRotatingSpeed2.Value = Convert.ToDouble(_Category.BearingRotatingSpeed);
                // Setting this control's editor raises txtBearingRotatingSpeed_ValueChanged, so
                // churning and acquisition times follow the pasted speed.
                txtBearingRotatingSpeed.Value = Convert.ToDouble(_Category.BearingRotatingSpeed);

                setAcquisitionTime(txtBearingRotatingSpeed.Value);
            }

            if (_Category.GreaseGunId != null)
            {
                cmbGreaseGunType.Appearance.ResetBackColor();
                cmbGreaseGunType.Value = GreaseGun.GreaseGunBusinessLogic.FindGreaseGun(_Category.GreaseGunId.Value).GreaseGunID;
            }
            else
            {
                cmbGreaseGunType.Appearance.BackColor = Color.Red;
            }

            txtAcquisitionTime.Value = _Category.Recordtime;
            cbAcquisitionTime.SelectedValue = _Category.Recordtime;

            if (_Category.MaxGreaseQty.HasValue)
            {
                SetGreaseQtyFromGram(SelectedBearing, Convert.ToInt32(_Category.MaxGreaseQty));
            }

            #endregion

            // A stored link ID not found in the fault-frequency catalogue keeps the current link.
            if (_Category.BearingFaultFreqID.HasValue)
            {
                Bearing.Bearing objBearing = Bearing.BearingBusinessLogic.FindBearing(Bearing.BearingBusinessLogic.BearingType.btFaultFrequency, _Category.BearingFaultFreqID.Value);
                if (objBearing != null)
                {
                    LinkedBearingFaultFreqTxt.Tag = objBearing;
                    LinkedBearingFaultFreqTxt.Text = objBearing.DisplayName;
                }
            }
        }


        /// <summary>
        /// Warns when the gun's half-stroke output exceeds the recommendation, a third of the
        /// grease quantity. Example: 12 g gives 3.96 g, so a 5 g gun is refused. Returns true when
        /// no gun is selected or no recommendation has been computed yet.
        /// </summary>
        private bool CheckGreaseGunOutput()
        {
            if (cmbGreaseGunType.SelectedItem != null)
            {
                GreaseGun.GreaseGun _GreaseGun = GreaseGun.GreaseGunBusinessLogic.FindGreaseGun(Convert.ToInt32(cmbGreaseGunType.SelectedItem.DataValue));

                if (_MaxGreaseGunOutputInGram != null && _GreaseGun.AmountOfGreaseHalfStroke > Convert.ToDouble(_MaxGreaseGunOutputInGram))
                {
                    MessageBox.Show(_ResManager.GetString("String100", Base_Classes.BLShared.CurrentUICulture) + Environment.NewLine, _ResManager.GetString("String101", Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                return true;
            }
            return true;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, each with its own message:
        /// gun output against the recommendation, grease, gun, bearing, a non-zero gun output, a
        /// non-zero acquisition time, a non-zero speed, and the acquisition-time minimum. A Yes/No
        /// prompt follows when the linked bearing does not match; only No fails, and Yes saves
        /// despite the mismatch.
        /// </summary>
        public bool ValidatedLubeDataBeforeSave()
        {
            if (CheckGreaseGunOutput())
            {
                if (cmbGreaseType.Value == null)
                {
                    cmbGreaseType.Focus();
                    MessageBox.Show(_ResManager.GetString("String84", Base_Classes.BLShared.CurrentUICulture), _ResManager.GetString("String83", Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if (cmbGreaseGunType.Value == null)
                {
                    cmbGreaseGunType.Focus();
                    MessageBox.Show( _ResManager.GetString("String90", Base_Classes.BLShared.CurrentUICulture), _ResManager.GetString("String89", Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if (comboBearing.Value == null)
                {
                    MessageBox.Show(_ResManager.GetString("String92", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n"), _ResManager.GetString("String93", Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                GreaseGun.GreaseGun _GreaseGun = GreaseGun.GreaseGunBusinessLogic.FindGreaseGun(Convert.ToInt32(cmbGreaseGunType.SelectedItem.DataValue));
                if (_GreaseGun.AmountOfGreaseHalfStroke == null || _GreaseGun.AmountOfGreaseHalfStroke == 0.0)
                {
                    MessageBox.Show(_ResManager.GetString("String88", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n"), _ResManager.GetString("String87", Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if (Convert.ToInt32(txtAcquisitionTime.Value) == 0)
                {
                    // Also reached for an empty editor, since Convert.ToInt32 of null gives 0.
                    txtAcquisitionTime.Focus();
                    MessageBox.Show(_ResManager.GetString("String110", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n"), _ResManager.GetString("String96", Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if (Convert.ToInt32(txtBearingRotatingSpeed.Value) == 0)
                {
                    // Reached for an empty speed or any speed up to 0.5, since Convert.ToInt32
                    // rounds to the nearest integer with ties to even.
                    txtBearingRotatingSpeed.Focus();
                    MessageBox.Show(_ResManager.GetString("String111", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n"), _ResManager.GetString("String112", Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else if (Convert.ToInt32(txtAcquisitionTime.Value) < _minimum_acquisition_time)
                {
                    // Same minimum check as the Validating handler, applied here even if the combo
                    // was never entered.
                    txtAcquisitionTime.Focus();
                    MessageBox.Show(_ResManager.GetString("String97", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n"),
                                   _ResManager.GetString("String96", Base_Classes.BLShared.CurrentUICulture),
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                else
                {
                    if (comboBearing.Value != null && LinkedBearingFaultFreqTxt.Tag != null && !Bearing.BearingBusinessLogic.IsBearingReferenceEquivalent(SelectedBearing.Reference, (LinkedBearingFaultFreqTxt.Tag as Bearing.Bearing).Reference))
                    {
                        if (MessageBox.Show(_ResManager.GetString("String133", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n") + Environment.NewLine + _ResManager.GetString("String135", Base_Classes.BLShared.CurrentUICulture).Replace("\\n", "\n"), _ResManager.GetString("String134", Base_Classes.BLShared.CurrentUICulture), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                            return false;
                    }

                    return true;
                }
            }
            else
            {
                // After the gun-output warning, focus goes to the gun combo so another gun can be
                // chosen.
                cmbGreaseGunType.Focus();
                return false;
            }
        }

        /// <summary>
        /// Upper limit of the acquisition-time editor; the host can change it from the designer's
        /// 80.
        /// </summary>
        public int MaxAcquisitionTime
        {
            get
            {
                return Convert.ToInt32(txtAcquisitionTime.MaxValue);
            }
            set
            {
                txtAcquisitionTime.MaxValue = value;
            }
        }

        /// <summary>
        /// When called with disposing true, disposes the designer's component container, then the
        /// base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
