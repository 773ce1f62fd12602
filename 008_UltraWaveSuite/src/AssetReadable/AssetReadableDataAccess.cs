/*
 * Inserts one assetreadable row, linking an asset key, an optional location key and a tag guid,
 * and returns the new key. All values are formatted into the SQL text. The last-insert-id query is
 * appended, and the statement runs in its own transaction and connection. As with assets, only the
 * SQLite database type writes anything; otherwise the result is null.
 */
using System;

using UltraWave_Suite.Database;

namespace UltraWave_Suite.AssetReadable
{
    public class AssetReadableDataAccess : DataAccess
    {
        #region "public"
        #region "Save Assetlist"
        public int? SaveAssetReadable(AsssetReadable _assetReadable)
        {
            int? _key = null;
            System.Data.IDataReader _reader = null;
            System.Data.IDbTransaction _transaction = null;

            // Check which DatabaseType. Tornado340 or Session
            if (this._Database.DbType == DAShared.DbTypes.SQLite)
            {
                // Create sql statement
                string _sql = "insert into assetreadable (asset, location, tagid) values ({0}, {1}, '{2}');";

                // Prepare asset names
                string _asset = !_assetReadable.Asset.HasValue ? "null" : _assetReadable.Asset.ToString();
                // A missing key becomes the SQL keyword null. For example, Asset 12 with no
                // Location gives "values (12, null, '<tag>');".
                string _location = !_assetReadable.Location.HasValue ? "null" : _assetReadable.Location.ToString();
                
                // Complete the sql statement
                _sql = string.Format(_sql, _asset, _location, _assetReadable.TagId.ToString());

                // The appended query returns the new key as the first column of the first row read
                // below.
                _sql += _Database.LastInsertID("");


                // Create command
                System.Data.IDbCommand _command = _Database.GetCommand();
                _command.CommandText = _sql;
                _command.Connection = _Database.GetConnection();

                // Open connection
                _Database.OpenConnection();
                // The connection is opened before the transaction is requested, and the command
                // joins that transaction before running.
                _transaction = _Database.GetTransaction();
                _command.Transaction = _transaction;

                try
                {

                    _reader = _command.ExecuteReader();

                    // The key is left null if the reader returns no row.
                    if (_reader.Read())
                        _key = Convert.ToInt32(_reader[0].ToString());

                    _reader.Close();

                    _transaction.Commit();
                }
                catch (Exception ex)
                {
                    // The insert is rolled back and the failure is rethrown with its cause
                    // attached.
                    _transaction.Rollback();
                    throw new Exception("Error Occured while trying to save assetReadable into the Database", ex);
                }
                finally
                {
                    if (_reader != null)
                        _reader.Close();
                    if (_transaction != null)
                        _transaction.Dispose();
                    // The connection is always closed here, whatever the outcome.
                    _Database.CloseConnection();
                }

            }

            return _key;
        }
        #endregion
        #endregion
    }
}
