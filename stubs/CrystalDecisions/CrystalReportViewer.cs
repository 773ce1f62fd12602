// Stand-in for CrystalDecisions.Windows.Forms.CrystalReportViewer: shows a report plainly. A tool
// strip (its export button carries image index 8) sits above a parameter list and one grid tab for
// each data table of the report and of its subreports.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Windows.Forms
{
    /// <summary>
    /// Imitates the report viewer with plain WinForms controls. Setting ReportSource clears and
    /// refills a parameter list and one read-only grid tab per data table, and Show recurses into
    /// subreports with their names as dotted prefixes (for example "Sub1.Date"). The export button
    /// saves through ReportDocument.ExportToDisk in the format chosen in the save dialog. Unlike
    /// Crystal Reports, which renders the formatted report pages, this viewer shows only raw
    /// parameter values and tables.
    /// </summary>
    public enum SelectionMode
    {
        Hand
    }

    public class CrystalReportViewer : UserControl
    {
        private readonly ToolStrip _ToolStrip = new ToolStrip();
        private readonly ToolStripButton _ExportButton = new ToolStripButton("Export");
        private readonly ToolStripButton _ParameterButton = new ToolStripButton("Parameters");
        private readonly ListView _ParameterList = new ListView();
        private readonly TabControl _Tables = new TabControl();
        private object _ReportSource;
        private SelectionMode _SelectionMode;

        public CrystalReportViewer()
        {
            ImageList images = new ImageList();
            for (int i = 0; i <= 8; i++)
            {
                images.Images.Add(new Bitmap(16, 16));
            }
            _ToolStrip.ImageList = images;
            _ExportButton.ImageIndex = 8;
            _ExportButton.Click += ExportButton_Click;
            _ParameterButton.Click += (s, e) => _ParameterList.Visible = !_ParameterList.Visible;
            _ToolStrip.Items.Add(_ExportButton);
            _ToolStrip.Items.Add(_ParameterButton);

            _ParameterList.View = View.Details;
            _ParameterList.Columns.Add("Parameter", 150);
            _ParameterList.Columns.Add("Value", 250);
            _ParameterList.Dock = DockStyle.Left;
            _ParameterList.Width = 410;
            _Tables.Dock = DockStyle.Fill;
            _ToolStrip.Dock = DockStyle.Top;
            Controls.Add(_Tables);
            Controls.Add(_ParameterList);
            Controls.Add(_ToolStrip);
        }

        public int ActiveViewIndex { get; set; }

        public string SelectionFormula { get; set; }

        public string ViewTimeSelectionFormula { get; set; }

        public bool ShowParameterPanelButton
        {
            get { return _ParameterButton.Visible; }
            set { _ParameterButton.Visible = value; }
        }

        public bool ShowExportButton
        {
            get { return _ExportButton.Visible; }
            set { _ExportButton.Visible = value; }
        }

        public SelectionMode SelectionMode
        {
            get { return _SelectionMode; }
            set
            {
                _SelectionMode = value;
                _Tables.Cursor = value == SelectionMode.Hand ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>The report shown (a ReportDocument); setting it fills the parameter list and the table tabs.</summary>
        public object ReportSource
        {
            get { return _ReportSource; }
            set
            {
                _ReportSource = value;
                _ParameterList.Items.Clear();
                _Tables.TabPages.Clear();
                ReportDocument report = value as ReportDocument;
                if (report != null)
                {
                    Show(report, string.Empty);
                }
            }
        }

        private void Show(ReportDocument report, string prefix)
        {
            foreach (DictionaryEntry parameter in report.Parameters)
            {
                _ParameterList.Items.Add(new ListViewItem(new[] { prefix + parameter.Key, Convert.ToString(parameter.Value) }));
            }
            foreach (System.Data.DataTable table in report.Tables)
            {
                TabPage page = new TabPage(prefix + table.TableName);
                page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = table });
                _Tables.TabPages.Add(page);
            }
            foreach (ReportDocument subreport in report.Subreports)
            {
                Show(subreport, prefix + subreport.Name + ".");
            }
        }

        private void ExportButton_Click(object sender, EventArgs e)
        {
            ReportDocument report = _ReportSource as ReportDocument;
            if (report == null)
            {
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "PDF (*.pdf)|*.pdf|Excel (*.xls)|*.xls|Word (*.doc)|*.doc|Rich Text Format (*.rtf)|*.rtf";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ExportFormatType[] formats = { ExportFormatType.PortableDocFormat, ExportFormatType.Excel, ExportFormatType.WordForWindows, ExportFormatType.RichText };
                    // FilterIndex counts from one, so the second filter (Excel) picks formats[1];
                    // the array must keep the filter string's order.
                    report.ExportToDisk(formats[dialog.FilterIndex - 1], dialog.FileName);
                }
            }
        }
    }
}
