/*
 * Moves graph settings between the form's controls and their stored values. The three Get methods
 * turn the Tag of the checked export option into an enum name. The three Set methods turn a stored
 * name back into an option index. SetUSInfo, SetAcceleroInfo and SetTemperature reuse the same
 * five control groups for different sensor kinds: each hides the groups it doesn't need, clears
 * every control Tag through DisconnectUI, loads values from its own settings list, then binds the
 * Tags to that list's entries. SetMinimumDate keeps the measurement range ordered, and
 * SetLabelInfo builds a path-like caption from the current tab and selections.
 */
namespace UltraWave_Suite.SystemConfig
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;
	using Gigasoft.ProEssentials.Enums;
	using global::Infragistics.Shared;
	using global::Infragistics.Win.UltraWinEditors;
	using global::Infragistics.Win.UltraWinGrid;
	using global::Infragistics.Win.UltraWinTabControl;
	using global::Infragistics.Win.UltraWinTree;
	using UltraWave_Suite.Base_Classes;

	public partial class frmGraphSettings : Form
	{
		#region Export Settings Functions

		/// <summary>
		/// Gets the selected export image type.
		/// </summary>
		/// <returns>Selected export image type.</returns>
		private string GetSelectedExportImageType()
		{
			// TryParse's out parameter overwrites this initial value, so the returned name comes
			// either from the parse or from the else branch.
			ExportTypeDef selectedElement = ExportTypeDef.Bmp;

			// The checked item's Tag is converted to an integer and its digits are parsed, so the
			// Tag is read as the enum's numeric value rather than its name; a Tag of 3, for
			// example, yields the member whose value is 3, and ToString returns that member's
			// name. CheckedItem must be non-null for this to run.
			if (Enum.TryParse(Convert.ToInt32(this.ultraOptionExportType.CheckedItem.Tag).ToString(), true, out selectedElement))
			{
				return selectedElement.ToString();
			}
			else
			{
				// Fallback for when the Tag digits don't parse as an ExportTypeDef.
				return ExportTypeDef.Png.ToString();
			}
		}

		/// <summary>
		/// Gets the selected export image destination.
		/// </summary>
		/// <returns>Selected export image destination.</returns>
		private string GetSelectedExportImageDest()
		{
			ExportDestDef selectedElement = ExportDestDef.File;

			// The Tag is read as a number in the same way as for the export type, here against
			// ExportDestDef.
			if (Enum.TryParse(Convert.ToInt32(this.ultraOptionExportDest.CheckedItem.Tag).ToString(), true, out selectedElement))
			{
				return selectedElement.ToString();
			}
			else
			{
				return ExportDestDef.File.ToString();
			}
		}
		
		/// <summary>
		/// Gets the selected export image unit.
		/// </summary>
		/// <returns>Selected export image unit.</returns>
		private string GetSelectedExportImageUnit()
		{
			ExportSizeDef selectedElement = ExportSizeDef.Millimeters;

			// The Tag is read as a number in the same way as for the export type, here against
			// ExportSizeDef.
			if (Enum.TryParse(Convert.ToInt32(this.ultraOptionExportUnit.CheckedItem.Tag).ToString(), true, out selectedElement))
			{
				return selectedElement.ToString();
			}
			else
			{
				return ExportSizeDef.Millimeters.ToString();
			}
		}

		/// <summary>
		/// Sets the export type.
		/// </summary>
		/// <param name="value">Selected export type.</param>
		private void SetSelectedExportImageType(string value)
		{
			ExportTypeDef selectedElement;

			// Parsing ignores case, so a stored name matches whatever its capitalisation; a value
			// that names no ExportTypeDef member goes to the else branch.
			if (Enum.TryParse(value, true, out selectedElement))
			{
				// Each case index must follow the item order of ultraOptionExportType; an unlisted
				// member falls back to index 4, which is also what an unparsable value selects.
				switch (selectedElement)
				{
					case ExportTypeDef.EMF:
						this.ultraOptionExportType.CheckedIndex = 0;
						break;

					case ExportTypeDef.MetaFile:
						this.ultraOptionExportType.CheckedIndex = 1;
						break;

					case ExportTypeDef.BMP:
						this.ultraOptionExportType.CheckedIndex = 2;
						break;

					case ExportTypeDef.Jpeg:
						this.ultraOptionExportType.CheckedIndex = 3;
						break;

					case ExportTypeDef.PNG:
						this.ultraOptionExportType.CheckedIndex = 4;
						break;

					case ExportTypeDef.TextFile:
						this.ultraOptionExportType.CheckedIndex = 5;
						break;

					default:
						this.ultraOptionExportType.CheckedIndex = 4;
						break;
				}
			}
			else
			{
				this.ultraOptionExportType.CheckedIndex = 4;
			}
		}
		
		/// <summary>
		/// Sets the export destination.
		/// </summary>
		/// <param name="value">Selected export destination.</param>
		private void SetSelectedExportImageDest(string value)
		{
			ExportDestDef selectedElement;

			// Matching ignores case; a value that names no ExportDestDef member reaches the else
			// branch, which picks the same index as the default case.
			if (Enum.TryParse(value, true, out selectedElement))
			{
				// These indexes must follow the item order of ultraOptionExportDest. Anything else
				// falls back to index 0, the clipboard.
				switch (selectedElement)
				{
					case ExportDestDef.Clipboard:
						this.ultraOptionExportDest.CheckedIndex = 0;
						break;
						
					case ExportDestDef.ToFile:
						this.ultraOptionExportDest.CheckedIndex = 1;
						break;

					case ExportDestDef.Printer:
						this.ultraOptionExportDest.CheckedIndex = 2;
						break;

					default:
						this.ultraOptionExportDest.CheckedIndex = 0;
						break;
				}
			}
			else
			{
				this.ultraOptionExportDest.CheckedIndex = 0;
			}
		}

		/// <summary>
		/// Sets the export unit.
		/// </summary>
		/// <param name="value">Selected export unit.</param>
		private void SetSelectedExportImageUnit(string value)
		{
			ExportSizeDef selectedElement;

			// Matching ignores case; an unparsable unit reaches the else branch and gets the same
			// index 0 as an unlisted member.
			if (Enum.TryParse(value, true, out selectedElement))
			{
				// These indexes must follow the item order of ultraOptionExportUnit. Anything else
				// falls back to index 0, pixels.
				switch (selectedElement)
				{
					case ExportSizeDef.NoSizeOrPixel:
						this.ultraOptionExportUnit.CheckedIndex = 0;
						break;

					case ExportSizeDef.Millimeters:
						this.ultraOptionExportUnit.CheckedIndex = 1;
						break;

					case ExportSizeDef.ExportInInch:
						this.ultraOptionExportUnit.CheckedIndex = 2;
						break;

					case ExportSizeDef.ExportInPoint:
						this.ultraOptionExportUnit.CheckedIndex = 3;
						break;

					default:
						this.ultraOptionExportUnit.CheckedIndex = 0;
						break;
				}
			}
			else
			{
				this.ultraOptionExportUnit.CheckedIndex = 0;
			}
		}

		/// <summary>
		/// Sets the minimum date.
		/// </summary>
		private void SetMinimumDate()
		{
			try
			{
				// To is raised before MinDate is applied so that the current To value is never
				// below the new minimum; if From is later than To, To is moved up to equal From,
				// and From then becomes the lowest date To may take.
				if (this.dtpMesTo.DateTime < this.dtpMesFrom.DateTime)
				{
					this.dtpMesTo.DateTime = this.dtpMesFrom.DateTime;
				}

				this.dtpMesTo.MinDate = this.dtpMesFrom.DateTime;
			}
			catch (Exception excep)
			{
				// Any exception is logged at error level and swallowed, so the caller carries on
				// with whatever state the two date editors reached.
				Log.Instance.LogMsg(excep.Message, Log.Level.Error);
			}
		}

		/// <summary>
		/// Sets the graph information.
		/// </summary>
		private void SetLabelInfo()
		{
			// Builds ultraLabelInfo from the selected tab's tooltip plus "/"-separated parts that
			// depend on the tab; a tab index above 3 leaves the label text unchanged.
			if (this.utabGraphOptions.SelectedTab.Index == 0)
			{
				this.ultraLabelInfo.Text = this.utabGraphOptions.SelectedTab.ToolTipText;
			}
			else if (this.utabGraphOptions.SelectedTab.Index == 1)
			{
				// For example, a tooltip "Sensors" and a selected group "G1" give "Sensors/G1".
				this.ultraLabelInfo.Text = this.utabGraphOptions.SelectedTab.ToolTipText + "/" + this.uceSensorGroup.SelectedItem.DisplayText;
			}
			else if (this.utabGraphOptions.SelectedTab.Index == 2)
			{
				// The inner domain tab adds its caption only when one is selected; otherwise the
				// tooltip stands alone.
				if (this.GraphDomainTab.SelectedTab != null)
				{
					this.ultraLabelInfo.Text = this.utabGraphOptions.SelectedTab.ToolTipText + "/" + this.GraphDomainTab.SelectedTab.Text;
				}
				else
				{
					this.ultraLabelInfo.Text = this.utabGraphOptions.SelectedTab.ToolTipText;
				}
			}
			else if (this.utabGraphOptions.SelectedTab.Index == 3)
			{
				this.ultraLabelInfo.Text = this.utabGraphOptions.SelectedTab.ToolTipText;

				// The overlay sensor group is appended only after an overlay is selected, so the
				// text holds one, two or three parts.
				if (this.ucOverlayList.SelectedItem != null)
				{
					this.ultraLabelInfo.Text += "/" + this.ucOverlayList.SelectedItem.DisplayText;

					if (this.uceOverSensorGroup.SelectedItem != null)
					{
						this.ultraLabelInfo.Text += "/" + this.uceOverSensorGroup.SelectedItem.DisplayText;
					}
				}
			}
		}

		/// <summary>
		/// Disconnects the user interface.
		/// </summary>
		private void DisconnectUI()
		{
			// Every group's controls lose their Tag, including group 5, which no method here
			// rebinds. The Set*Info methods call this before loading values and reassign the Tags
			// in their finally blocks, so while values load, a control's Tag is null rather than
			// the previously shown settings entry.
			this.ucBtnGrp1.Tag = null;
			this.ucpColorGrp1.Tag = null;
			this.ucLineStyleGrp1.Tag = null;
			this.ucPointStyleGrp1.Tag = null;
			this.nPointSizeGrp1.Tag = null;
			this.ucMaxYGrp1.Tag = null;
			this.unMaxYGrp1.Tag = null;
			
			this.ucBtnGrp2.Tag = null;
			this.ucpColorGrp2.Tag = null;
			this.ucLineStyleGrp2.Tag = null;
			this.ucPointStyleGrp2.Tag = null;
			this.nPointSizeGrp2.Tag = null;
			this.ucMaxYGrp2.Tag = null;
			this.unMaxYGrp2.Tag = null;
			
			this.ucBtnGrp3.Tag = null;
			this.ucpColorGrp3.Tag = null;
			this.ucLineStyleGrp3.Tag = null;
			this.ucPointStyleGrp3.Tag = null;
			this.nPointSizeGrp3.Tag = null;
			this.ucMaxYGrp3.Tag = null;
			this.unMaxYGrp3.Tag = null;
			
			this.ucBtnGrp4.Tag = null;
			this.ucpColorGrp4.Tag = null;
			this.ucLineStyleGrp4.Tag = null;
			this.ucPointStyleGrp4.Tag = null;
			this.nPointSizeGrp4.Tag = null;
			this.ucMaxYGrp4.Tag = null;
			this.unMaxYGrp4.Tag = null;

			this.ucBtnGrp5.Tag = null;
			this.ucpColorGrp5.Tag = null;
			this.ucLineStyleGrp5.Tag = null;
			this.ucPointStyleGrp5.Tag = null;
			this.nPointSizeGrp5.Tag = null;
			this.ucMaxYGrp5.Tag = null;
			this.unMaxYGrp5.Tag = null;
		}

		/// <summary>
		/// Sets the US settings information.
		/// </summary>
		private void SetUSInfo()
		{
			// Groups 1 to 4 show the four US entries; group 5 is hidden and its Tags stay null
			// after DisconnectUI.
			this.grp1.Visible = true;
			this.grp2.Visible = true;
			this.grp3.Visible = true;
			this.grp4.Visible = true;
			this.grp5.Visible = false;

			// Tags must be cleared before any control value is assigned.
			this.DisconnectUI();

			try
			{
				// _USSettings must hold at least four entries, because indexes 0 to 3 feed groups
				// 1 to 4 in order.
				this.ucBtnGrp1.Checked = this._USSettings[0].Show;
				this.ucpColorGrp1.Color = this._USSettings[0].LineColor;
				this.ucLineStyleGrp1.Text = this._USSettings[0].LineType;
				this.ucPointStyleGrp1.Value = this._USSettings[0].PointType;
				this.nPointSizeGrp1.Value = this._USSettings[0].PointSize;
				this.ucMaxYGrp1.Checked = this._USSettings[0].MaxY;

				// The stored maximum is loaded only when the MaxY box is checked; otherwise the
				// numeric editor is reset, so it never keeps another sensor's value.
				if (this.ucMaxYGrp1.Checked == true)
				{
					this.unMaxYGrp1.Value = this._USSettings[0].MaxYValue;
				}
				else
				{
					this.unMaxYGrp1.ResetValue();
				}

				this.ucBtnGrp2.Checked = this._USSettings[1].Show;
				this.ucpColorGrp2.Color = this._USSettings[1].LineColor;
				this.ucLineStyleGrp2.Value = this._USSettings[1].LineType;
				this.ucPointStyleGrp2.Value = this._USSettings[1].PointType;
				this.nPointSizeGrp2.Value = this._USSettings[1].PointSize;
				this.ucMaxYGrp2.Checked = this._USSettings[1].MaxY;

				if (this.ucMaxYGrp2.Checked == true)
				{
					this.unMaxYGrp2.Value = this._USSettings[1].MaxYValue;
				}
				else
				{
					this.unMaxYGrp2.ResetValue();
				}

				this.ucBtnGrp3.Checked = this._USSettings[2].Show;
				this.ucpColorGrp3.Color = this._USSettings[2].LineColor;
				this.ucLineStyleGrp3.Value = this._USSettings[2].LineType;
				this.ucPointStyleGrp3.Value = this._USSettings[2].PointType;
				this.nPointSizeGrp3.Value = this._USSettings[2].PointSize;
				this.ucMaxYGrp3.Checked = this._USSettings[2].MaxY;

				if (this.ucMaxYGrp3.Checked == true)
				{
					this.unMaxYGrp3.Value = this._USSettings[2].MaxYValue;
				}
				else
				{
					this.unMaxYGrp3.ResetValue();
				}

				this.ucBtnGrp4.Checked = this._USSettings[3].Show;
				this.ucpColorGrp4.Color = this._USSettings[3].LineColor;
				this.ucLineStyleGrp4.Value = this._USSettings[3].LineType;
				this.ucPointStyleGrp4.Value = this._USSettings[3].PointType;
				this.nPointSizeGrp4.Value = this._USSettings[3].PointSize;
				this.ucMaxYGrp4.Checked = this._USSettings[3].MaxY;

				if (this.ucMaxYGrp4.Checked == true)
				{
					this.unMaxYGrp4.Value = this._USSettings[3].MaxYValue;
				}
				else
				{
					this.unMaxYGrp4.ResetValue();
				}

				// Captions come from the resource manager in the current UI culture, with keys per
				// group and button that end in _US.
				this.grp1.Text = this._ResManager.GetString("z_grp1_US", BLShared.CurrentUICulture);
				this.ucBtnGrp1.Text = this._ResManager.GetString("z_btn1_US", BLShared.CurrentUICulture);
				this.grp2.Text = this._ResManager.GetString("z_grp2_US", BLShared.CurrentUICulture);
				this.ucBtnGrp2.Text = this._ResManager.GetString("z_btn2_US", BLShared.CurrentUICulture);
				this.grp3.Text = this._ResManager.GetString("z_grp3_US", BLShared.CurrentUICulture);
				this.ucBtnGrp3.Text = this._ResManager.GetString("z_btn3_US", BLShared.CurrentUICulture);
				this.grp4.Text = this._ResManager.GetString("z_grp4_US", BLShared.CurrentUICulture);
				this.ucBtnGrp4.Text = this._ResManager.GetString("z_btn4_US", BLShared.CurrentUICulture);
			}
			finally
			{
				// Because this runs in finally, the Tags are rebound even when loading throws part
				// way; all seven controls of a group share the same settings entry.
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
		}

		/// <summary>
		/// Sets the accelerometer information.
		/// </summary>
		private void SetAcceleroInfo()
		{
			// Same layout as SetUSInfo: four visible groups are fed from _AcceleroSettings, and
			// group 5 is hidden with null Tags.
			this.grp1.Visible = true;
			this.grp2.Visible = true;
			this.grp3.Visible = true;
			this.grp4.Visible = true;
			this.grp5.Visible = false;

			this.DisconnectUI();

			try
			{
				// _AcceleroSettings needs at least four entries, with indexes 0 to 3 mapped to
				// groups 1 to 4.
				this.ucBtnGrp1.Checked = this._AcceleroSettings[0].Show;
				this.ucpColorGrp1.Color = this._AcceleroSettings[0].LineColor;
				this.ucLineStyleGrp1.Text = this._AcceleroSettings[0].LineType;
				this.ucPointStyleGrp1.Value = this._AcceleroSettings[0].PointType;
				this.nPointSizeGrp1.Value = this._AcceleroSettings[0].PointSize;
				this.ucMaxYGrp1.Checked = this._AcceleroSettings[0].MaxY;

				// As for US, the maximum is loaded only when checked and reset otherwise.
				if (this.ucMaxYGrp1.Checked == true)
				{
					this.unMaxYGrp1.Value = this._AcceleroSettings[0].MaxYValue;
				}
				else
				{
					this.unMaxYGrp1.ResetValue();
				}

				this.ucBtnGrp2.Checked = this._AcceleroSettings[1].Show;
				this.ucpColorGrp2.Color = this._AcceleroSettings[1].LineColor;
				this.ucLineStyleGrp2.Value = this._AcceleroSettings[1].LineType;
				this.ucPointStyleGrp2.Value = this._AcceleroSettings[1].PointType;
				this.nPointSizeGrp2.Value = this._AcceleroSettings[1].PointSize;
				this.ucMaxYGrp2.Checked = this._AcceleroSettings[1].MaxY;

				if (this.ucMaxYGrp2.Checked == true)
				{
					this.unMaxYGrp2.Value = this._AcceleroSettings[1].MaxYValue;
				}
				else
				{
					this.unMaxYGrp2.ResetValue();
				}

				this.ucBtnGrp3.Checked = this._AcceleroSettings[2].Show;
				this.ucpColorGrp3.Color = this._AcceleroSettings[2].LineColor;
				this.ucLineStyleGrp3.Value = this._AcceleroSettings[2].LineType;
				this.ucPointStyleGrp3.Value = this._AcceleroSettings[2].PointType;
				this.nPointSizeGrp3.Value = this._AcceleroSettings[2].PointSize;
				this.ucMaxYGrp3.Checked = this._AcceleroSettings[2].MaxY;

				if (this.ucMaxYGrp3.Checked == true)
				{
					this.unMaxYGrp3.Value = this._AcceleroSettings[2].MaxYValue;
				}
				else
				{
					this.unMaxYGrp3.ResetValue();
				}

				this.ucBtnGrp4.Checked = this._AcceleroSettings[3].Show;
				this.ucpColorGrp4.Color = this._AcceleroSettings[3].LineColor;
				this.ucLineStyleGrp4.Value = this._AcceleroSettings[3].LineType;
				this.ucPointStyleGrp4.Value = this._AcceleroSettings[3].PointType;
				this.nPointSizeGrp4.Value = this._AcceleroSettings[3].PointSize;
				this.ucMaxYGrp4.Checked = this._AcceleroSettings[3].MaxY;

				if (this.ucMaxYGrp4.Checked == true)
				{
					this.unMaxYGrp4.Value = this._AcceleroSettings[3].MaxYValue;
				}
				else
				{
					this.unMaxYGrp4.ResetValue();
				}

				// Captions use resource keys ending in _Acceleration, read in the current UI
				// culture.
				this.grp1.Text = this._ResManager.GetString("z_grp1_Acceleration", BLShared.CurrentUICulture);
				this.ucBtnGrp1.Text = this._ResManager.GetString("z_btn1_Acceleration", BLShared.CurrentUICulture);
				this.grp2.Text = this._ResManager.GetString("z_grp2_Acceleration", BLShared.CurrentUICulture);
				this.ucBtnGrp2.Text = this._ResManager.GetString("z_btn2_Acceleration", BLShared.CurrentUICulture);
				this.grp3.Text = this._ResManager.GetString("z_grp3_Acceleration", BLShared.CurrentUICulture);
				this.ucBtnGrp3.Text = this._ResManager.GetString("z_btn3_Acceleration", BLShared.CurrentUICulture);
				this.grp4.Text = this._ResManager.GetString("z_grp4_Acceleration", BLShared.CurrentUICulture);
				this.ucBtnGrp4.Text = this._ResManager.GetString("z_btn4_Acceleration", BLShared.CurrentUICulture);
			}
			finally
			{
				// As in SetUSInfo, the finally block binds each group's controls to its
				// accelerometer entry even if loading failed.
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
		}

		/// <summary>
		/// Sets the temperature information.
		/// </summary>
		private void SetTemperature()
		{
			// Only group 1 is used; groups 2 to 5 are hidden and keep the null Tags set by
			// DisconnectUI.
			this.grp1.Visible = true;
			this.grp2.Visible = false;
			this.grp3.Visible = false;
			this.grp4.Visible = false;
			this.grp5.Visible = false;

			this.DisconnectUI();

			try
			{
				// Only index 0 of _TemperatureSettings is read, so the list needs at least one
				// entry.
				this.ucBtnGrp1.Checked = this._TemperatureSettings[0].Show;
				this.ucpColorGrp1.Color = this._TemperatureSettings[0].LineColor;
				this.ucLineStyleGrp1.Text = this._TemperatureSettings[0].LineType;
				this.ucPointStyleGrp1.Value = this._TemperatureSettings[0].PointType;
				this.nPointSizeGrp1.Value = this._TemperatureSettings[0].PointSize;
				this.ucMaxYGrp1.Checked = this._TemperatureSettings[0].MaxY;

				// The maximum is loaded only when checked and reset otherwise, as in the other
				// sensor methods.
				if (this.ucMaxYGrp1.Checked == true)
				{
					this.unMaxYGrp1.Value = this._TemperatureSettings[0].MaxYValue;
				}
				else
				{
					this.unMaxYGrp1.ResetValue();
				}

				// Captions use resource keys ending in _Temperature.
				this.grp1.Text = this._ResManager.GetString("z_grp1_Temperature", BLShared.CurrentUICulture);
				this.ucBtnGrp1.Text = this._ResManager.GetString("z_btn1_Temperature", BLShared.CurrentUICulture);
			}
			finally
			{
				// Only group 1's controls are rebound, each to the single temperature entry.
				this.ucBtnGrp1.Tag = this._TemperatureSettings[0];
				this.ucpColorGrp1.Tag = this._TemperatureSettings[0];
				this.ucLineStyleGrp1.Tag = this._TemperatureSettings[0];
				this.ucPointStyleGrp1.Tag = this._TemperatureSettings[0];
				this.nPointSizeGrp1.Tag = this._TemperatureSettings[0];
				this.ucMaxYGrp1.Tag = this._TemperatureSettings[0];
				this.unMaxYGrp1.Tag = this._TemperatureSettings[0];
			}
		}
		#endregion //Export Settings Functions
	}
}
