/*
 * Shows a Crystal Reports report in a maximized viewer form and swaps the viewer's own export
 * button for a custom one. ShowReport fills the UserName and PrintDate parameters and opens a new
 * form. When the viewer loads, SetCustomExportHandler adds a copied toolbar button and hides the
 * stock export button. Clicking the copy runs ExportReport_Click, which asks for a file, maps the
 * chosen filter to an export format and writes the report. Closing the form raises OnReportClosing
 * on FormClosing and then closes the report on FormClosed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using CrystalDecisions;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System.Text;
using System.Data;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite.Reports
{
	public class frmReportViewer : System.Windows.Forms.Form
	{
		#region delegate functions
		public delegate void OnExportDelegate(string fileName);
		/// <summary>
		/// Optional callback that receives the exported file path; when it is set, it is called
		/// instead of the confirmation message box.
		/// </summary>
		public OnExportDelegate OnExport;
		public delegate void OnClosingDelegate();
		/// <summary>
		/// Invoked from FormClosing, so it runs before FormClosed closes the report.
		/// </summary>
		public OnClosingDelegate OnReportClosing;
		#endregion
		private System.ComponentModel.IContainer components;
		public CrystalReportViewer ReportViewer;
		private	System.Windows.Forms.SaveFileDialog fdExport;
		/// <summary>
		/// Supplies the export dialog title and message text, looked up in
		/// BLShared.CurrentUICulture.
		/// </summary>
		private ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.Reports.ReportStrings",System.Reflection.Assembly.GetExecutingAssembly());
		public frmReportViewer()
		{
			InitializeComponent();
			this.Icon = Properties.Resources.SDTIcon;		
			this.ReportViewer.ShowParameterPanelButton = false;
			this.ReportViewer.SelectionMode=CrystalDecisions.Windows.Forms.SelectionMode.Hand;
			this.FormClosing+=new FormClosingEventHandler(FrmReportViewer_FormClosing);
		}

		/// <summary>Shows a report in a new viewer, with the user and the print date it names.</summary>
		public static void ShowReport(ReportClass report)
		{
			// Falls back to an empty user name when nobody is logged in.
			report.SetParameterValue("UserName", BLShared.CurrentUser != null ? BLShared.CurrentUser.UserName : string.Empty);
			// The "d" format gives the short date pattern of BLShared.PCCulture.
			report.SetParameterValue("PrintDate", string.Format(BLShared.PCCulture, "{0:d}", DateTime.Now));
			frmReportViewer viewer = new frmReportViewer();
			viewer.ReportViewer.ReportSource = report;
			// Show is modeless, so this returns while the viewer stays open.
			viewer.Show();
		}

		private void FrmReportViewer_FormClosing(object sender, FormClosingEventArgs e)
		{
			OnReportClosing?.Invoke();
		}


		private void SetCustomExportHandler()
		{
			foreach(Control ctrl in this.ReportViewer.Controls)
			{
				// The exact type comparison skips subclasses of ToolStrip.
				if(ctrl.GetType()==typeof(System.Windows.Forms.ToolStrip))
				{				
					ToolStrip tStrip = ctrl as ToolStrip;
					foreach(ToolStripItem tsItem in tStrip.Items)
					{
						// Takes the first plain ToolStripButton with ImageIndex 8 and copies its
						// layout, text and image settings onto a new button inserted at position
						// 0.
						if(tsItem.GetType()==typeof(ToolStripButton) && tsItem.ImageIndex==8)
						{
							ToolStripButton tsButton=tsItem as ToolStripButton;
							ToolStripButton newExportBtn = new ToolStripButton();
							newExportBtn.Size=tsButton.Size;
							newExportBtn.Padding=tsButton.Padding;
							newExportBtn.Margin=tsButton.Margin;
							newExportBtn.TextImageRelation=tsButton.TextImageRelation;
							newExportBtn.Text=tsButton.Text;
							newExportBtn.ToolTipText=tsButton.ToolTipText;
							newExportBtn.ImageScaling=tsButton.ImageScaling;
							newExportBtn.ImageAlign=tsButton.ImageAlign;
							newExportBtn.ImageIndex=tsButton.ImageIndex;
							newExportBtn.Click+=new EventHandler(ExportReport_Click);
							tStrip.Items.Insert(0,newExportBtn);
							break;
						}
					}
					// Stops after the first ToolStrip, whether or not a matching button was found.
					break;
				}
			}
			// Hidden in every case; if no match was found, the toolbar is left with no export
			// button.
			this.ReportViewer.ShowExportButton=false;
		}

		private void ExportReport_Click(object sender, EventArgs e)
		{
			// Only a ReportDocument source can be exported; for any other source the click does
			// nothing.
			ReportDocument currReport = this.ReportViewer.ReportSource as ReportDocument;
			if(currReport!=null)
			{
				// Clearing the name makes a cancelled dialog leave it empty, which the check below
				// relies on, since the ShowDialog result is not read.
				fdExport.FileName=string.Empty;
				fdExport.FilterIndex=1;
				fdExport.Title=_ResManager.GetString("String1",BLShared.CurrentUICulture);
				fdExport.Filter=("Adobe Acrobat (*.pdf)|*.pdf|Microsoft Excel (*.xls)|*.xls|Microsoft Excel Data Only (*.xls)|*.xls|Microsoft Word (*.doc)|*.doc|Rich Text Format (*.rtf)|*.rtf");
				fdExport.ShowDialog();
				
				if(fdExport.FileName!=string.Empty)
				{	
					ExportFormatType exportFormatType = ExportFormatType.NoFormat;			
					// FilterIndex is 1-based and follows the order of the five filter entries; for
					// example, picking the third entry, "Microsoft Excel Data Only", gives 3 and
					// maps to ExcelRecord.
					switch(fdExport.FilterIndex)
					{
						case 1:
							exportFormatType= ExportFormatType.PortableDocFormat;
							break;
						case 2:
							exportFormatType= ExportFormatType.Excel;
							break;
						case 3:
							exportFormatType= ExportFormatType.ExcelRecord;
							break;
						case 4:
							exportFormatType= ExportFormatType.WordForWindows;
							break;
						case 5:
							exportFormatType= ExportFormatType.RichText;
							break;
					}

					currReport.ExportToDisk(exportFormatType,fdExport.FileName);					
					if(OnExport!=null)
					{
						OnExport(fdExport.FileName);
					}
					else
					{
						MessageBox.Show(_ResManager.GetString("String2",BLShared.CurrentUICulture), _ResManager.GetString("String1",BLShared.CurrentUICulture),MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
					
				}
			}
		}


		private void ReportViewer_Load(object sender, EventArgs e)
		{
			SetCustomExportHandler();
		}

		private void frmReportViewer_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Only attempts to close the report when a source is set.
			if(this.ReportViewer.ReportSource!=null)
			{
				(this.ReportViewer.ReportSource as ReportClass).Close();
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReportViewer));
			this.ReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.fdExport = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			// 
			// ReportViewer
			// 
			this.ReportViewer.ActiveViewIndex = -1;
			this.ReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ReportViewer.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.ReportViewer, "ReportViewer");
			this.ReportViewer.Name = "ReportViewer";
			this.ReportViewer.SelectionFormula = "";
			this.ReportViewer.ViewTimeSelectionFormula = "";
			this.ReportViewer.Load += new System.EventHandler(this.ReportViewer_Load);
			// 
			// frmReportViewer
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ReportViewer);
			this.Name = "frmReportViewer";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmReportViewer_FormClosed);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
