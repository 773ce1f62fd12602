using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace UltraWave_Suite.SystemConfig
{
    /// <summary>
    /// Form to set default settings.
    /// </summary>
    public partial class frmBasicTrendingDefaults : Form
    {
        /// <summary>
        /// Set the active tab depends on selectedPanel.
        /// </summary>
        private void SelectPanel()
        {
            // Which tab opens and which tabs stay usable depends on the panel the dialog was
            // opened from; a static trend panel gets only the main tab, and the export image tab
            // is hidden rather than disabled, so it does not show at all.
            if (_PanelType == GraphSettingsPanelType.StaticTrendPanel)
            {
                utabGraphOptions.SelectedTab = utabGraphOptions.Tabs["main"];
                utabGraphOptions.Tabs["general"].Enabled = false;
                utabGraphOptions.Tabs["graph"].Enabled = false;
                utabGraphOptions.Tabs["exportimage"].Visible = false;
            }
            else if (_PanelType == GraphSettingsPanelType.TimeDomainPanel || _PanelType == GraphSettingsPanelType.FrequencyDomainPanel || _PanelType == GraphSettingsPanelType.InitialBaseLinePanel)
            {
                // Time domain, frequency domain and initial base line panels share the graph tab.
                // The other tabs are locked so that only the settings for the calling panel can be
                // changed.
                utabGraphOptions.SelectedTab = utabGraphOptions.Tabs["graph"];
                utabGraphOptions.Tabs["general"].Enabled = false;
                utabGraphOptions.Tabs["main"].Enabled = false;
                utabGraphOptions.Tabs["exportimage"].Visible = false;

                // The domain option set is pre-selected to match the calling panel: index 0 for
                // time domain, 1 for frequency domain, and 2 for the initial base line, which is
                // the fallback branch. It is then disabled so the user cannot switch to another
                // domain's settings.
                if (_PanelType == GraphSettingsPanelType.TimeDomainPanel)
                {
                    ultraOptionSetDomain.CheckedIndex = 0;
                }
                else if (_PanelType == GraphSettingsPanelType.FrequencyDomainPanel)
                {
                    ultraOptionSetDomain.CheckedIndex = 1;
                }
                else
                {
                    ultraOptionSetDomain.CheckedIndex = 2;
                }
                ultraOptionSetDomain.Enabled = false;
            }
            else if (_PanelType == GraphSettingsPanelType.ExportImagePanel)
            {
                // For the export image panel, the graph tab is hidden and the general and main
                // tabs are disabled, leaving the export image tab as the only one that can be
                // used.
                utabGraphOptions.SelectedTab = utabGraphOptions.Tabs["exportimage"];
                utabGraphOptions.Tabs["graph"].Visible = false;
                utabGraphOptions.Tabs["general"].Enabled = false;
                utabGraphOptions.Tabs["main"].Enabled = false;
            }
        }

        /// <summary>
        /// Saves static trend or graph settings.
        /// </summary>
        private void SaveMain(bool _Close)
        {
            // If trending edit mode, save settings to sys_config.
            if (_CurrentMode == SysConfigBusinessLogic.StaticTrendModes.TrendingDefaults)
            {
                // In trending defaults mode the values are written to sys_config and then
                // reloaded. In any mode other than the two checked here, SaveMain does nothing.
                SaveSystemSettings(_Close);
            }
            // If graph edit mode, no data will be saved.
            else if (_CurrentMode == SysConfigBusinessLogic.StaticTrendModes.GraphSetting)
            {
                // In graph setting mode nothing is written to the database; the values are only
                // collected into the form's own lists for the caller to apply.
                SaveGraphSettings(_Close);
            }
        }

        /// <summary>
        /// Fires when update settings button clicked.
        /// </summary>
        private void cmdSaveMain_Click(object sender, EventArgs e)
        {
            // Passing true makes the save close the form once it has finished.
            SaveMain(true);
        }

        /// <summary>
        /// Fires when apply button clicked.
        /// </summary>
        private void cmdApply_Click(object sender, EventArgs e)
        {
            // Passing false keeps the form open and passes the new values back through the apply
            // callback.
            SaveMain(false);
        }

        /// <summary>
        /// Saves system settings to sys_config.
        /// </summary>
        /// <param name="_Close">If it is true, form will close.</param>
        private void SaveSystemSettings(bool _Close)
        {
            // Both flags are read before anything is saved, because a successful save below
            // changes _CurrentStatus and would hide the state the dialog was in when the user
            // pressed the button.
            bool _GSChanged = GraphSettingsChanged();
            bool _IsModeModify = _CurrentStatus == Base_Classes.BLShared.UIStatus.ModifyInProgress;

            // List for sys_config.
            List<SysConfig> lstSysConfigs = new List<SysConfig>();

            //Update label fields
            AddDefaultSettings(lstSysConfigs);

            // Update graph and desk colors and base line setting.
            AddMainGraphSettings(lstSysConfigs);

            // The same list holds every tab's settings, so all sections are saved together,
            // whichever tab is visible.
            if (_ConfigManager.UpdateSystemSettings(lstSysConfigs))
            {
                // Every cached default group is reloaded after the write so later readers see the
                // new values. The && operator short-circuits, so if one reload fails the remaining
                // reloads are skipped, and neither the close nor the apply step runs.
                if (_ConfigManager.ReloadStaticTrendingDefaultSettings() && _ConfigManager.ReloadStaticTrendingGraphSettings() &&
                    _ConfigManager.ReloadTimeDomainDefaultSettings() && _ConfigManager.ReloadFrequencyDomainDefaultSettings() &&
                    _ConfigManager.ReloadInitialBaseLineDefaultSettings() && _ConfigManager.ReloadExportImageDefaultSettings())
                {
                    // Graph settings save operation completed.
                    if (_GSChanged)
                    {
                        // The status is marked completed only when the graph settings actually
                        // changed.
                        _CurrentStatus = Base_Classes.BLShared.UIStatus.Completted;
                    }

                    // Ref : UI-7
                    if (_Close)
                    {
                        // Closing takes priority over the callback, so the apply callback is never
                        // invoked on the save-and-close path.
                        Close();
                    }
                    else if ((_GSChanged | _IsModeModify) && m_ApplySettings != null)
                    {
                        // The apply callback runs only when something changed or a modify was
                        // already in progress. Otherwise, pressing apply with nothing changed does
                        // not redraw the open graph.
                        m_ApplySettings(this);
                    }
                }
            }
        }

        /// <summary>
        /// Saves graph settings.
        /// </summary>
        /// <param name="_Close">If it is true, form will close.</param>
        private void SaveGraphSettings(bool _Close)
        {
            // Both lists are cleared first so that pressing apply repeatedly replaces the earlier
            // entries instead of adding duplicate keys.
            _GeneralSettings.Clear();
            _GraphSettings.Clear();

            // The same builder methods as the database path are used, so the open graph receives
            // the same keys and formats that sys_config would store.
            AddDefaultSettings(_GeneralSettings);
            AddMainGraphSettings(_GraphSettings);

            // In this mode the status is always set to completed, without checking whether
            // anything changed.
            _CurrentStatus = Base_Classes.BLShared.UIStatus.Completted;

            //Ref:graph-55
            if (_Close)
            {
                // As with the system save, closing wins over applying. In this mode the callback
                // runs on every apply press, not just after a change.
                Close();
            }
            else if (m_ApplySettings != null)
            {
                m_ApplySettings(this);
            }
        }

        /// <summary>
        /// All setting that stored in DB will be added to a lists.
        /// </summary>
        private void AddDefaultSettings(List<SysConfig> _Settings)
        {
            #region StaticTrend_Defaults
            // Every setting is stored as text under a type and key pair. Colours are saved by
            // Color.Name, so a known colour is stored as its name and a custom colour as its ARGB
            // hex digits.
            SysConfig _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults,
                SysConfigBusinessLogic.StaticTrendingDefaults.GraphBackGroundColor,
                ucpGraphBackground.Color.Name);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults,
                SysConfigBusinessLogic.StaticTrendingDefaults.GraphForeGroundColor,
                ucpGraphForeground.Color.Name);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults,
                SysConfigBusinessLogic.StaticTrendingDefaults.DeskBackGroundColor,
                ucpDeskBackground.Color.Name);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults,
                SysConfigBusinessLogic.StaticTrendingDefaults.DeskForeGroundColor,
                ucpDeskForeground.Color.Name);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults,
                SysConfigBusinessLogic.StaticTrendingDefaults.EventColor,
                ucpEventColor.Color.Name);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults,
                SysConfigBusinessLogic.StaticTrendingDefaults.LabelFont,
                cbStaticTrendLabelFont.Text);
            _Settings.Add(_SysConfig);

            // Check boxes are stored as "1" or "0" (the bool converted to an int and then to
            // text), not as "True" or "False".
            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults,
                SysConfigBusinessLogic.StaticTrendingDefaults.LabelBold,
                Convert.ToInt32(chkStaticTrendLabelBold.Checked).ToString());
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults,
                SysConfigBusinessLogic.StaticTrendingDefaults.LabelItalic,
                Convert.ToInt32(chkStaticTrendLabelItalic.Checked).ToString());
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults,
                SysConfigBusinessLogic.StaticTrendingDefaults.LabelUnderline,
                Convert.ToInt32(chkStaticTrendLabelUnderline.Checked).ToString());
            _Settings.Add(_SysConfig);

            #endregion

            #region TimeDomain_Defaults

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor,
                ucpTimeDomainGraphBackground.Color.Name);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor,
                ucpTimeDomainGraphForeground.Color.Name);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor,
                ucpTimeDomainDeskBackground.Color.Name);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor,
                ucpTimeDomainDeskForeground.Color.Name);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.Line1Color,
                ucpTimeDomainCurveColor.Color.Name);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.LabelFont,
                cbTimeDomainLabelFont.Text);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.LabelBold,
                Convert.ToInt32(chkTimeDomainLabelBold.Checked).ToString());
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic,
                Convert.ToInt32(chkTimeDomainLabelItalic.Checked).ToString());
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline,
                Convert.ToInt32(chkTimeDomainLabelUnderline.Checked).ToString());
            _Settings.Add(_SysConfig);

            // If the Y limit box is unchecked, an empty string is still saved under MaxYValue
            // rather than leaving the key out. This overwrites any earlier limit, so an empty
            // value stands for no fixed limit.
            if (ucTimeDomainY.Checked)
            {
                _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.MaxYValue,
                unTimeDomainY.Value.ToString());
            }
            else
            {
                _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.MaxYValue,
                "");
            }
            _Settings.Add(_SysConfig);

            // Point and line styles are saved with ToString on the control's Value, so whatever
            // text that value produces is what gets stored.
            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyle,
                ucTimeDomainPointStyle.Value.ToString());
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyleSize,
                nTimeDomainPointThikness.Value.ToString());
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.Line1Style,
                ucTimeDomainLineStyle.Value.ToString());
            _Settings.Add(_SysConfig);

            #endregion

            #region FrequencyDomain_Defaults

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor,
                ucpFreqDomainGraphBackground.Color.Name);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor,
                ucpFreqDomainGraphForeground.Color.Name);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor,
                ucpFreqDomainDeskBackground.Color.Name);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor,
                ucpFreqDomainDeskForeground.Color.Name);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.Line1Color,
                ucpFreqDomainCurveColor.Color.Name);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.LabelFont,
                cbFreqDomainLabelFont.Text);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.LabelBold,
                Convert.ToInt32(chkFreqDomainLabelBold.Checked).ToString());
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic,
                Convert.ToInt32(chkFreqDomainLabelItalic.Checked).ToString());
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline,
                Convert.ToInt32(chkFreqDomainLabelUnderline.Checked).ToString());
            _Settings.Add(_SysConfig);

            if (ucFreqDomainY.Checked)
            {
                _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.MaxYValue,
                unFreqDomainY.Value.ToString());
            }
            else
            {
                _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.MaxYValue,
                "");
            }

            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyle,
                ucFreqDomainPointStyle.Value.ToString());
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyleSize,
                nFreqDomainPointThikness.Value.ToString());
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.Line1Style,
                ucFreqDomainLineStyle.Value.ToString());
            _Settings.Add(_SysConfig);

            #endregion

            #region LubeInitial_BaseLine_Defaults

            // The initial base line graph draws two curves: Line1 keys hold the initial curve's
            // style, and Line2 keys hold the base line's style.
            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor,
                ucpInitialBaseLineGraphBackground.Color.Name);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor,
                ucpInitialBaseLineGraphForeground.Color.Name);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor,
                ucpInitialBaseLineDeskBackground.Color.Name);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor,
                ucpInitialBaseLineDeskForeground.Color.Name);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.Line1Color,
                ucpInitialLineColor.Color.Name);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.Line2Color,
                ucpBaseLineColor.Color.Name);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.LabelFont,
                cbInitialBaseLineLabelFont.Text);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.LabelBold,
                Convert.ToInt32(chkInitialBaseLineLabelBold.Checked).ToString());
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic,
                Convert.ToInt32(chkInitialBaseLineLabelItalic.Checked).ToString());
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline,
                Convert.ToInt32(chkInitialBaseLineLabelUnderline.Checked).ToString());
            _Settings.Add(_SysConfig);

            if (ucInitialBaseLineY.Checked)
            {
                _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.MaxYValue,
                unInitialBaseLineY.Value.ToString());
            }
            else
            {
                _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.MaxYValue,
                "");
            }
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyle,
                ucInitialPointStyle.Value.ToString());
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.Line1PointStyleSize,
                nInitialPointThikness.Value.ToString());
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.Line1Style,
                ucInitialLineStyle.Value.ToString());
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.Line2PointStyle,
                ucBasePointStyle.Value.ToString());
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.Line2PointStyleSize,
                nBasePointThikness.Value.ToString());
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults,
                SysConfigBusinessLogic.GraphDomainDefaults.Line2Style,
                ucBaseLineStyle.Value.ToString());
            _Settings.Add(_SysConfig);

            #endregion

            #region ExportImage_Defaults

            // Export choices are stored as enum member names, not as the index of the option
            // button.
            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults,
                SysConfigBusinessLogic.ExportGraphDefaults.ExportType,
                GetSelectedExportImageType());
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults,
                SysConfigBusinessLogic.ExportGraphDefaults.ExportDestination,
                GetSelectedExportImageDest());
            _Settings.Add(_SysConfig);

            // Each backslash in the path is doubled before storing, so "C:\img" is saved as
            // "C:\\img". Code that reads this value back has to undo the doubling.
            string _Path = ExportImageFilePath.Text.Replace("\\", "\\\\");
            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults,
                SysConfigBusinessLogic.ExportGraphDefaults.ExportFileDef,
                _Path);
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults,
                SysConfigBusinessLogic.ExportGraphDefaults.ExportSizeDef,
                GetSelectedExportImageUnit());
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults,
                SysConfigBusinessLogic.ExportGraphDefaults.ExportWidth,
                Convert.ToString(unExportImageWidth.Value));
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults,
                SysConfigBusinessLogic.ExportGraphDefaults.ExportHeight,
                Convert.ToString(unExportImageHeight.Value));
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.
                SysConfigTypes.Export_Graph_Defaults,
                SysConfigBusinessLogic.ExportGraphDefaults.ExportDpi,
                Convert.ToString(unExportImageDPI.Value));
            _Settings.Add(_SysConfig);

            _SysConfig = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults,
                SysConfigBusinessLogic.ExportGraphDefaults.ExportLargeFont,
                Convert.ToInt32(ucExportImageLargeFont.Checked).ToString());
            _Settings.Add(_SysConfig);

            #endregion

            #region Measurement limit for static trend

            // Each of the four measurement limit keys is always written. Only the checked option
            // gets a value and the others are written as empty strings, so a reader should treat
            // the one non-empty key as the active limit.
            SysConfig _SysConfigMesAll = null;
            if (optAllMes.Checked)
            {
                _SysConfigMesAll = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults,
                SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_All,
                "All");
            }
            else
            {
                _SysConfigMesAll = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults,
                SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_All,
                "");
            }
            _Settings.Add(_SysConfigMesAll);

            SysConfig _SysConfigMesRecent = null;
            if (optMostRecent.Checked)
            {
                _SysConfigMesRecent = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults,
                SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_Recent,
                txtMostResNumber.Value.ToString());
            }
            else
            {
                _SysConfigMesRecent = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults,
                SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_Recent,
                "");
            }
            _Settings.Add(_SysConfigMesRecent);

            SysConfig _SysConfigMesDateRange = null;
            if (optDateRange.Checked)
            {
                // The date range is saved as two dates joined by a comma, for example "05/Mar/2021
                // 14:00:00,06/Mar/2021 14:00:00". "MMM" uses the current culture's month
                // abbreviations, so the text depends on the machine's culture.
                _SysConfigMesDateRange = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults,
                SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_DateRange,
                dtpMesFrom.DateTime.ToString("dd/MMM/yyyy HH:mm:ss") + "," + dtpMesTo.DateTime.ToString("dd/MMM/yyyy HH:mm:ss"));
            }
            else
            {
                _SysConfigMesDateRange = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults,
                SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_DateRange,
                "");
            }
            _Settings.Add(_SysConfigMesDateRange);

            SysConfig _SysConfigMesEvent = null;
            if (optMesEvent.Checked)
            {
                _SysConfigMesEvent = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults,
                SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_FromEvent,
                ucEvents.Value.ToString());
            }
            else
            {
                _SysConfigMesEvent = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults,
                SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_FromEvent,
                "");
            }
            _Settings.Add(_SysConfigMesEvent);
            #endregion
        }

        /// <summary>
        /// The checked option's Tag is converted to an int and parsed as an enum number.
        /// Enum.TryParse also succeeds for a number that matches no member, so an unnamed number
        /// comes back as its digits instead of falling back to PNG. If no option is checked,
        /// CheckedItem is null.
        /// </summary>
        private string GetSelectedExportImageType()
        {
            ExportTypeDef _ExportType;
            if (Enum.TryParse(Convert.ToInt32(ultraOptionExportType.CheckedItem.Tag).ToString(), true, out _ExportType))
                return _ExportType.ToString();
            else
                return ExportTypeDef.PNG.ToString();
        }

        /// <summary>
        /// This works the same way as the export type: the Tag is taken as an enum number, and
        /// CLIPBOARD_BITMAP is used only when the parse fails.
        /// </summary>
        private string GetSelectedExportImageDest()
        {
            ExportDestDef _ExportDest;
            if (Enum.TryParse(Convert.ToInt32(ultraOptionExportDest.CheckedItem.Tag).ToString(), true, out _ExportDest))
                return _ExportDest.ToString();
            else
                return ExportDestDef.CLIPBOARD_BITMAP.ToString();
        }

        /// <summary>
        /// This works the same way as the export type: the Tag is taken as an enum number, and
        /// RATIO is used only when the parse fails.
        /// </summary>
        private string GetSelectedExportImageUnit()
        {
            ExportSizeDef _ExportSizeUnit;
            if (Enum.TryParse(Convert.ToInt32(ultraOptionExportUnit.CheckedItem.Tag).ToString(), true, out _ExportSizeUnit))
                return _ExportSizeUnit.ToString();
            else
                return ExportSizeDef.RATIO.ToString();
        }

        /// <summary>
        /// Select check button of export image settings according to given value.
        /// </summary>
        private void SetSelectedExportImageType(string value)
        {
            // Parsing ignores case and also accepts numeric text. Any value that does not parse,
            // or that has no case here, selects index 4, which is PNG, the same default
            // GetSelectedExportImageType falls back to.
            ExportTypeDef _ExportType;
            if (Enum.TryParse(value, true, out _ExportType))
            {
                switch (_ExportType)
                {
                    // These indexes must match the order of the buttons in ultraOptionExportType.
                    // If a button is reordered, the wrong type gets checked.
                    case ExportTypeDef.EMF:
                        ultraOptionExportType.CheckedIndex = 0;
                        break;
                    case ExportTypeDef.MetaFile:
                        ultraOptionExportType.CheckedIndex = 1;
                        break;
                    case ExportTypeDef.BMP:
                        ultraOptionExportType.CheckedIndex = 2;
                        break;
                    case ExportTypeDef.Jpeg:
                        ultraOptionExportType.CheckedIndex = 3;
                        break;
                    case ExportTypeDef.PNG:
                        ultraOptionExportType.CheckedIndex = 4;
                        break;
                    case ExportTypeDef.TextFile:
                        ultraOptionExportType.CheckedIndex = 5;
                        break;
                    default:
                        ultraOptionExportType.CheckedIndex = 4;
                        break;
                }
            }
            else
                ultraOptionExportType.CheckedIndex = 4;
        }

        /// <summary>
        /// Select check button of export destiny settings according to given value.
        /// </summary>
        private void SetSelectedExportImageDest(string value)
        {
            // A value that cannot be read selects index 0, the clipboard.
            ExportDestDef _ExportDest;
            if (Enum.TryParse(value, true, out _ExportDest))
            {
                switch (_ExportDest)
                {
                    // These indexes must match the order of the buttons in ultraOptionExportDest.
                    case ExportDestDef.Clipboard:
                        ultraOptionExportDest.CheckedIndex = 0;
                        break;
                    case ExportDestDef.ToFile:
                        ultraOptionExportDest.CheckedIndex = 1;
                        break;
                    case ExportDestDef.Printer:
                        ultraOptionExportDest.CheckedIndex = 2;
                        break;
                    default:
                        ultraOptionExportDest.CheckedIndex = 0;
                        break;
                }
            }
            else
                ultraOptionExportDest.CheckedIndex = 0;
        }

        /// <summary>
        /// Select check button of export image size settings according to given value.
        /// </summary>
        private void SetSelectedExportImageUnit(string value)
        {
            // A value that cannot be read selects index 0, pixels.
            ExportSizeDef _ExportSizeUnit;
            if (Enum.TryParse(value, true, out _ExportSizeUnit))
            {
                switch (_ExportSizeUnit)
                {
                    // These indexes must match the order of the buttons in ultraOptionExportUnit.
                    case ExportSizeDef.NoSizeOrPixel:
                        ultraOptionExportUnit.CheckedIndex = 0;
                        break;
                    case ExportSizeDef.Millimeters:
                        ultraOptionExportUnit.CheckedIndex = 1;
                        break;
                    case ExportSizeDef.ExportInInch:
                        ultraOptionExportUnit.CheckedIndex = 2;
                        break;
                    case ExportSizeDef.ExportInPoint:
                        ultraOptionExportUnit.CheckedIndex = 3;
                        break;
                    default:
                        ultraOptionExportUnit.CheckedIndex = 0;
                        break;
                }
            }
            else
                ultraOptionExportUnit.CheckedIndex = 0;
        }
    }
}
