using System;
using System.Data;

namespace UltraWave_Suite.DataReaderExtensions
{
    /// <summary>
    /// Extension for IDataRecord
	/// - Usefull for checking a column exists before getting its value
    /// </summary>
    public static class DataRecordExtensions
    {
        /// <summary>
        /// Compares names ignoring case with invariant culture, so "Value" matches "VALUE". Returns
        /// false when the record has no fields.
        /// </summary>
        public static bool HasColumn(this IDataRecord dr, string columnName)
        {
            for (int i = 0; i < dr.FieldCount; i++)
            {
                if (dr.GetName(i).Equals(columnName, StringComparison.InvariantCultureIgnoreCase))
                    return true;
            }
            return false;
        }
    }
}
