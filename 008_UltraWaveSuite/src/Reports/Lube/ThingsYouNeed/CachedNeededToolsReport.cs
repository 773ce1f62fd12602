/*
 * Wraps NeededToolsReport as a designer component that Crystal Reports caching can query. Its
 * cache settings are fixed and cannot be changed. CreateReport builds a new report instance each
 * time it is called.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace UltraWave_Suite.Reports.Lube.ThingsYouNeed
{
	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions),"report.bmp")]
	public class CachedNeededToolsReport : System.ComponentModel.Component, ICachedReport
	{
		public CachedNeededToolsReport()
		{
		}

		#region ICachedReport Members

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get { return true; }
			// The setter is empty, so any assignment is discarded and the getter keeps returning
			// true.
			set {}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get { return false;	}
			set {}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set	{}
		}

		public virtual ReportDocument CreateReport()
		{
			NeededToolsReport rpt = new NeededToolsReport();
			// Hands this component's Site to the new report, so the report shares whatever
			// container hosts this component.
			rpt.Site = Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
		{
			string key = null;
			return key;
		}

		#endregion
	}
}
