/*
 * Stores and reads grease gun records in tbl_mast_greasegun, each with a short name, a display
 * order, an amount of grease per half stroke and a status. One script builder creates the table
 * and its id sequence. VersionUpdate runs two upgrade steps that check the live database and
 * return only the SQL still needed. The read and write methods use the inherited _Database helper
 * for commands, parameters and connections. The list readers choose which columns to select and to
 * read from the database type and the recorded SQLite version, and those two choices must agree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.GreaseGun
{
    /// <summary>
    /// Inherits ExecuteSQL, ExecuteReader, AttachAndExecuteSQL and the _Database helper from
    /// DataAccess. Every statement here targets tbl_mast_greasegun, and one also joins
    /// tbl_mast_categorydetail.
    /// </summary>
    public class GreaseGunDataAccess : DataAccess
    {
        #region SQL Statements

        /// <summary>
        /// Holds the last statement built by the preserveId overload of SaveGreaseGun. Each call to
        /// that method overwrites it, and no other method here reads it.
        /// </summary>
        private string _sSQL = String.Empty;

        #endregion

        /// <summary>
        /// Returns the script without running it. The two DROP statements come first, so running
        /// the script on a schema that already has the table discards its rows and restarts ids at
        /// 1. greasegun_name is varchar(5), so the database rejects names longer than five
        /// characters; the seeded names 'G001' and 'AUTO' fit. The status column is part of this
        /// script, so the status-column upgrade step finds it already present on tables created
        /// here.
        /// </summary>
        private string CreateGreaseGun()
        {
            string res = @"DROP TABLE IF EXISTS tbl_mast_greasegun;
                                DROP SEQUENCE IF EXISTS seq_greasegun;";

            // The sequence supplies greasegun_id through the column default, so inserts that leave
            // out the id get the next value. The preserveId overload of SaveGreaseGun writes the
            // id itself instead.
            res = res + @"CREATE SEQUENCE seq_greasegun   INCREMENT 1  MINVALUE 1  MAXVALUE 9223372036854775807  START 1  CACHE 1;
                                ALTER TABLE seq_greasegun OWNER TO postgres;
                                CREATE TABLE tbl_mast_greasegun (greasegun_id integer NOT NULL DEFAULT nextval('seq_greasegun'::regclass),  greasegun_name varchar(5) NOT NULL, greasegun_order integer, amount_of_grease_half_stroke float, greasegun_status integer, 
                                CONSTRAINT pk_greasegun PRIMARY KEY (greasegun_id))WITH (OIDS=FALSE); 
                                ALTER TABLE tbl_mast_greasegun OWNER TO postgres;";
            return res;
        }
        /// <summary>
        /// Reports one required constraint: the primary key pk_greasegun on greasegun_id in
        /// DAShared.CurrentSchema.
        /// </summary>
        public List<TableConstraint> GetAllMandatoryConstraints()
        {
            return new List<TableConstraint>
            {
                new TableConstraint(DAShared.CurrentSchema, "tbl_mast_greasegun", "pk_greasegun", TableConstraint.ConstraintType.PrimaryKey, "greasegun_id")
            };
        }
        /// <summary>
        /// Runs the full drop-and-create script through ExecuteSQL. It returns true on success and
        /// otherwise rethrows, so it never returns false.
        /// </summary>
        public bool CreateDatabaseObjects()
        {
            try
            {
                string mysql = CreateGreaseGun();
                ExecuteSQL(mysql);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        #region Version Update

        /// <summary>
        /// Builds the SQL for the table-creation upgrade step without running it; VersionUpdate
        /// executes what it returns. It looks in information_schema for the table in
        /// DAShared.SessionSchema and adds the creation script only when the table is absent. It
        /// also appends an insert of a 'G001' gun at order 0 whenever the sensor logic yields a
        /// non-null half-stroke amount, whether or not the table already existed.
        /// </summary>
        private string Apply_LubeExpert_Changes_2018January15()
        {

            IDataReader dr = null;
            try
            {
                string sSQL = String.Empty;
                bool bExist = false;

                dr = ExecuteReader("SELECT table_name FROM information_schema.tables where table_schema='" + DAShared.SessionSchema + "' and table_name='tbl_mast_greasegun';");
                if (dr.Read()) bExist = true;
                // The reader is closed here so the connection is free for later commands. The
                // finally block also closes it on paths where an exception skips this line.
                dr.Close();
                if (!bExist)
                {
                    sSQL += CreateGreaseGun();

                }
                var grm = Sensor.SensorBusinessLogic.AmountGreaseHalfStroke();
                // A null amount means no seed row is added, so a table created by this step stays
                // empty.
                if (grm != null)
                {
                    sSQL += "Insert into tbl_mast_greasegun (greasegun_name, greasegun_order, amount_of_grease_half_stroke) values ('G001', 0, " + grm + ");";

                }
                return sSQL;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dr?.Close();
            }
        }
        /// <summary>
        /// Builds the SQL for the status-column upgrade step. It adds greasegun_status with default
        /// 0 when information_schema shows the column missing. It then makes sure an 'AUTO' gun
        /// sits at order 0 with amount 1 and status 1. Both checks query the database before any of
        /// the returned SQL runs.
        /// </summary>
        private string Apply_LubeExpert_Changes_2019May7()
        {

            IDataReader dr = null;
            try
            {
                string sSQL = String.Empty;
                bool bExist = false;

                dr = ExecuteReader("SELECT column_name FROM information_schema.columns where table_name='tbl_mast_greasegun' and table_schema='" + DAShared.SessionSchema + "' and column_name='greasegun_status';");
                if (dr.Read()) bExist = true;
                dr.Close();
                if (!bExist)
                {
                    sSQL += "ALTER TABLE tbl_mast_greasegun ADD COLUMN greasegun_status integer DEFAULT 0;";

                }
                bExist = false;
                // This query selects only greasegun_id, so it works even though the status column
                // may not exist until the SQL built above runs. On this path the reader is closed
                // by the finally block.
                dr = ExecuteReader("SELECT greasegun_id FROM tbl_mast_greasegun WHERE greasegun_name='AUTO' AND greasegun_order=0;");
                if (dr.Read()) bExist = true;
                if (!bExist)
                {
                    // Every existing order moves up by one to free slot 0, and then AUTO is
                    // inserted there. For example, orders 0, 1, 2 become 1, 2, 3 and AUTO takes 0.
                    // The shift must stay ahead of the insert in the string.
                    sSQL += "UPDATE tbl_mast_greasegun SET greasegun_order = greasegun_order + 1;";
                    sSQL += "Insert into tbl_mast_greasegun (greasegun_name, greasegun_order, amount_of_grease_half_stroke, greasegun_status) values ('AUTO', 0, 1, 1);";

                }
                return sSQL;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dr?.Close();
            }
        }
        /// <summary>
        /// Sends the version being applied to the matching upgrade step, which returns only the SQL
        /// still needed. For any other version, or when a step has nothing left to do, the string
        /// stays empty: nothing runs and the method returns false. True means some SQL went through
        /// AttachAndExecuteSQL. Failures are rethrown as GARRALIAException with the original
        /// message and this method's location strings.
        /// </summary>
        public bool VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)
        {
            try
            {
                bool bRet = false;
                String sSQL = String.Empty;
                switch (CurrentVersion)
                {
                    case Base_Classes.BLShared.UASVersions.Apply_LubeExpert_Changes_2018January15:
                        sSQL = this.Apply_LubeExpert_Changes_2018January15();
                        break;
                    case Base_Classes.BLShared.UASVersions.Apply_LubeExpert_Changes_2019May7:
                        sSQL = this.Apply_LubeExpert_Changes_2019May7();
                        break;
                }
                if (sSQL != string.Empty)
                {
                    AttachAndExecuteSQL(sSQL);
                    bRet = true;
                }
                return bRet;
            }
            catch (Exception ex)
            {
                throw new GARRALIAException(ex.Message, "GreaseDataAccess", "VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)");
            }
        }
        #endregion

        #region GreaseGun

        /// <summary>
        /// Inserts a gun with named parameters. The same command also carries the LastInsertID
        /// fragment for seq_greasegun, so the first column of the first row read back holds the new
        /// id. On success that id is also stored in GreaseGunID. If no row comes back, the method
        /// returns null and leaves GreaseGunID unchanged. The connection is opened here and closed
        /// in finally.
        /// </summary>
        public int? SaveGreaseGun(GreaseGun greaseGun)
        {
            int? iRet = null;
            IDataReader _dr = null;
            IDbCommand dbCmd = _Database.GetCommand();
            dbCmd.CommandText =
                "Insert into tbl_mast_greasegun (greasegun_name, greasegun_order, amount_of_grease_half_stroke, greasegun_status) values (" +
                _Database.FormatParameterName("greasegun_name") + "," +
                _Database.FormatParameterName("greasegun_order") + "," +
                _Database.FormatParameterName("amount_of_grease_half_stroke") + "," +
                _Database.FormatParameterName("greasegun_status") + ");" +
                _Database.LastInsertID("seq_greasegun");
            dbCmd.Connection = _Database.GetConnection();
            _Database.OpenConnection();

            try
            {
                #region Parameters
                IDataParameter parName = _Database.GetParameter();
                parName.ParameterName = _Database.FormatParameterName("greasegun_name");
                parName.Value = greaseGun.GreaseGunName;

                IDataParameter parOrder = _Database.GetParameter();
                parOrder.ParameterName = _Database.FormatParameterName("greasegun_order");
                if (greaseGun.GreaseGunOrder == null)
                    greaseGun.GreaseGunOrder = GetNextGreaseGunOrderNumber();
                parOrder.Value = greaseGun.GreaseGunOrder;

                IDataParameter parQty = _Database.GetParameter();
                parQty.ParameterName = _Database.FormatParameterName("amount_of_grease_half_stroke");
                parQty.Value = greaseGun.AmountOfGreaseHalfStroke;

                IDataParameter parstatus = _Database.GetParameter();
                parstatus.ParameterName = _Database.FormatParameterName("greasegun_status");
                // The status is stored as the enum's integer value, which matches the integer
                // column and the cast used when reading it back.
                parstatus.Value = (int)greaseGun.GreaseGunStatus;

                dbCmd.Parameters.Add(parName);
                dbCmd.Parameters.Add(parOrder);
                dbCmd.Parameters.Add(parQty);
                dbCmd.Parameters.Add(parstatus);

                #endregion

                // ExecuteReader is used rather than a non-query call because the command ends with
                // the statement that returns the id.
                _dr = dbCmd.ExecuteReader();

                if (_dr.Read())
                {
                    iRet = Convert.ToInt32(_dr[0].ToString());

                }
                _dr.Close();
                if (iRet != null)
                {
                    greaseGun.GreaseGunID = iRet;
                }
                return iRet;
            }

            catch (Exception ex)
            {
                throw new Exception("Error Occured while trying to Save GreaseGun into the Database", ex);
            }
            finally
            {
                _dr?.Close();
                _Database.CloseConnection();
            }

        }

        /// <summary>
        /// Runs the same insert as the overload above, but inside the caller's transaction. It
        /// neither opens nor closes the connection; the caller manages it along with the
        /// transaction. Unlike that overload, it passes GreaseGunOrder through unchanged, null
        /// included. The returned id is stored on the object in the same way.
        /// </summary>
        public int? SaveGreaseGun(GreaseGun greaseGun, IDbTransaction Trans)
        {
            int? iRet = null;
            IDataReader _dr = null;
            IDbCommand dbCmd = _Database.GetCommand();
            dbCmd.CommandText =
                "Insert into tbl_mast_greasegun (greasegun_name, greasegun_order, amount_of_grease_half_stroke, greasegun_status) values (" +
                _Database.FormatParameterName("greasegun_name") + "," +
                _Database.FormatParameterName("greasegun_order") + "," +
                _Database.FormatParameterName("amount_of_grease_half_stroke") + "," +
                _Database.FormatParameterName("greasegun_status") + ");" +
                _Database.LastInsertID("");
            dbCmd.Connection = _Database.GetConnection();
            dbCmd.Transaction = Trans;

            try
            {
                #region Parameters
                IDataParameter parName = _Database.GetParameter();
                parName.ParameterName = _Database.FormatParameterName("greasegun_name");
                parName.Value = greaseGun.GreaseGunName;

                IDataParameter parOrder = _Database.GetParameter();
                parOrder.ParameterName = _Database.FormatParameterName("greasegun_order");
                parOrder.Value = greaseGun.GreaseGunOrder;

                IDataParameter parQty = _Database.GetParameter();
                parQty.ParameterName = _Database.FormatParameterName("amount_of_grease_half_stroke");
                parQty.Value = greaseGun.AmountOfGreaseHalfStroke;

                IDataParameter parstatus = _Database.GetParameter();
                parstatus.ParameterName = _Database.FormatParameterName("greasegun_status");
                parstatus.Value = (int)greaseGun.GreaseGunStatus;

                dbCmd.Parameters.Add(parName);
                dbCmd.Parameters.Add(parOrder);
                dbCmd.Parameters.Add(parQty);
                dbCmd.Parameters.Add(parstatus);

                #endregion

                _dr = dbCmd.ExecuteReader();

                if (_dr.Read())
                {
                    iRet = Convert.ToInt32(_dr[0].ToString());

                }
                _dr.Close();
                if (iRet != null)
                {
                    greaseGun.GreaseGunID = iRet;
                }
                return iRet;
            }

            catch (Exception ex)
            {
                throw new Exception("Error Occured while trying to Save GreaseGun into the Database", ex);
            }
            finally
            {
                _dr?.Close();
            }
        }

        /// <summary>
        /// Writes a gun with a literal SQL statement run by ExecuteSQL instead of bound parameters.
        /// With preserveId, the existing GreaseGunID is written too, which bypasses the column
        /// default, so the sequence is not advanced by such an insert. Returns true on success and
        /// rethrows failures, so it never returns false.
        /// </summary>
        public bool SaveGreaseGun(GreaseGun greaseGun, bool preserveId)
        {
            if (preserveId)
                _sSQL = string.Format(
                    "Insert into tbl_mast_greasegun (greasegun_id, greasegun_name, greasegun_order, amount_of_grease_half_stroke, greasegun_status) values ({0},'{1}', {2}, {3}, {4});",
                    greaseGun.GreaseGunID, greaseGun.GreaseGunName.Replace("'", "''"), greaseGun.GreaseGunOrder,
                    Convert.ToString(greaseGun.AmountOfGreaseHalfStroke, CultureInfo.InvariantCulture), greaseGun.GreaseGunStatus.GetHashCode());
            else
                _sSQL = string.Format(
                    "Insert into tbl_mast_greasegun (greasegun_name, greasegun_order, amount_of_grease_half_stroke, greasegun_status) values ('{0}', {1}, {2}, {3});",
                    greaseGun.GreaseGunName.Replace("'", "''"), greaseGun.GreaseGunOrder,
                    Convert.ToString(greaseGun.AmountOfGreaseHalfStroke, CultureInfo.InvariantCulture), greaseGun.GreaseGunStatus.GetHashCode());

            try
            {
                ExecuteSQL(_sSQL);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns true when at least one tbl_mast_categorydetail row points at this gun through
        /// greasegun_id, found with an inner join. A gun with no such rows, or an id not in the
        /// table, gives false.
        /// </summary>
        public bool IsGreaseGunReferenced(int greaseGunID)
        {
            bool blnRet = false;
            StringBuilder sQuery = new StringBuilder();
            IDataReader dr = null;

            sQuery.Append("select A.greasegun_id\r\n" +
                          "                         from tbl_mast_greasegun A\r\n" +
                          "                         INNER JOIN tbl_mast_categorydetail B ON A.greasegun_id = B.greasegun_id\r\n" +
                          "                         where A.greasegun_id = " + greaseGunID.ToString() + "; ");

            try
            {
                IDbCommand dbCmd = _Database.GetCommand();
                dbCmd.CommandText = sQuery.ToString();
                dbCmd.Connection = _Database.GetConnection();
                _Database.OpenConnection();
                dr = dbCmd.ExecuteReader();
                if (dr.Read()) blnRet = true;
                dr.Close();
                return blnRet;
            }

            catch (Exception ex)
            {
                throw new Exception("Error Occured while trying to Delete the Grease from the Database", ex);
            }
            finally
            {
                dr?.Close();
            }
        }

        /// <summary>
        /// Changes only amount_of_grease_half_stroke of the row whose id equals GreaseGunID; name,
        /// order and status stay as they are. The statement runs through ExecuteReader and the
        /// reader is closed at once. The result is true whenever no exception is raised, even when
        /// no row matched the id.
        /// </summary>
        public bool UpdateGreaseGunNbShot(GreaseGun _GreaseGun)
        {
            bool blnRet = false;
            StringBuilder sQuery = new StringBuilder();
            IDataReader dr = null;
            // Both values enter the statement as text, the amount in invariant culture format.
            sQuery.Append("update tbl_mast_greasegun set amount_of_grease_half_stroke = " +
                          Convert.ToString(_GreaseGun.AmountOfGreaseHalfStroke, CultureInfo.InvariantCulture) + " where greasegun_id = " +
                          _GreaseGun.GreaseGunID.ToString() + ";");

            try
            {
                IDbCommand dbCmd = _Database.GetCommand();
                dbCmd.CommandText = sQuery.ToString();
                dbCmd.Connection = _Database.GetConnection();
                _Database.OpenConnection();
                dr = dbCmd.ExecuteReader();
                dr.Close();
                blnRet = true;
                return blnRet;
            }

            catch (Exception ex)
            {
                throw new Exception("Error Occured while trying to update the GreaseGun Nb Shot from the Database", ex);
            }
            finally
            {
                dr?.Close();
            }
        }

        /// <summary>
        /// Rewrites the name, order and amount of one gun by id, but not its status. The name's
        /// quotes are doubled and the amount uses the invariant culture, as in the literal insert.
        /// True only means the statement ran: an id with no row changes nothing and still returns
        /// true.
        /// </summary>
        public bool UpdateGreaseGun(int greaseGunId, string greaseGunName, int greaseGunOrder, double amountOfGreaseHalfStroke)
        {
            bool blnRet = false;
            StringBuilder sQuery = new StringBuilder();
            IDataReader dr = null;

            sQuery.Append("update tbl_mast_greasegun set greasegun_name = '" + greaseGunName.Replace("'", "''") +
                          "', greasegun_order = " + greaseGunOrder.ToString() + ", amount_of_grease_half_stroke = " +
                          amountOfGreaseHalfStroke.ToString(CultureInfo.InvariantCulture) + " where greasegun_id = " + greaseGunId.ToString() + ";");

            try
            {
                IDbCommand dbCmd = _Database.GetCommand();
                dbCmd.CommandText = sQuery.ToString();
                dbCmd.Connection = _Database.GetConnection();
                _Database.OpenConnection();
                dr = dbCmd.ExecuteReader();
                dr.Close();
                blnRet = true;
                return blnRet;
            }

            catch (Exception ex)
            {
                throw new Exception("Error Occured while trying to update the GreaseGun from the Database", ex);
            }
            finally
            {
                dr?.Close();
            }
        }



        /// <summary>
        /// Deletes by id through AttachAndExecuteSQL and returns true unless that call throws. It
        /// does not call IsGreaseGunReferenced, so any check for category details pointing at the
        /// gun is up to the caller.
        /// </summary>
        public bool DeleteGreaseGun(int greaseGunID)
        {
            string sQuery = "Delete from tbl_mast_greasegun where greasegun_id=" + greaseGunID.ToString() + ";";
            try
            {
                AttachAndExecuteSQL(sQuery);
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("Error Occured while trying to Delete the GreaseGun from the Database", ex);
            }
        }

        /// <summary>
        /// Reads every gun, ordered by greasegun_order. On SQLite the status column is selected
        /// only when PcInformationFromDeviceDB.SQLiteVersion is above 13; other database types
        /// always select it.
        /// </summary>
        public List<GreaseGun> GetGreaseGunList()
        {
            List<GreaseGun> greaseGunlist = new List<GreaseGun>();
            StringBuilder sQuery = new StringBuilder();
            IDataReader dr = null;

            if (_Database.DbType == Database.DAShared.DbTypes.SQLite)
            {
                if (UltraWave_Suite.Base_Classes.BLShared.PcInformationFromDeviceDB.SQLiteVersion >
                    13) // NULLABLE SQLITE VERSION COMPARISON
                {
                    sQuery.Append("select greasegun_id, greasegun_name, greasegun_order, " +
                                  "amount_of_grease_half_stroke, greasegun_status from tbl_mast_greasegun order by greasegun_order;");
                }
                else
                {
                    sQuery.Append("select greasegun_id, greasegun_name, greasegun_order, amount_of_grease_half_stroke from tbl_mast_greasegun order by greasegun_order;");
                }
            }
            else
            {
                sQuery.Append("select greasegun_id, greasegun_name, greasegun_order, " +
                              "amount_of_grease_half_stroke, greasegun_status from tbl_mast_greasegun order by greasegun_order;");
            }

            try
            {
                IDbCommand dbCmd = _Database.GetCommand();
                dbCmd.CommandText = sQuery.ToString();
                dbCmd.Connection = _Database.GetConnection();
                _Database.OpenConnection();
                dr = dbCmd.ExecuteReader();
                while (dr.Read())
                {
                    // Id, order and amount are turned into strings before conversion. A NULL in
                    // any of them becomes an empty string, the conversion throws, and the read
                    // ends with the wrapped exception.
                    GreaseGun greaseGun = new GreaseGun
                    {
                        GreaseGunID = Convert.ToInt32(dr["greasegun_id"].ToString()),
                        GreaseGunOrder = Convert.ToInt32(dr["greasegun_order"].ToString()),
                        AmountOfGreaseHalfStroke = Convert.ToDouble(dr["amount_of_grease_half_stroke"].ToString())
                    };
                    // A NULL or empty name reads as an empty string, and then GreaseGunName keeps
                    // whatever the GreaseGun constructor set.
                    if (dr["greasegun_name"].ToString() != string.Empty)
                    {
                        greaseGun.GreaseGunName = dr["greasegun_name"].ToString();
                    }
                    // This is the same condition that chose the SELECT above, and the two must
                    // change together: reading greasegun_status from a query that did not select
                    // it throws. A NULL status becomes an empty string and maps to gsUser. For a
                    // database that is neither SQLite nor PostgreSQL, the column is selected but
                    // not read, so the status keeps the GreaseGun default.
                    if (_Database.DbType == Database.DAShared.DbTypes.PostGreSQL ||
                        (_Database.DbType == Database.DAShared.DbTypes.SQLite &&
                        UltraWave_Suite.Base_Classes.BLShared.PcInformationFromDeviceDB.SQLiteVersion > 13)) // NULLABLE SQLITE VERSION COMPARISON
                    {
                        if (dr["greasegun_status"].ToString() == string.Empty)
                            greaseGun.GreaseGunStatus = GreaseGun.GreaseGunStatusEnum.gsUser;
                        else
                            greaseGun.GreaseGunStatus = (GreaseGun.GreaseGunStatusEnum) Convert.ToInt32(dr["greasegun_status"].ToString());
                    }
                    greaseGunlist.Add(greaseGun);
                }
                dr.Close();
                return greaseGunlist;
            }

            catch (Exception ex)
            {
                throw new Exception("Error Occured while trying to get Grease gun list from the Database", ex);
            }

            finally
            {
                dr?.Close();
            }
        }

        /// <summary>
        /// Returns the gun with the given id, or null when no row matches. Unlike GetGreaseGunList,
        /// it always selects and reads greasegun_status, whatever the database type or SQLite
        /// version. A NULL status again maps to gsUser.
        /// </summary>
        public GreaseGun GetGreaseGun(int greaseGunID)
        {
            GreaseGun greaseGun = null;
            StringBuilder sQuery = new StringBuilder();
            IDataReader dr = null;

            sQuery.Append(
                "Select greasegun_id, greasegun_name, greasegun_order, amount_of_grease_half_stroke, greasegun_status from tbl_mast_greasegun where greasegun_id = " +
                greaseGunID.ToString() + ";");

            try
            {
                IDbCommand dbCmd = _Database.GetCommand();
                dbCmd.CommandText = sQuery.ToString();
                dbCmd.Connection = _Database.GetConnection();
                _Database.OpenConnection();
                dr = dbCmd.ExecuteReader();
                if (dr.Read())
                {
                    greaseGun = new GreaseGun
                    {
                        GreaseGunID = Convert.ToInt32(dr["greasegun_id"].ToString()),
                        GreaseGunOrder = Convert.ToInt32(dr["greasegun_order"].ToString()),
                        AmountOfGreaseHalfStroke = Convert.ToDouble(dr["amount_of_grease_half_stroke"].ToString())
                    };
                    if (dr["greasegun_name"].ToString() != string.Empty)
                    {
                        greaseGun.GreaseGunName = dr["greasegun_name"].ToString();
                    }
                    if (dr["greasegun_status"].ToString() == string.Empty)
                        greaseGun.GreaseGunStatus = GreaseGun.GreaseGunStatusEnum.gsUser;
                    else
                        greaseGun.GreaseGunStatus = (GreaseGun.GreaseGunStatusEnum)Convert.ToInt32(dr["greasegun_status"].ToString());
                }
                dr.Close();
                return greaseGun;
            }

            catch (Exception ex)
            {
                throw new Exception("Error Occured while trying to Read a Perticular grease gun from the Database", ex);
            }
            finally
            {
                dr?.Close();
            }


        }

        /// <summary>
        /// Returns true when any row's name matches the given text through LIKE with a bound
        /// parameter; a null name is bound as an empty string. LIKE treats % and _ as wildcards, so
        /// a name containing them can match other names: G_01 also matches G001. Without wildcards
        /// the test is an exact match, with case rules set by the database.
        /// </summary>
        public bool IsGreaseGunExist(string greaseGunName)
        {

            bool blnRet = false;
            StringBuilder sQuery = new StringBuilder();
            IDataReader dr = null;

            sQuery.Append("Select greasegun_id from tbl_mast_greasegun where greasegun_name like " + _Database.FormatParameterName("greasegun_name") + ";");

            try
            {
                IDbCommand dbCmd = _Database.GetCommand();
                dbCmd.CommandText = sQuery.ToString();
                dbCmd.Connection = _Database.GetConnection();

                IDataParameter parName = _Database.GetParameter();
                parName.ParameterName = _Database.FormatParameterName("greasegun_name");
                parName.Value = greaseGunName ?? string.Empty;
                dbCmd.Parameters.Add(parName);

                _Database.OpenConnection();
                dr = dbCmd.ExecuteReader();
                blnRet = dr.Read();
                dr.Close();
                return blnRet;
            }

            catch (Exception ex)
            {
                throw new Exception("Error Occured while trying to Check if  a Perticular grease already exist", ex);
            }
            finally
            {
                dr?.Close();
            }
        }

        /// <summary>
        /// Computes the next display order as the highest greasegun_order plus one, or 0 on an
        /// empty table. For example, orders 0, 1 and 4 give 5; gaps are not filled. Two callers
        /// that read the value before either inserts get the same number. The value is logged at
        /// verbose level, and errors are rethrown.
        /// </summary>
        public int GetNextGreaseGunOrderNumber()
        {
            StringBuilder sQuery = new StringBuilder();
            IDataReader dr = null;

            int iRet = 0;
            sQuery.Append(
                "select case when max(greasegun_order) is null then 0 else max(greasegun_order)+1 end as next_order from tbl_mast_greasegun;");

            try
            {

                IDbCommand dbCmd = _Database.GetCommand();
                dbCmd.CommandText = sQuery.ToString();
                dbCmd.Connection = _Database.GetConnection();
                _Database.OpenConnection();
                dr = dbCmd.ExecuteReader();
                if (dr.Read())
                {
                    iRet = Convert.ToInt32(dr["next_order"].ToString());
                }
                dr.Close();
                Log.Instance.LogMsg("retrieve next Grease gun order number ; next order no = " + iRet.ToString(), Log.Level.Verbose);
                return iRet;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                dr?.Close();
            }
        }
        /// <summary>
        /// Reads the gun list from the named schema rather than through the connection's default
        /// lookup. The schema name goes inside double quotes with any embedded double quote
        /// doubled, so my"s becomes "my""s", a single identifier. Status is always selected here,
        /// but it is read only under the same database-type and SQLite-version condition as the
        /// other list method.
        /// </summary>
        public List<GreaseGun> GetGreaseGunList(string schema_code)
        {
            var greaseGunlist = new List<GreaseGun>();
            IDataReader dr = null;

            try
            {
                IDbCommand dbCmd = _Database.GetCommand();
                dbCmd.CommandText = string.Format("select greasegun_id, greasegun_name, greasegun_order, amount_of_grease_half_stroke, greasegun_status from \"{0}\".tbl_mast_greasegun order by greasegun_order;", schema_code?.Replace("\"", "\"\""));
                dbCmd.Connection = _Database.GetConnection();
                _Database.OpenConnection();
                dr = dbCmd.ExecuteReader();
                while (dr.Read())
                {
                    GreaseGun greaseGun = new GreaseGun
                    {
                        GreaseGunID = Convert.ToInt32(dr["greasegun_id"].ToString()),
                        GreaseGunOrder = Convert.ToInt32(dr["greasegun_order"].ToString()),
                        AmountOfGreaseHalfStroke = Convert.ToDouble(dr["amount_of_grease_half_stroke"].ToString())
                    };
                    if (dr["greasegun_name"].ToString() != string.Empty)
                    {
                        greaseGun.GreaseGunName = dr["greasegun_name"].ToString();
                    }
                    // As in GetGreaseGunList, the status is read only for PostgreSQL or for SQLite
                    // versions above 13. A NULL status becomes gsUser, and any other database type
                    // keeps the GreaseGun default.
                    if (_Database.DbType == Database.DAShared.DbTypes.PostGreSQL ||
                        (_Database.DbType == Database.DAShared.DbTypes.SQLite &&
                        UltraWave_Suite.Base_Classes.BLShared.PcInformationFromDeviceDB.SQLiteVersion > 13))
                    {
                        if (dr["greasegun_status"].ToString() == string.Empty)
                            greaseGun.GreaseGunStatus = GreaseGun.GreaseGunStatusEnum.gsUser;
                        else
                            greaseGun.GreaseGunStatus = (GreaseGun.GreaseGunStatusEnum)Convert.ToInt32(dr["greasegun_status"].ToString());
                    }
                    greaseGunlist.Add(greaseGun);
                }
                dr.Close();
                return greaseGunlist;
            }

            catch (Exception ex)
            {
                throw new Exception("Error Occured while trying to get Grease gun list from the Database", ex);
            }
            finally
            {
                dr?.Close();
            }
        }
        #endregion

    }
}
