/*
 * Holds display options for one trend graph series, defaulting to a visible, thick solid black
 * line with size-1 dot points.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Gigasoft.ProEssentials.Enums;

class StaticTrendGraphSettings
{
    public StaticTrendGraphSettings() { }
    internal bool            Show = true;
    internal Color           LineColor = Color.Black;
    internal bool            MaxY = false;
    /// <summary>
    /// Line and point styles are kept as ProEssentials enum names, not as enum values.
    /// </summary>
    internal String          LineType = Gigasoft.ProEssentials.Enums.LineType.ThickSolid.ToString();
    internal String            PointType = Gigasoft.ProEssentials.Enums.PointType.Dot.ToString();
    internal int              PointSize = 1;
    internal double          MaxYValue = -1;
}
