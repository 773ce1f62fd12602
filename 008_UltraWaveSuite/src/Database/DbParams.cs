using System;
using System.Data;

namespace UltraWave_Suite.Database
{
    /// <summary>
    /// Commands with bound parameters on the shared connection (and its live transaction), for
    /// the data-access classes: values go in as name/value pairs, never into the SQL text. Opening
    /// and executing hold DataAccess's lock, as its own commands do, so threads take turns.
    /// </summary>
    internal static class DbParams
    {
        /// <summary>The provider's spelling of a parameter name in SQL (e.g. @id).</summary>
        public static string P(this IDatabase db, string name)
        {
            return db.FormatParameterName(name);
        }

        public static IDbCommand Command(this IDatabase db, string sql, params object[] nameValues)
        {
            IDbCommand cmd = db.GetCommand();
            cmd.CommandText = sql;
            cmd.Connection = db.GetConnection();
            cmd.Transaction = db.CurrentTransaction;
            cmd.CommandTimeout = 0;
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                IDataParameter p = db.GetParameter();
                p.ParameterName = db.FormatParameterName((string)nameValues[i]);
                p.Value = nameValues[i + 1] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            db.OpenConnection();
            return cmd;
        }

        /// <summary>Runs a statement; returns the number of rows it touched.</summary>
        public static int Run(this IDatabase db, string sql, params object[] nameValues)
        {
            lock (DataAccess._LockObject)
            using (IDbCommand cmd = db.Command(sql, nameValues))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>The first column of the first row, or null.</summary>
        public static object Scalar(this IDatabase db, string sql, params object[] nameValues)
        {
            lock (DataAccess._LockObject)
            using (IDbCommand cmd = db.Command(sql, nameValues))
            {
                object value = cmd.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            }
        }

        /// <summary>A reader over the result; the caller closes it.</summary>
        public static IDataReader Reader(this IDatabase db, string sql, params object[] nameValues)
        {
            lock (DataAccess._LockObject)
            using (IDbCommand cmd = db.Command(sql, nameValues))
            {
                return cmd.ExecuteReader();
            }
        }

        public static int? ToInt(object value)
        {
            return value == null || value == DBNull.Value ? (int?)null : Convert.ToInt32(value);
        }

        public static double? ToDouble(object value)
        {
            return value == null || value == DBNull.Value ? (double?)null : Convert.ToDouble(value);
        }
    }
}
