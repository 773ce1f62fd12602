/*
 * Prepares the graph-settings form and shares chart export defaults with other code.
 * InitVariableSettings fills the per-sensor settings arrays, InitPointType and InitSensorGroup
 * fill the style and sensor-group combo boxes, and InitExportGraphSettings links the export option
 * buttons to ProEssentials enum values. The two static SetGraphExportSettings overloads read the
 * stored export defaults through SysConfigBusinessLogic and copy them onto the export dialog of a
 * Pesgo or Pepco chart, so they need no form instance. LoadSystemUI and LoadGraphUI put the
 * overlay controls into the same starting state, and LoadGraphUI also shows the main graph panels.
 */
namespace UltraWave_Suite.SystemConfig
{
    public partial class frmGraphSettings : System.Windows.Forms.Form
    {
        #region Ctor
        /// <summary>
        /// Gives every slot of the seven settings arrays a fresh StaticTrendGraphSettings, so later
        /// code can read and write slots without null checks. The arrays must already exist,
        /// because reading .Length on a null array throws.
        /// </summary>
        private void InitVariableSettings()
        {
            // The loop runs over indices 0 to 4, and the Length checks let arrays of different
            // sizes share it. For example, a three-slot array gets objects at indices 0, 1 and 2
            // and is skipped for 3 and 4. Any slot beyond index 4 in a longer array stays null.
            for (int i = 0; i < 5; i++)
            {
                if (i < _USSettings.Length)
                {
                    _USSettings[i] = new StaticTrendGraphSettings();
                }
                if (i < _AcceleroSettings.Length)
                {
                    _AcceleroSettings[i] = new StaticTrendGraphSettings();
                }
                if (i < _HumiditySettings.Length)
                {
                    _HumiditySettings[i] = new StaticTrendGraphSettings();
                }
                if (i < _MFLSettings.Length)
                {
                    _MFLSettings[i] = new StaticTrendGraphSettings();
                }
                if (i < _TemperatureSettings.Length)
                {
                    _TemperatureSettings[i] = new StaticTrendGraphSettings();
                }
                if (i < _RPMSettings.Length)
                {
                    _RPMSettings[i] = new StaticTrendGraphSettings();
                }
                if (i < _LubeSenseSettings.Length)
                {
                    _LubeSenseSettings[i] = new StaticTrendGraphSettings();
                }
            }
        }

