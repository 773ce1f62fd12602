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
            ThingsNeededCrystalRep rep = new ThingsNeededCrystalRep();
            rep.Site = base.Site;
            return rep;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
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
            set
            {
            }
        }
    }

    public class NeededLubricants
    {
        private double _Qty;

        private string _Name = string.Empty;

        public NeededLubricants()
        {

        }

        public string DisplayValue
        {
            get { return this._Name + ": " + Convert.ToString(this._Qty) + " " + UltraWave_Suite.Sensor.SensorBusinessLogic.GreaseMeasureUnit();  }
        }

        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }

        public double Qty
        {
            get { return this._Qty; }
            set { this._Qty = value; }
        }
    }


}
