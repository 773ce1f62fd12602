/*
 * Rebuilds the main layer of a static trend graph for the current category. It may first flip one
 * curve's stored visibility flag, then reads the alarm, event and per-curve display settings and
 * fetches the main layer's data table. It adds one layer for each measurement column that the
 * category's sensor group supports. The visibility flags live in m_..._Curve_Visible fields that
 * persist between calls: an initial load seeds them from settings, and later loads reuse them,
 * possibly after a toggle. When the x-axis is not synchronized, the curve named by the most prior
 * alarm is added first and regardless of its flag. Overlay creation, event loading and point-list
 * resizing follow, and none of them run when the data table is null.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.SystemConfig;
using FieldsOnTrigger = UltraWave_Suite.Alarm.AlarmBusinessLogic.FieldsOnTrigger;
using SensorBusinessLogic = UltraWave_Suite.Sensor.SensorBusinessLogic;
using StaticTrendingGraphSettings = UltraWave_Suite.SystemConfig.SysConfigBusinessLogic.StaticTrendingGraphSettings;

#endregion

namespace UltraWave_Suite.CustomUIControls.StaticTrendPanel
{
    public partial class StaticTrendBusinessLogic
    {
        /// <summary>
        /// Load trending graph
        /// </summary>
        public void LoadGraph(bool IsXAxisSynchronized, bool initialLoad, Alarm.AlarmBusinessLogic.FieldsOnTrigger? indicator)
        {
            //Retrieving curve info before curve creation
            List<SysConfig> MainCategoryCollection = null;
            // Holds the graph-specific settings list taken from the GraphSettings property. Every
            // RetrieveStaticTrendingGraphSetting lookup below reads its ShowAlarms, ShowEvents and
            // per-curve Show... keys from this list, so it must be filled before any curve block
            // runs.
            List<SysConfig> graphSettings = null;
            // Shared scratch name for every layer add in this call. Each add first resets it to
            // MainLayerName and only then appends a suffix, so a suffix from the previous curve
            // never carries over into the next one.
            string CurveName = string.Empty;
            // A single SysConfigBusinessLogic instance serves every setting lookup in this call:
            // the two layer flags and all the per-curve visibility keys read on an initial load.
            SysConfigBusinessLogic SysConfigBusinessLogicObj = new SysConfigBusinessLogic();

            //Synchronizing x-axis with the main graph
            _IsXAxisSynchronized = IsXAxisSynchronized;
            // Toggling happens only on reloads. On an initial load the indicator is ignored,
            // because each curve's visibility is then read fresh from settings and written over
            // the stored flag, so a toggle made here would be lost anyway.
            if (!initialLoad)
            {
                // A null indicator means a reload that keeps every curve's current visibility,
                // such as a redraw after the synchronization mode changes.
                if (indicator != null)
                {
                    // Each case inverts exactly one stored flag, and a value without a case leaves
                    // every flag unchanged. This must run before the curve blocks, because on
                    // non-initial loads they copy these fields straight into their Curve objects.
                    switch (indicator.Value)
                    {
                        case FieldsOnTrigger.USRMS:
                            // This flag is read by both the ultrasound block and the LubeSense
                            // block, so toggling USRMS changes the RMS curve of whichever of those
                            // groups the category draws.
                            m_USRMS_Curve_Visible = !m_USRMS_Curve_Visible;
                            break;

                        case FieldsOnTrigger.USMaxRMS:
                            // Also shared by the ultrasound and LubeSense max-RMS curves. Example:
                            // a flag of true becomes false here, and the next non-initial load
                            // skips the max-RMS layer unless USMaxRMS is the prior-alarm curve,
                            // which is drawn regardless.
                            m_USMaxRMS_Curve_Visible = !m_USMaxRMS_Curve_Visible;
                            break;

                        case FieldsOnTrigger.USPeak:
                            // Shared by the ultrasound and LubeSense peak curves, whose initial
                            // values come from the ShowUSRealPeak and ShowLubeSenseRealPeak keys
                            // respectively.
                            m_USPeak_Curve_Visible = !m_USPeak_Curve_Visible;
                            break;

                        case FieldsOnTrigger.USCrestFactor:
                            // Shared by the ultrasound and LubeSense crest curves. The toggle uses
                            // the enum value USCrestFactor, while the prior-alarm switches below
                            // match the literal "USCrest".
                            m_USCrest_Curve_Visible = !m_USCrest_Curve_Visible;
                            break;

                        case FieldsOnTrigger.GreaseQty:
                            // Read only by the LubeSense block. Grease quantity never has its own
                            // prior-alarm case, so this flag alone decides whether that layer
                            // appears.
                            m_LubeSenseGreaseQty_Curve_Visible = !m_LubeSenseGreaseQty_Curve_Visible;
                            break;

                        case FieldsOnTrigger.RMSAcceleration:
                            // Read only by the accelerometer block, where this flag controls the
                            // layer suffixed "-RMSAcc" on synchronized axes.
                            m_VibAccRMS_Curve_Visible = !m_VibAccRMS_Curve_Visible;
                            break;

                        case FieldsOnTrigger.PeakAcceleration:
                            // Controls the accelerometer peak layer. Its initial value comes from
                            // the ShowVibPeak key.
                            m_VibAccPeak_Curve_Visible = !m_VibAccPeak_Curve_Visible;
                            break;

                        case FieldsOnTrigger.CrestFactorAcceleration:
                            // Controls the accelerometer crest layer. Its initial value comes from
                            // the ShowVibCrestFact key.
                            m_VibAccCrest_Curve_Visible = !m_VibAccCrest_Curve_Visible;
                            break;

                        case FieldsOnTrigger.RMSSpeed:
                            // Controls the velocity RMS layer in the accelerometer block, which is
                            // suffixed "-RMSSpeed" on synchronized axes.
                            m_VibVeloRMS_Curve_Visible = !m_VibVeloRMS_Curve_Visible;
                            break;

                        case FieldsOnTrigger.Dry:
                            // The Dry trigger field maps to the humidity block's dry-temperature
                            // curve.
                            m_HumDryTemp_Curve_Visible = !m_HumDryTemp_Curve_Visible;
                            break;

                        case FieldsOnTrigger.RelativeHumidity:
                            // Controls the relative-humidity curve, which is suffixed "-RelHum" on
                            // synchronized axes.
                            m_HumRel_Curve_Visible = !m_HumRel_Curve_Visible;
                            break;

                        case FieldsOnTrigger.Temperature:
                            // The temperature group has only one curve. With no prior-alarm curve,
                            // turning this flag off leaves that group with no layer at all.
                            m_Temperature_Curve_Visible = !m_Temperature_Curve_Visible;
                            break;

                        case FieldsOnTrigger.RPM:
                            // The RPM group also has a single curve, so the same rule applies:
                            // hidden and not the prior-alarm curve means no layer for that group.
                            m_RPM_Curve_Visible = !m_RPM_Curve_Visible;
                            break;

                        case FieldsOnTrigger.MFL:
                            // Flips the single curve of the SensorGroups.MassFlow block. It
                            // follows the same single-curve rules as temperature and RPM.
                            m_MFL_Curve_Visible = !m_MFL_Curve_Visible;
                            break;
                    }
                }
            }
            //Retrives general settings
            MainCategoryCollection = GeneralSettings;
            //Retrieves graph specific settings
            graphSettings = GraphSettings;

            //Show main layer alarms
            _ShowMainLayerAlarms = Convert.ToBoolean(Convert.ToInt32(SysConfigBusinessLogicObj.RetrieveStaticTrendingGraphSetting(graphSettings, StaticTrendingGraphSettings.ShowAlarms)));

            //Show main layer events
            _ShowMainLayerEvents = Convert.ToBoolean(Convert.ToInt32(SysConfigBusinessLogicObj.RetrieveStaticTrendingGraphSetting(graphSettings, StaticTrendingGraphSettings.ShowEvents)));

            //If x-axis not synchronized, show most prior alarm
            _ShowPriorAlarm = !IsXAxisSynchronized;

            //Main layer name
            string MainLayerName = _MainCategory.NodeID.ToString();

            //Retrieves graph layer settings for graph layer main
            List<SysConfig> GraphLayerSettings = RetrieveGraphSettings(LayerTypes.MainGraph);

            //Retrieves data table for graph layer main
            DataTable ResultSet = RetrieveGraphLayerData(LayerTypes.MainGraph);

            // A null data table skips everything below, including overlay creation, event loading
            // and point resizing. Settings read and flags toggled above still stay in their
            // fields.
            if (ResultSet != null)
            {
                // _ShowPriorAlarm is true only on an unsynchronized x-axis. On a synchronized axis
                // this refresh is skipped, so every switch below tests whatever string
                // _PriorAlarmCurve already holds from an earlier call.
                if (_ShowPriorAlarm)
                {
                    // The returned string picks the case in each sensor-group switch below. An
                    // empty string draws every visible curve in the group's standard order. A name
                    // that matches the group puts that curve first and draws it even when hidden.
                    // Any other string matches no label and adds nothing from that group.
                    _PriorAlarmCurve = MostPriorAlarmCurve();
                }

                //If the main category is US, add US curves
                if (((MainCategory.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Ultrasound_Basic && !MainCategory.CategoryDetail.IsLubrication)) ||
                    ((MainCategory.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Ultrasound_Extended && !MainCategory.CategoryDetail.IsLubrication)) ||
                    ((MainCategory.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Acoustic_Basic)) ||
                    ((MainCategory.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Acoustic_Extended)))
                {
                    //US RMS
                    Curve USRMSCurve = new Curve(FieldsOnTrigger.USRMS, false);
                    // Reading or converting a setting can throw. The catch below turns any
                    // exception into a visible curve rather than failing the whole graph load.
                    try
                    {
                        // On reloads the stored flag is used as is, including a flip that the
                        // indicator switch above has just applied.
                        if (!initialLoad) { USRMSCurve.Visible = m_USRMS_Curve_Visible; }
                        else
                        {
                            // The setting is converted to an integer first and then to a boolean,
                            // so zero means hidden and any nonzero value means shown. Example: "0"
                            // gives false and "1" gives true, while a non-numeric value such as
                            // "yes" throws inside Convert.ToInt32 and falls to the catch.
                            USRMSCurve.Visible =
                                Convert.ToBoolean(Convert.ToInt32(SysConfigBusinessLogicObj.RetrieveStaticTrendingGraphSetting(graphSettings, StaticTrendingGraphSettings.ShowUSRMS)));
                            // Storing the value read from settings lets later reloads, which skip
                            // the settings read, start from what the settings said.
                            m_USRMS_Curve_Visible = USRMSCurve.Visible;
                        }
                    }
                    catch (Exception)
                    {
                        // Fallback when the setting cannot be read or parsed. The stored field is
                        // not updated here, so it keeps its earlier value and a later reload may
                        // show a different visibility.
                        USRMSCurve.Visible = true;
                    }
                    //US Max RMS
                    Curve USMaxRMSCurve = new Curve(FieldsOnTrigger.USMaxRMS, false);
                    // Max-RMS visibility follows the same initial-or-stored pattern, keyed by
                    // ShowUSMaxRMS on an initial load.
                    try
                    {
                        if (!initialLoad) { USMaxRMSCurve.Visible = m_USMaxRMS_Curve_Visible; }
                        else
                        {
                            USMaxRMSCurve.Visible =
                                Convert.ToBoolean(Convert.ToInt32(SysConfigBusinessLogicObj.RetrieveStaticTrendingGraphSetting(graphSettings, StaticTrendingGraphSettings.ShowUSMaxRMS)));
                            // Persists the max-RMS setting so non-initial loads and USMaxRMS
                            // toggles work from it.
                            m_USMaxRMS_Curve_Visible = USMaxRMSCurve.Visible;
                        }
                    }
                    catch (Exception)
                    {
                        USMaxRMSCurve.Visible = true;
                    }
                    //US Peak
                    Curve USPeakCurve = new Curve(FieldsOnTrigger.USPeak, false);
                    // Peak visibility is keyed by ShowUSRealPeak, even though its curve and flag
                    // are named USPeak.
                    try
                    {
                        if (!initialLoad) { USPeakCurve.Visible = m_USPeak_Curve_Visible; }
                        else
                        {
                            USPeakCurve.Visible =
                                Convert.ToBoolean(Convert.ToInt32(SysConfigBusinessLogicObj.RetrieveStaticTrendingGraphSetting(graphSettings, StaticTrendingGraphSettings.ShowUSRealPeak)));
                            m_USPeak_Curve_Visible = USPeakCurve.Visible;
                        }
                    }
                    catch (Exception)
                    {
                        USPeakCurve.Visible = true;
                    }
                    //US Crest Factor
                    Curve USCrestCurve = new Curve(FieldsOnTrigger.USCrestFactor, false);
                    // Crest visibility is keyed by ShowUSCrestFact, and its curve uses the
                    // USCrestFactor trigger field.
                    try
                    {
                        if (!initialLoad) { USCrestCurve.Visible = m_USCrest_Curve_Visible; }
                        else
                        {
                            USCrestCurve.Visible =
                                Convert.ToBoolean(Convert.ToInt32(SysConfigBusinessLogicObj.RetrieveStaticTrendingGraphSetting(graphSettings, StaticTrendingGraphSettings.ShowUSCrestFact)));
                            m_USCrest_Curve_Visible = USCrestCurve.Visible;
                        }
                    }
                    catch (Exception)
                    {
                        USCrestCurve.Visible = true;
                    }
                    // Each case adds the prior-alarm curve first, checking only that its column
                    // exists, and then adds the remaining curves only when their column exists and
                    // their flag is true. The order of the add calls is the order in which layers
                    // are created.
                    switch (_PriorAlarmCurve)
                    {
                        // Prior alarm on RMS: the RMS layer is added whenever its column exists,
                        // even if RMS is hidden, and is followed by max RMS, peak and crest.
                        case nameof(FieldsOnTrigger.USRMS):
                            if (ResultSet.Columns.Contains(LayerDataColumns.USRMS.ToString()))
                            {
                                CurveName = MainLayerName;
                                // Suffixes are added only on a synchronized axis. Example: NodeID
                                // 42 gives "42-USRMS" when synchronized and plain "42" otherwise,
                                // so without synchronization every layer of the main category
                                // shares one name.
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USRMS;

                                // The RMS add is the only call in this group that also receives
                                // MainCategory.IsUltraSonic.
                                AddMainUSRMSLayer(USRMSCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            // Non-prior curves need both the column and a true Visible flag. A
                            // hidden max-RMS curve is skipped even when its data is present.
                            if (ResultSet.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()) && USMaxRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USMaxRMS;

                                // Example: NodeID 42 on a synchronized axis gives this layer the
                                // name "42-USMaxRMS".
                                AddMainUSMaxRMSLayer(USMaxRMSCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USPeak.ToString()) && USPeakCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USPeak;

                                AddMainUSPeakLayer(USPeakCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            // Crest is added last in this case. Its name suffix comes from the
                            // enum value, "-USCrestFactor".
                            if (ResultSet.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()) && USCrestCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USCrestFactor;

                                AddMainUSCrestLayer(USCrestCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            break;

                        // Prior alarm on max RMS: max RMS is drawn unconditionally if its column
                        // exists, followed by peak, RMS and crest.
                        case nameof(FieldsOnTrigger.USMaxRMS):
                            if (ResultSet.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()))
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USMaxRMS;

                                AddMainUSMaxRMSLayer(USMaxRMSCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USPeak.ToString()) && USPeakCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USPeak;

                                AddMainUSPeakLayer(USPeakCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            // RMS moves to third place here, and unlike in the prior-RMS case it
                            // is now subject to its visibility flag.
                            if (ResultSet.Columns.Contains(LayerDataColumns.USRMS.ToString()) && USRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USRMS;

                                AddMainUSRMSLayer(USRMSCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()) && USCrestCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USCrestFactor;

                                AddMainUSCrestLayer(USCrestCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            break;

                        // Prior alarm on peak: peak is drawn first regardless of its flag,
                        // followed by RMS, max RMS and crest.
                        case nameof(FieldsOnTrigger.USPeak):
                            if (ResultSet.Columns.Contains(LayerDataColumns.USPeak.ToString()))
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USPeak;

                                // Although peak's initial visibility comes from ShowUSRealPeak, it
                                // is drawn here even when that setting hid it.
                                AddMainUSPeakLayer(USPeakCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USRMS.ToString()) && USRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USRMS;

                                AddMainUSRMSLayer(USRMSCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()) && USMaxRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USMaxRMS;

                                AddMainUSMaxRMSLayer(USMaxRMSCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()) && USCrestCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USCrestFactor;

                                AddMainUSCrestLayer(USCrestCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            break;

                        // This label is the literal "USCrest", not
                        // nameof(FieldsOnTrigger.USCrestFactor), so only that exact string from
                        // MostPriorAlarmCurve selects it. "USCrestFactor" would fall through to
                        // default and add nothing.
                        case "USCrest":
                            if (ResultSet.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()))
                            {
                                CurveName = MainLayerName;
                                // The label is "USCrest", but the name suffix still comes from the
                                // enum. Example: NodeID 42 synchronized gives "42-USCrestFactor".
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USCrestFactor;

                                AddMainUSCrestLayer(USCrestCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            // After the crest curve, the order continues RMS, max RMS, peak, each
                            // one gated on its flag.
                            if (ResultSet.Columns.Contains(LayerDataColumns.USRMS.ToString()) && USRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USRMS;

                                AddMainUSRMSLayer(USRMSCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()) && USMaxRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USMaxRMS;

                                AddMainUSMaxRMSLayer(USMaxRMSCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USPeak.ToString()) && USPeakCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USPeak;

                                AddMainUSPeakLayer(USPeakCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            break;

                        // No prior-alarm curve, which is the usual result when MostPriorAlarmCurve
                        // finds none. All four curves are gated on both column and flag, in the
                        // order RMS, max RMS, peak, crest.
                        case "":
                            // If every flag is false, this group adds no layer, but the overlay,
                            // events and resizing below still run.
                            if (ResultSet.Columns.Contains(LayerDataColumns.USRMS.ToString()) && USRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USRMS;

                                AddMainUSRMSLayer(USRMSCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()) && USMaxRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USMaxRMS;

                                AddMainUSMaxRMSLayer(USMaxRMSCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USPeak.ToString()) && USPeakCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USPeak;

                                AddMainUSPeakLayer(USPeakCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()) && USCrestCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USCrestFactor;

                                AddMainUSCrestLayer(USCrestCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            break;

                        // Any other string, such as "Temp" for an ultrasound category, adds no
                        // curve from this group at all, hidden or visible.
                        default:
                            break;
                    }
                }

                //If the main category is LubeSense, add LubeSense curves
                if ((MainCategory.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Ultrasound_Basic && MainCategory.CategoryDetail.IsLubrication) ||
                    (BLShared.IsGARRALIA340DataFolder && MainCategory.CategoryDetail.IsLubrication))
                {
                    //LubeSense US RMS
                    Curve LubeSenseUSRMSCurve = new Curve(FieldsOnTrigger.USRMS, true);
                    // LubeSense curves are built with true as the second Curve argument, while
                    // every other group passes false.
                    try
                    {
                        // LubeSense reuses the ultrasound RMS flag, so a USRMS toggle controls
                        // this curve too.
                        if (!initialLoad) { LubeSenseUSRMSCurve.Visible = m_USRMS_Curve_Visible; }
                        else
                        {
                            // On an initial load the shared m_USRMS_Curve_Visible field is seeded
                            // from ShowLubeSenseRMS rather than ShowUSRMS.
                            LubeSenseUSRMSCurve.Visible =
                                Convert.ToBoolean(Convert.ToInt32(SysConfigBusinessLogicObj.RetrieveStaticTrendingGraphSetting(graphSettings, StaticTrendingGraphSettings.ShowLubeSenseRMS)));
                            m_USRMS_Curve_Visible = LubeSenseUSRMSCurve.Visible;
                        }
                    }
                    catch (Exception)
                    {
                        LubeSenseUSRMSCurve.Visible = true;
                    }
                    //LubeSense US Max RMS
                    Curve LubeSenseUSMaxRMSCurve = new Curve(FieldsOnTrigger.USMaxRMS, true);
                    // Max RMS for LubeSense is keyed by ShowLubeSenseMaxRMS and writes to the
                    // shared max-RMS flag.
                    try
                    {
                        if (!initialLoad) { LubeSenseUSMaxRMSCurve.Visible = m_USMaxRMS_Curve_Visible; }
                        else
                        {
                            LubeSenseUSMaxRMSCurve.Visible =
                                Convert.ToBoolean(Convert.ToInt32(SysConfigBusinessLogicObj.RetrieveStaticTrendingGraphSetting(graphSettings, StaticTrendingGraphSettings.ShowLubeSenseMaxRMS)));
                            m_USMaxRMS_Curve_Visible = LubeSenseUSMaxRMSCurve.Visible;
                        }
                    }
                    catch (Exception)
                    {
                        LubeSenseUSMaxRMSCurve.Visible = true;
                    }
                    //LubeSense US Peak
                    Curve LubeSenseUSPeakCurve = new Curve(FieldsOnTrigger.USPeak, true);
                    // Peak for LubeSense is keyed by ShowLubeSenseRealPeak and shares
                    // m_USPeak_Curve_Visible with the ultrasound group.
                    try
                    {
                        if (!initialLoad) { LubeSenseUSPeakCurve.Visible = m_USPeak_Curve_Visible; }
                        else
                        {
                            LubeSenseUSPeakCurve.Visible =
                                Convert.ToBoolean(Convert.ToInt32(SysConfigBusinessLogicObj.RetrieveStaticTrendingGraphSetting(graphSettings, StaticTrendingGraphSettings.ShowLubeSenseRealPeak)));
                            m_USPeak_Curve_Visible = LubeSenseUSPeakCurve.Visible;
                        }
                    }
                    catch (Exception)
                    {
                        LubeSenseUSPeakCurve.Visible = true;
                    }
                    //LubeSense US Crest Factor
                    Curve LubeSenseUSCrestCurve = new Curve(FieldsOnTrigger.USCrestFactor, true);
                    // Crest for LubeSense is keyed by ShowLubeSenseCrestFact and shares
                    // m_USCrest_Curve_Visible.
                    try
                    {
                        if (!initialLoad) { LubeSenseUSCrestCurve.Visible = m_USCrest_Curve_Visible; }
                        else
                        {
                            LubeSenseUSCrestCurve.Visible =
                                Convert.ToBoolean(Convert.ToInt32(SysConfigBusinessLogicObj.RetrieveStaticTrendingGraphSetting(graphSettings, StaticTrendingGraphSettings.ShowLubeSenseCrestFact)));
                            m_USCrest_Curve_Visible = LubeSenseUSCrestCurve.Visible;
                        }
                    }
                    catch (Exception)
                    {
                        LubeSenseUSCrestCurve.Visible = true;
                    }
                    //LubeSense Grease Quantity
                    Curve LubeSenseGreaseQty = new Curve(FieldsOnTrigger.GreaseQty, true);
                    // Grease quantity is the one curve unique to LubeSense, with its own stored
                    // flag and the ShowLubeSenseGreaseQty key.
                    try
                    {
                        if (!initialLoad) { LubeSenseGreaseQty.Visible = m_LubeSenseGreaseQty_Curve_Visible; }
                        else
                        {
                            LubeSenseGreaseQty.Visible =
                                Convert.ToBoolean(Convert.ToInt32(SysConfigBusinessLogicObj.RetrieveStaticTrendingGraphSetting(graphSettings, StaticTrendingGraphSettings.ShowLubeSenseGreaseQty)));
                            m_LubeSenseGreaseQty_Curve_Visible = LubeSenseGreaseQty.Visible;
                        }
                    }
                    catch (Exception)
                    {
                        // As in the other blocks, a failed read shows the grease curve and leaves
                        // m_LubeSenseGreaseQty_Curve_Visible unchanged.
                        LubeSenseGreaseQty.Visible = true;
                    }
                    // The labels match those of the ultrasound switch, including the literal
                    // "USCrest". Every case ends with the grease-quantity layer, gated on its
                    // column and flag.
                    switch (_PriorAlarmCurve)
                    {
                        // Prior alarm on RMS: the LubeSense RMS layer is drawn if its column
                        // exists, then max RMS, peak, crest and grease quantity if visible.
                        case nameof(FieldsOnTrigger.USRMS):
                            if (ResultSet.Columns.Contains(LayerDataColumns.USRMS.ToString()))
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USRMS;

                                // Only the RMS add in this group also receives
                                // MainCategory.IsUltraSonic.
                                AddMainLubeSenseRMSLayer(LubeSenseUSRMSCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()) && LubeSenseUSMaxRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USMaxRMS;

                                AddMainLubeSenseMaxRMSLayer(LubeSenseUSMaxRMSCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USPeak.ToString()) && LubeSenseUSPeakCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USPeak;

                                AddMainLubeSensePeakLayer(LubeSenseUSPeakCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()) && LubeSenseUSCrestCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USCrestFactor;

                                AddMainLubeSenseCrestLayer(LubeSenseUSCrestCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            // The grease column is looked up as LayerDataColumns.GreaseQty, and
                            // the suffix on a synchronized axis is "-GreaseQty".
                            if (ResultSet.Columns.Contains(LayerDataColumns.GreaseQty.ToString()) && LubeSenseGreaseQty.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.GreaseQty;

                                AddMainLubeSenseGreaseQtyLayer(LubeSenseGreaseQty, CurveName, ResultSet, GraphLayerSettings);
                            }
                            break;

                        // Prior alarm on max RMS: order is max RMS, peak, RMS, crest, then grease
                        // quantity.
                        case nameof(FieldsOnTrigger.USMaxRMS):
                            if (ResultSet.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()))
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USMaxRMS;

                                AddMainLubeSenseMaxRMSLayer(LubeSenseUSMaxRMSCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USPeak.ToString()) && LubeSenseUSPeakCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USPeak;

                                AddMainLubeSensePeakLayer(LubeSenseUSPeakCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USRMS.ToString()) && LubeSenseUSRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USRMS;

                                AddMainLubeSenseRMSLayer(LubeSenseUSRMSCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()) && LubeSenseUSCrestCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USCrestFactor;

                                AddMainLubeSenseCrestLayer(LubeSenseUSCrestCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.GreaseQty.ToString()) && LubeSenseGreaseQty.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.GreaseQty;

                                AddMainLubeSenseGreaseQtyLayer(LubeSenseGreaseQty, CurveName, ResultSet, GraphLayerSettings);
                            }
                            break;

                        // Prior alarm on peak: order is peak, RMS, max RMS, crest, then grease
                        // quantity.
                        case nameof(FieldsOnTrigger.USPeak):
                            if (ResultSet.Columns.Contains(LayerDataColumns.USPeak.ToString()))
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USPeak;

                                AddMainLubeSensePeakLayer(LubeSenseUSPeakCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USRMS.ToString()) && LubeSenseUSRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USRMS;

                                AddMainLubeSenseRMSLayer(LubeSenseUSRMSCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()) && LubeSenseUSMaxRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USMaxRMS;

                                AddMainLubeSenseMaxRMSLayer(LubeSenseUSMaxRMSCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()) && LubeSenseUSCrestCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USCrestFactor;

                                AddMainLubeSenseCrestLayer(LubeSenseUSCrestCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.GreaseQty.ToString()) && LubeSenseGreaseQty.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.GreaseQty;

                                AddMainLubeSenseGreaseQtyLayer(LubeSenseGreaseQty, CurveName, ResultSet, GraphLayerSettings);
                            }
                            break;

                        // Selected only by the exact string "USCrest": crest first, then RMS, max
                        // RMS, peak and grease quantity.
                        case "USCrest":
                            if (ResultSet.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()))
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USCrestFactor;

                                AddMainLubeSenseCrestLayer(LubeSenseUSCrestCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USRMS.ToString()) && LubeSenseUSRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USRMS;

                                AddMainLubeSenseRMSLayer(LubeSenseUSRMSCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()) && LubeSenseUSMaxRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USMaxRMS;

                                AddMainLubeSenseMaxRMSLayer(LubeSenseUSMaxRMSCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USPeak.ToString()) && LubeSenseUSPeakCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USPeak;

                                AddMainLubeSensePeakLayer(LubeSenseUSPeakCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.GreaseQty.ToString()) && LubeSenseGreaseQty.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.GreaseQty;

                                AddMainLubeSenseGreaseQtyLayer(LubeSenseGreaseQty, CurveName, ResultSet, GraphLayerSettings);
                            }
                            break;

                        // No prior alarm: all five LubeSense curves are gated on column and flag,
                        // in the order RMS, max RMS, peak, crest, grease quantity.
                        case "":
                            if (ResultSet.Columns.Contains(LayerDataColumns.USRMS.ToString()) && LubeSenseUSRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USRMS;

                                AddMainLubeSenseRMSLayer(LubeSenseUSRMSCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()) && LubeSenseUSMaxRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USMaxRMS;

                                AddMainLubeSenseMaxRMSLayer(LubeSenseUSMaxRMSCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USPeak.ToString()) && LubeSenseUSPeakCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USPeak;

                                AddMainLubeSensePeakLayer(LubeSenseUSPeakCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()) && LubeSenseUSCrestCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.USCrestFactor;

                                AddMainLubeSenseCrestLayer(LubeSenseUSCrestCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.GreaseQty.ToString()) && LubeSenseGreaseQty.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.GreaseQty;

                                AddMainLubeSenseGreaseQtyLayer(LubeSenseGreaseQty, CurveName, ResultSet, GraphLayerSettings);
                            }
                            break;

                        // An unmatched prior-alarm string adds no LubeSense layer, including
                        // grease quantity.
                        default:
                            break;
                    }
                }

                //If the main category is Accelerometer, add Accelerometer curves
                if ((MainCategory.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic) ||
                    (MainCategory.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Extended))
                {
                    //VibAccRMS
                    Curve VibAccRMSCurve = new Curve(FieldsOnTrigger.RMSAcceleration, false);
                    // The accelerometer group covers both Accelerometer_Basic and
                    // Accelerometer_Extended, with four curves: acceleration RMS, peak and crest,
                    // and velocity RMS.
                    try
                    {
                        if (!initialLoad) { VibAccRMSCurve.Visible = m_VibAccRMS_Curve_Visible; }
                        else
                        {
                            // Initial acceleration RMS visibility comes from ShowVibAccRMS, using
                            // the same zero-means-hidden conversion as the other curves.
                            VibAccRMSCurve.Visible =
                                Convert.ToBoolean(Convert.ToInt32(SysConfigBusinessLogicObj.RetrieveStaticTrendingGraphSetting(graphSettings, StaticTrendingGraphSettings.ShowVibAccRMS)));
                            m_VibAccRMS_Curve_Visible = VibAccRMSCurve.Visible;
                        }
                    }
                    catch (Exception)
                    {
                        VibAccRMSCurve.Visible = true;
                    }
                    //VibAccPeak
                    Curve VibAccPeakCurve = new Curve(FieldsOnTrigger.PeakAcceleration, false);
                    // Acceleration peak is keyed by ShowVibPeak.
                    try
                    {
                        if (!initialLoad) { VibAccPeakCurve.Visible = m_VibAccPeak_Curve_Visible; }
                        else
                        {
                            VibAccPeakCurve.Visible =
                                Convert.ToBoolean(Convert.ToInt32(SysConfigBusinessLogicObj.RetrieveStaticTrendingGraphSetting(graphSettings, StaticTrendingGraphSettings.ShowVibPeak)));
                            m_VibAccPeak_Curve_Visible = VibAccPeakCurve.Visible;
                        }
                    }
                    catch (Exception)
                    {
                        VibAccPeakCurve.Visible = true;
                    }
                    //VibAccCrest
                    Curve VibAccCrestCurve = new Curve(FieldsOnTrigger.CrestFactorAcceleration, false);
                    // Acceleration crest is keyed by ShowVibCrestFact.
                    try
                    {
                        if (!initialLoad) { VibAccCrestCurve.Visible = m_VibAccCrest_Curve_Visible; }
                        else
                        {
                            VibAccCrestCurve.Visible =
                                Convert.ToBoolean(Convert.ToInt32(SysConfigBusinessLogicObj.RetrieveStaticTrendingGraphSetting(graphSettings, StaticTrendingGraphSettings.ShowVibCrestFact)));
                            m_VibAccCrest_Curve_Visible = VibAccCrestCurve.Visible;
                        }
                    }
                    catch (Exception)
                    {
                        VibAccCrestCurve.Visible = true;
                    }
                    //VibVeloRMS
                    Curve VibVeloRMSCurve = new Curve(FieldsOnTrigger.RMSSpeed, false);
                    // Velocity RMS is keyed by ShowVibVeloRMS and uses the RMSSpeed trigger field.
                    try
                    {
                        if (!initialLoad) { VibVeloRMSCurve.Visible = m_VibVeloRMS_Curve_Visible; }
                        else
                        {
                            VibVeloRMSCurve.Visible =
                                Convert.ToBoolean(Convert.ToInt32(SysConfigBusinessLogicObj.RetrieveStaticTrendingGraphSetting(graphSettings, StaticTrendingGraphSettings.ShowVibVeloRMS)));
                            m_VibVeloRMS_Curve_Visible = VibVeloRMSCurve.Visible;

                        }
                    }
                    catch (Exception)
                    {
                        VibVeloRMSCurve.Visible = true;
                    }
                    // The labels here are string literals such as "VibAccRMS", not enum names. The
                    // synchronized suffixes are also literals, such as "-RMSAcc", which differ
                    // from the trigger names (RMSAcceleration). Example: NodeID 7 gives
                    // "7-RMSAcc".
                    switch (_PriorAlarmCurve)
                    {
                        // Prior alarm on acceleration RMS: it is drawn first regardless of its
                        // flag, then velocity RMS, peak and crest.
                        case "VibAccRMS":
                            if (ResultSet.Columns.Contains(LayerDataColumns.VibAccRMS.ToString()))
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-RMSAcc";

                                // The acceleration RMS add is the only call in this group that
                                // receives MainCategory.IsUltraSonic.
                                AddMainVibAccRMSLayer(VibAccRMSCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.VibVeloRMS.ToString()) && VibVeloRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                // Velocity RMS gets the suffix "-RMSSpeed". Example: NodeID 7
                                // synchronized gives "7-RMSSpeed".
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-RMSSpeed";

                                AddMainVibVeloRMSLayer(VibVeloRMSCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.VibAccPeak.ToString()) && VibAccPeakCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                // Acceleration peak gets the literal suffix "-PeakAcc".
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-PeakAcc";

                                AddMainVibAccPeakLayer(VibAccPeakCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.VibAccCrestFactor.ToString()) && VibAccCrestCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                // Acceleration crest gets the literal suffix "-CrestAcc".
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-CrestAcc";

                                AddMainVibAccCrestLayer(VibAccCrestCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            break;

                        // Prior alarm on velocity RMS: order is velocity RMS, peak, acceleration
                        // RMS, crest.
                        case "VibVeloRMS":
                            if (ResultSet.Columns.Contains(LayerDataColumns.VibVeloRMS.ToString()))
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-RMSSpeed";

                                AddMainVibVeloRMSLayer(VibVeloRMSCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.VibAccPeak.ToString()) && VibAccPeakCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-PeakAcc";

                                AddMainVibAccPeakLayer(VibAccPeakCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.VibAccRMS.ToString()) && VibAccRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-RMSAcc";

                                AddMainVibAccRMSLayer(VibAccRMSCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.VibAccCrestFactor.ToString()) && VibAccCrestCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-CrestAcc";

                                AddMainVibAccCrestLayer(VibAccCrestCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            break;

                        // Prior alarm on acceleration peak: order is peak, acceleration RMS,
                        // velocity RMS, crest.
                        case "VibAccPeak":
                            if (ResultSet.Columns.Contains(LayerDataColumns.VibAccPeak.ToString()))
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-PeakAcc";

                                AddMainVibAccPeakLayer(VibAccPeakCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.VibAccRMS.ToString()) && VibAccRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-RMSAcc";

                                AddMainVibAccRMSLayer(VibAccRMSCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.VibVeloRMS.ToString()) && VibVeloRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-RMSSpeed";

                                AddMainVibVeloRMSLayer(VibVeloRMSCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.VibAccCrestFactor.ToString()) && VibAccCrestCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-CrestAcc";

                                AddMainVibAccCrestLayer(VibAccCrestCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            break;

                        // Prior alarm on acceleration crest: crest first, then acceleration RMS,
                        // velocity RMS and peak.
                        case "VibAccCrest":
                            if (ResultSet.Columns.Contains(LayerDataColumns.VibAccCrestFactor.ToString()))
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-CrestAcc";

                                AddMainVibAccCrestLayer(VibAccCrestCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.VibAccRMS.ToString()) && VibAccRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-RMSAcc";

                                AddMainVibAccRMSLayer(VibAccRMSCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.VibVeloRMS.ToString()) && VibVeloRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-RMSSpeed";

                                AddMainVibVeloRMSLayer(VibVeloRMSCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.VibAccPeak.ToString()) && VibAccPeakCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-PeakAcc";

                                AddMainVibAccPeakLayer(VibAccPeakCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            break;

                        // No prior alarm: the order is acceleration RMS, velocity RMS, peak,
                        // crest, each needing both its column and a true flag.
                        case "":
                            if (ResultSet.Columns.Contains(LayerDataColumns.VibAccRMS.ToString()) && VibAccRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-RMSAcc";

                                AddMainVibAccRMSLayer(VibAccRMSCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.VibVeloRMS.ToString()) && VibVeloRMSCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-RMSSpeed";

                                AddMainVibVeloRMSLayer(VibVeloRMSCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.VibAccPeak.ToString()) && VibAccPeakCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-PeakAcc";

                                AddMainVibAccPeakLayer(VibAccPeakCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.VibAccCrestFactor.ToString()) && VibAccCrestCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-CrestAcc";

                                AddMainVibAccCrestLayer(VibAccCrestCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            break;

                        // A prior-alarm string from another sensor group, such as "USRMS", adds no
                        // accelerometer layer.
                        default:
                            break;
                    }
                }

                //If the main category is Humidity, add Humidity curves
                if (MainCategory.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Humidity_Temperature)
                {
                    //HumidityDryTemp
                    Curve HumidityDryTempCurve = new Curve(FieldsOnTrigger.Dry, false);
                    // The humidity group has two curves: dry temperature, using the Dry trigger
                    // field, and relative humidity.
                    try
                    {
                        if (!initialLoad) { HumidityDryTempCurve.Visible = m_HumDryTemp_Curve_Visible; }
                        else
                        {
                            // Dry-temperature visibility is keyed by ShowHumidityDryTempValue.
                            HumidityDryTempCurve.Visible =
                                Convert.ToBoolean(Convert.ToInt32(SysConfigBusinessLogicObj.RetrieveStaticTrendingGraphSetting(graphSettings, StaticTrendingGraphSettings.ShowHumidityDryTempValue)));
                            m_HumDryTemp_Curve_Visible = HumidityDryTempCurve.Visible;
                        }
                    }
                    catch (Exception)
                    {
                        HumidityDryTempCurve.Visible = true;
                    }
                    //HumidityRel
                    Curve HumidityRelCurve = new Curve(FieldsOnTrigger.RelativeHumidity, false);
                    // Relative-humidity visibility is keyed by ShowHumidityRelValue.
                    try
                    {
                        if (!initialLoad) { HumidityRelCurve.Visible = m_HumRel_Curve_Visible; }
                        else
                        {
                            HumidityRelCurve.Visible =
                                Convert.ToBoolean(Convert.ToInt32(SysConfigBusinessLogicObj.RetrieveStaticTrendingGraphSetting(graphSettings, StaticTrendingGraphSettings.ShowHumidityRelValue)));
                            m_HumRel_Curve_Visible = HumidityRelCurve.Visible;
                        }
                    }
                    catch (Exception)
                    {
                        HumidityRelCurve.Visible = true;
                    }
                    // The labels "HumDryTemp" and "HumRel" are literals. The dry-temperature
                    // suffix comes from the enum ("-Dry"), while relative humidity uses the
                    // literal "-RelHum".
                    switch (_PriorAlarmCurve)
                    {
                        // Prior alarm on dry temperature: drawn whenever its column exists, then
                        // relative humidity if visible.
                        case "HumDryTemp":
                            if (ResultSet.Columns.Contains(LayerDataColumns.HumidityDryTemp.ToString()))
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.Dry;

                               // Dry temperature is the humidity curve that also receives
                               // MainCategory.IsUltraSonic.
                               AddMainHumidityDryTempLayer(HumidityDryTempCurve, CurveName, ResultSet,
                                   MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.HumidityRel.ToString()) && HumidityRelCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-RelHum";

                                AddMainHumidityRelLayer(HumidityRelCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            break;

                        // Prior alarm on relative humidity: it comes first regardless of its flag,
                        // then dry temperature if visible.
                        case "HumRel":
                            if (ResultSet.Columns.Contains(LayerDataColumns.HumidityRel.ToString()))
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-RelHum";

                                AddMainHumidityRelLayer(HumidityRelCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.HumidityDryTemp.ToString()) && HumidityDryTempCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.Dry;

                                AddMainHumidityDryTempLayer(HumidityDryTempCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            break;

                        // No prior alarm: dry temperature, then relative humidity, each gated on
                        // column and flag.
                        case "":
                            if (ResultSet.Columns.Contains(LayerDataColumns.HumidityDryTemp.ToString()) && HumidityDryTempCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.Dry;

                                AddMainHumidityDryTempLayer(HumidityDryTempCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            if (ResultSet.Columns.Contains(LayerDataColumns.HumidityRel.ToString()) && HumidityRelCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-RelHum";

                                AddMainHumidityRelLayer(HumidityRelCurve, CurveName, ResultSet, GraphLayerSettings);
                            }
                            break;

                        default:
                            break;
                    }
                }

                //If the main category is Temperature, add Temperature curve
                if (MainCategory.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture)
                {
                    //Temperature
                    Curve TemperatureCurve = new Curve(FieldsOnTrigger.Temperature, false);
                    // The temperature group matches SensorGroups.Tempreture, spelled as the enum
                    // declares it, and holds a single curve keyed by ShowTempValue.
                    try
                    {
                        if (!initialLoad) { TemperatureCurve.Visible = m_Temperature_Curve_Visible; }
                        else
                        {
                            TemperatureCurve.Visible =
                                Convert.ToBoolean(Convert.ToInt32(SysConfigBusinessLogicObj.RetrieveStaticTrendingGraphSetting(graphSettings, StaticTrendingGraphSettings.ShowTempValue)));
                            m_Temperature_Curve_Visible = TemperatureCurve.Visible;
                        }
                    }
                    catch (Exception)
                    {
                        TemperatureCurve.Visible = true;
                    }
                    // The prior-alarm label is the literal "Temp", while the synchronized suffix
                    // comes from the enum, "-Temperature".
                    switch (_PriorAlarmCurve)
                    {
                        // As the prior-alarm curve, temperature is drawn whenever its column
                        // exists, even if its flag is false.
                        case "Temp":
                            if (ResultSet.Columns.Contains(LayerDataColumns.TemperatureValue.ToString()))
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.Temperature;

                                AddMainTemperatureLayer(TemperatureCurve, CurveName, ResultSet,
                                    MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            break;

                        // Without a prior alarm, the temperature layer needs both its column and a
                        // true flag.
                        case "":
                            if (ResultSet.Columns.Contains(LayerDataColumns.TemperatureValue.ToString()) && TemperatureCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.Temperature;

                                AddMainTemperatureLayer(TemperatureCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            break;

                        default:
                            break;
                    }
                }

                //If the main category is RPM, add RPM curve
                if (MainCategory.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.RPM)
                {
                    //RPM
                    Curve RPMCurve = new Curve(FieldsOnTrigger.RPM, false);
                    // The RPM group holds a single curve keyed by ShowRPMValue.
                    try
                    {
                        if (!initialLoad) { RPMCurve.Visible = m_RPM_Curve_Visible; }
                        else
                        {
                            RPMCurve.Visible =
                                Convert.ToBoolean(Convert.ToInt32(SysConfigBusinessLogicObj.RetrieveStaticTrendingGraphSetting(graphSettings, StaticTrendingGraphSettings.ShowRPMValue)));
                            m_RPM_Curve_Visible = RPMCurve.Visible;
                        }
                    }
                    catch (Exception)
                    {
                        RPMCurve.Visible = true;
                    }
                    // Here the label does use nameof(FieldsOnTrigger.RPM), so it matches the
                    // string "RPM". The suffix is "-RPM".
                    switch (_PriorAlarmCurve)
                    {
                        // Prior alarm on RPM: drawn whenever the RPMValue column exists, ignoring
                        // its flag.
                        case nameof(FieldsOnTrigger.RPM):
                            if (ResultSet.Columns.Contains(LayerDataColumns.RPMValue.ToString()))
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.RPM;

                                AddMainRPMLayer(RPMCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            break;

                        // No prior alarm: RPM is drawn only when it is visible and its column
                        // exists.
                        case "":
                            if (ResultSet.Columns.Contains(LayerDataColumns.RPMValue.ToString()) && RPMCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.RPM;

                                AddMainRPMLayer(RPMCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            break;

                        default:
                            break;
                    }
                }

                //If the main category is MFL, add MFL curve
                if (MainCategory.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.MassFlow)
                {
                    //MFL
                    Curve MFLCurve = new Curve(FieldsOnTrigger.MFL, false);
                    // The SensorGroups.MassFlow group holds a single MFL curve keyed by
                    // ShowMFLValue.
                    try
                    {
                        if (!initialLoad) { MFLCurve.Visible = m_MFL_Curve_Visible; }
                        else
                        {
                            MFLCurve.Visible =
                                Convert.ToBoolean(Convert.ToInt32(SysConfigBusinessLogicObj.RetrieveStaticTrendingGraphSetting(graphSettings, StaticTrendingGraphSettings.ShowMFLValue)));
                            m_MFL_Curve_Visible = MFLCurve.Visible;
                        }
                    }
                    catch (Exception)
                    {
                        MFLCurve.Visible = true;
                    }
                    // The label uses nameof(FieldsOnTrigger.MFL), so it matches "MFL", and the
                    // synchronized suffix is "-MFL".
                    switch (_PriorAlarmCurve)
                    {
                        // Prior alarm on MFL: drawn whenever the MFLValue column exists,
                        // regardless of its flag.
                        case nameof(FieldsOnTrigger.MFL):
                            if (ResultSet.Columns.Contains(LayerDataColumns.MFLValue.ToString()))
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.MFL;

                                AddMainMFLLayer(MFLCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            break;

                        // No prior alarm: MFL needs both its column and a true flag.
                        case "":
                            if (ResultSet.Columns.Contains(LayerDataColumns.MFLValue.ToString()) && MFLCurve.Visible)
                            {
                                CurveName = MainLayerName;
                                if (IsXAxisSynchronized)
                                    CurveName = MainLayerName + "-" + FieldsOnTrigger.MFL;

                                AddMainMFLLayer(MFLCurve, CurveName, ResultSet, MainCategory.IsUltraSonic, GraphLayerSettings);
                            }
                            break;

                        default:
                            break;
                    }
                }

                //Creates the main overlay graph
                CreateOverlay(MainLayerName);

                //If x-axis is not Synchronized and events are shown, prepare event details
                if (!(_IsXAxisSynchronized) && _ShowMainLayerEvents)
                {
                    // Events are prepared only on an unsynchronized axis with main-layer events
                    // enabled, keyed by the main category's ParentID converted to Int32. The
                    // LoadEvent call that follows runs in either case, after the overlay has been
                    // created from all the layers added above.
                    PrepareEvents(Convert.ToInt32(_MainCategory.ParentID));
                }

                //Load events and display
                LoadEvent(false);

                //Match XY point sizes for main layer to avoid error due to curves having different number of points (Not all views have the same number of data points)
                MakeCurvePointsListSameSize();
            }
        }
    }
}
