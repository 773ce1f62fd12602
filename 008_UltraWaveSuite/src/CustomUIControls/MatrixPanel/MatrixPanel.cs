/*
 * Shows matrix lines in a read-only grid. Each row keeps its MatrixLine in Tag, and each indicator
 * cell keeps its IndicatorMatrix in Tag. Both click handlers read from these tags. Changing the
 * selection, whether by the user or by SelectLine, raises MeasurementNodeSelected. A click on an
 * indicator cell passes that indicator's trigger field to m_RefreshStaticTrendCurves.
 * SetMatrixLines must run before selection does anything, because rows without a MatrixLine tag
 * are ignored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Node;
using UltraWave_Suite.ReadingsMatrix.Model;
using static UltraWave_Suite.Alarm.AlarmBusinessLogic;

namespace UltraWave_Suite.CustomUIControls.MatrixPanel
{
    /// <summary>
    /// The matrix of readings: one row per reading line (measurement point, date, up to five
    /// indicators coloured by their alarm level). Selecting a row reports the measurement point;
    /// clicking an indicator asks the static trend panels to show that indicator.
    /// </summary>
    public class MatrixPanel : UserControl
    {
        /// <summary>
        /// Columns 0 and 1 hold the point and the date, and columns 2 to 6 hold the indicators.
        /// </summary>
        private readonly DataGridView grid = new DataGridView();
        /// <summary>
        /// Starts empty, so Lines is never null before the first SetMatrixLines call.
        /// </summary>
        private List<MatrixLine> m_lines = new List<MatrixLine>();

        /// <summary>Static trend panels subscribe here to redraw their curves.</summary>
        public RefreshStaticTrendCurvesDelegate m_RefreshStaticTrendCurves;

        /// <summary>Raised with the measurement point of the selected row.</summary>
        public event Action<MeasurementNode, int?> MeasurementNodeSelected;

        public MatrixPanel()
        {
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            grid.Columns.Add("Point", "Measurement point");
            grid.Columns.Add("Date", "Date");
            // SetMatrixLines writes indicator i into column 2+i, so a line can show at most five
            // indicators.
            for (int i = 1; i <= 5; i++)
                grid.Columns.Add("Indicator" + i, string.Empty);
            grid.SelectionChanged += grid_SelectionChanged;
            grid.CellClick += grid_CellClick;
            Controls.Add(grid);
        }

        /// <summary>
        /// Returns the stored list itself, so changes a caller makes to it are not shown until
        /// SetMatrixLines runs again.
        /// </summary>
        public List<MatrixLine> Lines { get { return m_lines; } }

        public MatrixLine SelectedLine
        {
            get
            {
                // The row Tag is set in SetMatrixLines, so a row without a MatrixLine gives null.
                return grid.CurrentRow == null ? null : grid.CurrentRow.Tag as MatrixLine;
            }
        }

        /// <summary>
        /// Shows the lines; the readings' dates come from the measurement cache (the point's
        /// newest reading when the line has no measurement id).
        /// </summary>
        public void SetMatrixLines(List<MatrixLine> lines, Func<MatrixLine, string> dateOfLine)
        {
            // A null list is stored as an empty one, which clears the grid.
            m_lines = lines ?? new List<MatrixLine>();
            grid.Rows.Clear();
            foreach (MatrixLine line in m_lines)
            {
                int index = grid.Rows.Add();
                DataGridViewRow row = grid.Rows[index];
                row.Tag = line;
                row.Cells[0].Value = line.Measurement == null ? string.Empty : line.Measurement.NodeName;
                // Without a dateOfLine function, the date column stays empty.
                row.Cells[1].Value = dateOfLine == null ? string.Empty : dateOfLine(line);
                List<IndicatorMatrix> indicators = line.Indicators;
                for (int i = 0; i < indicators.Count; i++)
                {
                    DataGridViewCell cell = row.Cells[2 + i];
                    // The cell text is the indicator's name, a colon and its own text. The Tag
                    // lets grid_CellClick find the indicator again.
                    cell.Value = IndicatorName(indicators[i].IndicatorTriggerField) + ": " + indicators[i].ToString();
                    cell.Tag = indicators[i];
                    // The back colour is set only when the indicator has an alarm level with a
                    // colour; otherwise the cell keeps the default style.
                    if (indicators[i].IndicatorAlarmLevel != null && indicators[i].IndicatorAlarmLevel.LevelColor != null)
                        cell.Style.BackColor = indicators[i].IndicatorAlarmLevel.LevelColor.LevelColor;
                }
            }
        }

        /// <summary>
        /// The name the program gives the field elsewhere: the alarm dialog's trigger-on names, the
        /// report captions for the dry temperature and the grease quantity.
        /// </summary>
        private static string IndicatorName(FieldsOnTrigger field)
        {
            // Fields listed here use keys from the alarm resources. Dry and GreaseQty return
            // report captions at once. Any other field shows its enum name.
            string key;
            switch (field)
            {
                case FieldsOnTrigger.RelativeHumidity: key = "String2"; break;
                case FieldsOnTrigger.RMSAcceleration: key = "String3"; break;
                case FieldsOnTrigger.PeakAcceleration: key = "String4"; break;
                case FieldsOnTrigger.CrestFactorAcceleration: key = "String5"; break;
                case FieldsOnTrigger.RMSSpeed: key = "String6"; break;
                case FieldsOnTrigger.Temperature: key = "String7"; break;
                case FieldsOnTrigger.RPM: key = "String8"; break;
                case FieldsOnTrigger.MFL: key = "String9"; break;
                case FieldsOnTrigger.USRMS: key = "String10"; break;
                case FieldsOnTrigger.USMaxRMS: key = "String11"; break;
                case FieldsOnTrigger.USPeak: key = "String12"; break;
                case FieldsOnTrigger.USCrestFactor: key = "String13"; break;
                case FieldsOnTrigger.Dry: return ReportStrings.GetString("String19", BLShared.CurrentUICulture);
                case FieldsOnTrigger.GreaseQty: return ReportStrings.GetString("String58", BLShared.CurrentUICulture);
                default: return field.ToString();
            }
            return AlarmStrings.GetString(key, BLShared.CurrentUICulture);
        }

        private static readonly ResourceManager AlarmStrings = new ResourceManager("UltraWave_Suite.Alarm.AlarmStrings", typeof(MatrixPanel).Assembly);
        private static readonly ResourceManager ReportStrings = new ResourceManager("UltraWave_Suite.Reports.ReportStrings", typeof(MatrixPanel).Assembly);

        /// <summary>
        /// Selects the row of this measurement point (and reading, when given).
        /// </summary>
        public void SelectLine(int? nodeId, int? measurementId)
        {
            // The first matching row wins. A null measurementId, or a line without a measurement
            // id, matches any reading of the node. For example, with node 7 and reading 12, a line
            // for node 7 with no reading id matches if it comes before the line for reading 12. If
            // nothing matches, the selection stays as it was.
            foreach (DataGridViewRow row in grid.Rows)
            {
                MatrixLine line = row.Tag as MatrixLine;
                if (line != null && line.Measurement != null && line.Measurement.NodeID == nodeId
                    && (measurementId == null || line.MeasurementId == null || line.MeasurementId == measurementId))
                {
                    // Moving the current cell changes the selected row, so grid_SelectionChanged
                    // reports it to subscribers.
                    grid.CurrentCell = row.Cells[0];
                    return;
                }
            }
        }

        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            // Nothing is raised without a line or a subscriber.
            MatrixLine line = SelectedLine;
            if (line != null && MeasurementNodeSelected != null)
                MeasurementNodeSelected(line.Measurement, line.MeasurementId);
        }

        private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The header row (index -1) and the point and date columns are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 2)
                return;
            IndicatorMatrix indicator = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag as IndicatorMatrix;
            if (m_RefreshStaticTrendCurves != null)
                m_RefreshStaticTrendCurves(indicator == null ? (FieldsOnTrigger?)null : indicator.IndicatorTriggerField);
        }
    }
}