        /// <summary>
        /// Fills the line-style and point-style combo boxes with ProEssentials enum names and
        /// selects the first entry in each. Every control that gets BeginUpdate here gets a
        /// matching EndUpdate at the end, so redrawing is suspended only while the lists are built.
        /// </summary>
        private void InitPointType()
        {
            // If a combo box is added to this method, it needs both a BeginUpdate here and an
            // EndUpdate below. A missing EndUpdate would leave that control unable to redraw.
            ucXLineStyle.BeginUpdate();
            ucLineStyleGrp2.BeginUpdate();
            ucLineStyleGrp1.BeginUpdate();
            ucLineStyleGrp4.BeginUpdate();
            ucLineStyleGrp3.BeginUpdate();
            ucLineStyleGrp5.BeginUpdate();
            ucPointStyleGrp2.BeginUpdate();
            ucPointStyleGrp1.BeginUpdate();
            ucPointStyleGrp4.BeginUpdate();
            ucPointStyleGrp3.BeginUpdate();
            ucPointStyleGrp5.BeginUpdate();
            ucOverLubeSenseRMSLineStyle.BeginUpdate();
            ucOverLubeSenseMaxRMSLineStyle.BeginUpdate();
            ucOverLubeSensePeakLineStyle.BeginUpdate();
            ucOverLubeSenseCrestLineStyle.BeginUpdate();
            ucOverLubeSenseGreaseQtyLineStyle.BeginUpdate();
            ucTimeDomainLineStyle.BeginUpdate();
            ucFreqDomainLineStyle.BeginUpdate();
            ucInitialLineStyle.BeginUpdate();
            ucBaseLineStyle.BeginUpdate();
            ucTimeDomainPointStyle.BeginUpdate();
            ucFreqDomainPointStyle.BeginUpdate();
            ucInitialPointStyle.BeginUpdate();
            ucBasePointStyle.BeginUpdate();


            // The items are the LineType enum names as plain strings, ordered by their underlying
            // values, so a selected entry's text can be parsed back to the enum.
            ucXLineStyle.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.LineType));
            ucLineStyleGrp1.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.LineType));
            ucLineStyleGrp2.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.LineType));
            ucLineStyleGrp4.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.LineType));
            ucLineStyleGrp3.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.LineType));
            ucLineStyleGrp5.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.LineType));

            // Point-style combos list the names of the PointType enum rather than LineType.
            ucPointStyleGrp2.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.PointType));
            ucPointStyleGrp1.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.PointType));
            ucPointStyleGrp4.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.PointType));
            ucPointStyleGrp3.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.PointType));
            ucPointStyleGrp5.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.PointType));

            ucTimeDomainLineStyle.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.LineType));
            ucFreqDomainLineStyle.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.LineType));
            ucInitialLineStyle.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.LineType));
            ucBaseLineStyle.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.LineType));

            ucTimeDomainPointStyle.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.PointType));
            ucFreqDomainPointStyle.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.PointType));
            ucInitialPointStyle.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.PointType));
            ucBasePointStyle.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.PointType));

            ucOverLubeSenseRMSLineStyle.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.LineType));
            ucOverLubeSenseMaxRMSLineStyle.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.LineType));
            ucOverLubeSensePeakLineStyle.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.LineType));
            ucOverLubeSenseCrestLineStyle.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.LineType));
            ucOverLubeSenseGreaseQtyLineStyle.DataSource = System.Enum.GetNames(typeof(Gigasoft.ProEssentials.Enums.LineType));        

            // Selecting index 0 gives each combo the first enum name as a starting value, so no
            // combo is left without a selection after it is filled.
            ucXLineStyle.SelectedIndex = 0;
            ucLineStyleGrp2.SelectedIndex = 0;
            ucLineStyleGrp1.SelectedIndex = 0;
            ucLineStyleGrp3.SelectedIndex = 0;
            ucLineStyleGrp4.SelectedIndex = 0;
            ucLineStyleGrp5.SelectedIndex = 0;
            ucPointStyleGrp2.SelectedIndex = 0;
            ucPointStyleGrp1.SelectedIndex = 0;
            ucPointStyleGrp3.SelectedIndex = 0;
            ucPointStyleGrp4.SelectedIndex = 0;
            ucPointStyleGrp5.SelectedIndex = 0;
            ucTimeDomainLineStyle.SelectedIndex = 0;
            ucFreqDomainLineStyle.SelectedIndex = 0;
            ucInitialLineStyle.SelectedIndex = 0;
            ucBaseLineStyle.SelectedIndex = 0;
            ucTimeDomainPointStyle.SelectedIndex = 0;
            ucFreqDomainPointStyle.SelectedIndex = 0;
            ucInitialPointStyle.SelectedIndex = 0;
            ucBasePointStyle.SelectedIndex = 0;
            ucOverLubeSenseRMSLineStyle.SelectedIndex = 0;
            ucOverLubeSenseMaxRMSLineStyle.SelectedIndex = 0;
            ucOverLubeSensePeakLineStyle.SelectedIndex = 0;
            ucOverLubeSenseCrestLineStyle.SelectedIndex = 0;
            ucOverLubeSenseGreaseQtyLineStyle.SelectedIndex = 0;

            ucXLineStyle.EndUpdate();
            ucLineStyleGrp2.EndUpdate();
            ucLineStyleGrp1.EndUpdate();
            ucLineStyleGrp4.EndUpdate();
            ucLineStyleGrp3.EndUpdate();
            ucLineStyleGrp5.EndUpdate();
            ucPointStyleGrp2.EndUpdate();
            ucPointStyleGrp1.EndUpdate();
            ucPointStyleGrp4.EndUpdate();
            ucPointStyleGrp3.EndUpdate();
            ucPointStyleGrp5.EndUpdate();
            ucOverLubeSenseRMSLineStyle.EndUpdate();
            ucOverLubeSenseMaxRMSLineStyle.EndUpdate();
            ucOverLubeSensePeakLineStyle.EndUpdate();
            ucOverLubeSenseCrestLineStyle.EndUpdate();
            ucOverLubeSenseGreaseQtyLineStyle.EndUpdate();
            ucTimeDomainLineStyle.EndUpdate();
            ucFreqDomainLineStyle.EndUpdate();
            ucInitialLineStyle.EndUpdate();
            ucBaseLineStyle.EndUpdate();
            ucTimeDomainPointStyle.EndUpdate();
            ucFreqDomainPointStyle.EndUpdate();
            ucInitialPointStyle.EndUpdate();
            ucBasePointStyle.EndUpdate();
        }

        /// <summary>
        /// Builds the sensor-group lists for the main graph and the overlay, then picks the main
        /// group from _CategoryDetail. _ResManager must be set before this runs, because it
        /// supplies every display text.
        /// </summary>
        private void InitSensorGroup()
        {
            uceSensorGroup.BeginUpdate();
            uceOverSensorGroup.BeginUpdate();

            // The first argument is the item's data value and the second is its localized display
            // text for BLShared.CurrentUICulture. The order of these Add calls fixes the indices
            // used below: Ultrasound is 0, Temperature 1, RPM 2, MFL 3, Humidity 4, Vibration 5,
            // LUBEsense 6 and All 7. Reordering them would break the SelectedIndex mapping.
            uceSensorGroup.Items.Add("Ultrasound", _ResManager.GetString("SG_Ultrasound", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture));
            uceSensorGroup.Items.Add("Temperature", _ResManager.GetString("SG_Temperature", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture));
            uceSensorGroup.Items.Add("RPM", _ResManager.GetString("SG_RPM", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture));
            uceSensorGroup.Items.Add("MFL", _ResManager.GetString("SG_MFL", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture));
            uceSensorGroup.Items.Add("Humidity", _ResManager.GetString("SG_Humidity", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture));
            uceSensorGroup.Items.Add("Vibration", _ResManager.GetString("SG_Vibration", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture));
            uceSensorGroup.Items.Add("LUBEsense", _ResManager.GetString("SG_LubeSense", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture));
            uceSensorGroup.Items.Add("All", _ResManager.GetString("SG_All", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture));

            // A lubrication category selects LUBEsense before any sensor type is checked.
            // Otherwise the checks run in order and the first match wins, so a sensor that is
            // flagged as temperature is never tested for the MFL or Humidity group types.
            if (_CategoryDetail != null)
            {
                if (_CategoryDetail.IsLubrication)
                {
                    uceSensorGroup.SelectedIndex = 6; // LUBEsense
                }
                else
                {
                    // Both the basic and the extended ultrasound group types map to index 0.
                    if (_CategoryDetail.CategorySensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Ultrasound_Basic
                        || _CategoryDetail.CategorySensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Ultrasound_Extended)
                    {
                        uceSensorGroup.SelectedIndex = 0; // Ultrasound
                    }
                    else if (_CategoryDetail.CategorySensor.IsTemperature)
                    {
                        uceSensorGroup.SelectedIndex = 1; // Temperature
                    }
                    else if (_CategoryDetail.CategorySensor.IsRPM)
                    {
                        uceSensorGroup.SelectedIndex = 2; // RPM
                    }
                    else if (_CategoryDetail.CategorySensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.MassFlow)
                    {
                        uceSensorGroup.SelectedIndex = 3; // MFL
                    }
                    else if (_CategoryDetail.CategorySensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Humidity_Temperature)
                    {
                        uceSensorGroup.SelectedIndex = 4; // Humidity
                    }
                    else if (_CategoryDetail.CategorySensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Basic
                        || _CategoryDetail.CategorySensor.SensorGroupType == UltraWave_Suite.Sensor.SensorBusinessLogic.SensorGroups.Accelerometer_Extended)
                    {
                        uceSensorGroup.SelectedIndex = 5; // Vibration
                    }
                    else
                    {
                        // A sensor group that none of the checks above match falls back to
                        // Ultrasound.
                        uceSensorGroup.SelectedIndex = 0; // Ultrasound
                    }
                }
            }
            else
            {
                // When no category is given, the main combo starts on Ultrasound.
                uceSensorGroup.SelectedIndex = 0; // Ultrasound
            }

            // The overlay list repeats the first seven entries in the same order but has no "All"
            // entry, so its indices 0 to 6 mean the same groups as in the main list.
            uceOverSensorGroup.Items.Add("Ultrasound", _ResManager.GetString("SG_Ultrasound", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture));
            uceOverSensorGroup.Items.Add("Temperature", _ResManager.GetString("SG_Temperature", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture));
            uceOverSensorGroup.Items.Add("RPM", _ResManager.GetString("SG_RPM", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture));
            uceOverSensorGroup.Items.Add("MFL", _ResManager.GetString("SG_MFL", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture));
            uceOverSensorGroup.Items.Add("Humidity", _ResManager.GetString("SG_Humidity", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture));
            uceOverSensorGroup.Items.Add("Vibration", _ResManager.GetString("SG_Vibration", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture));
            uceOverSensorGroup.Items.Add("LUBEsense", _ResManager.GetString("SG_LubeSense", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture));
            uceOverSensorGroup.SelectedIndex = 0; // Ultrasound

            uceSensorGroup.EndUpdate();
            uceOverSensorGroup.EndUpdate();
        }

        /// <summary>
        /// Stores an export enum value in the Tag of each option button, so the selected item's Tag
        /// can be read back as the ProEssentials setting. The index order must match the item order
        /// of the option sets, which need at least six, three and four items; fewer items would
        /// make these indexers throw.
        /// </summary>
        private void InitExportGraphSettings()
        {
            ultraOptionExportType.Items[0].Tag = Gigasoft.ProEssentials.Enums.ExportTypeDef.EMF;
            ultraOptionExportType.Items[1].Tag = Gigasoft.ProEssentials.Enums.ExportTypeDef.MetaFile;
            ultraOptionExportType.Items[2].Tag = Gigasoft.ProEssentials.Enums.ExportTypeDef.BMP;
            ultraOptionExportType.Items[3].Tag = Gigasoft.ProEssentials.Enums.ExportTypeDef.Jpeg;
            ultraOptionExportType.Items[4].Tag = Gigasoft.ProEssentials.Enums.ExportTypeDef.PNG;
            ultraOptionExportType.Items[5].Tag = Gigasoft.ProEssentials.Enums.ExportTypeDef.TextFile;

            ultraOptionExportDest.Items[0].Tag = Gigasoft.ProEssentials.Enums.ExportDestDef.Clipboard;
            ultraOptionExportDest.Items[1].Tag = Gigasoft.ProEssentials.Enums.ExportDestDef.ToFile;
            ultraOptionExportDest.Items[2].Tag = Gigasoft.ProEssentials.Enums.ExportDestDef.Printer;

            ultraOptionExportUnit.Items[0].Tag = Gigasoft.ProEssentials.Enums.ExportSizeDef.NoSizeOrPixel;
            ultraOptionExportUnit.Items[1].Tag = Gigasoft.ProEssentials.Enums.ExportSizeDef.Millimeters;
            ultraOptionExportUnit.Items[2].Tag = Gigasoft.ProEssentials.Enums.ExportSizeDef.ExportInInch;
            ultraOptionExportUnit.Items[3].Tag = Gigasoft.ProEssentials.Enums.ExportSizeDef.ExportInPoint;
        }
        #endregion

        /// <summary>
        /// Read-only view of _CurrentStatus for code outside the form.
        /// </summary>
        public UltraWave_Suite.Base_Classes.BLShared.UIStatus GetCurrentStatus
        {
            get
            {
                return _CurrentStatus;
            }
        }

        /// <summary>
        /// Copies the stored export defaults onto a Pesgo chart's export dialog. A new
        /// SysConfigBusinessLogic supplies each stored value as text, and any value that is empty
        /// or does not parse leaves the chart's own setting unchanged.
        /// </summary>
        public static void SetGraphExportSettings(ref Gigasoft.ProEssentials.Pesgo pesgo)
        {
            SysConfigBusinessLogic bl = new SysConfigBusinessLogic();

            string strValue = bl.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportType);
            // TryParse ignores case here, so the stored text "jpeg" matches Jpeg. A numeric string
            // such as "2" is also accepted as the enum value with that number.
            if (System.Enum.TryParse<Gigasoft.ProEssentials.Enums.ExportTypeDef>(strValue, true, out Gigasoft.ProEssentials.Enums.ExportTypeDef eType))
            {
                pesgo.PeUserInterface.Dialog.ExportTypeDef = eType;
            }
            strValue = bl.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportDestination);
            if (System.Enum.TryParse(strValue, true, out Gigasoft.ProEssentials.Enums.ExportDestDef dest))
            {
                pesgo.PeUserInterface.Dialog.ExportDestDef = dest;
            }
            strValue = bl.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportSizeDef);
            if (System.Enum.TryParse(strValue, true, out Gigasoft.ProEssentials.Enums.ExportSizeDef sizeDef))
            {
                pesgo.PeUserInterface.Dialog.ExportSizeDef = sizeDef;
            }
            // The large-font flag is stored as integer text. "1" becomes 1 and then true, while
            // "0" becomes false. Text that is not a number makes Convert.ToInt32 throw a
            // FormatException.
            strValue = bl.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportLargeFont);
            if (strValue != string.Empty)
            {
                pesgo.PeUserInterface.Dialog.ExportImageLargeFont = System.Convert.ToBoolean(System.Convert.ToInt32(strValue));
                strValue = string.Empty;
            }
            // The DPI value is stored as integer text and is converted with Convert.ToInt32, which
            // throws on text that is not a number.
            strValue = bl.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportDpi);
            if (strValue != string.Empty)
            {
                pesgo.PeUserInterface.Dialog.ExportImageDpi = System.Convert.ToInt32(strValue);
                strValue = string.Empty;
            }
            // Width and height are passed on as text without conversion, so the chart reads them
            // in the unit chosen by the ExportSizeDef set above.
            strValue = bl.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportWidth);
            if (strValue != string.Empty)
            {
                pesgo.PeUserInterface.Dialog.ExportUnitXDef = strValue;
                strValue = string.Empty;
            }
            strValue = bl.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportHeight);
            if (strValue != string.Empty)
            {
                pesgo.PeUserInterface.Dialog.ExportUnitYDef = strValue;
                strValue = string.Empty;
            }
            // Unlike the settings above, the default file name is assigned even when the stored
            // value is empty.
            pesgo.PeUserInterface.Dialog.ExportFileDef = bl.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportFileDef);
            // SVG export stays off whatever the stored defaults say.
            pesgo.PeUserInterface.Dialog.AllowSvgExport = false; // disable svg export
        }

        /// <summary>
        /// Applies the same steps to a Pepco chart. The two overloads repeat each other line for
        /// line, so a change to one must be made in the other as well.
        /// </summary>
        public static void SetGraphExportSettings(ref Gigasoft.ProEssentials.Pepco pepco)
        {
            SysConfigBusinessLogic bl = new SysConfigBusinessLogic();

            string strValue = bl.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportType);
            if (System.Enum.TryParse<Gigasoft.ProEssentials.Enums.ExportTypeDef>(strValue, true, out Gigasoft.ProEssentials.Enums.ExportTypeDef eType))
            {
                pepco.PeUserInterface.Dialog.ExportTypeDef = eType;
            }
            strValue = bl.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportDestination);
            if (System.Enum.TryParse(strValue, true, out Gigasoft.ProEssentials.Enums.ExportDestDef dest))
            {
                pepco.PeUserInterface.Dialog.ExportDestDef = dest;
            }
            strValue = bl.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportSizeDef);
            if (System.Enum.TryParse(strValue, true, out Gigasoft.ProEssentials.Enums.ExportSizeDef sizeDef))
            {
                pepco.PeUserInterface.Dialog.ExportSizeDef = sizeDef;
            }
            strValue = bl.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportLargeFont);
            if (strValue != string.Empty)
            {
                pepco.PeUserInterface.Dialog.ExportImageLargeFont = System.Convert.ToBoolean(System.Convert.ToInt32(strValue));
                strValue = string.Empty;
            }
            strValue = bl.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportDpi);
            if (strValue != string.Empty)
            {
                pepco.PeUserInterface.Dialog.ExportImageDpi = System.Convert.ToInt32(strValue);
                strValue = string.Empty;
            }
            strValue = bl.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportWidth);
            if (strValue != string.Empty)
            {
                pepco.PeUserInterface.Dialog.ExportUnitXDef = strValue;
                strValue = string.Empty;
            }
            strValue = bl.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportHeight);
            if (strValue != string.Empty)
            {
                pepco.PeUserInterface.Dialog.ExportUnitYDef = strValue;
                strValue = string.Empty;
            }
            pepco.PeUserInterface.Dialog.ExportFileDef = bl.RetrieveExportImageDefaultSetting(SysConfigBusinessLogic.ExportGraphDefaults.ExportFileDef);
            pepco.PeUserInterface.Dialog.AllowSvgExport = false; // disable svg export
        }

        /// <summary>
        /// Sets the overlay controls to their starting state: the alarm and event options, five
        /// group boxes, the full-path control and the save-overlay button are disabled, and the
        /// all-measurements option is checked.
        /// </summary>
        private void LoadSystemUI()
        {
            ucOverShowAlarm.Enabled = false;
            ucOverShowEvents.Enabled = false;

            groupBox33.Enabled = false;
            groupBox34.Enabled = false;
            groupBox35.Enabled = false;
            groupBox37.Enabled = false;
			groupBox36.Enabled = false;

            gFullPath.Enabled = false;
            optAllMes.Checked = true;
            cmdSaveOlay.Enabled = false;
        }

        /// <summary>
        /// Sets the same starting state as LoadSystemUI, then shows the panels for the whole graph
        /// and the main graph. Changes to the shared steps have to be made in both methods.
        /// </summary>
        private void LoadGraphUI()
        {
            ucOverShowAlarm.Enabled = false;
            ucOverShowEvents.Enabled = false;

            groupBox33.Enabled = false;
            groupBox34.Enabled = false;
            groupBox35.Enabled = false;
            groupBox37.Enabled = false;
			groupBox36.Enabled = false;

            gFullPath.Enabled = false;
            optAllMes.Checked = true;
            cmdSaveOlay.Enabled = false;

            // These two panels are the only difference from LoadSystemUI, which leaves their
            // visibility unchanged.
            ultraPanelAll.Visible = true;
            ultraPanelMainGraph.Visible = true;
        }
    }
}
