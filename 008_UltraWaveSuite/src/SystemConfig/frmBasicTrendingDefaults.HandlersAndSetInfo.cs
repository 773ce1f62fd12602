/*
 * Event handlers and loaders for the trending-defaults form. Picking a sensor group in the overlay
 * combo hides every overlay panel, calls SetLabelInfo and then shows only the panel that matches
 * the selected item's DataValue. The Set*Info methods share one set of group controls (grp1 to
 * grp5 and their editors) across all sensor types. Each method fills those controls from its own
 * settings array, loads captions through _ResManager in BLShared.CurrentUICulture, and stores the
 * settings entry in each control's Tag, so every reload replaces what the previous sensor type
 * left there. The remaining handlers keep the measurement "to" date no earlier than "from" and map
 * Escape, Enter and Ctrl+S to closing and saving.
 */
#region Using

using UltraWave_Suite;
using System;
using System.Resources;
using UltraWave_Suite.Base_Classes;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

#endregion

namespace UltraWave_Suite.SystemConfig
{
    public partial class frmBasicTrendingDefaults : Form
    {
        /// <summary>
        /// Every overlay panel is hidden first, so at most one is visible once the switch runs. A
        /// DataValue that matches no case leaves all seven hidden. For example, an item whose
        /// DataValue is "Vibration" shows only ultraPanelOverAccelero.
        /// </summary>
        private void uceOverSensorGroup_ValueChanged(object sender, EventArgs e)
        {
            this.ultraPanelOverlayUS.Visible = false;
            this.ultraPanelOverTemperature.Visible = false;
            this.ultraPanelOverRPM.Visible = false;
            this.ultraPanelOverMFL.Visible = false;
            this.ultraPanelOverHumidity.Visible = false;
            this.ultraPanelOverAccelero.Visible = false;
            this.ultraPanelOverlayLubeSense.Visible = false;

            SetLabelInfo();

            // The match is an exact, case-sensitive string comparison on DataValue.ToString(), not
            // on the item's display text, so the combo's data values must be spelled exactly as in
            // these cases.
            switch (this.uceOverSensorGroup.SelectedItem.DataValue.ToString())
            {
                case "Ultrasound":
                    this.ultraPanelOverlayUS.Visible = true;
                    break;
                case "Temperature":
                    this.ultraPanelOverTemperature.Visible = true;
                    break;
                case "RPM":
                    this.ultraPanelOverRPM.Visible = true;
                    break;
                case "MFL":
                    this.ultraPanelOverMFL.Visible = true;
                    break;
                case "Humidity":
                    this.ultraPanelOverHumidity.Visible = true;
                    break;
                case "Vibration":
                    this.ultraPanelOverAccelero.Visible = true;
                    break;
                case "LUBEsense":
                    this.ultraPanelOverlayLubeSense.Visible = true;
                    break;
            }
        }

        private void ucOverRmsShow_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = ucShowOverUSRMS.Checked;
        }

