/*
 * Loads per-sensor static trend graph settings into a form with up to five control groups, and
 * handles the form's selection, key, export and domain events. Each Set...Info loader shows the
 * groups its sensor needs and calls DisconnectUI. It then copies each settings entry's fields into
 * its group's controls and sets localized captions. In a finally block it stores the settings
 * entry in every control's Tag. The change handlers at the end read that Tag back, so an edit in a
 * control is written straight into the settings object it was loaded from. The sensor selection
 * handler picks the loader and swaps between the static trend and "All" tab pages.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTree;
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using static UltraWave_Suite.SystemConfig.SysConfigBusinessLogic;

namespace UltraWave_Suite.SystemConfig
{
    public partial class frmGraphSettings : Form
    {
        #region Graph settings

        /// <summary>
        /// Fills group 1 from the first RPM settings entry and hides groups 2 to 5, because this
        /// sensor has one series. _RPMSettings must hold at least one entry; an empty list throws
        /// in the try and again in the finally, which also indexes entry 0.
        /// </summary>
        private void SetRPMInfo()
        {
            // Only group 1 is made visible. Hidden groups keep whatever values and Tags an earlier
            // sensor left in them, since nothing here clears them.
            grp1.Visible = true;
            grp2.Visible = false;
            grp3.Visible = false;
            grp4.Visible = false;
            grp5.Visible = false;

            // DisconnectUI is called before any control is written, and each loader keeps that
            // order; keep new control writes below this call.
            this.DisconnectUI();

            try
            {
                ucBtnGrp1.Checked = this._RPMSettings[0].Show;

                ucpColorGrp1.Color = this._RPMSettings[0].LineColor;

                ucLineStyleGrp1.Text = this._RPMSettings[0].LineType;
                ucPointStyleGrp1.Value = this._RPMSettings[0].PointType;
                // PointSize is cast to decimal to match the numeric control's Value. If that
                // control rejects the number, the exception leaves the try, but the finally still
                // tags every control.
                nPointSizeGrp1.Value = (decimal)this._RPMSettings[0].PointSize;

                // The max-Y value is shown only when MaxY is set; otherwise the editor is reset.
                // For example, MaxY false with MaxYValue 50 leaves the field reset, not showing
                // 50.
                ucMaxYGrp1.Checked = this._RPMSettings[0].MaxY;
                if (this.ucMaxYGrp1.Checked)
                {
                    unMaxYGrp1.Value = this._RPMSettings[0].MaxYValue;
                }
                else
                {
                    unMaxYGrp1.ResetValue();
                }

                //Label
                this.grp1.Text = _ResManager.GetString("z_grp1_RPM", BLShared.CurrentUICulture);
                // Captions are looked up in BLShared.CurrentUICulture each time the sensor is
                // loaded, so they follow the culture current at selection time.
                this.ucBtnGrp1.Text = _ResManager.GetString("z_btn1_RPM", BLShared.CurrentUICulture);
            }
            finally
            {
                // Tags are set in the finally so that every group 1 control points at
                // _RPMSettings[0] even if loading a value threw. The change handlers below write
                // edits into whatever object the Tag holds.
                ucBtnGrp1.Tag = this._RPMSettings[0];
                ucpColorGrp1.Tag = this._RPMSettings[0];
                ucLineStyleGrp1.Tag = this._RPMSettings[0];
                ucPointStyleGrp1.Tag = this._RPMSettings[0];
                nPointSizeGrp1.Tag = this._RPMSettings[0];
                ucMaxYGrp1.Tag = this._RPMSettings[0];
                unMaxYGrp1.Tag = this._RPMSettings[0];
            }
        }

        /// <summary>
        /// Follows the same steps as SetRPMInfo for the single MFL series, reading entry 0 of
        /// _MFLSettings and using the MFL resource keys for the group and check box captions.
        /// </summary>
        private void SetMFLInfo()
        {
            grp1.Visible = true;
            grp2.Visible = false;
            grp3.Visible = false;
            grp4.Visible = false;
            grp5.Visible = false;

            this.DisconnectUI();

            try
            {
                ucBtnGrp1.Checked = this._MFLSettings[0].Show;

                ucpColorGrp1.Color = this._MFLSettings[0].LineColor;

                ucLineStyleGrp1.Text = this._MFLSettings[0].LineType;
                ucPointStyleGrp1.Value = this._MFLSettings[0].PointType;
                nPointSizeGrp1.Value = (decimal)this._MFLSettings[0].PointSize;

                ucMaxYGrp1.Checked = this._MFLSettings[0].MaxY;
                if (this.ucMaxYGrp1.Checked)
                {
                    unMaxYGrp1.Value = this._MFLSettings[0].MaxYValue;
                }
                else
                {
                    unMaxYGrp1.ResetValue();
                }

                //Label
                this.grp1.Text = _ResManager.GetString("z_grp1_MFL", BLShared.CurrentUICulture);
                this.ucBtnGrp1.Text = _ResManager.GetString("z_btn1_MFL", BLShared.CurrentUICulture);
            }
            finally
            {
                ucBtnGrp1.Tag = this._MFLSettings[0];
                ucpColorGrp1.Tag = this._MFLSettings[0];
                ucLineStyleGrp1.Tag = this._MFLSettings[0];
                ucPointStyleGrp1.Tag = this._MFLSettings[0];
                nPointSizeGrp1.Tag = this._MFLSettings[0];
                ucMaxYGrp1.Tag = this._MFLSettings[0];
                unMaxYGrp1.Tag = this._MFLSettings[0];
            }
        }

        /// <summary>
        /// Shows groups 1 and 2 and fills them from the first two Humidity settings entries, so
        /// _HumiditySettings needs at least two entries; groups 3 to 5 are hidden.
        /// </summary>
        private void SetHumidityInfo()
        {
            grp1.Visible = true;
            grp2.Visible = true;
            grp3.Visible = false;
            grp4.Visible = false;
            grp5.Visible = false;

            this.DisconnectUI();

            try
            {
                ucBtnGrp1.Checked = this._HumiditySettings[0].Show;

                ucpColorGrp1.Color = this._HumiditySettings[0].LineColor;

                ucLineStyleGrp1.Text = this._HumiditySettings[0].LineType;
                ucPointStyleGrp1.Value = this._HumiditySettings[0].PointType;
                nPointSizeGrp1.Value = (decimal)this._HumiditySettings[0].PointSize;

                ucMaxYGrp1.Checked = this._HumiditySettings[0].MaxY;
                if (this.ucMaxYGrp1.Checked)
                {
                    unMaxYGrp1.Value = this._HumiditySettings[0].MaxYValue;
                }
                else
                {
                    unMaxYGrp1.ResetValue();
                }

                // Group 2 repeats the group 1 steps with entry 1, including the rule that the
                // max-Y editor is reset when MaxY is off.
                ucBtnGrp2.Checked = this._HumiditySettings[1].Show;

                ucpColorGrp2.Color = this._HumiditySettings[1].LineColor;

                ucLineStyleGrp2.Value = this._HumiditySettings[1].LineType;
                ucPointStyleGrp2.Value = this._HumiditySettings[1].PointType;
                nPointSizeGrp2.Value = (decimal)this._HumiditySettings[1].PointSize;

                ucMaxYGrp2.Checked = this._HumiditySettings[1].MaxY;
                if (this.ucMaxYGrp2.Checked)
                {
                    unMaxYGrp2.Value = this._HumiditySettings[1].MaxYValue;
                }
                else
                {
                    unMaxYGrp2.ResetValue();
                }

                //Label
                this.grp1.Text = _ResManager.GetString("z_grp1_Humidity", BLShared.CurrentUICulture);
                this.ucBtnGrp1.Text = _ResManager.GetString("z_btn1_Humidity", BLShared.CurrentUICulture);
                // Each visible group gets its own pair of Humidity resource keys, one for the
                // frame caption and one for the check box.
                this.grp2.Text = _ResManager.GetString("z_grp2_Humidity", BLShared.CurrentUICulture);
                this.ucBtnGrp2.Text = _ResManager.GetString("z_btn2_Humidity", BLShared.CurrentUICulture);
            }
            finally
            {
                // Each group's seven controls are tagged with that group's own entry: group 1 with
                // entry 0 and group 2 with entry 1. Edits in one group therefore change only that
                // series.
                ucBtnGrp1.Tag = this._HumiditySettings[0];
                ucpColorGrp1.Tag = this._HumiditySettings[0];
                ucLineStyleGrp1.Tag = this._HumiditySettings[0];
                ucPointStyleGrp1.Tag = this._HumiditySettings[0];
                nPointSizeGrp1.Tag = this._HumiditySettings[0];
                ucMaxYGrp1.Tag = this._HumiditySettings[0];
                unMaxYGrp1.Tag = this._HumiditySettings[0];

                ucBtnGrp2.Tag = this._HumiditySettings[1];
                ucpColorGrp2.Tag = this._HumiditySettings[1];
                ucLineStyleGrp2.Tag = this._HumiditySettings[1];
                ucPointStyleGrp2.Tag = this._HumiditySettings[1];
                nPointSizeGrp2.Tag = this._HumiditySettings[1];
                ucMaxYGrp2.Tag = this._HumiditySettings[1];
                unMaxYGrp2.Tag = this._HumiditySettings[1];
            }
        }

        /// <summary>
        /// Shows all five groups and fills group n from _LubeSenseSettings[n - 1], so the list must
        /// hold at least five entries. Group 1 is loaded the same way as for the single-series
        /// sensors.
        /// </summary>
        private void SetLubeSenseInfo()
        {
            grp1.Visible = true;
            grp2.Visible = true;
            grp3.Visible = true;
            grp4.Visible = true;
            grp5.Visible = true;

            this.DisconnectUI();

            try
            {
                ucBtnGrp1.Checked = this._LubeSenseSettings[0].Show;

                ucpColorGrp1.Color = this._LubeSenseSettings[0].LineColor;

                ucLineStyleGrp1.Text = this._LubeSenseSettings[0].LineType;
                ucPointStyleGrp1.Value = this._LubeSenseSettings[0].PointType;
                nPointSizeGrp1.Value = (decimal)this._LubeSenseSettings[0].PointSize;

                ucMaxYGrp1.Checked = this._LubeSenseSettings[0].MaxY;
                if (this.ucMaxYGrp1.Checked)
                {
                    unMaxYGrp1.Value = this._LubeSenseSettings[0].MaxYValue;
                }
                else
                {
                    unMaxYGrp1.ResetValue();
                }

                // The check box Tag is also set here, inside the try and before the rest of the
                // group is loaded; the finally assigns the same entry again.
                ucBtnGrp2.Checked = this._LubeSenseSettings[1].Show;
                ucBtnGrp2.Tag = this._LubeSenseSettings[1];

                ucpColorGrp2.Color = this._LubeSenseSettings[1].LineColor;

                ucLineStyleGrp2.Value = this._LubeSenseSettings[1].LineType;
                ucPointStyleGrp2.Value = this._LubeSenseSettings[1].PointType;
                nPointSizeGrp2.Value = (decimal)this._LubeSenseSettings[1].PointSize;

                ucMaxYGrp2.Checked = this._LubeSenseSettings[1].MaxY;
                if (this.ucMaxYGrp2.Checked)
                {
                    unMaxYGrp2.Value = this._LubeSenseSettings[1].MaxYValue;
                }
                else
                {
                    unMaxYGrp2.ResetValue();
                }

                ucBtnGrp3.Checked = this._LubeSenseSettings[2].Show;
                ucBtnGrp3.Tag = this._LubeSenseSettings[2];

                ucpColorGrp3.Color = this._LubeSenseSettings[2].LineColor;

                ucLineStyleGrp3.Value = this._LubeSenseSettings[2].LineType;
                ucPointStyleGrp3.Value = this._LubeSenseSettings[2].PointType;
                nPointSizeGrp3.Value = (decimal)this._LubeSenseSettings[2].PointSize;

                ucMaxYGrp3.Checked = this._LubeSenseSettings[2].MaxY;
                if (this.ucMaxYGrp3.Checked)
                {
                    unMaxYGrp3.Value = this._LubeSenseSettings[2].MaxYValue;
                }
                else
                {
                    unMaxYGrp3.ResetValue();
                }

                ucBtnGrp4.Checked = this._LubeSenseSettings[3].Show;
                ucBtnGrp4.Tag = this._LubeSenseSettings[3];

                ucpColorGrp4.Color = this._LubeSenseSettings[3].LineColor;

                ucLineStyleGrp4.Value = this._LubeSenseSettings[3].LineType;
                ucPointStyleGrp4.Value = this._LubeSenseSettings[3].PointType;
                nPointSizeGrp4.Value = (decimal)this._LubeSenseSettings[3].PointSize;

                ucMaxYGrp4.Checked = this._LubeSenseSettings[3].MaxY;
                if (this.ucMaxYGrp4.Checked)
                {
                    unMaxYGrp4.Value = this._LubeSenseSettings[3].MaxYValue;
                }
                else
                {
                    unMaxYGrp4.ResetValue();
                }

                ucBtnGrp5.Checked = this._LubeSenseSettings[4].Show;
                ucBtnGrp5.Tag = this._LubeSenseSettings[4];

                ucpColorGrp5.Color = this._LubeSenseSettings[4].LineColor;

                ucLineStyleGrp5.Value = this._LubeSenseSettings[4].LineType;
                ucPointStyleGrp5.Value = this._LubeSenseSettings[4].PointType;
                nPointSizeGrp5.Value = (decimal)this._LubeSenseSettings[4].PointSize;

                ucMaxYGrp5.Checked = this._LubeSenseSettings[4].MaxY;
                if (this.ucMaxYGrp5.Checked)
                {
                    unMaxYGrp5.Value = this._LubeSenseSettings[4].MaxYValue;
                }
                else
                {
                    unMaxYGrp5.ResetValue();
                }

                //Labels
                this.grp1.Text = _ResManager.GetString("z_grp1_US", BLShared.CurrentUICulture);
                this.ucBtnGrp1.Text = _ResManager.GetString("z_btn1_US", BLShared.CurrentUICulture);
                this.grp2.Text = _ResManager.GetString("z_grp2_US", BLShared.CurrentUICulture);
                this.ucBtnGrp2.Text = _ResManager.GetString("z_btn2_US", BLShared.CurrentUICulture);
                this.grp3.Text = _ResManager.GetString("z_grp3_US", BLShared.CurrentUICulture);
                this.ucBtnGrp3.Text = _ResManager.GetString("z_btn3_US", BLShared.CurrentUICulture);
                this.grp4.Text = _ResManager.GetString("z_grp4_US", BLShared.CurrentUICulture);
                this.ucBtnGrp4.Text = _ResManager.GetString("z_btn4_US", BLShared.CurrentUICulture);

            }
            finally
            {
                // The finally links all 35 controls (seven per group, five groups) to their
                // entries, in the same index order used above: group 1 to entry 0 through group 5
                // to entry 4.
                ucBtnGrp1.Tag = this._LubeSenseSettings[0];
                ucpColorGrp1.Tag = this._LubeSenseSettings[0];
                ucLineStyleGrp1.Tag = this._LubeSenseSettings[0];
                ucPointStyleGrp1.Tag = this._LubeSenseSettings[0];
                nPointSizeGrp1.Tag = this._LubeSenseSettings[0];
                ucMaxYGrp1.Tag = this._LubeSenseSettings[0];
                unMaxYGrp1.Tag = this._LubeSenseSettings[0];

                ucBtnGrp2.Tag = this._LubeSenseSettings[1];
                ucpColorGrp2.Tag = this._LubeSenseSettings[1];
                ucLineStyleGrp2.Tag = this._LubeSenseSettings[1];
                ucPointStyleGrp2.Tag = this._LubeSenseSettings[1];
                nPointSizeGrp2.Tag = this._LubeSenseSettings[1];
                ucMaxYGrp2.Tag = this._LubeSenseSettings[1];
                unMaxYGrp2.Tag = this._LubeSenseSettings[1];

                ucBtnGrp3.Tag = this._LubeSenseSettings[2];
                ucpColorGrp3.Tag = this._LubeSenseSettings[2];
                ucLineStyleGrp3.Tag = this._LubeSenseSettings[2];
                ucPointStyleGrp3.Tag = this._LubeSenseSettings[2];
                nPointSizeGrp3.Tag = this._LubeSenseSettings[2];
                ucMaxYGrp3.Tag = this._LubeSenseSettings[2];
                unMaxYGrp3.Tag = this._LubeSenseSettings[2];

                ucBtnGrp4.Tag = this._LubeSenseSettings[3];
                ucpColorGrp4.Tag = this._LubeSenseSettings[3];
                ucLineStyleGrp4.Tag = this._LubeSenseSettings[3];
                ucPointStyleGrp4.Tag = this._LubeSenseSettings[3];
                nPointSizeGrp4.Tag = this._LubeSenseSettings[3];
                ucMaxYGrp4.Tag = this._LubeSenseSettings[3];
                unMaxYGrp4.Tag = this._LubeSenseSettings[3];

                ucBtnGrp5.Tag = this._LubeSenseSettings[4];
                ucpColorGrp5.Tag = this._LubeSenseSettings[4];
                ucLineStyleGrp5.Tag = this._LubeSenseSettings[4];
                ucPointStyleGrp5.Tag = this._LubeSenseSettings[4];
                nPointSizeGrp5.Tag = this._LubeSenseSettings[4];
                ucMaxYGrp5.Tag = this._LubeSenseSettings[4];
                unMaxYGrp5.Tag = this._LubeSenseSettings[4];


            }
        }
        #endregion

        /// <summary>
        /// Switching option tabs only refreshes the info label through SetLabelInfo.
        /// </summary>
        private void utabGraphOptions_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            SetLabelInfo();
        }

        /// <summary>
        /// Handles a new sensor group: it refreshes the info label, loads that sensor's settings
        /// into the groups, then makes sure the matching tab page is on the tab control.
        /// </summary>
        private void uceSensorGroup_SelectionChanged(object sender, EventArgs e)
        {
            SetLabelInfo();
            // The selected item's DataValue text chooses the branch. A null SelectedItem would
            // throw here, so the handler expects an item to be selected.
            switch (uceSensorGroup.SelectedItem.DataValue.ToString())
            {
                // Each sensor branch calls its loader first. Then, unless the static trend page is
                // already selected, it removes the "All" page and adds the static trend page.
                case "Ultrasound":
                    {
                        this.SetUSInfo();

                        //Set the tab page for static trend.
                        if (this.tabControl.SelectedTab != this.tabPageStaticTrend)
                        {
                            // The test looks at the selected tab, not at which pages exist, so
                            // Remove and Add run whenever another page is currently selected.
                            this.tabControl.TabPages.Remove(this.tabPageAll);
                            this.tabControl.TabPages.Add(this.tabPageStaticTrend);
                        }

                        break;
                    }
                case "Temperature":
                    {
                        this.SetTemperature();

                        //Set the tab page for static trend.
                        if (this.tabControl.SelectedTab != this.tabPageStaticTrend)
                        {
                            this.tabControl.TabPages.Remove(this.tabPageAll);
                            this.tabControl.TabPages.Add(this.tabPageStaticTrend);
                        }

                        break;
                    }
                case "RPM":
                    {
                        this.SetRPMInfo();

                        //Set the tab page for static trend.
                        if (this.tabControl.SelectedTab != this.tabPageStaticTrend)
                        {
                            this.tabControl.TabPages.Remove(this.tabPageAll);
                            this.tabControl.TabPages.Add(this.tabPageStaticTrend);
                        }

                        break;
                    }
                case "MFL":
                    {
                        this.SetMFLInfo();

                        //Set the tab page for static trend.
                        if (this.tabControl.SelectedTab != this.tabPageStaticTrend)
                        {
                            this.tabControl.TabPages.Remove(this.tabPageAll);
                            this.tabControl.TabPages.Add(this.tabPageStaticTrend);
                        }

                        break;
                    }
                case "Humidity":
                    {
                        this.SetHumidityInfo();

                        //Set the tab page for static trend.
                        if (this.tabControl.SelectedTab != this.tabPageStaticTrend)
                        {
                            this.tabControl.TabPages.Remove(this.tabPageAll);
                            this.tabControl.TabPages.Add(this.tabPageStaticTrend);
                        }

                        break;
                    }
                case "Vibration":
                    {
                        this.SetAcceleroInfo();

                        //Set the tab page for static trend.
                        if (this.tabControl.SelectedTab != this.tabPageStaticTrend)
                        {
                            this.tabControl.TabPages.Remove(this.tabPageAll);
                            this.tabControl.TabPages.Add(this.tabPageStaticTrend);
                        }
                        break;
                    }
                case "LUBEsense":
                    {
                        this.SetLubeSenseInfo();

                        //Set the tab page for static trend.
                        if (this.tabControl.SelectedTab != this.tabPageStaticTrend)
                        {
                            this.tabControl.TabPages.Remove(this.tabPageAll);
                            this.tabControl.TabPages.Add(this.tabPageStaticTrend);
                        }
                        break;
                    }
                // "All" loads no sensor settings and swaps the pages the other way, putting
                // tabPageAll in place of the static trend page.
                case "All":
                    {
                        //Set the tab page for all.
                        if (this.tabControl.SelectedTab != this.tabPageAll)
                        {
                            this.tabControl.TabPages.Remove(this.tabPageStaticTrend);
                            this.tabControl.TabPages.Add(this.tabPageAll);
                        }
                        break;
                    }
                // Any other DataValue loads nothing and falls back to showing the static trend
                // page, as the sensor branches do.
                default:
                    {
                        if (this.tabControl.SelectedTab != this.tabPageStaticTrend)
                        {
                            this.tabControl.TabPages.Remove(this.tabPageAll);
                            this.tabControl.TabPages.Add(this.tabPageStaticTrend);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Keyboard shortcuts for the form: Escape closes it and Enter saves through
        /// SaveMain(true).
        /// </summary>
        private void frmGraphSettings_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    this.SaveMain(true);
                }

            }
            catch (Exception ex)
            {
                // Any exception from Close or SaveMain is rethrown as GARRALIAException. It
                // carries only ex.Message and two location strings; the original exception object
                // is not passed on.
                throw new GARRALIAException(ex.Message, "frmBasicTrendingDefaults", "frmBasicTrendingDefaults_KeyDown(object sender, KeyEventArgs e)");
            }
        }

        #region Export image tab

        /// <summary>
        /// Sets the save dialog's filter from the checked export type, then copies the chosen path
        /// into ExportImageFilePath.
        /// </summary>
        private void ExportImageBrowseBtn_Click(object sender, EventArgs e)
        {
            // Checked indexes 0 to 5 map, in order, to the EMF, WMF, BMP, JPEG, PNG and text
            // filters.
            switch (this.ultraOptionExportType.CheckedIndex)
            {
                case 0:
                    this.saveFileDialog.Filter = "EMF File|*.emf";
                    break;
                case 1:
                    this.saveFileDialog.Filter = "Metafile|*.wmf";
                    break;
                case 2:
                    this.saveFileDialog.Filter = "Bitmap file|*.bmp";
                    break;
                case 3:
                    this.saveFileDialog.Filter = "Jpeg file|*.jpg;*.jpeg";
                    break;
                case 4:
                    this.saveFileDialog.Filter = "PNG file|*.png";
                    break;
                case 5:
                    this.saveFileDialog.Filter = "Text file|*.txt";
                    break;
                // The default covers no checked item (index -1) and any index above 5, falling
                // back to the PNG filter.
                default:
                    this.saveFileDialog.Filter = "PNG file|*.png";
                    break;
            }

            // Only an OK result updates the path box; cancelling the dialog leaves the previous
            // path in place.
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.ExportImageFilePath.Text = this.saveFileDialog.FileName;
            }
        }

        #endregion //Export image tab

        /// <summary>
        /// Recomputes the minimum allowed date through SetMinimumDate whenever the "from" date
        /// changes.
        /// </summary>
        private void dtpMesFrom_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                SetMinimumDate();
            }
            catch (Exception ex)
            {
                // Errors are logged at Error level and swallowed, so a failure in SetMinimumDate
                // does not escape the ValueChanged event.
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
            }

        }

        /// <summary>
        /// Compares each export setting on screen with its stored default, in a fixed order, and
        /// marks the form as modified at the first difference. The order is type, destination, file
        /// path, size unit, width, height, DPI, then large font.
        /// </summary>
        private void ExportSettings_ValueChanged(object sender, EventArgs e)
        {
            string paraValueStr;
            // Each stored default is fetched by passing the config type and the setting key as
            // their enum GetHashCode values, which for int-based enums are the underlying numbers.
            paraValueStr = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.ExportGraphDefaults.ExportType.GetHashCode());
            // On a mismatch the status becomes ModifyInProgress and the method returns, so later
            // settings are not read. When every value matches, _CurrentStatus is left as it was,
            // not reset.
            if (this.GetSelectedExportImageType() != paraValueStr) { _CurrentStatus = UltraWave_Suite.Base_Classes.BLShared.UIStatus.ModifyInProgress; return; }

            paraValueStr = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.ExportGraphDefaults.ExportDestination.GetHashCode());
            if (this.GetSelectedExportImageDest() != paraValueStr) { _CurrentStatus = UltraWave_Suite.Base_Classes.BLShared.UIStatus.ModifyInProgress; return; }

            // Backslashes in the path are doubled before comparing, so the stored default is
            // matched in that escaped form. For example, C:\out\g.png is compared as
            // C:\\out\\g.png.
            string txtTmpStr = this.ExportImageFilePath.Text.Replace(@"\", @"\\");
            paraValueStr = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.ExportGraphDefaults.ExportFileDef.GetHashCode());
            if (txtTmpStr != paraValueStr) { _CurrentStatus = UltraWave_Suite.Base_Classes.BLShared.UIStatus.ModifyInProgress; return; }

            paraValueStr = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.ExportGraphDefaults.ExportSizeDef.GetHashCode());
            if (this.GetSelectedExportImageUnit() != paraValueStr) { _CurrentStatus = UltraWave_Suite.Base_Classes.BLShared.UIStatus.ModifyInProgress; return; }

            paraValueStr = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.ExportGraphDefaults.ExportWidth.GetHashCode());
            // Width, height and DPI are compared as the text Convert.ToString produces for each
            // editor value, so the stored string must match that text exactly.
            if (Convert.ToString(this.unExportImageWidth.Value) != paraValueStr) { _CurrentStatus = UltraWave_Suite.Base_Classes.BLShared.UIStatus.ModifyInProgress; return; }

            paraValueStr = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.ExportGraphDefaults.ExportHeight.GetHashCode());
            if (Convert.ToString(this.unExportImageHeight.Value) != paraValueStr) { _CurrentStatus = UltraWave_Suite.Base_Classes.BLShared.UIStatus.ModifyInProgress; return; }

            paraValueStr = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.ExportGraphDefaults.ExportDpi.GetHashCode());
            if (Convert.ToString(this.unExportImageDPI.Value) != paraValueStr) { _CurrentStatus = UltraWave_Suite.Base_Classes.BLShared.UIStatus.ModifyInProgress; return; }

            paraValueStr = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(), SysConfigBusinessLogic.ExportGraphDefaults.ExportLargeFont.GetHashCode());
            // The large-font flag is compared as "1" or "0", the text of Convert.ToInt32 applied
            // to the check state.
            if (Convert.ToInt32(this.ucExportImageLargeFont.Checked).ToString() != paraValueStr) { _CurrentStatus = UltraWave_Suite.Base_Classes.BLShared.UIStatus.ModifyInProgress; return; }
        }

        /// <summary>
        /// Updates the info label, then shows one of the time domain, frequency domain and initial
        /// baseline tab pages for the checked domain option.
        /// </summary>
        private void ultraOptionSetDomain_ValueChanged(object sender, EventArgs e)
        {
            // The label is rewritten only while the options tab at index 2 is selected. It then
            // shows the tab's tooltip, followed by "/" and the option's display text when an
            // option is checked.
            if (utabGraphOptions.SelectedTab.Index == 2)
            {
                if (ultraOptionSetDomain.CheckedItem != null)
                {
                    ultraLabelInfo.Text = utabGraphOptions.SelectedTab.ToolTipText + "/" + ultraOptionSetDomain.CheckedItem.DisplayText;
                }
                else
                {
                    ultraLabelInfo.Text = utabGraphOptions.SelectedTab.ToolTipText;
                }
            }

            // For index 0, 1 or 2, the other two pages are removed and the chosen one added, but
            // only when the chosen page is not already selected. Any other index, including -1
            // with nothing checked, leaves the pages unchanged.
            if (this.ultraOptionSetDomain.CheckedIndex == 0)
            {
                if (this.GraphDomainTab.SelectedTab != this.TimeDomainTab)
                {
                    this.GraphDomainTab.TabPages.Remove(this.FrequecencyDomainTab);
                    this.GraphDomainTab.TabPages.Remove(InitialBaseLineTab);
                    this.GraphDomainTab.TabPages.Add(this.TimeDomainTab);
                }
            }
            else if (this.ultraOptionSetDomain.CheckedIndex == 1)
            {
                if (this.GraphDomainTab.SelectedTab != this.FrequecencyDomainTab)
                {
                    this.GraphDomainTab.TabPages.Remove(this.TimeDomainTab);
                    this.GraphDomainTab.TabPages.Remove(InitialBaseLineTab);
                    this.GraphDomainTab.TabPages.Add(this.FrequecencyDomainTab);
                }
            }
            else if (this.ultraOptionSetDomain.CheckedIndex == 2)
            {
                if (this.GraphDomainTab.SelectedTab != InitialBaseLineTab)
                {
                    this.GraphDomainTab.TabPages.Remove(this.TimeDomainTab);
                    this.GraphDomainTab.TabPages.Remove(this.FrequecencyDomainTab);
                    this.GraphDomainTab.TabPages.Add(InitialBaseLineTab);
                }
            }
        }

        /// <summary>
        /// Writes a check box's state into the Show flag of the settings entry the loaders stored
        /// in its Tag.
        /// </summary>
        private void ucBtn_CheckedChanged(object sender, EventArgs e)
        {
            // A null Tag means the control is not yet linked to an entry, and the change is
            // ignored. A non-null Tag must be a StaticTrendGraphSettings and the sender an
            // UltraCheckEditor; otherwise the "as" cast yields null and the access throws.
            if((sender as Control).Tag != null)
            {
                ((sender as Control).Tag as StaticTrendGraphSettings).Show = (sender as Infragistics.Win.UltraWinEditors.UltraCheckEditor).Checked;
            }
        }

        private void ucLineStyle_ValueChanged(object sender, EventArgs e)
        {
        }

        private void ucPointStyle_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes the point size control's value into the PointSize of the settings entry in its
        /// Tag. The sender must be a NumericUpDown.
        /// </summary>
        private void nPointSize_ValueChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 rounds the decimal value to the nearest integer, sending halves to
            // the even number. For example, 2.5 becomes 2 and 3.5 becomes 4.
            if ((sender as Control).Tag != null)
            {
                ((sender as Control).Tag as StaticTrendGraphSettings).PointSize = Convert.ToInt32((sender as NumericUpDown).Value);
            }
        }
    }
}
