/*
 * Builds one GDI+ pen for a given LineType and hands it out through DrawingPen. Every pen is red
 * with round dash caps and flat end caps. A switch on the line type then sets only the width and
 * the dash pattern. The private LineType property reads a field that the constructor's parameter
 * of the same name shadows.
 */
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;

namespace UltraWave_Suite.SystemConfig
{
    public class LineStyleMapper
    {
        /// <summary>
        /// Created once per mapper, so DrawingPen returns the same Pen object every time and any
        /// change a caller makes to it is seen by every other user of this mapper.
        /// </summary>
        private System.Drawing.Pen _Pen;
        private LineType _LineType;
        public LineStyleMapper(LineType _LineType)
        {
            // Colour is fixed here for every line type; the switch below varies only width and
            // dash pattern.
            _Pen = new System.Drawing.Pen(System.Drawing.Color.Red);
            // DashCap shapes the ends of each dash, while EndCap shapes only the two ends of the
            // whole line, which stop flat at the endpoints.
            _Pen.DashCap = System.Drawing.Drawing2D.DashCap.Round;
            _Pen.EndCap = System.Drawing.Drawing2D.LineCap.Flat;
            switch (_LineType)
            {
                // The first five cases all use width 2 and differ only in pattern: Solid, Dash,
                // Dot, DashDot and DashDotDot.
                case LineType.Black:
                    _Pen.Width = 2;
                    _Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
                case LineType.LongDash:
                    _Pen.Width = 2;
                    _Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    break;
                case LineType.ShortDash:
                    _Pen.Width = 2;
                    _Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    break;
                case LineType.MultipleDash:
                    _Pen.Width = 2;
                    _Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                    break;
                case LineType.MultipleDash1:
                    _Pen.Width = 2;
                    _Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                    break;
                // Black1 to Black6 are solid and step the width up by one from 3 to 8; for
                // example, Black4 gives width 6.
                case LineType.Black1:
                    _Pen.Width = 3;
                    _Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
                case LineType.Black2:
                    _Pen.Width = 4;
                    _Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
                case LineType.Black3:
                    _Pen.Width = 5;
                    _Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
                case LineType.Black4:
                    _Pen.Width = 6;
                    _Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
                case LineType.Black5:
                    _Pen.Width = 7;
                    _Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
                case LineType.Black6:
                    _Pen.Width = 8;
                    _Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
                // These four cases reuse the Dash, Dot, DashDot and DashDotDot patterns of the
                // thin styles, but at width 4.
                case LineType.BlackLongDash:
                    _Pen.Width = 4;
                    _Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    break;
                case LineType.BlackShortDash:
                    _Pen.Width = 4;
                    _Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    break;
                case LineType.BlackMultipleDash:
                    _Pen.Width = 4;
                    _Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                    break;
                case LineType.BlackMultipleDash7:
                    _Pen.Width = 4;
                    _Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                    break;
                // An unlisted value leaves the pen as the Pen(Color) constructor made it, width 1
                // and solid.
                default:
                    break;
            }
        }
        public System.Drawing.Pen DrawingPen
        {
            get { return _Pen; }
        }
        private LineType LineType
        {
            get { return _LineType; }
        }
    }
}
