/*
 * Exports stored bearings as separator-joined lines to a text file or the clipboard. Load fills
 * the mm/inch unit list and copies the shared column layout from
 * frmBearingImport.BearingLayoutConfig, falling back to defaults. OK or Enter asks for a file name
 * when the text option is chosen. Export then builds an optional header plus one line per bearing
 * with columns placed by position, writes the result, reports the count and closes. Escape closes
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Reflection;
using Infragistics.Win.Misc;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Sensor;

namespace UltraWave_Suite.Bearing
{
    public partial class frmBearingExport : Form
    {
        /// <summary>
        /// Message and header strings come from the BearingStrings resources, looked up with
        /// BLShared.CurrentUICulture.
        /// </summary>
        private ResourceManager _ResManager = new ResourceManager(
            "UltraWave_Suite.Bearing.BearingStrings",
            Assembly.GetExecutingAssembly());
        /// <summary>
        /// These are slot indexes into the four-element row arrays built by GetHeader and
        /// GetBearingCSV.
        /// </summary>
        private int _InnerDiameterPosition = 1;
        private int _OuterDiameterPosition = 2;
        private int _WidthPosition = 3;
        private int _DescriptionPosition = 4;
        /// <summary>
        /// This default stays when the configured separator is empty; otherwise only the configured
        /// separator's first character is used, so ", " becomes ','.
        /// </summary>
        private char _Separator = ';';
        private int _ReferencePosition = 0;
        public frmBearingExport()
        {
            InitializeComponent();
        }

        private void frmBearingExport_Load(object sender, System.EventArgs e)
        {
            this.Icon = Properties.Resources.GARRALIAIcon;
            // KeyPreview lets the form see Escape and Enter before the focused control does.
            this.KeyPreview = true;
            this.PreviewKeyDown += new PreviewKeyDownEventHandler(frmBearingExport_PreviewKeyDown);
            // Starting empty makes the empty-name check in cmdOk_Click meaningful.
            this.saveFileDialog1.FileName = string.Empty;

            // Each item's data value is the enum's integer, which Export casts back to
            // BearingUnits. Index 0 makes mm the default.
            cmbBearingUnits.Items.Add(SensorBusinessLogic.BearingUnits.mm.GetHashCode(), "mm");
            cmbBearingUnits.Items.Add(SensorBusinessLogic.BearingUnits.inch.GetHashCode(), "inch");
            cmbBearingUnits.SelectedIndex = 0;

            if (frmBearingImport.BearingLayoutConfig != null)
            {
                chkIncludeHeader.Checked = frmBearingImport.BearingLayoutConfig.HeaderColumnName;

                if (frmBearingImport.BearingLayoutConfig.Separator.Length > 0)
                    _Separator = frmBearingImport.BearingLayoutConfig.Separator[0];

                // TryParse sets the out value to 0 on failure, so each field restores its own
                // default explicitly. For example, "abc" for the inner position yields 1.
                if (!int.TryParse(frmBearingImport.BearingLayoutConfig.ReferencePosition, out _ReferencePosition))
                    _ReferencePosition = 0;

                if (!int.TryParse(frmBearingImport.BearingLayoutConfig.InnerDiameterPosition, out _InnerDiameterPosition))
                    _InnerDiameterPosition = 1;

                if (!int.TryParse(frmBearingImport.BearingLayoutConfig.OuterDiameterPosition, out _OuterDiameterPosition))
                    _OuterDiameterPosition = 2;

                if (!int.TryParse(frmBearingImport.BearingLayoutConfig.WidthPosition, out _WidthPosition))
                    _WidthPosition = 3;

                if (!int.TryParse(frmBearingImport.BearingLayoutConfig.DescriptionPosition, out _DescriptionPosition))
                    _DescriptionPosition = 4;

                // Any position outside the four exported columns resets the whole layout to the
                // defaults together. The description is not exported: it may be unmapped (-1) or fifth.
                if (_ReferencePosition < 0 || _ReferencePosition > 3 ||
                    _InnerDiameterPosition < 0 || _InnerDiameterPosition > 3 ||
                    _OuterDiameterPosition < 0 || _OuterDiameterPosition > 3 ||
                    _WidthPosition < 0 || _WidthPosition > 3 ||
                    _DescriptionPosition < -1 || _DescriptionPosition > 4)
                {
                    _ReferencePosition = 0;
                    _InnerDiameterPosition = 1;
                    _OuterDiameterPosition = 2;
                    _WidthPosition = 3;
                    _DescriptionPosition = 4;
                }
            }
        }

        /// <summary>
        /// Exceptions are rethrown as GARRALIAException carrying the form name and handler
        /// signature.
        /// </summary>
        private void frmBearingExport_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        this.Close();
                        break;
                    case Keys.Enter:
                        // Enter follows the same path as clicking OK, including the save dialog.
                        cmdOk_Click(sender, EventArgs.Empty);
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, this.Name, "frmBearingExport_PreviewKeyDown(object sender, KeyEventArgs e)");
            }
        }
        /// <summary>
        /// Places each localized caption at its configured slot. For example, reference 2, inner 0,
        /// outer 1 and width 3 give inner;outer;reference;width. If two positions are equal, the
        /// later assignment overwrites that slot and another slot stays empty.
        /// </summary>
        private string GetHeader()
        {
            string[] s = { "", "", "", "" };
            s[_ReferencePosition] = _ResManager.GetString("String34", BLShared.CurrentUICulture);
            s[_InnerDiameterPosition] = _ResManager.GetString("String35", BLShared.CurrentUICulture);
            s[_OuterDiameterPosition] = _ResManager.GetString("String36", BLShared.CurrentUICulture);
            s[_WidthPosition] = _ResManager.GetString("String37", BLShared.CurrentUICulture);

            return String.Join(_Separator.ToString(), s);
        }

        /// <summary>
        /// Uses the same slot mapping as GetHeader, so data columns line up with the captions.
        /// Bearing.ConvertValue converts the dimensions to the chosen unit.
        /// </summary>
        private string GetBearingCSV(Bearing _bearing, SensorBusinessLogic.BearingUnits _unit)
        {
            string[] s = { "", "", "", "" };
            s[_ReferencePosition] =  _bearing.Reference;
            s[_InnerDiameterPosition] = _bearing.ConvertValue(_bearing.InnerDiameter, _unit);
            s[_OuterDiameterPosition] = _bearing.ConvertValue(_bearing.OuterDiameter, _unit);
            s[_WidthPosition] = _bearing.ConvertValue(_bearing.Width, _unit);
            return String.Join(_Separator.ToString(), s);
        }

        private void Export()
        {
            // The wait cursor is reset only in the catch block; on success the form closes.
            this.Cursor = Cursors.WaitCursor;
            // The user-only checkbox is passed through as a retrieval filter, together with the
            // lubrication bearing type.
            List<Bearing> _bearings = BearingBusinessLogic.RetrieveBearing(chkUserOnly.Checked, BearingBusinessLogic.BearingType.btLubrication);
            try
            {
                List<string> _output = new List<string>();
                if (chkIncludeHeader.Checked)
                    _output.Add(GetHeader());

                int cnt = 0;
                // The combo's Value holds the enum integer added in Load.
                SensorBusinessLogic.BearingUnits _unit = (SensorBusinessLogic.BearingUnits)System.Convert.ToInt32(cmbBearingUnits.Value);
                foreach (Bearing _bearing in _bearings)
                {
                    _output.Add(GetBearingCSV(_bearing, _unit));
                    cnt++;
                }

                // cnt counts bearing lines only, not the header. With no bearings, an information
                // message is shown and nothing is written.
                if (cnt == 0)
                    MessageBox.Show(
                        _ResManager.GetString("String38", BLShared.CurrentUICulture),
                        _ResManager.GetString("String9", BLShared.CurrentUICulture),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                else
                {
                    // WriteAllLines writes one entry per line, while the clipboard gets the same
                    // entries joined with Environment.NewLine.
                    if (optText.Checked == true)
                        File.WriteAllLines(saveFileDialog1.FileName, _output.ToArray());
                    else
                        Clipboard.SetData(DataFormats.Text, string.Join(Environment.NewLine, _output.ToArray()));

                    // The count fills the String33 format string.
                    MessageBox.Show(
                        string.Format(_ResManager.GetString("String33", BLShared.CurrentUICulture), cnt) + Environment.NewLine,
                        _ResManager.GetString("String9", BLShared.CurrentUICulture),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
                // The form closes after either message.
                this.Close();
            }
            catch (Exception ex)
            {
                // Restores the cursor before wrapping the error, because the form stays open in
                // this case.
                this.Cursor = Cursors.Default;
                throw new GARRALIAException(ex.Message, this.Name, "Export()");
            }
        }

        /// <summary>
        /// For the text option, cancelling the dialog or leaving the name empty stops before
        /// Export. The clipboard option goes straight to Export.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            if (optText.Checked == true)
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (saveFileDialog1.FileName == string.Empty)
                        return;
                }
                else
                    return;
            Export();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
