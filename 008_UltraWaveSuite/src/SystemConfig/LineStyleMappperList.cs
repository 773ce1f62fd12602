/*
 * Fills a list with fifteen ready-made pen mappers, one for each LineType handled by the mapper's
 * switch. The order of the Add calls fixes each style's position in the list.
 */
using System.Collections.Generic;

using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;

namespace UltraWave_Suite.SystemConfig
{
    public class LineStyleMappperList : List<LineStyleMapper>
    {
        public LineStyleMappperList()
        {
            Add(new LineStyleMapper(LineType.Black));
            // ShortDash is added before LongDash, so index 1 holds the dotted pen and index 2 the
            // dashed one, unlike the mapper's switch order.
            Add(new LineStyleMapper(LineType.ShortDash));
            Add(new LineStyleMapper(LineType.LongDash));
            Add(new LineStyleMapper(LineType.MultipleDash));
            Add(new LineStyleMapper(LineType.MultipleDash1));
            Add(new LineStyleMapper(LineType.Black1));
            Add(new LineStyleMapper(LineType.Black2));
            Add(new LineStyleMapper(LineType.Black3));
            Add(new LineStyleMapper(LineType.Black4));
            Add(new LineStyleMapper(LineType.Black5));
            Add(new LineStyleMapper(LineType.Black6));
            Add(new LineStyleMapper(LineType.BlackLongDash));
            Add(new LineStyleMapper(LineType.BlackShortDash));
            Add(new LineStyleMapper(LineType.BlackMultipleDash));
            Add(new LineStyleMapper(LineType.BlackMultipleDash7));
        }
    }
}