        private void ucOverPeakShow_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = ucShowOverUSPeak.Checked;
        }

        private void ucOverCrestShow_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = ucShowOverUSCrest.Checked;
        }

        /// <summary>
        /// The Y-axis maximum editor can be used only while its checkbox is ticked. Unticking it
        /// disables the editor but leaves its value unchanged.
        /// </summary>
        private void ucOverlayRMSY_CheckedChanged(object sender, EventArgs e)
        {
            this.unOverUSRMSY.Enabled = this.ucOverUSRMSY.Checked;
        }

        /// <summary>
        /// Same coupling as the RMS pair: the peak Y-maximum editor follows its checkbox's Checked
        /// state.
        /// </summary>
        private void ucOverlayPeakY_CheckedChanged(object sender, EventArgs e)
        {
            this.unOverUSPeakY.Enabled = this.ucOverUSPeakY.Checked;
        }

        /// <summary>
        /// Same coupling for the crest-factor Y-maximum editor.
        /// </summary>
        private void ucOverlayCFY_CheckedChanged(object sender, EventArgs e)
        {
            this.unOverUSCFY.Enabled = this.ucOverUSCFY.Checked;
        }

        #region Keyboard Events

        /// <summary>
        /// Escape is tested first, then Return, then Ctrl+S, so only one action runs per key press.
        /// Ctrl+S saves the overlay only while cmdSaveOlay is enabled, so the shortcut can't save
        /// when the button itself is unavailable. Any exception is rethrown as GARRALIAException
        /// with its message and this form's and handler's names.
        /// </summary>
        private void frmBasicTrendingDefaults_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                else if (e.KeyCode == Keys.Return)
                {
                    SaveMain(true);
                }
                else if ((e.Control && e.KeyCode == Keys.S) && cmdSaveOlay.Enabled)
                {
                    SaveOverlay();
                }
            }
            catch (Exception exp)
            {
                throw new GARRALIAException(exp.Message, "frmBasicTrendingDefaults", "frmBasicTrendingDefaults_KeyDown(object sender, KeyEventArgs e)");
            }
        }

        #endregion

        /// <summary>
        /// Any error from adjusting the "to" picker is logged at Error level and not rethrown, so
        /// the value change of the "from" picker itself still stands.
        /// </summary>
        private void dtpMesFrom_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                SetMinimumDate();
            }
            catch (Exception excp)
            {
                Log.Instance.LogMsg(excp.Message, Log.Level.Error);
                return;
            }
        }

        /// <summary>
        /// The "to" date is raised to the "from" date before the minimum is applied, so at the
        /// moment the new MinDate is set the current "to" value already meets it. Example: from =
        /// the 10th, to = the 5th gives to = the 10th and MinDate = the 10th; with to = the 20th,
        /// "to" keeps the 20th and only MinDate changes.
        /// </summary>
        private void SetMinimumDate()
        {
            try
            {
                if (this.dtpMesTo.DateTime < this.dtpMesFrom.DateTime)
                    this.dtpMesTo.DateTime = this.dtpMesFrom.DateTime;

                this.dtpMesTo.MinDate = this.dtpMesFrom.DateTime;
            }
            catch (Exception excp)
            {
                Log.Instance.LogMsg(excp.Message, Log.Level.Error);
                return;
            }
        }

        #region Ultrasound Methods

        /// <summary>
        /// Loads the ultrasound defaults into groups 1 to 4 and hides group 5. _USSettings must
        /// have at least four entries, because indexes 0 to 3 are read directly. The same editor
        /// controls are reused by every sensor type, so this overwrites whatever the last Set*Info
        /// call placed in them.
        /// </summary>
        private void SetUSInfo()
        {
            this.grp1.Visible = true;
            this.grp2.Visible = true;
            this.grp3.Visible = true;
            this.grp4.Visible = true;
            this.grp5.Visible = false;

            // Group 1
            #region US Group 1 Settings
            ucBtnGrp1.Checked = this._USSettings[0].Show;
            ucpColorGrp1.Color = this._USSettings[0].LineColor;
            ucLineStyleGrp1.Text = this._USSettings[0].LineType;
            ucPointStyleGrp1.Value = this._USSettings[0].PointType;
            nPointSizeGrp1.Value = this._USSettings[0].PointSize;

            // The Y maximum value is copied only when MaxY is set. Otherwise unMaxYGrp1 keeps its
            // previous value, which may come from another sensor type loaded earlier.
            ucMaxYGrp1.Checked = this._USSettings[0].MaxY;
            if (ucMaxYGrp1.Checked)
                unMaxYGrp1.Value = this._USSettings[0].MaxYValue;
            #endregion

            // Group 2
            #region US Group 2 Settings
            ucBtnGrp2.Checked = this._USSettings[1].Show;
            ucpColorGrp2.Color = this._USSettings[1].LineColor;
            ucLineStyleGrp2.Value = this._USSettings[1].LineType;
            ucPointStyleGrp2.Value = this._USSettings[1].PointType;
            nPointSizeGrp2.Value = this._USSettings[1].PointSize;

            // As in group 1, the maximum value is copied only when that entry's MaxY is true.
            ucMaxYGrp2.Checked = this._USSettings[1].MaxY;
            if (ucMaxYGrp2.Checked)
                unMaxYGrp2.Value = this._USSettings[1].MaxYValue;
            #endregion

            // Group 3
            #region US Group 3 Settings
            ucBtnGrp3.Checked = this._USSettings[2].Show;
            ucpColorGrp3.Color = this._USSettings[2].LineColor;
            ucLineStyleGrp3.Value = this._USSettings[2].LineType;
            ucPointStyleGrp3.Value = this._USSettings[2].PointType;
            nPointSizeGrp3.Value = this._USSettings[2].PointSize;

            ucMaxYGrp3.Checked = this._USSettings[2].MaxY;
            if (ucMaxYGrp3.Checked)
                unMaxYGrp3.Value = this._USSettings[2].MaxYValue;
            #endregion

            // Group 4
            #region US Group 4 Settings
            ucBtnGrp4.Checked = this._USSettings[3].Show;
            ucpColorGrp4.Color = this._USSettings[3].LineColor;
            ucLineStyleGrp4.Value = this._USSettings[3].LineType;
            ucPointStyleGrp4.Value = this._USSettings[3].PointType;
            nPointSizeGrp4.Value = this._USSettings[3].PointSize;

            ucMaxYGrp4.Checked = this._USSettings[3].MaxY;
            if (ucMaxYGrp4.Checked)
                unMaxYGrp4.Value = this._USSettings[3].MaxYValue;
            #endregion

            // Captions come from the resource manager in the current UI culture. Each group box
            // and its show checkbox use their own resource key.
            this.grp1.Text = _ResManager.GetString("z_grp1_US", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);
            this.ucBtnGrp1.Text = _ResManager.GetString("z_btn1_US", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);
            this.grp2.Text = _ResManager.GetString("z_grp2_US", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);
            this.ucBtnGrp2.Text = _ResManager.GetString("z_btn2_US", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);
            this.grp3.Text = _ResManager.GetString("z_grp3_US", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);
            this.ucBtnGrp3.Text = _ResManager.GetString("z_btn2_US", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);
            this.grp4.Text = _ResManager.GetString("z_grp4_US", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);
            this.ucBtnGrp4.Text = _ResManager.GetString("z_btn4_US", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);

            // All seven editors of a group get the same settings entry in Tag: index 0 for group 1
            // up to index 3 for group 4. This links each control to the entry it shows, and the
            // link is replaced when another sensor type is loaded.
            this.ucBtnGrp1.Tag = this._USSettings[0];
            this.ucpColorGrp1.Tag = this._USSettings[0];
            this.ucLineStyleGrp1.Tag = this._USSettings[0];
            this.ucPointStyleGrp1.Tag = this._USSettings[0];
            this.nPointSizeGrp1.Tag = this._USSettings[0];
            this.ucMaxYGrp1.Tag = this._USSettings[0];
            this.unMaxYGrp1.Tag = this._USSettings[0];

            this.ucBtnGrp2.Tag = this._USSettings[1];
            this.ucpColorGrp2.Tag = this._USSettings[1];
            this.ucLineStyleGrp2.Tag = this._USSettings[1];
            this.ucPointStyleGrp2.Tag = this._USSettings[1];
            this.nPointSizeGrp2.Tag = this._USSettings[1];
            this.ucMaxYGrp2.Tag = this._USSettings[1];
            this.unMaxYGrp2.Tag = this._USSettings[1];

            this.ucBtnGrp3.Tag = this._USSettings[2];
            this.ucpColorGrp3.Tag = this._USSettings[2];
            this.ucLineStyleGrp3.Tag = this._USSettings[2];
            this.ucPointStyleGrp3.Tag = this._USSettings[2];
            this.nPointSizeGrp3.Tag = this._USSettings[2];
            this.ucMaxYGrp3.Tag = this._USSettings[2];
            this.unMaxYGrp3.Tag = this._USSettings[2];

            this.ucBtnGrp4.Tag = this._USSettings[3];
            this.ucpColorGrp4.Tag = this._USSettings[3];
            this.ucLineStyleGrp4.Tag = this._USSettings[3];
            this.ucPointStyleGrp4.Tag = this._USSettings[3];
            this.nPointSizeGrp4.Tag = this._USSettings[3];
            this.ucMaxYGrp4.Tag = this._USSettings[3];
            this.unMaxYGrp4.Tag = this._USSettings[3];
        }

        #endregion

        #region Accelero Methods

        /// <summary>
        /// Same layout as the ultrasound loader, but reads _AcceleroSettings, which needs at least
        /// four entries (indexes 0 to 3). Group 5 stays hidden.
        /// </summary>
        private void SetAcceleroInfo()
        {
            this.grp1.Visible = true;
            this.grp2.Visible = true;
            this.grp3.Visible = true;
            this.grp4.Visible = true;
            this.grp5.Visible = false;

            // Group 1
            #region Accelero Group 1 Settings
            ucBtnGrp1.Checked = this._AcceleroSettings[0].Show;
            ucpColorGrp1.Color = this._AcceleroSettings[0].LineColor;
            ucLineStyleGrp1.Text = this._AcceleroSettings[0].LineType;
            ucPointStyleGrp1.Value = this._AcceleroSettings[0].PointType;
            nPointSizeGrp1.Value = this._AcceleroSettings[0].PointSize;

            // Only a set MaxY copies MaxYValue into the editor. A cleared MaxY leaves the earlier
            // value in place.
            ucMaxYGrp1.Checked = this._AcceleroSettings[0].MaxY;
            if (ucMaxYGrp1.Checked)
                unMaxYGrp1.Value = this._AcceleroSettings[0].MaxYValue;
            #endregion

            // Group 2
            #region Accelero Group 2 Settings
            ucBtnGrp2.Checked = this._AcceleroSettings[1].Show;
            ucpColorGrp2.Color = this._AcceleroSettings[1].LineColor;
            ucLineStyleGrp2.Value = this._AcceleroSettings[1].LineType;
            ucPointStyleGrp2.Value = this._AcceleroSettings[1].PointType;
            nPointSizeGrp2.Value = this._AcceleroSettings[1].PointSize;

            ucMaxYGrp2.Checked = this._AcceleroSettings[1].MaxY;
            if (ucMaxYGrp2.Checked)
                unMaxYGrp2.Value = this._AcceleroSettings[1].MaxYValue;
            #endregion

            // Group 3
            #region Accelero Group 3 Settings
            ucBtnGrp3.Checked = this._AcceleroSettings[2].Show;
            ucpColorGrp3.Color = this._AcceleroSettings[2].LineColor;
            ucLineStyleGrp3.Value = this._AcceleroSettings[2].LineType;
            ucPointStyleGrp3.Value = this._AcceleroSettings[2].PointType;
            nPointSizeGrp3.Value = this._AcceleroSettings[2].PointSize;

            ucMaxYGrp3.Checked = this._AcceleroSettings[2].MaxY;
            if (ucMaxYGrp3.Checked)
                unMaxYGrp3.Value = this._AcceleroSettings[2].MaxYValue;
            #endregion

            // Group 4
            #region Accelero Group 4 Settings
            ucBtnGrp4.Checked = this._AcceleroSettings[3].Show;
            ucpColorGrp4.Color = this._AcceleroSettings[3].LineColor;
            ucLineStyleGrp4.Value = this._AcceleroSettings[3].LineType;
            ucPointStyleGrp4.Value = this._AcceleroSettings[3].PointType;
            nPointSizeGrp4.Value = this._AcceleroSettings[3].PointSize;

            ucMaxYGrp4.Checked = this._AcceleroSettings[3].MaxY;
            if (ucMaxYGrp4.Checked)
                unMaxYGrp4.Value = this._AcceleroSettings[3].MaxYValue;
            #endregion

            // Acceleration captions use the "_Acceleration" resource keys in the current UI
            // culture.
            this.grp1.Text = _ResManager.GetString("z_grp1_Acceleration", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);
            this.ucBtnGrp1.Text = _ResManager.GetString("z_btn1_Acceleration", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);
            this.grp2.Text = _ResManager.GetString("z_grp2_Acceleration", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);
            this.ucBtnGrp2.Text = _ResManager.GetString("z_btn2_Acceleration", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);
            this.grp3.Text = _ResManager.GetString("z_grp3_Acceleration", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);
            this.ucBtnGrp3.Text = _ResManager.GetString("z_btn2_Acceleration", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);
            this.grp4.Text = _ResManager.GetString("z_grp4_Acceleration", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);
            this.ucBtnGrp4.Text = _ResManager.GetString("z_btn4_Acceleration", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);

            // Each group's seven editors are tagged with the matching _AcceleroSettings entry.
            // This replaces any tags left by a previous load of another sensor type.
            this.ucBtnGrp1.Tag = this._AcceleroSettings[0];
            this.ucpColorGrp1.Tag = this._AcceleroSettings[0];
            this.ucLineStyleGrp1.Tag = this._AcceleroSettings[0];
            this.ucPointStyleGrp1.Tag = this._AcceleroSettings[0];
            this.nPointSizeGrp1.Tag = this._AcceleroSettings[0];
            this.ucMaxYGrp1.Tag = this._AcceleroSettings[0];
            this.unMaxYGrp1.Tag = this._AcceleroSettings[0];

            this.ucBtnGrp2.Tag = this._AcceleroSettings[1];
            this.ucpColorGrp2.Tag = this._AcceleroSettings[1];
            this.ucLineStyleGrp2.Tag = this._AcceleroSettings[1];
            this.ucPointStyleGrp2.Tag = this._AcceleroSettings[1];
            this.nPointSizeGrp2.Tag = this._AcceleroSettings[1];
            this.ucMaxYGrp2.Tag = this._AcceleroSettings[1];
            this.unMaxYGrp2.Tag = this._AcceleroSettings[1];

            this.ucBtnGrp3.Tag = this._AcceleroSettings[2];
            this.ucpColorGrp3.Tag = this._AcceleroSettings[2];
            this.ucLineStyleGrp3.Tag = this._AcceleroSettings[2];
            this.ucPointStyleGrp3.Tag = this._AcceleroSettings[2];
            this.nPointSizeGrp3.Tag = this._AcceleroSettings[2];
            this.ucMaxYGrp3.Tag = this._AcceleroSettings[2];
            this.unMaxYGrp3.Tag = this._AcceleroSettings[2];

            this.ucBtnGrp4.Tag = this._AcceleroSettings[3];
            this.ucpColorGrp4.Tag = this._AcceleroSettings[3];
            this.ucLineStyleGrp4.Tag = this._AcceleroSettings[3];
            this.ucPointStyleGrp4.Tag = this._AcceleroSettings[3];
            this.nPointSizeGrp4.Tag = this._AcceleroSettings[3];
            this.ucMaxYGrp4.Tag = this._AcceleroSettings[3];
            this.unMaxYGrp4.Tag = this._AcceleroSettings[3];
        }

        #endregion

        #region Temperature Methods

        /// <summary>
        /// Temperature has a single group, so groups 2 to 5 are hidden and only index 0 of
        /// _TemperatureSettings is read. The hidden groups' editors keep their earlier values and
        /// Tags.
        /// </summary>
        private void SetTemperature()
        {
            this.grp1.Visible = true;
            this.grp2.Visible = false;
            this.grp3.Visible = false;
            this.grp4.Visible = false;
            this.grp5.Visible = false;

            // Group 1
            #region Temperature Group 1 Settings
            ucBtnGrp1.Checked = this._TemperatureSettings[0].Show;
            ucpColorGrp1.Color = this._TemperatureSettings[0].LineColor;
            ucLineStyleGrp1.Text = this._TemperatureSettings[0].LineType;
            ucPointStyleGrp1.Value = this._TemperatureSettings[0].PointType;
            nPointSizeGrp1.Value = this._TemperatureSettings[0].PointSize;

            // Only a set MaxY copies the stored maximum into the editor. Otherwise unMaxYGrp1
            // keeps its last value.
            ucMaxYGrp1.Checked = this._TemperatureSettings[0].MaxY;
            if (ucMaxYGrp1.Checked)
                unMaxYGrp1.Value = this._TemperatureSettings[0].MaxYValue;
            #endregion

            // Group 1's box and checkbox captions use the temperature resource keys in the current
            // UI culture.
            this.grp1.Text = _ResManager.GetString("z_grp1_Temperature", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);
            this.ucBtnGrp1.Text = _ResManager.GetString("z_btn1_Temperature", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);

            // All seven group-1 editors are tagged with the single temperature settings entry.
            this.ucBtnGrp1.Tag = this._TemperatureSettings[0];
            this.ucpColorGrp1.Tag = this._TemperatureSettings[0];
            this.ucLineStyleGrp1.Tag = this._TemperatureSettings[0];
            this.ucPointStyleGrp1.Tag = this._TemperatureSettings[0];
            this.nPointSizeGrp1.Tag = this._TemperatureSettings[0];
            this.ucMaxYGrp1.Tag = this._TemperatureSettings[0];
            this.unMaxYGrp1.Tag = this._TemperatureSettings[0];
        }

        #endregion

        #region RPM Methods

        /// <summary>
        /// RPM also uses only group 1: groups 2 to 5 are hidden and only index 0 of _RPMSettings is
        /// read.
        /// </summary>
        private void SetRPMInfo()
        {
            this.grp1.Visible = true;
            this.grp2.Visible = false;
            this.grp3.Visible = false;
            this.grp4.Visible = false;
            this.grp5.Visible = false;

            // Group 1
            #region RPM Group 1 Settings
            ucBtnGrp1.Checked = this._RPMSettings[0].Show;
            ucpColorGrp1.Color = this._RPMSettings[0].LineColor;
            ucLineStyleGrp1.Text = this._RPMSettings[0].LineType;
            ucPointStyleGrp1.Value = this._RPMSettings[0].PointType;
            nPointSizeGrp1.Value = this._RPMSettings[0].PointSize;

            // The stored maximum reaches the editor only when MaxY is true for the RPM entry.
            ucMaxYGrp1.Checked = this._RPMSettings[0].MaxY;
            if (ucMaxYGrp1.Checked)
                unMaxYGrp1.Value = this._RPMSettings[0].MaxYValue;
            #endregion

            // Group 1's captions use the RPM resource keys in the current UI culture.
            this.grp1.Text = _ResManager.GetString("z_grp1_RPM", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);
            this.ucBtnGrp1.Text = _ResManager.GetString("z_btn1_RPM", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);

            // The group-1 editors are tagged with the RPM settings entry, replacing any tags from
            // the previous sensor type.
            this.ucBtnGrp1.Tag = this._RPMSettings[0];
            this.ucpColorGrp1.Tag = this._RPMSettings[0];
            this.ucLineStyleGrp1.Tag = this._RPMSettings[0];
            this.ucPointStyleGrp1.Tag = this._RPMSettings[0];
            this.nPointSizeGrp1.Tag = this._RPMSettings[0];
            this.ucMaxYGrp1.Tag = this._RPMSettings[0];
            this.unMaxYGrp1.Tag = this._RPMSettings[0];
        }

        #endregion

        #region MFL Methods

        /// <summary>
        /// MFL fills only group 1 from _MFLSettings[0] and hides groups 2 to 5, in the same way as
        /// the temperature and RPM loaders.
        /// </summary>
        private void SetMFLInfo()
        {
            this.grp1.Visible = true;
            this.grp2.Visible = false;
            this.grp3.Visible = false;
            this.grp4.Visible = false;
            this.grp5.Visible = false;

            // Group 1
            #region MFL Group 1 Settings
            ucBtnGrp1.Checked = this._MFLSettings[0].Show;
            ucpColorGrp1.Color = this._MFLSettings[0].LineColor;
            ucLineStyleGrp1.Text = this._MFLSettings[0].LineType;
            ucPointStyleGrp1.Value = this._MFLSettings[0].PointType;
            nPointSizeGrp1.Value = this._MFLSettings[0].PointSize;

            // With MaxY false the maximum editor is left as it was. It is only filled when MaxY is
            // true.
            ucMaxYGrp1.Checked = this._MFLSettings[0].MaxY;
            if (ucMaxYGrp1.Checked)
                unMaxYGrp1.Value = this._MFLSettings[0].MaxYValue;
            #endregion
            
            // Group 1's captions use the MFL resource keys in the current UI culture.
            this.grp1.Text = _ResManager.GetString("z_grp1_MFL", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);
            this.ucBtnGrp1.Text = _ResManager.GetString("z_btn1_MFL", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture);

            // Each group-1 editor's Tag is set to the MFL settings entry it now shows.
            this.ucBtnGrp1.Tag = this._MFLSettings[0];
            this.ucpColorGrp1.Tag = this._MFLSettings[0];
            this.ucLineStyleGrp1.Tag = this._MFLSettings[0];
            this.ucPointStyleGrp1.Tag = this._MFLSettings[0];
            this.nPointSizeGrp1.Tag = this._MFLSettings[0];
            this.ucMaxYGrp1.Tag = this._MFLSettings[0];
            this.unMaxYGrp1.Tag = this._MFLSettings[0];
        }

        #endregion
    }
}
