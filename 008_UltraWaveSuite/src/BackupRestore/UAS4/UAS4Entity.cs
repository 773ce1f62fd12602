/*
 * Base class with helpers that turn text into nullable numbers.
 */
namespace UltraWave_Suite.BackupRestore.UAS4
{
    public class UAS4Entity
    {
        protected int? ParseInt(string value)
        {
            // Text that is null, empty or not an integer yields null instead of throwing.
            if (int.TryParse(value, out int result))
                return result;
            return null;
        }

        protected double? ParseDouble(string value)
        {
            if (string.IsNullOrEmpty(value))
                return null;
            // Uses XML number format whatever the culture, so "1.5" always parses; malformed
            // non-empty text throws instead of returning null.
            return System.Xml.XmlConvert.ToDouble(value);
        }
    }
}
