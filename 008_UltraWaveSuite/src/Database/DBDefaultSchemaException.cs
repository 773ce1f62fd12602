using System;

namespace UltraWave_Suite.Database
{
    /// <summary>
    /// Thrown when the settings name a default data folder (schema) that does not exist; it carries
    /// the name of that schema.
    /// </summary>
    public class DBDefaultSchemaException : Exception
    {
        public DBDefaultSchemaException(string ErrorMessage, string SchemaName)
            : base(ErrorMessage)
        {
            this.SchemaName = SchemaName;
        }

        public string SchemaName { get; private set; }
    }
}
