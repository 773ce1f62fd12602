/*
 * Marks the export defaults as edited when any export control differs from its last stored
 * default. Each check reads one stored string through RetrieveLastDefaultSettingSchema, keyed by
 * the Export_Graph_Defaults type and one ExportGraphDefaults member, and compares it with the
 * control's value as text. The checks run in a fixed order: image type, destination, file path,
 * size unit, width, height, DPI and large font. The first mismatch sets _CurrentStatus to
 * ModifyInProgress and ends the method. If every value matches, _CurrentStatus is left as it was
 * and is never reset here.
 */
using System;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using UltraWave_Suite.SystemConfig;
using UIStatus = UltraWave_Suite.Base_Classes.BLShared.UIStatus;

namespace UltraWave_Suite.SystemConfig
{
	/// <summary>
	/// Summary description for frmBasicTrendingDefaults.
	/// </summary>
	public partial class frmBasicTrendingDefaults : System.Windows.Forms.Form
	{
		/// <summary>
		/// Mark the settings as modified if they are not the same as the settings in the database
		/// </summary>
		private void ExportSettings_ValueChanged(object sender, System.EventArgs e)
		{
			// The enum members are turned into the numeric keys by GetHashCode, and the lookups
			// are repeated on every value change.
			string curImageType = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(
				SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(),
				SysConfigBusinessLogic.ExportGraphDefaults.ExportType.GetHashCode());
			if (GetSelectedExportImageType() != curImageType)
			{
				// Returning at the first difference skips the remaining lookups, since one
				// mismatch is enough to mark the form modified.
				_CurrentStatus = UIStatus.ModifyInProgress;
				return;
			}
	
			string curImageDest = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(
				SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(),
				SysConfigBusinessLogic.ExportGraphDefaults.ExportDestination.GetHashCode());
			if (GetSelectedExportImageDest() != curImageDest)
			{
				_CurrentStatus = UIStatus.ModifyInProgress;
				return;
			}

			// Each backslash is doubled before comparing because the stored path keeps them
			// escaped, so C:\Out is compared as C:\\Out.
			string tmpStr = ExportImageFilePath.Text.Replace("\\", "\\\\");
			curImageDest = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(
				SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(),
				SysConfigBusinessLogic.ExportGraphDefaults.ExportFileDef.GetHashCode());
			if (tmpStr != curImageDest)
			{
				_CurrentStatus = UIStatus.ModifyInProgress;
				return;
			}

			curImageDest = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(
				SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(),
				SysConfigBusinessLogic.ExportGraphDefaults.ExportSizeDef.GetHashCode());
			if (GetSelectedExportImageUnit() != curImageDest)
			{
				_CurrentStatus = UIStatus.ModifyInProgress;
				return;
			}

			curImageDest = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(
				SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(),
				SysConfigBusinessLogic.ExportGraphDefaults.ExportWidth.GetHashCode());
			// The numeric editor's value is compared as a string, so it must format exactly as the
			// stored text for the two to count as equal.
			if (Convert.ToString(unExportImageWidth.Value) != curImageDest)
			{
				_CurrentStatus = UIStatus.ModifyInProgress;
				return;
			}

			curImageDest = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(
				SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(),
				SysConfigBusinessLogic.ExportGraphDefaults.ExportHeight.GetHashCode());
			if (Convert.ToString(unExportImageHeight.Value) != curImageDest)
			{
				_CurrentStatus = UIStatus.ModifyInProgress;
				return;
			}

			curImageDest = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(
				SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(),
				SysConfigBusinessLogic.ExportGraphDefaults.ExportDpi.GetHashCode());
			if (Convert.ToString(unExportImageDPI.Value) != curImageDest)
			{
				_CurrentStatus = UIStatus.ModifyInProgress;
				return;
			}

			curImageDest = SysConfigBusinessLogic.RetrieveLastDefaultSettingSchema(
				SysConfigBusinessLogic.SysConfigTypes.Export_Graph_Defaults.GetHashCode(),
				SysConfigBusinessLogic.ExportGraphDefaults.ExportLargeFont.GetHashCode());
			// The checkbox state is compared as "1" when checked and "0" when not.
			if (Convert.ToInt32(ucExportImageLargeFont.Checked).ToString() != curImageDest)
			{
				_CurrentStatus = UIStatus.ModifyInProgress;
				return;
			}
		}
	}
	}
