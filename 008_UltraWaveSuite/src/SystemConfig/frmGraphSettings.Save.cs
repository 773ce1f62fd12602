/*
 * Saves the graph settings dialog and sets up which of its tabs can be used. SelectPanel reads
 * _PanelType to pick the starting tab, disable or hide the others and, for the three graph
 * domains, lock the domain option. The Save and Apply buttons both go through SaveMain to
 * SaveSystemSettings and differ only in whether the form closes afterwards. SaveSystemSettings
 * gathers every control's value into one list of SysConfig entries, writes the list through
 * _ConfigManager and then reloads six groups of defaults in a fixed order. Each step runs only if
 * the one before it returned true. After the last reload it sets the status, then either closes
 * the form or raises the m_ApplySettings callback.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Gigasoft.ProEssentials;

namespace UltraWave_Suite.SystemConfig
{
    public partial class frmGraphSettings : Form
    {
        /// <summary>
        /// Handles four panel types, and any other value of _PanelType leaves the tabs as they are.
        /// In each case the tab for the panel is selected and the tabs unrelated to it are
        /// disabled. The export image tab is hidden unless the export panel was asked for, and in
        /// that case the graph tab is hidden instead.
        /// </summary>
        private void SelectPanel()
        {
            if (_PanelType == GraphSettingsPanelType.StaticTrendPanel)
            {
                utabGraphOptions.SelectedTab = utabGraphOptions.Tabs["main"];
                utabGraphOptions.Tabs["general"].Enabled = false;
                utabGraphOptions.Tabs["graph"].Enabled = false;
                utabGraphOptions.Tabs["exportimage"].Visible = false;
            }
            else
            {
                // The three graph domains share the graph tab, so the domain option is set to
                // match the panel and then disabled. The user can edit only that one domain.
                if ((_PanelType == GraphSettingsPanelType.TimeDomainPanel) || (_PanelType == GraphSettingsPanelType.FrequencyDomainPanel) || (_PanelType == GraphSettingsPanelType.InitialBaseLinePanel))
                {
                    utabGraphOptions.SelectedTab = utabGraphOptions.Tabs["graph"];
                    utabGraphOptions.Tabs["general"].Enabled = false;
                    utabGraphOptions.Tabs["main"].Enabled = false;
                    utabGraphOptions.Tabs["exportimage"].Visible = false;

                    switch (_PanelType)
                    {
                        case GraphSettingsPanelType.TimeDomainPanel:
                            this.ultraOptionSetDomain.CheckedIndex = 0;
                            break;
                        case GraphSettingsPanelType.FrequencyDomainPanel:
                            this.ultraOptionSetDomain.CheckedIndex = 1;
                            break;
                        // Only InitialBaseLinePanel can reach this branch, because the enclosing
                        // condition allows just three values and the other two have their own
                        // cases.
                        default: //InitialBaseLinePanel
                            this.ultraOptionSetDomain.CheckedIndex = 2;
                            break;
                    }

                    this.ultraOptionSetDomain.Enabled = false;
                }
                else
                {
                    // For the export panel the export tab itself stays enabled. The graph tab is
                    // hidden rather than disabled, while general and main are disabled as in the
                    // other cases.
                    if (_PanelType == GraphSettingsPanelType.ExportImagePanel)
                    {
                        utabGraphOptions.SelectedTab = utabGraphOptions.Tabs["exportimage"];
                        utabGraphOptions.Tabs["graph"].Visible = false;
                        utabGraphOptions.Tabs["general"].Enabled = false;
                        utabGraphOptions.Tabs["main"].Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Only passes _Close through, so Save and Apply follow the same path until the form is
        /// closed or kept open.
        /// </summary>
        private void SaveMain(bool _Close)
        {
            this.SaveSystemSettings(_Close);
        }

        /// <summary>
        /// Saves and closes the form. m_ApplySettings is not raised on this path because the close
        /// returns first.
        /// </summary>
        private void cmdSaveMain_Click(object sender, EventArgs e)
        {
            this.SaveMain(true);
        }

        /// <summary>
        /// Saves and keeps the form open, so this is the only path that can raise m_ApplySettings.
        /// </summary>
        private void cmdApply_Click(object sender, EventArgs e)
        {
            this.SaveMain(false);
        }

        private void SaveSystemSettings(bool _Close)
        {
            // Evaluated before any setting is written or reloaded, so it reflects the dialog as it
            // stood when the button was pressed.
            bool _Changed = GraphSettingsChanged();
            bool _HarmonicsPanelType = (_CurrentStatus == UltraWave_Suite.Base_Classes.BLShared.UIStatus.ModifyInProgress);
            List<SysConfig> _Settings = new List<SysConfig>();       

            // Both helpers append to the same list, so all values go out in one
            // UpdateSystemSettings call. The defaults come first and the main graph settings
            // follow.
            AddDefaultSettings(_Settings);
            AddMainGraphSettings(_Settings);

            // If the update returns false, nothing is reloaded, the status is left alone, the form
            // stays open and no callback runs. This method shows no message in that case.
            if (_ConfigManager.UpdateSystemSettings(_Settings))
            {
                // The reloads run in a fixed order: static trending defaults, static trending
                // graph, time domain, frequency domain, initial baseline, then export image. A
                // false from any of them skips the rest, and also skips the status change, the
                // close and the callback, even though the write has already succeeded.
                if (_ConfigManager.ReloadStaticTrendingDefaultSettings())
                {
                    if (_ConfigManager.ReloadStaticTrendingGraphSettings())
                    {
                        if (_ConfigManager.ReloadTimeDomainDefaultSettings())
                        {
                            if (_ConfigManager.ReloadFrequencyDomainDefaultSettings())
                            {
                                if (_ConfigManager.ReloadInitialBaseLineDefaultSettings())
                                {
                                    if (_ConfigManager.ReloadExportImageDefaultSettings())
                                    {
                                        // The status becomes Completted only when something
                                        // changed. A save with no changes keeps the status it had
                                        // before.
                                        if (_Changed)
                                        {
                                            this._CurrentStatus = UltraWave_Suite.Base_Classes.BLShared.UIStatus.Completted;
                                        }

                                        // Closing returns at once, so when Save is used the
                                        // m_ApplySettings callback is never raised.
                                        if (_Close)
                                        {
                                            this.Close();
                                            return;
                                        }

                                        // On Apply the callback fires if the settings changed or
                                        // the status was ModifyInProgress before saving, and only
                                        // when a handler is attached. With no changes and another
                                        // status, nothing is raised.
                                        if ((_Changed || _HarmonicsPanelType) && m_ApplySettings != null)
                                            m_ApplySettings(this);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends 52 entries every time: 9 static trend, 10 time domain, 10 frequency domain, 11
        /// initial baseline, 8 export and 4 measurement limit entries. Each entry is a config type,
        /// a key and a string value. Options that are off are written with an empty string rather
        /// than left out, so the set of keys sent never varies.
        /// </summary>
        private void AddDefaultSettings(List<SysConfig> _Settings)
        {
            // This one variable is reused for each entry. A new SysConfig is built every time
            // before Add, so each list element is a separate object.
            SysConfig _Setting = null;
      
            // ----- Static Trend Panels -----
            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.GraphBackGroundColor, this.ucpGraphBackground.Color.Name);
            // Colors are stored as the text of the color picker's Color.Name, not as numeric
            // values.
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.GraphForeGroundColor, this.ucpGraphForeground.Color.Name);
            _Settings.Add(_Setting);
 
            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.DeskBackGroundColor, this.ucpDeskBackground.Color.Name);
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.DeskForeGroundColor, this.ucpDeskForeground.Color.Name);
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.EventColor, this.ucpEventColor.Color.Name);
            _Settings.Add(_Setting);
            
            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.LabelFont, this.cbStaticTrendLabelFont.Text);
            _Settings.Add(_Setting);

            // Convert.ToInt32 on a bool gives 1 for true and 0 for false, so each font style flag
            // is stored as the text "1" or "0".
            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.LabelBold, Convert.ToInt32(this.chkStaticTrendLabelBold.Checked).ToString());
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.LabelItalic, Convert.ToInt32(this.chkStaticTrendLabelItalic.Checked).ToString());
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.LabelUnderline, Convert.ToInt32(this.chkStaticTrendLabelUnderline.Checked).ToString());
            _Settings.Add(_Setting);

            // ----- Time Domain Panels -----
            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor, this.ucpTimeDomainGraphBackground.Color.Name);
            // The time domain, frequency domain and initial baseline groups all use the
            // GraphDomainDefaults keys. Only the config type tells them apart, so each group must
            // pass its own type.
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor, this.ucpTimeDomainGraphForeground.Color.Name);
            _Settings.Add(_Setting);
 
            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor, this.ucpTimeDomainDeskBackground.Color.Name);
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor, this.ucpTimeDomainDeskForeground.Color.Name);
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1Color, this.ucpTimeDomainCurveColor.Color.Name);
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelFont, this.cbTimeDomainLabelFont.Text);
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelBold, Convert.ToInt32(this.chkTimeDomainLabelBold.Checked).ToString());
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic, Convert.ToInt32(this.chkTimeDomainLabelItalic.Checked).ToString());
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline, Convert.ToInt32(this.chkTimeDomainLabelUnderline.Checked).ToString());
            _Settings.Add(_Setting);

            // The Y maximum is written only when its checkbox is ticked. Otherwise MaxYValue is
            // still sent, as an empty string.
            if (this.ucTimeDomainY.Checked)
            {
                _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.MaxYValue, this.unTimeDomainY.Value.ToString());
            }
            else
            {
                _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.TimeDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.MaxYValue, "");
            }
            _Settings.Add(_Setting);

            // ----- Frequency Domain Panels -----
            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor, this.ucpFreqDomainGraphBackground.Color.Name);
            // Mirrors the time domain group key for key, but reads the frequency domain controls
            // and writes under FrequencyDomain_Graph_Defaults.
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor, this.ucpFreqDomainGraphForeground.Color.Name);
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor, this.ucpFreqDomainDeskBackground.Color.Name);
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor, this.ucpFreqDomainDeskForeground.Color.Name);
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1Color, this.ucpFreqDomainCurveColor.Color.Name);
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelFont, this.cbFreqDomainLabelFont.Text);
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelBold, Convert.ToInt32(this.chkFreqDomainLabelBold.Checked).ToString());
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic, Convert.ToInt32(this.chkFreqDomainLabelItalic.Checked).ToString());
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline, Convert.ToInt32(this.chkFreqDomainLabelUnderline.Checked).ToString());
            _Settings.Add(_Setting);

            // As with the time domain, an unticked frequency domain Y limit sends MaxYValue as an
            // empty string.
            if (this.ucFreqDomainY.Checked)
            {
                _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.MaxYValue, this.unFreqDomainY.Value.ToString());
            }
            else
            {
                _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.FrequencyDomain_Graph_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.MaxYValue, "");
            }
            _Settings.Add(_Setting);

            // ----- Initial Base Line Panels -----
            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphBackGroundColor, this.ucpInitialBaseLineGraphBackground.Color.Name);
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.GraphForeGroundColor, this.ucpInitialBaseLineGraphForeground.Color.Name);
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskBackGroundColor, this.ucpInitialBaseLineDeskBackground.Color.Name);
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.DeskForeGroundColor, this.ucpInitialBaseLineDeskForeground.Color.Name);
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line1Color, this.ucpInitialLineColor.Color.Name);
            _Settings.Add(_Setting);

            // Line1Color holds the initial line color and Line2Color the baseline color, matching
            // the two pickers read here.
            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.Line2Color, this.ucpBaseLineColor.Color.Name);
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelFont, this.cbInitialBaseLineLabelFont.Text);
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelBold, Convert.ToInt32(this.chkInitialBaseLineLabelBold.Checked).ToString());
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelItalic, Convert.ToInt32(this.chkInitialBaseLineLabelItalic.Checked).ToString());
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.LabelUnderline, Convert.ToInt32(this.chkInitialBaseLineLabelUnderline.Checked).ToString());
            _Settings.Add(_Setting);

            // The same empty-string rule for MaxYValue applies to the initial baseline group.
            if (this.ucInitialBaseLineY.Checked)
            {
                _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.MaxYValue, this.unInitialBaseLineY.Value.ToString());
            }
            else
            {
                _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.LubeInitial_BaseLine_Defaults, SysConfigBusinessLogic.GraphDomainDefaults.MaxYValue, "");
            }
            _Settings.Add(_Setting);

            // ----- Export Image Panels -----
            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults, SysConfigBusinessLogic.ExportGraphDefaults.ExportType, GetSelectedExportImageType());
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults, SysConfigBusinessLogic.ExportGraphDefaults.ExportDestination, GetSelectedExportImageDest());
            _Settings.Add(_Setting);

            // Every backslash in the path is doubled before storing. For example,
            // C:\Images\graph.png is saved as C:\\Images\\graph.png, so the stored text has two
            // backslashes wherever the box had one.
            string Val = this.ExportImageFilePath.Text.Replace(@"\", @"\\");
            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults, SysConfigBusinessLogic.ExportGraphDefaults.ExportFileDef, Val);
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults, SysConfigBusinessLogic.ExportGraphDefaults.ExportSizeDef, GetSelectedExportImageUnit());
            _Settings.Add(_Setting);

            // Width, height and DPI go through Convert.ToString on the numeric editors' values.
            // Unlike the Y maximum entries, they are always written, whatever state any checkbox
            // is in.
            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults, SysConfigBusinessLogic.ExportGraphDefaults.ExportWidth, Convert.ToString(this.unExportImageWidth.Value));
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults, SysConfigBusinessLogic.ExportGraphDefaults.ExportHeight, Convert.ToString(this.unExportImageHeight.Value));
            _Settings.Add(_Setting);

            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults, SysConfigBusinessLogic.ExportGraphDefaults.ExportDpi, Convert.ToString(this.unExportImageDPI.Value));
            _Settings.Add(_Setting);

            // The large font flag is stored as "1" or "0", like the label style flags.
            _Setting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults, SysConfigBusinessLogic.ExportGraphDefaults.ExportLargeFont, Convert.ToInt32(this.ucExportImageLargeFont.Checked).ToString());
            _Settings.Add(_Setting);

            // ----- Measurement Limits -----
            SysConfig _AllSetting = null;
            // The four measurement limit keys are filed under StaticTrending_Defaults. Each is
            // written every time: the checked option carries its value, and each unchecked option
            // is stored as an empty string.
            if (this.optAllMes.Checked)
            {
                // The stored value for "all measurements" is the literal text "All".
                _AllSetting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_All, "All");
            }
            else
            {
                _AllSetting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_All, "");
            }
            _Settings.Add(_AllSetting);

            SysConfig _RecentSetting = null;
            // The most recent option stores the count from txtMostResNumber, converted to text
            // with ToString.
            if (this.optMostRecent.Checked)
            {
                _RecentSetting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_Recent, this.txtMostResNumber.Value.ToString());
            }
            else
            {
                _RecentSetting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_Recent, "");
            }
            _Settings.Add(_RecentSetting);

            SysConfig _DateRangeSetting = null;
            // The date range is stored as one string: the from and to values joined by a comma,
            // with no spaces around it.
            if (this.optDateRange.Checked)
            {
                // In .NET custom format strings, MMM is the current culture's abbreviated month
                // name, and "/" and ":" are replaced by the culture's date and time separators.
                // The stored text can therefore differ between machines with different regional
                // settings. HH gives 24-hour time.
                _DateRangeSetting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_DateRange, this.dtpMesFrom.DateTime.ToString("dd/MMM/yyyy HH:mm:ss") + "," + this.dtpMesTo.DateTime.ToString("dd/MMM/yyyy HH:mm:ss"));
            }
            else
            {
                _DateRangeSetting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_DateRange, "");
            }
            _Settings.Add(_DateRangeSetting);

            SysConfig _EventSetting = null;
            // The event option stores ucEvents.Value as text, so the selected item's value is
            // saved rather than its displayed caption.
            if (this.optMesEvent.Checked)
            {
                _EventSetting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_FromEvent, this.ucEvents.Value.ToString());
            }
            else
            {
                _EventSetting = new SysConfig(SysConfigBusinessLogic.SysConfigTypes.StaticTrending_Defaults, SysConfigBusinessLogic.StaticTrendingDefaults.MeasureLimit_FromEvent, "");
            }
            // This is the last entry AddDefaultSettings appends. AddMainGraphSettings runs after
            // it and adds to the same list.
            _Settings.Add(_EventSetting);
        }
    }
}
