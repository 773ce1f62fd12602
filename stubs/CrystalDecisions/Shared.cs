// Stand-in for CrystalDecisions.Shared and CrystalDecisions.ReportSource, with the members the
// program's report components use: the export formats, and the cached-report contract.
using System;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Shared
{
    /// <summary>Formats ReportDocument.ExportToDisk writes.</summary>
    public enum ExportFormatType
    {
        NoFormat,
        PortableDocFormat,
        Excel,
        ExcelRecord,
        WordForWindows,
        RichText
    }

    /// <summary>Export settings; the program names it only for its toolbox bitmap.</summary>
    public class ExportOptions
    {
    }

    /// <summary>The request a cached report is built for.</summary>
    public class RequestContext
    {
    }
}

namespace CrystalDecisions.ReportSource
{
    using CrystalDecisions.Shared;

    /// <summary>A component that builds a report on request and says how long it may be cached.</summary>
    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }

    public static class CachedReportConstants
    {
        /// <summary>How long a cached report is kept when its component gives no other time.</summary>
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(6);
    }
}
