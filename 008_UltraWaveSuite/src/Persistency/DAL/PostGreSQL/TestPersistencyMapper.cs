/*
 * Maps the test type TestPersistency to tbl_test_persistency: three nullable value columns under a
 * test_id key, and a Copy that takes over guid, active flag and the three values field by field.
 */
using UltraWave_Suite.Persistency.Model;

namespace UltraWave_Suite.Persistency.DAL.PostGreSQL
{
    /// <summary>
    /// The persistence layer's own test type: one integer, one float and one string.
    /// </summary>
    class TestPersistencyMapper : ColumnMapper<TestPersistency>
    {
        /// <summary>
        /// The key's Get always returns null and its Set discards the value, so test_id is never
        /// read from or written into a TestPersistency.
        /// </summary>
        private static readonly Column m_key = new Column { Name = "test_id", Filter = false, Get = t => null, Set = (t, v) => { } };
        /// <summary>
        /// A non-null some_float goes through Convert.ToSingle, so a double 1.5 read from the
        /// database becomes 1.5f; NULL stays null.
        /// </summary>
        private static readonly Column[] m_columns =
        {
            new Column { Name = "some_integer", SqlType = "integer", Get = t => t.m_someInteger, Set = (t, v) => t.m_someInteger = ToInt(v) },
            new Column { Name = "some_float", SqlType = "real", Get = t => t.m_someFloat, Set = (t, v) => t.m_someFloat = v == null ? (float?)null : System.Convert.ToSingle(v) },
            new Column { Name = "some_string", SqlType = "character varying(256)", Get = t => t.m_someString, Set = (t, v) => t.m_someString = v == null ? null : v.ToString() },
        };

        protected override string TableName { get { return "tbl_test_persistency"; } }
        protected override string SequenceName { get { return "seq_test_persistency"; } }
        protected override Column Key { get { return m_key; } }
        protected override Column[] Columns { get { return m_columns; } }

        protected override TestPersistency Copy(TestPersistency item)
        {
            return new TestPersistency { m_guid = item.m_guid, m_isActive = item.m_isActive, m_someInteger = item.m_someInteger, m_someFloat = item.m_someFloat, m_someString = item.m_someString };
        }
    }
}
