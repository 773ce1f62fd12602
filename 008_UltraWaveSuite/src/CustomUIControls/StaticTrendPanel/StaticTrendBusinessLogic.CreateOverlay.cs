/*
 * Builds the overlay layers of a static trend graph, pairing the first three entries of
 * _OverlayCategoryList by position with their own settings list and retrieved layer table. For
 * each entry with data, the category's sensor group picks a fixed set of fields. Each field gets a
 * Curve whose visibility comes from the settings, and a layer is added for each field whose column
 * the table holds. _PriorAlarmCurve decides which field goes first, and that field skips the
 * visibility test. With _IsXAxisSynchronized each layer gets a key from node ID and field suffix;
 * otherwise all share the pane key. Failures surface as an SDTException.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using UltraWave_Suite.Alarm;
using SDTException = UltraWave_Suite.Base_Classes.SDTException;
using UltraWave_Suite.Node;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.SystemConfig;

#endregion

namespace UltraWave_Suite.CustomUIControls.StaticTrendPanel
{
    public partial class StaticTrendBusinessLogic
    {

        #region Methods

        /// <summary>
        /// This method loads the overlay settings, gets the data for each overlay graph and adds the layers
        /// </summary>
        private void CreateOverlay(string paneKey)
        {
            // A single try covers the whole loop. An exception from an unguarded settings read, or
            // from any Add...Layer call, therefore stops all remaining fields and overlays at that
            // point. Layers already added for earlier fields or overlays are left as they are,
            // since the catch below only rethrows.
            try
            {
                // One SysConfigBusinessLogic instance serves all overlays. It is used here only
                // through RetrieveGraphOverlaySetting, and every call passes the current overlay's
                // settings list explicitly. Which overlay a value belongs to is decided by that
                // list argument rather than by this object.
                SysConfigBusinessLogic _BusinessLogic = new SysConfigBusinessLogic();
                // Position in the list, not anything on the category, decides which overlay slot
                // an entry fills: index 0 is the first overlay, 1 the second, 2 the third. An
                // empty list runs no pass and adds no layers. It leaves _ShowOverlayAlarms and
                // _ShowOverlayEvents with whatever values they held before the call.
                for (int i = 0; i < _OverlayCategoryList.Count; i++)
                {
                    // Declared inside the loop so every pass starts from null. Settings of one
                    // overlay can never leak into the next pass, even when the switch below
                    // matches no case.
                    List<UltraWave_Suite.SystemConfig.SysConfig> overlaySettings = null;
                    // The category supplies the sensor group and lubrication flag that choose
                    // which block of fields runs. It also supplies the NodeID that prefixes every
                    // synchronized layer key for this overlay.
                    MeasurementNode overlayCategory = _OverlayCategoryList[i];
                    // Null here is what skips all layer creation for the entry; it stays null for
                    // any index the switch does not handle.
                    DataTable overlayResult = null;

                    // Each slot gets its own settings list and its own LayerTypes value for the
                    // data query. An entry at index 3 or higher matches no case, so it reaches the
                    // flag reads with a null settings list. If those reads return, it adds no
                    // layers because overlayResult is still null.
                    switch (i)
                    {
                        //First Overlay
                        case 0:
                            // This list feeds both the alarm and event flags and every per-field
                            // axis setting read for the first overlay.
                            overlaySettings = _OverlayOneSettings;
                            // The columns of the returned table decide which fields of the first
                            // overlay can be drawn; each field below is checked with
                            // Columns.Contains before its layer is added.
                            overlayResult = RetrieveGraphLayerData(LayerTypes.First_Overlay);
                            break;
                        //Second Overlay
                        case 1:
                            // Same pairing for the second slot. It has its own settings list, so
                            // its axis choices are independent of the first overlay's.
                            overlaySettings = _OverlayTwoSettings;
                            // Data for the second overlay; a null result skips this entry while
                            // later entries are still processed.
                            overlayResult = RetrieveGraphLayerData(LayerTypes.Second_Overlay);
                            break;
                        //Third Overlay
                        case 2:
                            // Third slot settings; this is the last slot the switch knows, so the
                            // method draws at most three overlays.
                            overlaySettings = _OverlayThreeSettings;
                            // Data for the third overlay, queried with the Third_Overlay layer
                            // type.
                            overlayResult = RetrieveGraphLayerData(LayerTypes.Third_Overlay);
                            break;
                    }

                    // The setting goes through Convert.ToInt32 and then Convert.ToBoolean, so 1 or
                    // any other non-zero number means show and 0 means hide. Unlike the per-curve
                    // reads below, this call has no local fallback, so a value that cannot be
                    // converted ends the whole method through the outer catch. The field is
                    // rewritten on every pass. While this overlay's layers are added it holds this
                    // overlay's value, and after the loop it holds the last processed entry's
                    // value.
                    _ShowOverlayAlarms = Convert.ToBoolean(Convert.ToInt32(_BusinessLogic.RetrieveGraphOverlaySetting(overlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowAlarms)));
                    // Events use the same two-step conversion and the same per-pass overwrite; for
                    // example a stored 0 gives false for this overlay even if the previous overlay
                    // had 1. A conversion failure here is also unguarded and reaches the outer
                    // catch.
                    _ShowOverlayEvents = Convert.ToBoolean(Convert.ToInt32(_BusinessLogic.RetrieveGraphOverlaySetting(overlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowEvents)));

                    // key resets to the pane key at the start of every pass. Without x-axis
                    // synchronization it is never changed, so every layer of every overlay uses
                    // paneKey. With synchronization it is replaced just before each Add call by
                    // NodeID plus a field suffix; for example node 42 and the RMS field give
                    // "42-USRMS".
                    string key = paneKey;
                    //Add layers if category of overlay is viewed on its own graph
                    if (overlayResult != null)
                    {
                        //Vibration and LubeSense sensor overlay graph layers.
                        if ((overlayCategory.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Ultrasound_Basic && overlayCategory.CategoryDetail.IsLubrication == false) ||
                            overlayCategory.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Acoustic_Basic)
                        {
                            //Check if each field's y-axis can be viewed
                            Curve USRMSCurve = new Curve(AlarmBusinessLogic.FieldsOnTrigger.USRMS, false);
                            // This block runs for Ultrasound_Basic categories whose IsLubrication
                            // is false, and for every Acoustic_Basic category whatever its
                            // lubrication flag. Each axis read is wrapped on its own. A setting
                            // that cannot be read or converted falls back to a visible curve
                            // instead of ending the method. If the value comes back null,
                            // Convert.ToInt32 yields 0 and the curve is hidden rather than caught.
                            try
                            {
                                // Worked case: a stored 1 becomes true and the USRMS curve counts
                                // as visible; a stored 0 becomes false. The flag only matters when
                                // USRMS is not the prior alarm field, because the forced first
                                // field ignores it.
                                USRMSCurve.Visible = Convert.ToBoolean(Convert.ToInt32(_BusinessLogic.RetrieveGraphOverlaySetting(overlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowUSRMSAxis)));
                            }
                            catch (Exception)
                            {
                                // Default on failure is visible, so an unreadable setting adds the
                                // layer rather than silently dropping it.
                                USRMSCurve.Visible = true;
                            }

                            // Max RMS reads its own ShowUSMaxRMSAxis entry. Because each curve has
                            // its own guarded read, one bad entry forces only that one curve
                            // visible and leaves the other three as configured.
                            Curve USMaxRMSCurve = new Curve(AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS, false);
                            try
                            {
                                USMaxRMSCurve.Visible = Convert.ToBoolean(Convert.ToInt32(_BusinessLogic.RetrieveGraphOverlaySetting(overlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowUSMaxRMSAxis)));
                            }
                            catch (Exception)
                            {
                                USMaxRMSCurve.Visible = true;
                            }

                            // The setting name is ShowUSRealPeakAxis while the trigger field and
                            // the column tested below are USPeak; the three are tied together only
                            // by being used in this block.
                            Curve USPeakCurve = new Curve(AlarmBusinessLogic.FieldsOnTrigger.USPeak, false);
                            try
                            {
                                USPeakCurve.Visible = Convert.ToBoolean(Convert.ToInt32(_BusinessLogic.RetrieveGraphOverlaySetting(overlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowUSRealPeakAxis)));
                            }
                            catch (Exception)
                            {
                                USPeakCurve.Visible = true;
                            }

                            // All four curves are built and their visibility settled before any
                            // layer is added. The adding order below depends on _PriorAlarmCurve
                            // rather than on the order in which the curves are created.
                            Curve USCrestFactorCurve = new Curve(AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor, false);
                            try
                            {
                                USCrestFactorCurve.Visible = Convert.ToBoolean(Convert.ToInt32(_BusinessLogic.RetrieveGraphOverlaySetting(overlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowUSCrestFacAxis)));
                            }
                            catch (Exception)
                            {
                                USCrestFactorCurve.Visible = true;
                            }

                            //Set the key for the layers to sync x-axis (based on alarm setting)
                            switch (_PriorAlarmCurve)
                            {
                                //Get the layers so that the layer with the alarm curve is added first
                                //otherwise any layers added before the layer with the alarm setting will not show the horizontal alarm lines
                                case "USRMS":
                                    // The prior field is tested only for its column, not for
                                    // USRMSCurve.Visible, so it is added even when its axis
                                    // setting is 0. Example: ShowUSRMSAxis 0 with _PriorAlarmCurve
                                    // "USRMS" still adds the RMS layer first; with any other prior
                                    // value the same setting would leave it out.
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USRMS.ToString()))
                                    {
                                        // Only under synchronization is key replaced; otherwise
                                        // the four Add calls in this case all receive the same
                                        // pane key.
                                        if (_IsXAxisSynchronized)
                                        {
                                            // Key for NodeID 42 is "42-USRMS". Each field has a
                                            // fixed suffix here, so the same node and field give
                                            // the same key on every call of this method.
                                            key = overlayCategory.NodeID.ToString() + "-USRMS";
                                        }
                                        // The curve passed in may have Visible false, since the
                                        // column check above did not look at it. The whole overlay
                                        // table goes in with the category and settings, as it does
                                        // for every field.
                                        AddOverlayUSRMSLayer(USRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    // From the second field on, both the column and the Visible
                                    // flag must pass. Example: a table with a USMaxRMS column but
                                    // ShowUSMaxRMSAxis 0 adds no MaxRMS layer.
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()) && USMaxRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            // key is overwritten, not appended to, so this call
                                            // gets "<NodeID>-USMaxRMS" regardless of the key used
                                            // for the RMS layer before it.
                                            key = overlayCategory.NodeID.ToString() + "-USMaxRMS";
                                        }
                                        AddOverlayUSMaxRMSLayer(USMaxRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    // Peak is third in this order; its key suffix "-USPeak"
                                    // matches the field name used in the case label.
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USPeak.ToString()) && USPeakCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USPeak";
                                        }
                                        // For node 42 this call receives "42-USPeak" when
                                        // synchronized, or paneKey otherwise.
                                        AddOverlayUSPeakLayer(USPeakCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    // Crest factor is last here; its key suffix is "-USCrest",
                                    // shorter than the column name USCrestFactor.
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()) && USCrestFactorCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USCrest";
                                        }
                                        // Last field in this order. When synchronized, key now
                                        // holds the crest key, and a later pass starts again from
                                        // paneKey because key is declared inside the loop.
                                        AddOverlayUSCrestLayer(USCrestFactorCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // USMaxRMS as prior alarm field: the order becomes MaxRMS, Peak,
                                // RMS, Crest, with MaxRMS added on its column alone.
                                case "USMaxRMS":
                                    // MaxRMS is forced first without its Visible test, so
                                    // ShowUSMaxRMSAxis 0 does not hide it in this case.
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()))
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USMaxRMS";
                                        }
                                        // The forced MaxRMS layer is added with USMaxRMSCurve even
                                        // when that curve's Visible flag is false.
                                        AddOverlayUSMaxRMSLayer(USMaxRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USPeak.ToString()) && USPeakCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USPeak";
                                        }
                                        AddOverlayUSPeakLayer(USPeakCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    // RMS drops to third place in this order. No longer being the
                                    // prior field, it now needs USRMSCurve.Visible like the
                                    // others.
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USRMS.ToString()) && USRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USRMS";
                                        }
                                        // Skipped if ShowUSRMSAxis is 0, because RMS is not the
                                        // forced field here.
                                        AddOverlayUSRMSLayer(USRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    // Crest factor remains last in every ultrasound order except
                                    // the one where it is the prior field.
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()) && USCrestFactorCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USCrest";
                                        }
                                        AddOverlayUSCrestLayer(USCrestFactorCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // USPeak as prior field: order Peak, RMS, MaxRMS, Crest; only Peak
                                // skips the visibility test.
                                case "USPeak":
                                    // A table without a USPeak column adds nothing for Peak even
                                    // here, since the column check is kept for the forced field.
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USPeak.ToString()))
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USPeak";
                                        }
                                        AddOverlayUSPeakLayer(USPeakCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    // After the forced Peak layer the remaining fields keep their
                                    // default relative order RMS, MaxRMS, Crest.
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USRMS.ToString()) && USRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USRMS";
                                        }
                                        // RMS is second after the forced Peak; in sync mode it
                                        // gets "<NodeID>-USRMS", overwriting the Peak key.
                                        AddOverlayUSRMSLayer(USRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()) && USMaxRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USMaxRMS";
                                        }
                                        AddOverlayUSMaxRMSLayer(USMaxRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()) && USCrestFactorCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USCrest";
                                        }
                                        AddOverlayUSCrestLayer(USCrestFactorCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // The case label is "USCrest" while the column checked is
                                // USCrestFactor. The order is Crest, RMS, MaxRMS, Peak, so Peak
                                // comes last only in this case.
                                case "USCrest":
                                    // Crest is added on column presence alone; with
                                    // ShowUSCrestFacAxis 0 its layer still appears here.
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()))
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USCrest";
                                        }
                                        // Forced Crest layer; its key suffix "-USCrest" is the
                                        // same text as the case label.
                                        AddOverlayUSCrestLayer(USCrestFactorCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USRMS.ToString()) && USRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USRMS";
                                        }
                                        AddOverlayUSRMSLayer(USRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()) && USMaxRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USMaxRMS";
                                        }
                                        AddOverlayUSMaxRMSLayer(USMaxRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USPeak.ToString()) && USPeakCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USPeak";
                                        }
                                        AddOverlayUSPeakLayer(USPeakCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // An empty _PriorAlarmCurve forces no field: all four need their
                                // Visible flag, in the order RMS, MaxRMS, Peak, Crest. Example:
                                // with only Peak visible and synchronization on, exactly one layer
                                // is added, keyed "<NodeID>-USPeak".
                                case "":
                                    // RMS needs USRMSCurve.Visible here, unlike in the "USRMS"
                                    // case where it is the forced field.
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USRMS.ToString()) && USRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USRMS";
                                        }
                                        // First layer in the empty case when visible; if RMS is
                                        // hidden, the next visible field becomes the first one
                                        // added.
                                        AddOverlayUSRMSLayer(USRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()) && USMaxRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USMaxRMS";
                                        }
                                        AddOverlayUSMaxRMSLayer(USMaxRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USPeak.ToString()) && USPeakCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USPeak";
                                        }
                                        AddOverlayUSPeakLayer(USPeakCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()) && USCrestFactorCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USCrest";
                                        }
                                        AddOverlayUSCrestLayer(USCrestFactorCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // Any other value, such as "VibAccRMS" or "Temp", is handled
                                // exactly like the empty case for this sensor group: same order,
                                // with every field subject to its visibility flag.
                                default:
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USRMS.ToString()) && USRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USRMS";
                                        }
                                        // Default-case RMS layer, added first only if visible;
                                        // nothing in this case gives any field priority.
                                        AddOverlayUSRMSLayer(USRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()) && USMaxRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USMaxRMS";
                                        }
                                        AddOverlayUSMaxRMSLayer(USMaxRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USPeak.ToString()) && USPeakCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USPeak";
                                        }
                                        AddOverlayUSPeakLayer(USPeakCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()) && USCrestFactorCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USCrest";
                                        }
                                        AddOverlayUSCrestLayer(USCrestFactorCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                            }
                        }

                        //Check for LubeSense category is now. Not relying on alarm
                        //Add Lubesense layers.
                        if (overlayCategory.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Ultrasound_Basic && overlayCategory.CategoryDetail.IsLubrication == true)
                        {
                            // This block runs only for Ultrasound_Basic categories with
                            // IsLubrication true, so an Acoustic_Basic category never reaches it.
                            // The curves reuse the ultrasound trigger fields but read
                            // LubeSense-specific axis settings. Within one overlay settings list,
                            // the two kinds therefore keep separate show and hide choices.
                            Curve LubeSenseRMSCurve = new Curve(AlarmBusinessLogic.FieldsOnTrigger.USRMS, false);
                            try
                            {
                                // Worked case: ShowLubeSenseRMSAxis 0 hides this curve unless
                                // "USRMS" is the prior field; a value that cannot be converted
                                // falls back to visible below.
                                LubeSenseRMSCurve.Visible = Convert.ToBoolean(Convert.ToInt32(_BusinessLogic.RetrieveGraphOverlaySetting(overlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowLubeSenseRMSAxis)));
                            }
                            catch (Exception)
                            {
                                LubeSenseRMSCurve.Visible = true;
                            }

                            Curve LubeSenseMaxRMSCurve = new Curve(AlarmBusinessLogic.FieldsOnTrigger.USMaxRMS, false);
                            try
                            {
                                // Same guarded read for Max RMS with the ShowLubeSenseMaxRMSAxis
                                // entry; a failure here affects only this curve.
                                LubeSenseMaxRMSCurve.Visible = Convert.ToBoolean(Convert.ToInt32(_BusinessLogic.RetrieveGraphOverlaySetting(overlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowLubeSenseMaxRMSAxis)));
                            }
                            catch (Exception)
                            {
                                LubeSenseMaxRMSCurve.Visible = true;
                            }

                            Curve LubeSensePeakCurve = new Curve(AlarmBusinessLogic.FieldsOnTrigger.USPeak, false);
                            try
                            {
                                // As in the ultrasound block, the setting name says RealPeak while
                                // the trigger field and column are USPeak.
                                LubeSensePeakCurve.Visible = Convert.ToBoolean(Convert.ToInt32(_BusinessLogic.RetrieveGraphOverlaySetting(overlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowLubeSenseRealPeakAxis)));
                            }
                            catch (Exception)
                            {
                                LubeSensePeakCurve.Visible = true;
                            }

                            Curve LubeSenseCrestFactorCurve = new Curve(AlarmBusinessLogic.FieldsOnTrigger.USCrestFactor, false);
                            try
                            {
                                // Crest factor visibility comes from ShowLubeSenseCrestFacAxis;
                                // the column tested later is USCrestFactor.
                                LubeSenseCrestFactorCurve.Visible = Convert.ToBoolean(Convert.ToInt32(_BusinessLogic.RetrieveGraphOverlaySetting(overlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowLubeSenseCrestFacAxis)));
                            }
                            catch (Exception)
                            {
                                LubeSenseCrestFactorCurve.Visible = true;
                            }

                            // GreaseQty is the field only this block draws. No case label below
                            // names it, so it is never the forced field: it always comes last and
                            // always needs both its column and its Visible flag.
                            Curve LubeSenseGreaseQtyCurve = new Curve(AlarmBusinessLogic.FieldsOnTrigger.GreaseQty, false);
                            try
                            {
                                LubeSenseGreaseQtyCurve.Visible = Convert.ToBoolean(Convert.ToInt32(_BusinessLogic.RetrieveGraphOverlaySetting(overlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowLubeSenseGreaseQtyAxis)));
                            }
                            catch (Exception)
                            {
                                LubeSenseGreaseQtyCurve.Visible = true;
                            }

                            // The labels match the ultrasound block's, so one _PriorAlarmCurve
                            // value reorders LubeSense layers the same way. In each case GreaseQty
                            // follows the four ultrasound-style fields.
                            switch (_PriorAlarmCurve)
                            {
                                case "USRMS":
                                    // USRMS is forced first on column presence alone; order RMS,
                                    // MaxRMS, Peak, Crest, GreaseQty.
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USRMS.ToString()))
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USRMS";
                                        }
                                        // The LubeSense Add methods take the same arguments as the
                                        // ultrasound ones but are separate methods, so the two
                                        // kinds of layer are built by different calls.
                                        AddOverlayLubeSenseRMSLayer(LubeSenseRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()) && LubeSenseMaxRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USMaxRMS";
                                        }
                                        // MaxRMS is second in this order and needs
                                        // LubeSenseMaxRMSCurve.Visible.
                                        AddOverlayLubeSenseMaxRMSLayer(LubeSenseMaxRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USPeak.ToString()) && LubeSensePeakCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USPeak";
                                        }
                                        AddOverlayLubeSensePeakLayer(LubeSensePeakCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()) && LubeSenseCrestFactorCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USCrest";
                                        }
                                        AddOverlayLubeSenseCrestLayer(LubeSenseCrestFactorCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    // GreaseQty needs both its column and
                                    // LubeSenseGreaseQtyCurve.Visible in every case, since it is
                                    // never the prior field.
                                    if (overlayResult.Columns.Contains(LayerDataColumns.GreaseQty.ToString()) && LubeSenseGreaseQtyCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            // Suffix "-GreaseQty": NodeID 42 gives "42-GreaseQty".
                                            key = overlayCategory.NodeID.ToString() + "-GreaseQty";
                                        }
                                        AddOverlayLubeSenseGreaseQtyLayer(LubeSenseGreaseQtyCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // USMaxRMS prior: MaxRMS, Peak, RMS, Crest, then GreaseQty,
                                // mirroring the ultrasound order for the same label.
                                case "USMaxRMS":
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()))
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USMaxRMS";
                                        }
                                        // Forced LubeSense MaxRMS layer, keyed "<NodeID>-USMaxRMS"
                                        // exactly like the ultrasound one; the key itself does not
                                        // distinguish the two block kinds.
                                        AddOverlayLubeSenseMaxRMSLayer(LubeSenseMaxRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USPeak.ToString()) && LubeSensePeakCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USPeak";
                                        }
                                        AddOverlayLubeSensePeakLayer(LubeSensePeakCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USRMS.ToString()) && LubeSenseRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USRMS";
                                        }
                                        AddOverlayLubeSenseRMSLayer(LubeSenseRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()) && LubeSenseCrestFactorCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USCrest";
                                        }
                                        AddOverlayLubeSenseCrestLayer(LubeSenseCrestFactorCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.GreaseQty.ToString()) && LubeSenseGreaseQtyCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-GreaseQty";
                                        }
                                        AddOverlayLubeSenseGreaseQtyLayer(LubeSenseGreaseQtyCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // USPeak prior: Peak, RMS, MaxRMS, Crest, GreaseQty.
                                case "USPeak":
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USPeak.ToString()))
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USPeak";
                                        }
                                        // Forced LubeSense peak layer, added even if
                                        // ShowLubeSenseRealPeakAxis is 0.
                                        AddOverlayLubeSensePeakLayer(LubeSensePeakCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USRMS.ToString()) && LubeSenseRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USRMS";
                                        }
                                        AddOverlayLubeSenseRMSLayer(LubeSenseRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()) && LubeSenseMaxRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USMaxRMS";
                                        }
                                        AddOverlayLubeSenseMaxRMSLayer(LubeSenseMaxRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()) && LubeSenseCrestFactorCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USCrest";
                                        }
                                        AddOverlayLubeSenseCrestLayer(LubeSenseCrestFactorCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.GreaseQty.ToString()) && LubeSenseGreaseQtyCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-GreaseQty";
                                        }
                                        AddOverlayLubeSenseGreaseQtyLayer(LubeSenseGreaseQtyCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // USCrest prior: Crest, RMS, MaxRMS, Peak, GreaseQty; Crest is
                                // added even if its axis is set hidden.
                                case "USCrest":
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()))
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USCrest";
                                        }
                                        AddOverlayLubeSenseCrestLayer(LubeSenseCrestFactorCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USRMS.ToString()) && LubeSenseRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USRMS";
                                        }
                                        AddOverlayLubeSenseRMSLayer(LubeSenseRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()) && LubeSenseMaxRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USMaxRMS";
                                        }
                                        AddOverlayLubeSenseMaxRMSLayer(LubeSenseMaxRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USPeak.ToString()) && LubeSensePeakCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USPeak";
                                        }
                                        AddOverlayLubeSensePeakLayer(LubeSensePeakCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.GreaseQty.ToString()) && LubeSenseGreaseQtyCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-GreaseQty";
                                        }
                                        AddOverlayLubeSenseGreaseQtyLayer(LubeSenseGreaseQtyCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // No prior field: all five need their Visible flag, in the order
                                // RMS, MaxRMS, Peak, Crest, GreaseQty. Example: with only
                                // GreaseQty and RMS visible, two layers are added, RMS first.
                                case "":
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USRMS.ToString()) && LubeSenseRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USRMS";
                                        }
                                        // LubeSense RMS is first only because of the fixed order
                                        // here; it still needs its Visible flag.
                                        AddOverlayLubeSenseRMSLayer(LubeSenseRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()) && LubeSenseMaxRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USMaxRMS";
                                        }
                                        AddOverlayLubeSenseMaxRMSLayer(LubeSenseMaxRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USPeak.ToString()) && LubeSensePeakCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USPeak";
                                        }
                                        AddOverlayLubeSensePeakLayer(LubeSensePeakCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()) && LubeSenseCrestFactorCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USCrest";
                                        }
                                        AddOverlayLubeSenseCrestLayer(LubeSenseCrestFactorCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.GreaseQty.ToString()) && LubeSenseGreaseQtyCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-GreaseQty";
                                        }
                                        AddOverlayLubeSenseGreaseQtyLayer(LubeSenseGreaseQtyCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // Any unmatched prior value behaves like the empty case, so a
                                // value such as "VibAccRMS" or "Temp" forces no LubeSense layer.
                                default:
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USRMS.ToString()) && LubeSenseRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USRMS";
                                        }
                                        AddOverlayLubeSenseRMSLayer(LubeSenseRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USMaxRMS.ToString()) && LubeSenseMaxRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USMaxRMS";
                                        }
                                        AddOverlayLubeSenseMaxRMSLayer(LubeSenseMaxRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USPeak.ToString()) && LubeSensePeakCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USPeak";
                                        }
                                        AddOverlayLubeSensePeakLayer(LubeSensePeakCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.USCrestFactor.ToString()) && LubeSenseCrestFactorCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-USCrest";
                                        }
                                        AddOverlayLubeSenseCrestLayer(LubeSenseCrestFactorCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.GreaseQty.ToString()) && LubeSenseGreaseQtyCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-GreaseQty";
                                        }
                                        AddOverlayLubeSenseGreaseQtyLayer(LubeSenseGreaseQtyCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;

                            }
                        }

                        //Vibration and LubeSense sensor accelerometer overlay graph layers for channel 5.
                        if (overlayCategory.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Accelerometer_Basic)
                        {
                            // This block runs for Accelerometer_Basic categories. Four curves are
                            // prepared on the RMSAcceleration, PeakAcceleration,
                            // CrestFactorAcceleration and RMSSpeed trigger fields, each with its
                            // own guarded axis setting.
                            Curve VibAccRMSCurve = new Curve(AlarmBusinessLogic.FieldsOnTrigger.RMSAcceleration, false);
                            try
                            {
                                VibAccRMSCurve.Visible = Convert.ToBoolean(Convert.ToInt32(_BusinessLogic.RetrieveGraphOverlaySetting(overlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowVibAccRMSAxis)));
                            }
                            catch (Exception)
                            {
                                VibAccRMSCurve.Visible = true;
                            }

                            Curve VibAccPeakCurve = new Curve(AlarmBusinessLogic.FieldsOnTrigger.PeakAcceleration, false);
                            try
                            {
                                // The peak curve reads ShowVibPeakAxis, without "Acc" in the name,
                                // while the column it is matched against is VibAccPeak.
                                VibAccPeakCurve.Visible = Convert.ToBoolean(Convert.ToInt32(_BusinessLogic.RetrieveGraphOverlaySetting(overlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowVibPeakAxis)));
                            }
                            catch (Exception)
                            {
                                VibAccPeakCurve.Visible = true;
                            }

                            Curve VibAccCrestCurve = new Curve(AlarmBusinessLogic.FieldsOnTrigger.CrestFactorAcceleration, false);
                            try
                            {
                                VibAccCrestCurve.Visible = Convert.ToBoolean(Convert.ToInt32(_BusinessLogic.RetrieveGraphOverlaySetting(overlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowVibCrestFacAxis)));
                            }
                            catch (Exception)
                            {
                                VibAccCrestCurve.Visible = true;
                            }

                            Curve VibVeloRMSCurve = new Curve(AlarmBusinessLogic.FieldsOnTrigger.RMSSpeed, false);
                            try
                            {
                                // VibVeloRMS visibility comes from ShowVibVeloRMSAxis; a failed
                                // read leaves it visible like the others.
                                VibVeloRMSCurve.Visible = Convert.ToBoolean(Convert.ToInt32(_BusinessLogic.RetrieveGraphOverlaySetting(overlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowVibVeloRMSAxis)));
                            }
                            catch (Exception)
                            {
                                VibVeloRMSCurve.Visible = true;
                            }
                            
                            //Get the layers so that the layer with the alarm curve is added first
                            //otherwise any layers added before the layer with the alarm setting will not show the horizontal alarm lines
                            switch (_PriorAlarmCurve)
                            {
                                // Labels here use the column names (VibAccRMS, VibVeloRMS,
                                // VibAccPeak, VibAccCrest) while keys use other suffixes. Example:
                                // node 7 with VibAccRMS forced gives key "7-RMSAcc". The order is
                                // AccRMS, VeloRMS, Peak, Crest.
                                case "VibAccRMS":
                                    // Forced field: only the VibAccRMS column is checked, so a
                                    // hidden RMS acceleration axis is still drawn here.
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibAccRMS.ToString()))
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-RMSAcc";
                                        }
                                        // Forced acceleration RMS layer; VibAccRMSCurve is passed
                                        // whatever its Visible flag.
                                        AddOverlayVibAccRMSLayer(VibAccRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    // VibVeloRMS is keyed "-RMSSpeed", after its trigger field
                                    // RMSSpeed rather than its column name.
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibVeloRMS.ToString()) && VibVeloRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-RMSSpeed";
                                        }
                                        AddOverlayVibVeloRMSLayer(VibVeloRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibAccPeak.ToString()) && VibAccPeakCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-PeakAcc";
                                        }
                                        // Peak acceleration is keyed "-PeakAcc", for example
                                        // "7-PeakAcc".
                                        AddOverlayVibAccPeakLayer(VibAccPeakCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibAccCrestFactor.ToString()) && VibAccCrestCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-CrestAcc";
                                        }
                                        AddOverlayVibAccCrestLayer(VibAccCrestCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // VibVeloRMS prior: order VeloRMS, Peak, AccRMS, Crest; AccRMS
                                // moves to third and needs its Visible flag.
                                case "VibVeloRMS":
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibVeloRMS.ToString()))
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-RMSSpeed";
                                        }
                                        // Forced VibVeloRMS layer, keyed "<NodeID>-RMSSpeed" in
                                        // sync mode.
                                        AddOverlayVibVeloRMSLayer(VibVeloRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibAccPeak.ToString()) && VibAccPeakCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-PeakAcc";
                                        }
                                        AddOverlayVibAccPeakLayer(VibAccPeakCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibAccRMS.ToString()) && VibAccRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-RMSAcc";
                                        }
                                        AddOverlayVibAccRMSLayer(VibAccRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibAccCrestFactor.ToString()) && VibAccCrestCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-CrestAcc";
                                        }
                                        AddOverlayVibAccCrestLayer(VibAccCrestCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // VibAccPeak prior: order Peak, AccRMS, VeloRMS, Crest, with Peak
                                // keyed "<NodeID>-PeakAcc".
                                case "VibAccPeak":
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibAccPeak.ToString()))
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-PeakAcc";
                                        }
                                        // Forced peak layer, drawn even if ShowVibPeakAxis is 0.
                                        AddOverlayVibAccPeakLayer(VibAccPeakCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibAccRMS.ToString()) && VibAccRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-RMSAcc";
                                        }
                                        AddOverlayVibAccRMSLayer(VibAccRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibVeloRMS.ToString()) && VibVeloRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-RMSSpeed";
                                        }
                                        AddOverlayVibVeloRMSLayer(VibVeloRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibAccCrestFactor.ToString()) && VibAccCrestCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-CrestAcc";
                                        }
                                        AddOverlayVibAccCrestLayer(VibAccCrestCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // The label "VibAccCrest" pairs with column VibAccCrestFactor and
                                // key suffix "-CrestAcc"; order Crest, AccRMS, VeloRMS, Peak.
                                case "VibAccCrest":
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibAccCrestFactor.ToString()))
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-CrestAcc";
                                        }
                                        // Forced crest layer, added on column presence alone.
                                        AddOverlayVibAccCrestLayer(VibAccCrestCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibAccRMS.ToString()) && VibAccRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-RMSAcc";
                                        }
                                        AddOverlayVibAccRMSLayer(VibAccRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibVeloRMS.ToString()) && VibVeloRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-RMSSpeed";
                                        }
                                        AddOverlayVibVeloRMSLayer(VibVeloRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibAccPeak.ToString()) && VibAccPeakCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-PeakAcc";
                                        }
                                        AddOverlayVibAccPeakLayer(VibAccPeakCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // No prior field: all four need their Visible flag, in the order
                                // AccRMS, VeloRMS, Peak, Crest. Example: with all four hidden,
                                // this block adds nothing for the overlay.
                                case "":
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibAccRMS.ToString()) && VibAccRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-RMSAcc";
                                        }
                                        AddOverlayVibAccRMSLayer(VibAccRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibVeloRMS.ToString()) && VibVeloRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-RMSSpeed";
                                        }
                                        AddOverlayVibVeloRMSLayer(VibVeloRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibAccPeak.ToString()) && VibAccPeakCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-PeakAcc";
                                        }
                                        AddOverlayVibAccPeakLayer(VibAccPeakCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibAccCrestFactor.ToString()) && VibAccCrestCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-CrestAcc";
                                        }
                                        AddOverlayVibAccCrestLayer(VibAccCrestCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // Unmatched values, including the ultrasound labels, fall back to
                                // the empty-case order, so no accelerometer layer is forced.
                                default:
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibAccRMS.ToString()) && VibAccRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-RMSAcc";
                                        }
                                        AddOverlayVibAccRMSLayer(VibAccRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibVeloRMS.ToString()) && VibVeloRMSCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-RMSSpeed";
                                        }
                                        AddOverlayVibVeloRMSLayer(VibVeloRMSCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibAccPeak.ToString()) && VibAccPeakCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-PeakAcc";
                                        }
                                        AddOverlayVibAccPeakLayer(VibAccPeakCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.VibAccCrestFactor.ToString()) && VibAccCrestCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-CrestAcc";
                                        }
                                        AddOverlayVibAccCrestLayer(VibAccCrestCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                            }
                        }

                        //Humidity and Temperature sensor overlay graph layers.
                        if (overlayCategory.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Humidity_Temperature)
                        {
                            // This block runs for Humidity_Temperature categories. It prepares two
                            // curves, on the Dry and RelativeHumidity trigger fields.
                            Curve HumidityDryCurve = new Curve(AlarmBusinessLogic.FieldsOnTrigger.Dry, false);
                            try
                            {
                                HumidityDryCurve.Visible = Convert.ToBoolean(Convert.ToInt32(_BusinessLogic.RetrieveGraphOverlaySetting(overlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowHumidityDryTempValueAxis)));
                            }
                            catch (Exception)
                            {
                                HumidityDryCurve.Visible = true;
                            }

                            Curve HumidityRelCurve = new Curve(AlarmBusinessLogic.FieldsOnTrigger.RelativeHumidity, false);
                            try
                            {
                                HumidityRelCurve.Visible = Convert.ToBoolean(Convert.ToInt32(_BusinessLogic.RetrieveGraphOverlaySetting(overlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowHumidityRelValueAxis)));
                            }
                            catch (Exception)
                            {
                                HumidityRelCurve.Visible = true;
                            }

                            // There are only two fields, so the prior value just chooses which
                            // comes first and which one skips its visibility test.
                            switch (_PriorAlarmCurve)
                            {
                                // The label "HumDryTemp" pairs with column HumidityDryTemp and key
                                // suffix "-Dry". Dry is added on its column alone, then
                                // RelativeHumidity if visible.
                                case "HumDryTemp":
                                    if (overlayResult.Columns.Contains(LayerDataColumns.HumidityDryTemp.ToString()))
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-Dry";
                                        }
                                        // Forced Dry layer; HumidityDryCurve is passed whatever
                                        // its Visible flag.
                                        AddOverlayHumidityDryTempLayer(HumidityDryCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.HumidityRel.ToString()) && HumidityRelCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-RelHum";
                                        }
                                        AddOverlayHumidityRelLayer(HumidityRelCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // The label "HumRel" reverses the order: relative humidity first,
                                // keyed "<NodeID>-RelHum", then Dry only if its axis is visible.
                                case "HumRel":
                                    if (overlayResult.Columns.Contains(LayerDataColumns.HumidityRel.ToString()))
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-RelHum";
                                        }
                                        // Forced RelativeHumidity layer, keyed "<NodeID>-RelHum"
                                        // under synchronization.
                                        AddOverlayHumidityRelLayer(HumidityRelCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.HumidityDryTemp.ToString()) && HumidityDryCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-Dry";
                                        }
                                        AddOverlayHumidityDryTempLayer(HumidityDryCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // No prior field: Dry then RelativeHumidity, both subject to their
                                // axis settings; with both set to 0 nothing is added.
                                case "":
                                    if (overlayResult.Columns.Contains(LayerDataColumns.HumidityDryTemp.ToString()) && HumidityDryCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-Dry";
                                        }
                                        AddOverlayHumidityDryTempLayer(HumidityDryCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.HumidityRel.ToString()) && HumidityRelCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-RelHum";
                                        }
                                        AddOverlayHumidityRelLayer(HumidityRelCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // Same as the empty case; a prior value from another group forces
                                // neither humidity layer.
                                default:
                                    if (overlayResult.Columns.Contains(LayerDataColumns.HumidityDryTemp.ToString()) && HumidityDryCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-Dry";
                                        }
                                        AddOverlayHumidityDryTempLayer(HumidityDryCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    if (overlayResult.Columns.Contains(LayerDataColumns.HumidityRel.ToString()) && HumidityRelCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-RelHum";
                                        }
                                        AddOverlayHumidityRelLayer(HumidityRelCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;

                            }
                        }

                        //Temperature sensor overlay graph layers.
                        if (overlayCategory.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.Tempreture)
                        {
                            // This block runs for the Tempreture member of SensorGroups, with a
                            // single Temperature curve read from ShowTempValueAxis.
                            Curve TemperatureCurve = new Curve(AlarmBusinessLogic.FieldsOnTrigger.Temperature, false);
                            try
                            {
                                TemperatureCurve.Visible = Convert.ToBoolean(Convert.ToInt32(_BusinessLogic.RetrieveGraphOverlaySetting(overlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowTempValueAxis)));
                            }
                            catch (Exception)
                            {
                                TemperatureCurve.Visible = true;
                            }

                            // With one field the order is moot; the only effect of the prior value
                            // is whether the visibility setting is honoured.
                            switch (_PriorAlarmCurve)
                            {
                                // Label "Temp": the layer is added whenever the TemperatureValue
                                // column exists, even with ShowTempValueAxis 0.
                                case "Temp":
                                    if (overlayResult.Columns.Contains(LayerDataColumns.TemperatureValue.ToString()))
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-Temperature";
                                        }
                                        // Single temperature layer, keyed "<NodeID>-Temperature";
                                        // for example node 3 gives "3-Temperature".
                                        AddOverlayTemperatureLayer(TemperatureCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // No prior field: the layer needs both the column and a visible
                                // axis. Example: ShowTempValueAxis 0 adds no temperature layer
                                // here.
                                case "":
                                    if (overlayResult.Columns.Contains(LayerDataColumns.TemperatureValue.ToString()) && TemperatureCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-Temperature";
                                        }
                                        AddOverlayTemperatureLayer(TemperatureCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // Other labels behave like the empty case.
                                default:
                                    if (overlayResult.Columns.Contains(LayerDataColumns.TemperatureValue.ToString()) && TemperatureCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-Temperature";
                                        }
                                        AddOverlayTemperatureLayer(TemperatureCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                            }
                        }

                        //RPM sensor overlay graph layers.
                        if (overlayCategory.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.RPM)
                        {
                            // This block runs for RPM categories, with a single RPM curve switched
                            // by ShowRPMValueAxis; a failed read leaves it visible.
                            Curve RPMCurve = new Curve(AlarmBusinessLogic.FieldsOnTrigger.RPM, false);
                            try
                            {
                                RPMCurve.Visible = Convert.ToBoolean(Convert.ToInt32(_BusinessLogic.RetrieveGraphOverlaySetting(overlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowRPMValueAxis)));
                            }
                            catch (Exception)
                            {
                                RPMCurve.Visible = true;
                            }

                            // As for temperature, the prior value only decides whether the axis
                            // setting can hide the single layer.
                            switch (_PriorAlarmCurve)
                            {
                                // Label "RPM": the layer is added on RPMValue column presence
                                // alone, keyed "<NodeID>-RPM" when synchronized.
                                case "RPM":
                                    if (overlayResult.Columns.Contains(LayerDataColumns.RPMValue.ToString()))
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-RPM";
                                        }
                                        // Single RPM layer; without synchronization it goes to
                                        // paneKey like every other overlay layer.
                                        AddOverlayRPMLayer(RPMCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // No prior field: the RPMValue column and RPMCurve.Visible must
                                // both hold.
                                case "":
                                    if (overlayResult.Columns.Contains(LayerDataColumns.RPMValue.ToString()) && RPMCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-RPM";
                                        }
                                        AddOverlayRPMLayer(RPMCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // Same rule as the empty case.
                                default:
                                    if (overlayResult.Columns.Contains(LayerDataColumns.RPMValue.ToString()) && RPMCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-RPM";
                                        }
                                        AddOverlayRPMLayer(RPMCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                            }
                        }

                        //MFL sensor overlay graph layers.
                        if (overlayCategory.CategoryDetail.CategorySensor.SensorGroupType == SensorBusinessLogic.SensorGroups.MassFlow)
                        {
                            // This block runs for the MassFlow group; its curve uses the MFL
                            // trigger field and the ShowMFLValueAxis setting.
                            Curve MFLCurve = new Curve(AlarmBusinessLogic.FieldsOnTrigger.MFL, false);
                            try
                            {
                                MFLCurve.Visible = Convert.ToBoolean(Convert.ToInt32(_BusinessLogic.RetrieveGraphOverlaySetting(overlaySettings, SysConfigBusinessLogic.StaticTrendingOverlaySettings.ShowMFLValueAxis)));
                            }
                            catch (Exception)
                            {
                                MFLCurve.Visible = true;
                            }

                            // One field again, so only the visibility rule differs between cases.
                            switch (_PriorAlarmCurve)
                            {
                                // Label "MFL": the layer is added whenever the MFLValue column
                                // exists, whatever ShowMFLValueAxis says.
                                case "MFL":
                                    if (overlayResult.Columns.Contains(LayerDataColumns.MFLValue.ToString()))
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-MFL";
                                        }
                                        // Single MFL layer, passed the whole overlay table and
                                        // settings like every other Add call here.
                                        AddOverlayMFLLayer(MFLCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // No prior field: column and visible axis are both required;
                                // NodeID 9 would give key "9-MFL".
                                case "":
                                    if (overlayResult.Columns.Contains(LayerDataColumns.MFLValue.ToString()) && MFLCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-MFL";
                                        }
                                        AddOverlayMFLLayer(MFLCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;
                                // Other labels behave like the empty case for mass flow.
                                default:
                                    if (overlayResult.Columns.Contains(LayerDataColumns.MFLValue.ToString()) && MFLCurve.Visible)
                                    {
                                        if (_IsXAxisSynchronized)
                                        {
                                            key = overlayCategory.NodeID.ToString() + "-MFL";
                                        }
                                        AddOverlayMFLLayer(MFLCurve, key, overlayResult, overlayCategory, overlaySettings);
                                    }
                                    break;

                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception from the loop is rethrown as an SDTException carrying the caught
                // message, this class name and the method signature as text. Callers see one
                // exception type naming where it came from; only ex.Message is passed on by this
                // call.
                throw new SDTException(ex.Message, "StaticTrendBusinessLogic", "CreateOverlay(string paneKey)");
            }
        }

        #endregion
    }
}
