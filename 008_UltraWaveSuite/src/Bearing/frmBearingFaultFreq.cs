/*
 * Shows bearings of one type in a filterable, manufacturer-grouped grid so the user can pick one;
 * the caller reads the choice through SelectedBearing after the dialog closes. Each constructor
 * stores either a reference or a bearing id, then calls Init, which binds the grid and sets its
 * filter row and columns. Load then sets texts and grouping, and Shown highlights any preselected
 * bearing and puts the cursor in the Reference filter cell. The add, edit and delete buttons check
 * their rules, write through BearingBusinessLogic and its edit dialogs, and then update the grid
 * in place. _FilterReferenceRow links SelectBearing to the Locate button and the filter-changed
 * handler.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using UltraWave_Suite.Base_Classes;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace UltraWave_Suite.Bearing
{
	public partial class frmBearingFaultFreq : Form
	{
		/// <summary>
		/// Every message, caption and tooltip here is looked up by key in this resource set, using
		/// BLShared.CurrentUICulture.
		/// </summary>
		private System.Resources.ResourceManager _ResManager = new System.Resources.ResourceManager("UltraWave_Suite.Bearing.BearingStrings", System.Reflection.Assembly.GetExecutingAssembly());
		private BearingBusinessLogic _BearingManager = new BearingBusinessLogic();
		/// <summary>
		/// Decides which list is loaded, which columns are hidden and which edit dialog opens for
		/// add and edit.
		/// </summary>
		private BearingBusinessLogic.BearingType _BearingType = BearingBusinessLogic.BearingType.btLubrication;
		/// <summary>
		/// A non-empty value binds the grid to the equivalents of this reference instead of the
		/// full list, and makes every group-by row expand.
		/// </summary>
		private string _BearingReference = string.Empty;
		/// <summary>
		/// Set only by the id constructor; InitializeRow selects the matching row, and Shown
		/// highlights and scrolls to it.
		/// </summary>
		private int? _SelectedBearingId = null;
		/// <summary>
		/// Always loaded with the full list of the current type, even when the grid shows
		/// equivalents; its indexes are passed to GetRowWithListIndex as grid list indexes.
		/// </summary>
		private List<Bearing> _BearingList = null;
		/// <summary>
		/// Row highlighted by SelectBearing; Shown shows the Locate button only when this is set,
		/// and it is the target for scrolling after filters change.
		/// </summary>
		private UltraGridRow _FilterReferenceRow = null;
		
		/// <summary>
		/// Opens the dialog listing the equivalents of a bearing reference, with nothing
		/// preselected.
		/// </summary>
		public frmBearingFaultFreq(string bearingReference, BearingBusinessLogic.BearingType bearingType)
		{
			InitializeComponent();
			_BearingReference = bearingReference;
			_SelectedBearingId = null;
			_BearingType = bearingType;
			Init();
		}
		
		/// <summary>
		/// Opens the dialog on the full list, with the bearing of this id marked; null marks
		/// nothing.
		/// </summary>
		public frmBearingFaultFreq(int? _BearingId, BearingBusinessLogic.BearingType bearingType)
		{
			InitializeComponent();
			_BearingReference = string.Empty;
			_SelectedBearingId = _BearingId;
			_BearingType = bearingType;
			Init();
		}
		
		/// <summary>
		/// Uses column keys from the designer band, so it must run after InitializeComponent.
		/// </summary>
		private void Init()
		{
			_BearingList = BearingBusinessLogic.GetBearingList(_BearingType);
			// Only an exact empty string chooses the full list.
			if (_BearingReference != string.Empty) {
				ultraGridBearing.DataSource = BearingBusinessLogic.GetEquivalentBearingsFreq(_BearingReference);
			}
			else {
				ultraGridBearing.DataSource = _BearingList;
			}
			ultraGridBearing.InitializeRow += UltraGridBearing_InitializeRow;
			
			// Adds a filter row; Manufacturer and Reference get plain text boxes without an
			// operator picker.
			ultraGridBearing.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
			ultraGridBearing.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
			ultraGridBearing.DisplayLayout.Override.FilterRowSelectorAppearance.BackColor = Color.LightYellow;
			
			ultraGridBearing.DisplayLayout.Bands[0].Columns["Manufacturer"].FilterOperandStyle = FilterOperandStyle.Edit;
			ultraGridBearing.DisplayLayout.Bands[0].Columns["Manufacturer"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
			
			ultraGridBearing.DisplayLayout.Bands[0].Columns["Reference"].FilterOperandStyle = FilterOperandStyle.Edit;
			ultraGridBearing.DisplayLayout.Bands[0].Columns["Reference"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
			
			SetColumns();
		}
		
		/// <summary>
		/// Marks a row as selected only when its list object is a valid Bearing whose id equals
		/// _SelectedBearingId.
		/// </summary>
		private void UltraGridBearing_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			if (e.Row.ListObject != null) {
				if ((e.Row.ListObject as Bearing).IsValid()) {
					if (_SelectedBearingId != null) {
						if ((e.Row.ListObject as Bearing).BearingID == _SelectedBearingId) {
							e.Row.Selected = true;
						}
					}
				}
			}			
		}

		/// <summary>
		/// When equivalents are shown, each manufacturer group opens fully so every match is
		/// visible without clicking.
		/// </summary>
		private void ultraGridBearing_InitializeGroupByRow(object sender, InitializeGroupByRowEventArgs e)
		{
			if (_BearingReference != string.Empty) {
				e.Row.ExpandAll();
			}
		}
		
		/// <summary>
		/// The wait cursor set here is reset at the end of Shown.
		/// </summary>
		private void frmBearingF_Load(object sender, EventArgs e)
		{
			this.Icon = Properties.Resources.GARRALIAIcon;
			this.Cursor = Cursors.WaitCursor;

			ultraFormattedLinkLabel.Value = _ResManager.GetString("msgDisclaimer", BLShared.CurrentUICulture);
			ultraGridBearing.DisplayLayout.GroupByBox.Prompt = _ResManager.GetString("String5", BLShared.CurrentUICulture);
			ultraGridBearing.DisplayLayout.Bands[0].SpecialRowPromptField = "Reference";

			// Sorts Manufacturer ascending and groups by it, which creates the group-by rows the
			// other handlers deal with.
			ultraGridBearing.DisplayLayout.Bands[0].SortedColumns.Add("Manufacturer",false,true);			
		}

		/// <summary>
		/// SelectBearing runs here, after Load has grouped the rows, so it can expand the group
		/// holding the bearing.
		/// </summary>
		private void frmBearingFaultFreq_Shown(object sender, EventArgs e)
		{
			if (_SelectedBearingId != null) {
				SelectBearing(_SelectedBearingId);
			}
			
			toolStripButtonLocate.Visible = _FilterReferenceRow != null ? true : false;
			
			// Activating the filter cell for Reference and entering edit mode lets the user start
			// typing a reference at once.
			ultraGridBearing.ActiveCell = ultraGridBearing.Rows.FilterRow.Cells["Reference"];
			ultraGridBearing.Focus();
			ultraGridBearing.PerformAction(UltraGridAction.EnterEditMode, false, false);

			this.Cursor = Cursors.Default;
		}
		/// <summary>
		/// Returns null when there is no active row or the active row has no list object.
		/// </summary>
		public Bearing SelectedBearing()
		{
			if (ultraGridBearing.ActiveRow != null && ultraGridBearing.ActiveRow.ListObject != null) {
				return ultraGridBearing.ActiveRow.ListObject as Bearing;
			} else return null;
		}
		
		/// <summary>
		/// Ids are compared as Int32, so a null id becomes 0 on both sides; for example
		/// SelectBearing(null) matches a bearing whose id is null or 0.
		/// </summary>
		public void SelectBearing(int? bearingId)
		{
			int listObjectRow = _BearingList.FindIndex(b => Convert.ToInt32(b.BearingID) == Convert.ToInt32(bearingId));
			
			_FilterReferenceRow = ultraGridBearing.Rows.GetRowWithListIndex(listObjectRow);
			
			// Highlights the row and opens its group, which keeps it reachable after grouping.
			if (_FilterReferenceRow != null) {
				if (_FilterReferenceRow.ParentRow != null) {
					_FilterReferenceRow.ParentRow.ExpandAll();
				}
				_FilterReferenceRow.Appearance.BackColor = SystemColors.Info;
				
				// Scrolls to the following sibling when there is one, so the row after the
				// highlighted one is brought into view as well.
				if (_FilterReferenceRow.HasNextSibling()) {
					ultraGridBearing.ActiveRowScrollRegion.ScrollRowIntoView(_FilterReferenceRow.GetSibling(SiblingRow.Next));
				} else {
					ultraGridBearing.ActiveRowScrollRegion.ScrollRowIntoView(_FilterReferenceRow);
				}
			}
		}

		/// <summary>
		/// Lubrication hides Manufacturer and the four frequency columns and blocks filtering on
		/// dimensions and description; fault frequency hides the dimension and description columns,
		/// blocks filtering on the frequencies and sets captions and tooltips.
		/// </summary>
		private void SetColumns()
		{
			if (_BearingType == BearingBusinessLogic.BearingType.btLubrication) {
				//set as hidden all Bearing Fault Fequency related columns
				ultraGridBearing.DisplayLayout.Bands[0].Columns["Manufacturer"].Hidden = true;
				ultraGridBearing.DisplayLayout.Bands[0].Columns["BPFI"].Hidden = true;
				ultraGridBearing.DisplayLayout.Bands[0].Columns["BPFO"].Hidden = true;
				ultraGridBearing.DisplayLayout.Bands[0].Columns["BSF"].Hidden = true;
				ultraGridBearing.DisplayLayout.Bands[0].Columns["FTF"].Hidden = true;
				DisableColumnFiltering(ultraGridBearing.DisplayLayout.Bands[0].Columns["DisplayOuterDiameter"]);
				DisableColumnFiltering(ultraGridBearing.DisplayLayout.Bands[0].Columns["DisplayInnerDiameter"]);
				DisableColumnFiltering(ultraGridBearing.DisplayLayout.Bands[0].Columns["DisplayWidth"]);
				DisableColumnFiltering(ultraGridBearing.DisplayLayout.Bands[0].Columns["Description"]);
			}
			else {
				//Hide lubrication columns
				ultraGridBearing.DisplayLayout.Bands[0].Columns["DisplayOuterDiameter"].Hidden = true;
				ultraGridBearing.DisplayLayout.Bands[0].Columns["DisplayInnerDiameter"].Hidden = true;
				ultraGridBearing.DisplayLayout.Bands[0].Columns["DisplayWidth"].Hidden = true;
				ultraGridBearing.DisplayLayout.Bands[0].Columns["Description"].Hidden = true;
				DisableColumnFiltering(ultraGridBearing.DisplayLayout.Bands[0].Columns["BPFI"]);
				DisableColumnFiltering(ultraGridBearing.DisplayLayout.Bands[0].Columns["BPFO"]);
				DisableColumnFiltering(ultraGridBearing.DisplayLayout.Bands[0].Columns["BSF"]);
				DisableColumnFiltering(ultraGridBearing.DisplayLayout.Bands[0].Columns["FTF"]);

				//Adjust titles
				ultraGridBearing.DisplayLayout.Bands[0].Columns["Manufacturer"].Header.Caption = _ResManager.GetString("capManufacturer", BLShared.CurrentUICulture);
				ultraGridBearing.DisplayLayout.Bands[0].Columns["Reference"].Header.Caption = _ResManager.GetString("Reference", BLShared.CurrentUICulture);

				ultraGridBearing.DisplayLayout.Bands[0].Columns["BPFI"].Header.ToolTipText = _ResManager.GetString("ttBPFI", BLShared.CurrentUICulture);
				ultraGridBearing.DisplayLayout.Bands[0].Columns["BPFO"].Header.ToolTipText = _ResManager.GetString("ttBPFO", BLShared.CurrentUICulture);
				ultraGridBearing.DisplayLayout.Bands[0].Columns["BSF"].Header.ToolTipText = _ResManager.GetString("ttBSF", BLShared.CurrentUICulture);
				ultraGridBearing.DisplayLayout.Bands[0].Columns["FTF"].Header.ToolTipText = _ResManager.GetString("ttFTF", BLShared.CurrentUICulture);
			}
		}
		
		/// <summary>
		/// Turns the column's filter cell fully off: no filtering, no clear button, no operand
		/// editor and no operator picker.
		/// </summary>
		private void DisableColumnFiltering(UltraGridColumn column)
		{
			column.AllowRowFiltering = DefaultableBoolean.False;
			column.FilterClearButtonVisible = DefaultableBoolean.False;
			column.FilterOperandStyle = FilterOperandStyle.Disabled;
			column.FilterOperatorLocation = FilterOperatorLocation.Hidden;
		}
		
		/// <summary>
		/// Writes back only the id, manufacturer, reference and the four frequencies; dimensions
		/// and description in the row keep their old values.
		/// </summary>
		private void SetRowValue(UltraGridRow row, Bearing bearing)
		{
			row.Cells["BearingID"].Value = bearing.BearingID;
			row.Cells["Manufacturer"].Value = bearing.Manufacturer;
			row.Cells["Reference"].Value = bearing.Reference;
			row.Cells["BPFI"].Value = bearing.BPFI;
			row.Cells["BPFO"].Value = bearing.BPFO;
			row.Cells["BSF"].Value = bearing.BSF;
			row.Cells["FTF"].Value = bearing.FTF;
		}

		/// <summary>
		/// A bearing with the same type, manufacturer and reference is refused before saving.
		/// </summary>
		private void btn_addBearing_Click(object sender, EventArgs e)
		{
			if (!_BearingManager.AddBearingAvailable()) return;
			Bearing newBearing = UserInterfaceAddBearing();
			if (newBearing != null) {
				//Check if new entry is duplicate
				if (BearingBusinessLogic.FindBearing(newBearing.BearingType, newBearing.Manufacturer, newBearing.Reference) != null) {
					MessageBox.Show(
						_ResManager.GetString("String12", BLShared.CurrentUICulture),
						_ResManager.GetString("String9", BLShared.CurrentUICulture),
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				//Save new entry
				newBearing.BearingID = _BearingManager.SaveUserBearing(newBearing);
				// Reloads the full list and rebinds, so an equivalents view is replaced by the
				// full list before the new bearing is highlighted.
				_BearingList = BearingBusinessLogic.GetBearingList(_BearingType);
				ultraGridBearing.DataSource = _BearingList;
				
				SelectBearing(newBearing.BearingID);
			}
		}
		
		/// <summary>
		/// Picks the edit dialog by bearing type; any result other than Cancel counts as accepted,
		/// and null means cancelled.
		/// </summary>
		private Bearing UserInterfaceAddBearing()
		{
			if (_BearingType == BearingBusinessLogic.BearingType.btFaultFrequency) {
				using frmBearingFaultFreqEdit editForm = new frmBearingFaultFreqEdit();
				if (editForm.ShowDialog() != System.Windows.Forms.DialogResult.Cancel) {
					return editForm.GetBearing();
				} 
			}
			else {
				using frmBearingEdit editForm = new frmBearingEdit();
				if (editForm.ShowDialog() != System.Windows.Forms.DialogResult.Cancel) {
					return editForm.GetBearing();
				}
			}
			return null;
		}

		/// <summary>
		/// Default bearings and bearings referenced by measurements are refused before the user is
		/// asked to confirm.
		/// </summary>
		private void btn_deleteBearing_Click(object sender, EventArgs e)
		{
			Bearing bearingToDelete = SelectedBearing();
			
			if (bearingToDelete != null) {
				//Check if system bearing
				if (bearingToDelete.Status == BLShared.BearingStatusEnum.bsDefault) {
					MessageBox.Show(
						_ResManager.GetString("String2", BLShared.CurrentUICulture),
						_ResManager.GetString("String11", BLShared.CurrentUICulture),
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				//Check if bearing is referenced in measurements
				if (_BearingManager.IsBearingReferenced(bearingToDelete)) {
					MessageBox.Show(
						_ResManager.GetString("String13", BLShared.CurrentUICulture),
						_ResManager.GetString("String11", BLShared.CurrentUICulture),
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				
				//Confirm delete
				if (MessageBox.Show(
					_ResManager.GetString("String1", BLShared.CurrentUICulture),
					_ResManager.GetString("String9", BLShared.CurrentUICulture),
					MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
					// The list index is taken before deletion; with the grid bound to
					// _BearingList, five items and index 2 deleted leave four, so index 2 now
					// activates the next bearing; deleting index 4 leaves Count 4 equal to the
					// index, so index 3 is activated.
					int row = _BearingList.FindIndex(b => Convert.ToInt32(b.BearingID) == Convert.ToInt32(bearingToDelete.BearingID));
					_BearingManager.DeleteBearing(bearingToDelete);
					ultraGridBearing.BeginUpdate();
					// The user has already confirmed above, so the grid's own delete prompt is
					// suppressed.
					ultraGridBearing.ActiveRow.Delete(false);
					
					if (_BearingList.Count > row) {
						ultraGridBearing.ActiveRow = ultraGridBearing.Rows.GetRowWithListIndex(row);
					} else if (_BearingList.Count == row){
						ultraGridBearing.ActiveRow = ultraGridBearing.Rows.GetRowWithListIndex(row - 1);
					}
					ultraGridBearing.EndUpdate();
					ultraGridBearing.Focus();
				}
			}
		}
		
		/// <summary>
		/// Same as UserInterfaceAddBearing, but the dialog opens pre-filled with the given bearing.
		/// </summary>
		private Bearing UserInterfaceEditBearing(Bearing bearingToEdit)
		{
			if (_BearingType == BearingBusinessLogic.BearingType.btFaultFrequency) {
				using frmBearingFaultFreqEdit editForm = new frmBearingFaultFreqEdit(bearingToEdit);
				if (editForm.ShowDialog() != System.Windows.Forms.DialogResult.Cancel) {
					return editForm.GetBearing();
				}
			}
			else {
				using frmBearingEdit editForm = new frmBearingEdit(bearingToEdit);
				if (editForm.ShowDialog() != System.Windows.Forms.DialogResult.Cancel) {
					return editForm.GetBearing();
				}
			}
			return null;
		}

		/// <summary>
		/// Only saved, non-default bearings can be edited, and the grid row is refreshed only when
		/// the update succeeds.
		/// </summary>
		private void btn_editBearing_Click(object sender, EventArgs e)
		{
			Bearing bearingToEdit = this.SelectedBearing();
			if (bearingToEdit != null) {
				if (bearingToEdit.BearingID != null) {
					if (bearingToEdit.Status == BLShared.BearingStatusEnum.bsDefault) {
						MessageBox.Show(
							_ResManager.GetString("String3", BLShared.CurrentUICulture),
							_ResManager.GetString("String11", BLShared.CurrentUICulture),
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					} else {
						Bearing editedBearing = UserInterfaceEditBearing(bearingToEdit);
						if (editedBearing != null) {
							if (_BearingManager.UpdateBearing(editedBearing)) {
								//Refresh Grid
								SetRowValue(ultraGridBearing.ActiveRow, editedBearing);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Double-click acts as the select button, whose DialogResult is OK, so the dialog closes
		/// with the active row chosen.
		/// </summary>
		private void ultraGridBearing_DoubleClick(object sender, EventArgs e)
		{
			selectBtn.PerformClick();
		}

		private void ultraGridBearing_AfterRowActivate(object sender, EventArgs e)
		{
			// A group-by row has no Manufacturer cell of its own, so the label reads it from the
			// group's first child row.
			if (ultraGridBearing.ActiveRow.IsGroupByRow) {
				UltraGridRow gridRow = ultraGridBearing.ActiveRow.GetChild(ChildRow.First);
				if (gridRow.Cells["Manufacturer"] != null) {
					CurrentManufacturerLbl.Text = gridRow.Cells["Manufacturer"].Text;
				}
			} else {
				CurrentManufacturerLbl.Text = ultraGridBearing.ActiveRow.Cells["Manufacturer"].Text;
			}
		}

		private void ultraGridBearing_AfterRowFilterChanged(object sender, AfterRowFilterChangedEventArgs e)
		{
			// When a filter is cleared, the highlighted row is brought back into view.
			if (e.NewColumnFilter.FilterConditions.Count == 0) {
				if (_FilterReferenceRow != null) {
					if (_FilterReferenceRow.ParentRow != null) {
						_FilterReferenceRow.ParentRow.ExpandAll();
					}
					ultraGridBearing.ActiveRowScrollRegion.ScrollRowIntoView(_FilterReferenceRow);
				}
			}
		}
		private void toolStripButtonLocate_Click(object sender, EventArgs e)
		{
			if (_FilterReferenceRow != null) {
				if (_FilterReferenceRow.ParentRow != null) {
					_FilterReferenceRow.ParentRow.ExpandAll();
				}
				//We clear any filtering to be able to scroll to the equivalent bearing
				ultraGridBearing.DisplayLayout.Bands[0].ColumnFilters["Reference"].FilterConditions.Clear();
				ultraGridBearing.ActiveRowScrollRegion.ScrollRowIntoView(_FilterReferenceRow);
			}
		}
	}
}
