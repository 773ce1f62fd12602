/*
 * Inserts one asset row and returns its new key. It builds a SQL statement in which numeric keys
 * are formatted in directly and text values are bound as parameters. It appends the database's
 * last-insert-id query, then runs both inside one transaction on a connection it opens and closes
 * itself. When the database type is not SQLite, nothing is written and the result is null.
 */
using System;

using UltraWave_Suite.Database;

namespace UltraWave_Suite.Asset
{
    public class AssetDataAccess : DataAccess
    {
        #region "public"

        public int? SaveAsset(Asset _Asset)
        {
            int? _key = null;
            System.Data.IDataReader _reader = null;
            System.Data.IDbTransaction _transaction = null;

            // Check which DatabaseType. Tornado340 or Session
            if (this._Database.DbType == DAShared.DbTypes.SQLite)
            {
                // Create sql statement
                string _sql = "insert into asset (name, description, serialnumber, parent, assettype, assetmodel, sortorder) values (@name, @description, @serialnumber, {0}, {1}, {2}, {3});";
                
                // Prepare asset names
                string _name = _Asset.Name == null ? "null" : _Asset.Name;
                string _description = _Asset.Description == null ? "null" : _Asset.Description;
                string _serialnumber = _Asset.SerialNumber == null ? "null" : _Asset.SerialNumber;
                // Numeric keys go straight into the text. For example, ParentId 7, AssetType null,
                // AssetModel 3 and SortOrder 2 yield "values (@name, @description, @serialnumber,
                // 7, null, 3, 2);".
                string _parent = !_Asset.ParentId.HasValue ? "null" : Convert.ToString(_Asset.ParentId);
                string _assettype = !_Asset.AssetType.HasValue ? "null" : _Asset.AssetType.ToString();
                string _assetmodel = !_Asset.AssetModel.HasValue ? "null" : _Asset.AssetModel.ToString();
                // Complete the sql statement
                _sql = string.Format(_sql, _parent, _assettype, _assetmodel, _Asset.SortOrder);

                // The appended query makes the reader return the new row's key, so one
                // ExecuteReader both inserts the row and fetches its id.
                _sql += _Database.LastInsertID("");


                // Create command
                System.Data.IDbCommand _command = _Database.GetCommand();
                _command.CommandText = _sql;
                _command.Connection = _Database.GetConnection();
                AddParameter(_command, "@name", _name);
                AddParameter(_command, "@description", _description);
                AddParameter(_command, "@serialnumber", _serialnumber);

                // Open connection
                _Database.OpenConnection();
                // The transaction is requested only after the connection is open, and the command
                // is bound to it before execution.
                _transaction = _Database.GetTransaction();
                _command.Transaction = _transaction;

                try
                {
                   
                    _reader = _command.ExecuteReader();

                    // A key is set only if a row comes back. The value goes through its string
                    // form, so a non-numeric result throws and triggers the rollback below.
                    if (_reader.Read())
                        _key = Convert.ToInt32(_reader[0].ToString());

                    // The reader is closed before Commit so that the command has finished when the
                    // transaction commits.
                    _reader.Close();

                    _transaction.Commit();
                }
                catch (Exception ex)
                {
                    // The insert is rolled back, and the error is rethrown wrapped, with the
                    // original as its inner exception.
                    _transaction.Rollback();
                    throw new Exception("Error Occured while trying to save asset into the Database", ex);
                }
                finally
                {
                    if (_reader != null)
                        _reader.Close();
                    if (_transaction != null)
                        _transaction.Dispose();
                    // The connection is closed on both success and failure, so each call opens and
                    // closes its own connection.
                    _Database.CloseConnection();
                }

            }

            return _key;
        }
        #endregion

        #region "private"
        /// <summary>
        /// Adds one named parameter with the given value. Used only for the text fields, so their
        /// content is never formatted into the SQL.
        /// </summary>
        private static void AddParameter(System.Data.IDbCommand _command, string _parameterName, object _value)
        {
            System.Data.IDbDataParameter _parameter = _command.CreateParameter();
            _parameter.ParameterName = _parameterName;
            _parameter.Value = _value;
            _command.Parameters.Add(_parameter);
        }
        #endregion
    }
}
