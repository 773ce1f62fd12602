/*
 * Describes one primary key, foreign key or unique constraint on a table and turns it into a
 * PostgreSQL ALTER TABLE statement. The constructors fill the fields from a constraint type
 * string, from an explicit type and column, or from foreign key details. SQLSyntax then builds the
 * command from those fields.
 */
using System;
using System.Linq;



namespace UltraWave_Suite.Database
{
    public class TableConstraint
    {
        #region Variables
        public string m_SchemaName;
        public string m_TableName;
        public string m_ConstraintName;
        public string m_ColumnName;
        public ConstraintType m_ConstraintType;
        public string m_ForeignTableName;
        public string m_ForeignColumnName;
        public bool m_IsMissing;
        #endregion

        #region Objects
        public enum ConstraintType { None, PrimaryKey, ForeignKey, UniqueKey };
        #endregion

        #region Constructors
        public TableConstraint(string schema, string table_name, string constraint_name, string constraint_type)
        {
            m_SchemaName = schema;
            m_TableName = table_name;
            m_ConstraintName = constraint_name;
            // Matched case-insensitively by substring, in this order: PRIMARY KEY gives
            // PrimaryKey, FOREIGN KEY gives ForeignKey, UNIQUE gives UniqueKey, anything else
            // None. This constructor leaves m_ColumnName null, so SQLSyntax throws until it is
            // set.
            if (constraint_type.ToUpper().Contains("PRIMARY"))
                m_ConstraintType = ConstraintType.PrimaryKey;
            else if (constraint_type.ToUpper().Contains("FOREIGN"))
                m_ConstraintType = ConstraintType.ForeignKey;
            else if (constraint_type.ToUpper().Contains("UNIQUE"))
                m_ConstraintType = ConstraintType.UniqueKey;
            else
                m_ConstraintType = ConstraintType.None;
        }

        public TableConstraint(string schema, string table_name, string constraint_name, ConstraintType constraint_type, string column_name)
        {
            m_SchemaName = schema;
            m_TableName = table_name;
            m_ConstraintName = constraint_name;
            m_ConstraintType = constraint_type;
            m_ColumnName = column_name;
        }

        public TableConstraint(string schema, string table_name, string constraint_name
                                , string column_name, string foreign_table_name
                                , string foreign_colum_name)
        {
            m_SchemaName = schema;
            m_TableName = table_name;
            m_ConstraintName = constraint_name;
            m_ColumnName = column_name;
            m_ForeignTableName = foreign_table_name;
            m_ForeignColumnName = foreign_colum_name;
            // Always a foreign key; the referenced table is placed in the same schema when the SQL
            // is built.
            m_ConstraintType = ConstraintType.ForeignKey;
        }

        public string SQLSyntax()
        {
            // Every kind needs schema, table, name and column; foreign keys also need the
            // referenced table and column.
            if (m_SchemaName == null || m_TableName == null || m_ConstraintName == null || m_ColumnName == null)
                throw new Exception("Table Constraint has null values");
            // Only the schema is quoted, so table, constraint and column names are used as
            // written. IF EXISTS turns the statement into a no-op when the table is absent.
            if (m_ConstraintType == ConstraintType.PrimaryKey)
                return String.Format("ALTER TABLE IF EXISTS \"{0}\".{1} ADD CONSTRAINT {2} PRIMARY KEY ({3});", m_SchemaName, m_TableName, m_ConstraintName, m_ColumnName);
            else if (m_ConstraintType == ConstraintType.ForeignKey)
            {
                if (m_ForeignTableName == null || m_ForeignColumnName == null)
                    throw new Exception("Table Constraint has null values");
                // ON DELETE CASCADE means deleting a referenced row also deletes the rows that
                // point to it.
                return String.Format("ALTER TABLE IF EXISTS \"{0}\".{1} ADD CONSTRAINT {2} FOREIGN KEY({3}) REFERENCES \"{0}\".{4}({5}) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE;"
                    , m_SchemaName, m_TableName, m_ConstraintName, m_ColumnName, m_ForeignTableName, m_ForeignColumnName);
            }
            else if (m_ConstraintType == ConstraintType.UniqueKey)
                return String.Format("ALTER TABLE IF EXISTS \"{0}\".{1} ADD CONSTRAINT {2} UNIQUE ({3});", m_SchemaName, m_TableName, m_ConstraintName, m_ColumnName);
            // Type None yields an empty string rather than an error.
            return String.Empty;
        }
        #endregion


    }
}
