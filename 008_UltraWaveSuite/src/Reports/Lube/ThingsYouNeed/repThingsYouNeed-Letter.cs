/*
 * Holds the report-side types for the lubricants-needed report. CachedThingsNeededCrystalRep wraps
 * ThingsNeededCrystalRep as a cacheable report component, with fixed caching settings whose
 * setters do nothing. NeededLubricants adds a read-only display string that combines a lubricant's
 * name, its quantity and the grease unit currently configured.
 */
namespace UltraWave_Suite.Reports.Lube.ThingsYouNeed
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedThingsNeededCrystalRep : Component, ICachedReport
    {
        // Methods
        public CachedThingsNeededCrystalRep()
        {
        }

        public virtual ReportDocument CreateReport()
        {
            // A new document is created on every call. The component's Site is passed on so the
            // document shares its container.
            ThingsNeededCrystalRep rep = new ThingsNeededCrystalRep();
            rep.Site = base.Site;
            return rep;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null means the cache key gets no per-request part.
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
            // The empty setter keeps the value fixed at true.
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
            // The empty setter keeps the timeout at the shared default.
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            // The empty setter keeps the value fixed at false.
            set
            {
            }
        }
    }

    public partial class NeededLubricants
    {
        public NeededLubricants()
        {

        }

        public string DisplayValue
        {
            // Builds "name: qty unit". For example, a name "EP2" with a quantity of 3 gives "EP2:
            // 3 " followed by the unit. Convert.ToString formats the quantity with the current
            // culture, and the unit is looked up on every read.
            get { return this._Name + ": " + Convert.ToString(this._Qty) + " " + UltraWave_Suite.Sensor.SensorBusinessLogic.GreaseMeasureUnit();  }
        }
    }


}
