/*
 * Wraps the Crystal Reports document repLubeConsumptionComparison_Letter as a cacheable report
 * component. CreateReport builds a new document each time it is called, and the properties report
 * fixed caching settings that assignments cannot change.
 */
namespace UltraWave_Suite.Reports.Lube.ConsumptionComparison
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
        
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedrepLubeConsumptionComparison_Letter : Component, ICachedReport
    {
        // Methods
        public CachedrepLubeConsumptionComparison_Letter()
        {
        }

        public virtual ReportDocument CreateReport()
        {
            repLubeConsumptionComparison_Letter report = new repLubeConsumptionComparison_Letter();
            // Handing over this component's Site lets the new document share the container and
            // services the component was placed in.
            report.Site = base.Site;
            return report;            
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null adds no request-specific part to the cache key.
            return null;
        }

        // Properties
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            // Assignments are ignored, so IsCacheable always reads true.
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            // Ignored as well, so the timeout stays at the shared default.
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            // Ignored, so logon information is never reported as shared.
            set
            {
            }
        }
    }
}
