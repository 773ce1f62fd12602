/*
 * Minimal model with one nullable integer, float and string on top of DatabaseItem. Its className
 * equals the Type.Name key under which the PostgreSQL layer registers its mapper.
 */
using System;

namespace UltraWave_Suite.Persistency.Model
{
    public class TestPersistency : DatabaseItem
    {
        public int? m_someInteger { get; set; } 
        public float? m_someFloat { get; set; } 
        public string m_someString { get; set; } 

        #region Converter
        public static string className
        {
            get { return "TestPersistency"; }
        }
        #endregion

        #region ToString
        public override string ToString()
        {
            return String.Format("someInteger {0}, someFloat {1}, someString {2}, {3}", m_someInteger, m_someFloat, m_someString, base.ToString());
        }
        #endregion
    }
}
