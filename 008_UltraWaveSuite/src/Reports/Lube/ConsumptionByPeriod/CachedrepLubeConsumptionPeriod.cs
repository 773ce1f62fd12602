/*
 * Wraps repLubeConsumptionPeriod as a Crystal Reports cached report component. Each CreateReport
 * call builds a new report instance and hands it this component's Site, while the cache settings
 * come from fixed getters whose setters ignore what is assigned.
 */
namespace UltraWave_Suite.Reports.Lube.ConsumptionByPeriod {
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedrepLubeConsumptionPeriod : Component, ICachedReport {
        public CachedrepLubeConsumptionPeriod() {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            // Assigned values are discarded, so IsCacheable keeps returning true.
            set {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut {
            get {
                // The timeout always comes from the shared default constant; assigning a value
                // changes nothing.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }

        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            repLubeConsumptionPeriod report = new repLubeConsumptionPeriod();
            report.Site = this.Site;
            return report;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request) {
            // Returning null supplies no request-specific cache key.
            return null;
        }
    }
}
