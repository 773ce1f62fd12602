/*
 * Moves trend-line display settings between per-sensor settings arrays and five shared group
 * panels on the defaults form, and keeps the panels and the caption label in step with the user's
 * choices. A Set method pushes one sensor's entries into the group controls and shows only as many
 * groups as that sensor has entries. The matching Get method copies the control state back into
 * the same array indexes, so a Get must run while the controls still hold what the matching Set
 * loaded. Selecting a sensor group reloads the groups, tab and domain changes redraw the caption
 * and swap panels, and MaxYChanged compares a stored maximum-Y text with the checkbox and numeric
 * value.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Text;
using Microsoft.Win32;
using Npgsql;
using DBConnection = Npgsql.NpgsqlConnection;
using DBCommand = Npgsql.NpgsqlCommand;
using DBDataAdapter = Npgsql.NpgsqlDataAdapter;
using UltraWave_Suite;
using UltraWave_Suite.Base_Classes;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;

namespace UltraWave_Suite.SystemConfig
{
	public partial class frmBasicTrendingDefaults : System.Windows.Forms.Form
	{
		/// <summary>
		/// Fills groups 1 and 2 from the two humidity entries and hides groups 3 to 5; hidden
		/// groups keep whatever values and Tags they had, since nothing here clears them.
		/// </summary>
		private void SetHumidityInfo()
		{
			grp1.Visible = true;
			grp2.Visible = true;
			grp3.Visible = false;
			grp4.Visible = false;
			grp5.Visible = false;
			ucBtnGrp1.Checked = _HumiditySettings[0].Show;
			ucpColorGrp1.Color = _HumiditySettings[0].LineColor;
			ucLineStyleGrp1.Text = _HumiditySettings[0].LineType;
			ucPointStyleGrp1.Value = _HumiditySettings[0].PointType;
			nPointSizeGrp1.Value = _HumiditySettings[0].PointSize;
			ucMaxYGrp1.Checked = _HumiditySettings[0].MaxY;
			// The maximum is loaded only when the checkbox is set; when it is clear, unMaxYGrp1
			// keeps the number left from the sensor shown before.
			if(ucMaxYGrp1.Checked)
			{
				unMaxYGrp1.Value = _HumiditySettings[0].MaxYValue;
			}
			ucBtnGrp2.Checked = _HumiditySettings[1].Show;
			ucpColorGrp2.Color = _HumiditySettings[1].LineColor;
			ucLineStyleGrp2.Value = _HumiditySettings[1].LineType;
			ucPointStyleGrp2.Value = _HumiditySettings[1].PointType;
			nPointSizeGrp2.Value = _HumiditySettings[1].PointSize;
			ucMaxYGrp2.Checked = _HumiditySettings[1].MaxY;
			if(ucMaxYGrp2.Checked)
			{
				unMaxYGrp2.Value = _HumiditySettings[1].MaxYValue;
			}
			// ResourceManager.GetString returns null for a missing key, so each caption key must
			// exist in the resources for the label to show text in the current UI culture.
			grp1.Text = this._ResManager.GetString("z_grp1_Humidity", BLShared.CurrentUICulture);
			ucBtnGrp1.Text = this._ResManager.GetString("z_btn1_Humidity", BLShared.CurrentUICulture);
			grp2.Text = this._ResManager.GetString("z_grp2_Humidity", BLShared.CurrentUICulture);
			ucBtnGrp2.Text = this._ResManager.GetString("z_btn2_Humidity", BLShared.CurrentUICulture);
			// Every editor in a group gets that group's settings entry as its Tag, linking group 1
			// controls to index 0 and group 2 controls to index 1 of _HumiditySettings.
			ucBtnGrp1.Tag = _HumiditySettings[0];
			ucpColorGrp1.Tag = _HumiditySettings[0];
			ucLineStyleGrp1.Tag = _HumiditySettings[0];
			ucPointStyleGrp1.Tag = _HumiditySettings[0];
			nPointSizeGrp1.Tag = _HumiditySettings[0];
			ucMaxYGrp1.Tag = _HumiditySettings[0];
			unMaxYGrp1.Tag = _HumiditySettings[0];
			ucBtnGrp2.Tag = _HumiditySettings[1];
			ucpColorGrp2.Tag = _HumiditySettings[1];
			ucLineStyleGrp2.Tag = _HumiditySettings[1];
			ucPointStyleGrp2.Tag = _HumiditySettings[1];
			nPointSizeGrp2.Tag = _HumiditySettings[1];
			ucMaxYGrp2.Tag = _HumiditySettings[1];
			unMaxYGrp2.Tag = _HumiditySettings[1];
		}

		/// <summary>
		/// Same pattern as the humidity version, but for five entries, so all five groups are shown
		/// and _LubeSenseSettings must hold at least five items or indexing entry 4 throws.
		/// </summary>
		private void SetLubeSenseInfo()
		{
			grp1.Visible = true;
			grp2.Visible = true;
			grp3.Visible = true;
			grp4.Visible = true;
			grp5.Visible = true;
			ucBtnGrp1.Checked = _LubeSenseSettings[0].Show;
			ucpColorGrp1.Color = _LubeSenseSettings[0].LineColor;
			ucLineStyleGrp1.Text = _LubeSenseSettings[0].LineType;
			ucPointStyleGrp1.Value = _LubeSenseSettings[0].PointType;
			nPointSizeGrp1.Value = _LubeSenseSettings[0].PointSize;
			ucMaxYGrp1.Checked = _LubeSenseSettings[0].MaxY;
			if(ucMaxYGrp1.Checked)
			{
				unMaxYGrp1.Value = _LubeSenseSettings[0].MaxYValue;
			}
			ucBtnGrp2.Checked = _LubeSenseSettings[1].Show;
			ucBtnGrp2.Tag = _LubeSenseSettings[1];
			ucpColorGrp2.Color = _LubeSenseSettings[1].LineColor;
			ucLineStyleGrp2.Value = _LubeSenseSettings[1].LineType;
			ucPointStyleGrp2.Value = _LubeSenseSettings[1].PointType;
			nPointSizeGrp2.Value = _LubeSenseSettings[1].PointSize;
			ucMaxYGrp2.Checked = _LubeSenseSettings[1].MaxY;
			if(ucMaxYGrp2.Checked)
			{
				unMaxYGrp2.Value = _LubeSenseSettings[1].MaxYValue;
			}
			ucBtnGrp3.Checked = _LubeSenseSettings[2].Show;
			ucBtnGrp3.Tag = _LubeSenseSettings[2];
			ucpColorGrp3.Color = _LubeSenseSettings[2].LineColor;
			ucLineStyleGrp3.Value = _LubeSenseSettings[2].LineType;
			ucPointStyleGrp3.Value = _LubeSenseSettings[2].PointType;
			nPointSizeGrp3.Value = _LubeSenseSettings[2].PointSize;
			ucMaxYGrp3.Checked = _LubeSenseSettings[2].MaxY;
			if(ucMaxYGrp3.Checked)
			{
				unMaxYGrp3.Value = _LubeSenseSettings[2].MaxYValue;
			}
			ucBtnGrp4.Checked = _LubeSenseSettings[3].Show;
			ucBtnGrp4.Tag = _LubeSenseSettings[3];
			ucpColorGrp4.Color = _LubeSenseSettings[3].LineColor;
			ucLineStyleGrp4.Value = _LubeSenseSettings[3].LineType;
			ucPointStyleGrp4.Value = _LubeSenseSettings[3].PointType;
			nPointSizeGrp4.Value = _LubeSenseSettings[3].PointSize;
			ucMaxYGrp4.Checked = _LubeSenseSettings[3].MaxY;
			if(ucMaxYGrp4.Checked)
			{
				unMaxYGrp4.Value = _LubeSenseSettings[3].MaxYValue;
			}
			ucBtnGrp5.Checked = _LubeSenseSettings[4].Show;
			ucBtnGrp5.Tag = _LubeSenseSettings[4];
			ucpColorGrp5.Color = _LubeSenseSettings[4].LineColor;
			ucLineStyleGrp5.Value = _LubeSenseSettings[4].LineType;
			ucPointStyleGrp5.Value = _LubeSenseSettings[4].PointType;
			nPointSizeGrp5.Value = _LubeSenseSettings[4].PointSize;
			ucMaxYGrp5.Checked = _LubeSenseSettings[4].MaxY;
			if(ucMaxYGrp5.Checked)
			{
				unMaxYGrp5.Value = _LubeSenseSettings[4].MaxYValue;
			}
			grp1.Text = this._ResManager.GetString("z_grp1_US", BLShared.CurrentUICulture);
			ucBtnGrp1.Text = this._ResManager.GetString("z_btn1_US", BLShared.CurrentUICulture);
			grp2.Text = this._ResManager.GetString("z_grp2_US", BLShared.CurrentUICulture);
			ucBtnGrp2.Text = this._ResManager.GetString("z_btn2_US", BLShared.CurrentUICulture);
			grp3.Text = this._ResManager.GetString("z_grp3_US", BLShared.CurrentUICulture);
			ucBtnGrp3.Text = this._ResManager.GetString("z_btn2_US", BLShared.CurrentUICulture);
			grp4.Text = this._ResManager.GetString("z_grp4_US", BLShared.CurrentUICulture);
			ucBtnGrp4.Text = this._ResManager.GetString("z_btn4_US", BLShared.CurrentUICulture);
			// Tags are set again for every group, including the button Tags assigned above, so all
			// seven controls of a group end up pointing at one entry.
			ucBtnGrp1.Tag = _LubeSenseSettings[0];
			ucpColorGrp1.Tag = _LubeSenseSettings[0];
			ucLineStyleGrp1.Tag = _LubeSenseSettings[0];
			ucPointStyleGrp1.Tag = _LubeSenseSettings[0];
			nPointSizeGrp1.Tag = _LubeSenseSettings[0];
			ucMaxYGrp1.Tag = _LubeSenseSettings[0];
			unMaxYGrp1.Tag = _LubeSenseSettings[0];
			ucBtnGrp2.Tag = _LubeSenseSettings[1];
			ucpColorGrp2.Tag = _LubeSenseSettings[1];
			ucLineStyleGrp2.Tag = _LubeSenseSettings[1];
			ucPointStyleGrp2.Tag = _LubeSenseSettings[1];
			nPointSizeGrp2.Tag = _LubeSenseSettings[1];
			ucMaxYGrp2.Tag = _LubeSenseSettings[1];
			unMaxYGrp2.Tag = _LubeSenseSettings[1];
			ucBtnGrp3.Tag = _LubeSenseSettings[2];
			ucpColorGrp3.Tag = _LubeSenseSettings[2];
			ucLineStyleGrp3.Tag = _LubeSenseSettings[2];
			ucPointStyleGrp3.Tag = _LubeSenseSettings[2];
			nPointSizeGrp3.Tag = _LubeSenseSettings[2];
			ucMaxYGrp3.Tag = _LubeSenseSettings[2];
			unMaxYGrp3.Tag = _LubeSenseSettings[2];
			ucBtnGrp4.Tag = _LubeSenseSettings[3];
			ucpColorGrp4.Tag = _LubeSenseSettings[3];
			ucLineStyleGrp4.Tag = _LubeSenseSettings[3];
			ucPointStyleGrp4.Tag = _LubeSenseSettings[3];
			nPointSizeGrp4.Tag = _LubeSenseSettings[3];
			ucMaxYGrp4.Tag = _LubeSenseSettings[3];
			unMaxYGrp4.Tag = _LubeSenseSettings[3];
			ucBtnGrp5.Tag = _LubeSenseSettings[4];
			ucpColorGrp5.Tag = _LubeSenseSettings[4];
			ucLineStyleGrp5.Tag = _LubeSenseSettings[4];
			ucPointStyleGrp5.Tag = _LubeSenseSettings[4];
			nPointSizeGrp5.Tag = _LubeSenseSettings[4];
			ucMaxYGrp5.Tag = _LubeSenseSettings[4];
			unMaxYGrp5.Tag = _LubeSenseSettings[4];
		}
		/// <summary>
		/// Copies only Show, LineColor, MaxY and MaxYValue from groups 1 to 4 into _USSettings;
		/// line type, point type and point size are not read back here.
		/// </summary>
		private void GetUSInfo()
		{
			_USSettings[0].Show = ucBtnGrp1.Checked;
			_USSettings[0].LineColor = ucpColorGrp1.Color;
			_USSettings[0].MaxY = ucMaxYGrp1.Checked;
			// MaxYValue is taken from the editor even when the MaxY box is unchecked, so it stores
			// whatever number the editor holds at that moment.
			_USSettings[0].MaxYValue = Convert.ToDouble(unMaxYGrp1.Value);
			_USSettings[1].Show = ucBtnGrp2.Checked;
			_USSettings[1].LineColor = ucpColorGrp2.Color;
			_USSettings[1].MaxY = ucMaxYGrp2.Checked;
			_USSettings[1].MaxYValue = Convert.ToDouble(unMaxYGrp2.Value);
			_USSettings[2].Show = ucBtnGrp3.Checked;
			_USSettings[2].LineColor = ucpColorGrp3.Color;
			_USSettings[2].MaxY = ucMaxYGrp3.Checked;
			_USSettings[2].MaxYValue = Convert.ToDouble(unMaxYGrp3.Value);
			_USSettings[3].Show = ucBtnGrp4.Checked;
			_USSettings[3].LineColor = ucpColorGrp4.Color;
			_USSettings[3].MaxY = ucMaxYGrp4.Checked;
			_USSettings[3].MaxYValue = Convert.ToDouble(unMaxYGrp4.Value);
		}
		/// <summary>
		/// Reads the same four fields from groups 1 to 4 into the first four vibration entries.
		/// </summary>
		private void GetAcceleroInfo()
		{
			_AcceleroSettings[0].Show = ucBtnGrp1.Checked;
			_AcceleroSettings[0].LineColor = ucpColorGrp1.Color;
			_AcceleroSettings[0].MaxY = ucMaxYGrp1.Checked;
			_AcceleroSettings[0].MaxYValue = Convert.ToDouble(unMaxYGrp1.Value);
			_AcceleroSettings[1].Show = ucBtnGrp2.Checked;
			_AcceleroSettings[1].LineColor = ucpColorGrp2.Color;
			_AcceleroSettings[1].MaxY = ucMaxYGrp2.Checked;
			_AcceleroSettings[1].MaxYValue = Convert.ToDouble(unMaxYGrp2.Value);
			_AcceleroSettings[2].Show = ucBtnGrp3.Checked;
			_AcceleroSettings[2].LineColor = ucpColorGrp3.Color;
			_AcceleroSettings[2].MaxY = ucMaxYGrp3.Checked;
			_AcceleroSettings[2].MaxYValue = Convert.ToDouble(unMaxYGrp3.Value);
			_AcceleroSettings[3].Show = ucBtnGrp4.Checked;
			_AcceleroSettings[3].LineColor = ucpColorGrp4.Color;
			_AcceleroSettings[3].MaxY = ucMaxYGrp4.Checked;
			_AcceleroSettings[3].MaxYValue = Convert.ToDouble(unMaxYGrp4.Value);
		}
		/// <summary>
		/// Temperature, like RPM and MFL below, has a single entry, so only group 1 is read.
		/// </summary>
		private void GetTemperature()
		{
			_TemperatureSettings[0].Show = ucBtnGrp1.Checked;
			_TemperatureSettings[0].LineColor = ucpColorGrp1.Color;
			_TemperatureSettings[0].MaxY = ucMaxYGrp1.Checked;
			_TemperatureSettings[0].MaxYValue = Convert.ToDouble(unMaxYGrp1.Value);
		}
		private void GetRPMInfo()
		{
			_RPMSettings[0].Show = ucBtnGrp1.Checked;
			_RPMSettings[0].LineColor = ucpColorGrp1.Color;
			_RPMSettings[0].MaxY = ucMaxYGrp1.Checked;
			_RPMSettings[0].MaxYValue = Convert.ToDouble(unMaxYGrp1.Value);
		}
		private void GetMFLInfo()
		{
			_MFLSettings[0].Show = ucBtnGrp1.Checked;
			_MFLSettings[0].LineColor = ucpColorGrp1.Color;
			_MFLSettings[0].MaxY = ucMaxYGrp1.Checked;
			_MFLSettings[0].MaxYValue = Convert.ToDouble(unMaxYGrp1.Value);
		}
		/// <summary>
		/// Reads groups 1 and 2, the two groups SetHumidityInfo shows.
		/// </summary>
		private void GetHumidityInfo()
		{
			_HumiditySettings[0].Show = ucBtnGrp1.Checked;
			_HumiditySettings[0].LineColor = ucpColorGrp1.Color;
			_HumiditySettings[0].MaxY = ucMaxYGrp1.Checked;
			_HumiditySettings[0].MaxYValue = Convert.ToDouble(unMaxYGrp1.Value);
			_HumiditySettings[1].Show = ucBtnGrp2.Checked;
			_HumiditySettings[1].LineColor = ucpColorGrp2.Color;
			_HumiditySettings[1].MaxY = ucMaxYGrp2.Checked;
			_HumiditySettings[1].MaxYValue = Convert.ToDouble(unMaxYGrp2.Value);
		}

		/// <summary>
		/// Reads all five groups into indexes 0 to 4, the same layout SetLubeSenseInfo loads.
		/// </summary>
		private void GetLubeSenseInfo()
		{
			_LubeSenseSettings[0].Show = ucBtnGrp1.Checked;
			_LubeSenseSettings[0].LineColor = ucpColorGrp1.Color;
			_LubeSenseSettings[0].MaxY = ucMaxYGrp1.Checked;
			_LubeSenseSettings[0].MaxYValue = Convert.ToDouble(unMaxYGrp1.Value);
			_LubeSenseSettings[1].Show = ucBtnGrp2.Checked;
			_LubeSenseSettings[1].LineColor = ucpColorGrp2.Color;
			_LubeSenseSettings[1].MaxY = ucMaxYGrp2.Checked;
			_LubeSenseSettings[1].MaxYValue = Convert.ToDouble(unMaxYGrp2.Value);
			_LubeSenseSettings[2].Show = ucBtnGrp3.Checked;
			_LubeSenseSettings[2].LineColor = ucpColorGrp3.Color;
			_LubeSenseSettings[2].MaxY = ucMaxYGrp3.Checked;
			_LubeSenseSettings[2].MaxYValue = Convert.ToDouble(unMaxYGrp3.Value);
			_LubeSenseSettings[3].Show = ucBtnGrp4.Checked;
			_LubeSenseSettings[3].LineColor = ucpColorGrp4.Color;
			_LubeSenseSettings[3].MaxY = ucMaxYGrp4.Checked;
			_LubeSenseSettings[3].MaxYValue = Convert.ToDouble(unMaxYGrp4.Value);
			_LubeSenseSettings[4].Show = ucBtnGrp5.Checked;
			_LubeSenseSettings[4].LineColor = ucpColorGrp5.Color;
			_LubeSenseSettings[4].MaxY = ucMaxYGrp5.Checked;
			_LubeSenseSettings[4].MaxYValue = Convert.ToDouble(unMaxYGrp5.Value);
		}

		/// <summary>
		/// Shows the single-sensor graph panel first and refreshes the caption before dispatching,
		/// so every case except "All" ends with the main graph panel visible.
		/// </summary>
		private void uceSensorGroup_SelectionChanged(object sender, System.EventArgs e)
		{
			ultraPanelMainGraph.Visible = true;
			ultraPanelAll.Visible = false;
			SetLabelInfo();
			// DataValue is matched as text, so a new sensor group needs a case with the same
			// string; an unmatched value falls to default and leaves the group controls as they
			// were.
			switch(uceSensorGroup.SelectedItem.DataValue.ToString())
			{
				case "Ultrasound":
					SetUSInfo();
					break;
				case "Temperature":
					SetTemperature();
					break;
				case "RPM":
					SetRPMInfo();
					break;
				case "MFL":
					SetMFLInfo();
					break;
				case "Humidity":
					SetHumidityInfo();
					break;
				case "Vibration":
					SetAcceleroInfo();
					break;
				case "LUBEsense":
					SetLubeSenseInfo();
					break;
				// "All" swaps to the combined panel instead of loading any group controls.
				case "All":
					ultraPanelMainGraph.Visible = false;
					ultraPanelAll.Visible = true;
					break;
				default:
					ultraPanelMainGraph.Visible = true;
					ultraPanelAll.Visible = false;
					break;
			}
		}

		private void ultraOptionSetDomain_ValueChanged(object sender, System.EventArgs e)
		{
			// The caption is rebuilt here only while the tab at index 2 is selected, in the same
			// "tooltip/checked option" form SetLabelInfo uses for that tab.
			if(utabGraphOptions.SelectedTab.Index == 2)
			{
				ultraLabelInfo.Text = utabGraphOptions.SelectedTab.ToolTipText + "/" + this.ultraOptionSetDomain.CheckedItem.DisplayText;
			}
			// Each of CheckedIndex 0, 1 and 2 shows exactly one of the three panels; the returns
			// stop later tests, and any other index leaves visibility unchanged.
			if(ultraOptionSetDomain.CheckedIndex == 0)
			{
				ultraPanelTimeDomain.Visible = true;
				ultraPanelFreqDomain.Visible = false;
				ultraPanelInitialBaseLine.Visible = false;
				return;
			}
			if(ultraOptionSetDomain.CheckedIndex == 1)
			{
				ultraPanelTimeDomain.Visible = false;
				ultraPanelFreqDomain.Visible = true;
				ultraPanelInitialBaseLine.Visible = false;
				return;
			}
			if(ultraOptionSetDomain.CheckedIndex == 2)
			{
				ultraPanelTimeDomain.Visible = false;
				ultraPanelFreqDomain.Visible = false;
				ultraPanelInitialBaseLine.Visible = true;
			}
		}

		/// <summary>
		/// Builds the caption from the selected tab's tooltip plus the choice that tab governs; for
		/// example tooltip "A" with selected item "B" gives "A/B". Tabs past index 3 leave the text
		/// as it was.
		/// </summary>
		private void SetLabelInfo()
		{
			if(utabGraphOptions.SelectedTab.Index == 0)
			{
				ultraLabelInfo.Text = utabGraphOptions.SelectedTab.ToolTipText;
			}
			else if(utabGraphOptions.SelectedTab.Index == 1)
			{
				// Tab 1 appends the sensor group, which is why uceSensorGroup_SelectionChanged
				// calls this method before loading that group.
				ultraLabelInfo.Text = utabGraphOptions.SelectedTab.ToolTipText + "/" + uceSensorGroup.SelectedItem.DisplayText;
			}
			else if(utabGraphOptions.SelectedTab.Index == 2)
			{
				ultraLabelInfo.Text = utabGraphOptions.SelectedTab.ToolTipText + "/" + ultraOptionSetDomain.CheckedItem.DisplayText;
			}
			else if(utabGraphOptions.SelectedTab.Index == 3)
			{
				ultraLabelInfo.Text = utabGraphOptions.SelectedTab.ToolTipText;
				// The overlay is appended only when one is chosen, and the overlay sensor group
				// only after it, so the text is "A", "A/B" or "A/B/C".
				if(ucOverlayList.SelectedItem != null)
				{
					ultraLabelInfo.Text += "/" + ucOverlayList.SelectedItem.DisplayText;
					if(uceOverSensorGroup.SelectedItem != null)
					{
						ultraLabelInfo.Text += "/" + uceOverSensorGroup.SelectedItem.DisplayText;
					}
				}
			}
		}

		/// <summary>
		/// Any tab switch refreshes the caption so it names the newly selected tab.
		/// </summary>
		private void utabGraphOptions_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			SetLabelInfo();
		}

		/// <summary>
		/// Picks the save dialog filter from the export-type option and stores the chosen path; no
		/// file is written here.
		/// </summary>
		private void ExportImageBrowseBtn_Click(object sender, System.EventArgs e)
		{
			switch(ultraOptionExportType.CheckedIndex)
			{
				case 0:
					saveFileDialog.Filter = "EMF File|*.emf";
					break;
				case 1:
					saveFileDialog.Filter = "Metafile|*.wmf";
					break;
				case 2:
					saveFileDialog.Filter = "Bitmap file|*.bmp";
					break;
				case 3:
					saveFileDialog.Filter = "Jpeg file|*.jpg;*.jpeg";
					break;
				case 4:
					saveFileDialog.Filter = "PNG file|*.png";
					break;
				case 5:
					saveFileDialog.Filter = "Text file|*.txt";
					break;
				// Any other index, including -1 when no option is checked, falls back to PNG, the
				// same as index 4.
				default:
					saveFileDialog.Filter = "PNG file|*.png";
					break;
			}
			// Cancelling the dialog leaves ExportImageFilePath unchanged.
			if(saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				ExportImageFilePath.Text = saveFileDialog.FileName;
			}
		}

		/// <summary>
		/// Reports whether the MaxY state differs from the stored text _Value, where an empty
		/// string means no maximum was stored.
		/// </summary>
		private bool MaxYChanged(string _Value, bool _Checked, double _NumericValue)
		{
			// && binds tighter than ||, and & tighter than &&, so this reads as (stored and
			// unchecked) or (empty and checked): switching the limit on or off counts as a change.
			if(_Value != string.Empty && !_Checked || _Value == string.Empty & _Checked)
			{
				return true;
			}
			else if(_Value != string.Empty & _Checked && _NumericValue.ToString() != _Value)
			{
				return true;
			}
			// Reached when the value is empty and unchecked, or both are set and the text matches.
			return false;
		}
	}
}
