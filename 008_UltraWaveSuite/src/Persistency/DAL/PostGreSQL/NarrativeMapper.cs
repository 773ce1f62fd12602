/*
 * Maps Narrative objects to rows of a PostgreSQL table and back, keeping copies of active rows in
 * the inherited cacheList, keyed by the guid's string form. The parameterless Get reads every
 * active row, fills the cache and sets m_data_sync; after that, the filtered Get answers from the
 * cache and falls back to GetFromStorage only before that first full read or for inactive lookups.
 * Set inserts or updates and Remove deletes or deactivates, and each keeps the cache in step with
 * the row it wrote. Every storage read raises PersistenceFacade's CallDepth before it runs and
 * lowers it in a finally block, so the count stays balanced even when a read throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;
using UltraWave_Suite.Database;
using UltraWave_Suite.Persistency.Model;

namespace UltraWave_Suite.Persistency.DAL.PostGreSQL
{
    class NarrativeMapper : PersistenceLayerMapper
    {
        /// <summary>
        /// Builds the DataAccess used by every query here. If it fails, the failure is logged and
        /// rethrown with the original exception kept as the inner exception.
        /// </summary>
        public NarrativeMapper() 
        {
            try
            {
                m_dataAccess = new DataAccess();
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Fail to connect PostGreSQL database.", Log.Level.Error);
                throw new Exception("Can not connect to specified PostGreSQL Database.", ex);
            }
        }

        #region PUBLIC_PROP
        public static string className { get { return m_className; } }
        #endregion

        #region PUBLIC_METHODS
        /// <summary>
        /// Reads every row with active=true and returns a new Narrative for each. A copy of each
        /// row is also added to cacheList, but only when its guid key is not already there, so
        /// existing cache entries are not replaced. Any failure is logged and rethrown as a new
        /// Exception whose message holds the original's text.
        /// </summary>
        public override List<object> Get()
        {
            List<object> retList = new List<object>();
            IDataReader iReader = null;
            Narrative myObject = null;

            PersistenceFacade.GetInstance.CallDepth++;
            string retStr = String.Format("select * from {0} where active=true;", m_tableName);
            try
            {
                iReader = m_dataAccess.ExecuteReader(retStr, true);
                while (iReader.Read())
                {
                    myObject = new Narrative();

                    // Each column is converted through its string form, so a database NULL in
                    // nar_id, nar_order or nar_number fails the conversion and ends the whole read
                    // through the catch below.
                    myObject.m_id = (Int32?)Convert.ToInt32(iReader["nar_id"].ToString());
                    myObject.m_message = iReader["nar_message"].ToString();

                    myObject.m_guid = new Guid(iReader["uid"].ToString());
                    // The boolean column is turned into a number and back: true gives 1 and then
                    // true, false gives 0 and then false.
                    myObject.m_isActive = (Boolean?)Convert.ToBoolean(Convert.ToInt32(iReader["active"]));  // For update in case of delete

                    myObject.m_order = (Int32?)Convert.ToInt32(iReader["nar_order"].ToString());
                    myObject.m_number = (Int32?)Convert.ToInt32(iReader["nar_number"].ToString());

                    retList.Add(myObject);

                    // Backup value into cache list
                    if (!cacheList.ContainsKey(myObject.m_guid.ToString()))
                        cacheList.Add(myObject.m_guid.ToString(), new Narrative(myObject));
                }
                iReader.Close();
                // This flag switches the filtered Get to serve reads from cacheList from now on.
                m_data_sync = true;

                // The check runs after the rows are read and cached, so if it throws, the cache
                // keeps what was added and m_data_sync stays set.
                if (PersistenceFacade.GetInstance.CallDepth < PersistenceFacade.GetInstance.LazynessLevel)
                {
                    // Additional information regarding the object
                    throw new Exception("Get Narrative with lazyness level >0 is not implemented.");
                }
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error during execution of GetFromStorage: " + ex, Log.Level.Error);
                throw new Exception("Error during execution of GetFromStorage: " + ex);
            }
            finally
            {
                if (iReader != null) iReader.Close();
                PersistenceFacade.GetInstance.CallDepth--;
            }

            return retList;
        }

        public override List<object> Get(object entity)
        {
            return (this.Get(entity, null));
        }

        public override List<object> Get(object entity, object filterObj)
        {
            // A null filter goes on to the three-argument overload with both filters null; any
            // non-null filter throws.
            if (filterObj == null) return (this.Get(entity, null, null));
            else
                throw new NotImplementedException("Get based on filter objects not implemented.");
        }

        /// <summary>
        /// Accepts a null entity, which means no filter, or a Narrative whose set fields act as
        /// filters. Any other type, or any non-null filter object, throws.
        /// </summary>
        public override List<object> Get(object entity, object filterObj1, object filterObj2)
        {
            Narrative myObject = null;
            if (entity != null)
            {
                myObject = entity as Narrative;
                if (myObject == null)
                    throw new Exception("Passed entity object is not of Narrative type");
            }

            if (filterObj1 != null)
                throw new NotImplementedException("Get based on filter objects not implemented.");

            if (filterObj2 != null)
                throw new NotImplementedException("Get based on filter objects not implemented.");

            // Once the full table has been read, m_data_sync is set and every filtered Get is
            // served from cacheList only, except one for inactive rows: the full read and Remove
            // keep only active rows in the cache, so those are read from the database.
            if (m_data_sync && !(myObject != null && myObject.m_isActive == false))
            {
                // Read from cache
                var dataCacheList = from myCacheItem in cacheList.Values select myCacheItem;

                // Optional filter
                if (myObject != null)
                {
                    // Each field that is set adds one more Where, so all given fields must match.
                    // For example, an entity with m_id 5, an empty guid, a null message and a null
                    // m_isActive keeps only cached items whose m_id is 5.
                    if (myObject.m_guid != Guid.Empty)
                        dataCacheList = dataCacheList.Where(myCacheItem => ((Narrative)myCacheItem).m_guid == myObject.m_guid);

                    if (myObject.m_id.HasValue)
                        dataCacheList = dataCacheList.Where(myCacheItem => ((Narrative)myCacheItem).m_id == myObject.m_id);

                    if (myObject.m_message != null && myObject.m_message != String.Empty)
                        dataCacheList = dataCacheList.Where(myCacheItem => ((Narrative)myCacheItem).m_message == myObject.m_message);

                    // A null m_isActive adds no condition here, so every cached item can pass.
                    if (myObject.m_isActive.HasValue)
                        dataCacheList = dataCacheList.Where(myCacheItem => ((Narrative)myCacheItem).m_isActive == myObject.m_isActive);
                }

                List<object> rList = new List<object>();
                // Copies are returned, so callers who change the results do not change the cached
                // entries.
                foreach (Narrative myRecord in dataCacheList)
                    rList.Add(new Narrative(myRecord));  // Create missing copy to return

                return rList;
            }
            else
            {
                return (this.GetFromStorage(entity, filterObj1, filterObj2));
            }
        }

        /// <summary>
        /// Builds a select from the fields set on the entity and joins them with "where" for the
        /// first and "and" for the rest. When m_isActive is null, or no entity is given, the query
        /// adds active=true. Matching active rows are cached, but m_data_sync is not set here.
        /// </summary>
        private List<object> GetFromStorage(object entity, object filterObj1, object filterObj2)
        {
            List<object> retList = new List<object>();
            IDataReader iReader = null;
            bool addWhere = false;
            PersistenceFacade.GetInstance.CallDepth++;

            Narrative myObject = null;
            if (entity != null)
            {
                myObject = entity as Narrative;
                if (myObject == null)
                    throw new Exception("Passed entity object is not of Narrative type");
            }

            if (filterObj1 != null)
                throw new NotImplementedException("Get based on filter objects not implemented.");

            if (filterObj2 != null)
                throw new NotImplementedException("Get based on filter objects not implemented.");

            string retStr = String.Format("select * from {0} ", m_tableName);

            if (myObject != null)
            {
                if (myObject.m_id != null)
                {
                    if (!addWhere)
                        retStr += String.Format("where ");
                    else
                        retStr += String.Format("and ");
                    // For example, m_id 3 with message a'b and nothing else set gives: select *
                    // from tbl_mast_event_narratives where nar_id='3' and nar_message='a''b' and
                    // active=true.
                    retStr += String.Format("nar_id='{0}' ", myObject.m_id);
                    addWhere = true;
                }
                if (myObject.m_message != null && myObject.m_message != String.Empty )
                {
                    if (!addWhere)
                        retStr += String.Format("where ");
                    else
                        retStr += String.Format("and ");
                    // Each single quote in the message is doubled, which is how a quote is written
                    // inside a SQL string literal.
                    retStr += String.Format("nar_message='{0}' ", myObject.m_message.Replace("'", "''"));
                    addWhere = true;
                }
                if (myObject.m_guid != Guid.Empty)
                {
                    if (!addWhere)
                        retStr += String.Format("where ");
                    else
                        retStr += String.Format("and ");
                    retStr += String.Format("uid='{0}' ", myObject.m_guid);
                    addWhere = true;
                }

                if (myObject.m_isActive != null)
                {
                    if (!addWhere)
                        retStr += String.Format("where ");
                    else
                        retStr += String.Format("and ");
                    // The boolean is written as True or False. PostgreSQL reads these keywords
                    // without regard to case.
                    retStr += String.Format("active={0} ", myObject.m_isActive);
                    addWhere = true;
                }
                else
                {
                    if (!addWhere)
                        retStr += String.Format("where ");
                    else
                        retStr += String.Format("and ");
                    retStr += String.Format("active=true ");
                    addWhere = true;
                }


            }
            else
            {
                if (!addWhere)
                    retStr += String.Format("where ");
                else
                    retStr += String.Format("and ");
                retStr += String.Format("active=true ");
                addWhere = true;
            }

            try
            {
                iReader = m_dataAccess.ExecuteReader(retStr, true);
                while (iReader.Read())
                {
                    // myObject is reused for each row from here on. The entity it held is no
                    // longer needed, because the query is already built.
                    myObject = new Narrative();

                    myObject.m_id = (Int32?)Convert.ToInt32(iReader["nar_id"].ToString());
                    myObject.m_message = iReader["nar_message"].ToString();

                    myObject.m_guid = new Guid(iReader["uid"].ToString());

                    myObject.m_isActive = (Boolean?)Convert.ToBoolean(Convert.ToInt32(iReader["active"]));  // For update in case of delete

                    myObject.m_order = (Int32?)Convert.ToInt32(iReader["nar_order"].ToString());
                    myObject.m_number = (Int32?)Convert.ToInt32(iReader["nar_number"].ToString());

                    retList.Add(myObject);

                    // Backup value into cache list (active rows only, as the full read keeps it)
                    if (myObject.m_isActive == true && !cacheList.ContainsKey(myObject.m_guid.ToString()))
                        cacheList.Add(myObject.m_guid.ToString(), new Narrative(myObject));
                }
                iReader.Close();

                if (PersistenceFacade.GetInstance.CallDepth < PersistenceFacade.GetInstance.LazynessLevel)
                {
                    // Additional information regarding the object
                    throw new Exception("Get Narrative with lazyness level >0 is not implemented.");
                }
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error during execution of GetFromStorage: " + ex, Log.Level.Error);
                throw new Exception("Error during execution of GetFromStorage: " + ex);
            }
            finally
            {
                if (iReader != null) iReader.Close();
                PersistenceFacade.GetInstance.CallDepth--;
            }

            return retList;
        }

        /// <summary>
        /// Returns true when at least one row has this uid, whatever its active value. Errors are
        /// rethrown without being logged.
        /// </summary>
        public override Boolean ExistInStorage(Guid uid)
        {
            IDataReader iReader = null;
            Boolean exist = false;

            PersistenceFacade.GetInstance.CallDepth++;
            string retStr = String.Format("select nar_id from {0} where uid='{1}';", m_tableName, uid);
            try
            {
                iReader = m_dataAccess.ExecuteReader(retStr, true);
                exist = iReader.Read();
                iReader.Close();

                if (PersistenceFacade.GetInstance.CallDepth < PersistenceFacade.GetInstance.LazynessLevel)
                {
                    throw new Exception("Get TreeNode with lazyness level >0 is not implemented.");
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error during execution of ExistInStorage: " + ex);
            }
            finally
            {
                if (iReader != null) iReader.Close();
                PersistenceFacade.GetInstance.CallDepth--;
            }

            return exist;
        }

        /// <summary>
        /// Reads the row with this uid, whatever its active value, and returns null when there is
        /// none. If several rows match, myObject holds the last one read.
        /// </summary>
        public override Object GetFromStorage(Guid guid)
        {
            IDataReader iReader = null;
            Narrative myObject = null; Int32 recCount = 0;

            PersistenceFacade.GetInstance.CallDepth++;
            string retStr = String.Format("select * from {0} where uid='{1}';", m_tableName, guid);
            try
            {
                iReader = m_dataAccess.ExecuteReader(retStr, true);
                while (iReader.Read())
                {
                    myObject = new Narrative();

                    myObject.m_id = (Int32?)Convert.ToInt32(iReader["nar_id"].ToString());
                    myObject.m_message = iReader["nar_message"].ToString();

                    myObject.m_guid = new Guid(iReader["uid"].ToString());
                    myObject.m_isActive = (Boolean?)Convert.ToBoolean(Convert.ToInt32(iReader["active"]));  // For update in case of delete

                    myObject.m_order = (Int32?)Convert.ToInt32(iReader["nar_order"].ToString());
                    myObject.m_number = (Int32?)Convert.ToInt32(iReader["nar_number"].ToString());

                    recCount++;
                }
                iReader.Close();

                if (PersistenceFacade.GetInstance.CallDepth < PersistenceFacade.GetInstance.LazynessLevel)
                {
                    // Additional information regarding the object
                    throw new Exception("Get Narrative with lazyness level >0 is not implemented.");
                }
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg("Error during execution of GetFromStorage: " + ex, Log.Level.Error);
                throw new Exception("Error during execution of GetFromStorage: " + ex);
            }
            finally
            {
                if (iReader != null) iReader.Close();
                PersistenceFacade.GetInstance.CallDepth--;
            }

            // This check runs after the finally block has closed the reader and lowered CallDepth.
            if (recCount > 1)
            {
                Log.Instance.LogMsg(String.Format("Record with GUID {0} was not unique!", myObject.m_guid), Log.Level.Error);
                throw new Exception(String.Format("Record with GUID {0} was not unique!", myObject.m_guid));
            }

            // Backup value into cache list
            if (myObject != null)
                cacheList[myObject.m_guid.ToString()] = new Narrative(myObject);

            return myObject;
        }

        /// <summary>
        /// Sets m_isActive to true before writing, so saving an object also reactivates a
        /// soft-deleted row. An empty guid means a new row to insert; any other guid updates the
        /// row with that uid. A null m_message throws on Replace, and that exception is rethrown
        /// with the query text.
        /// </summary>
        public override void Set(object obj)
        {
            Narrative myObject = obj as Narrative;
            if (myObject == null)
                throw new Exception("Passed object is not of Narrative type");

            string myQuery = null;
            myObject.m_isActive = true;

            if (myObject.m_guid == Guid.Empty)
            {
                myObject.m_guid = Guid.NewGuid();

                try
                {
                    myQuery = "insert into {0} ( nar_message, uid, active, nar_order, nar_number, nar_is_device_message) values ('{1}','{2}',{3}, {4}, {5},{6});";
                    // A boxed null Nullable<int> is null, so the ?? writes the literal NULL. For
                    // example, a null m_order and an m_number of 4 give "NULL, 4" in the values
                    // list.
                    myQuery = String.Format(myQuery, m_tableName, myObject.m_message.Replace("'", "''"), myObject.m_guid, myObject.m_isActive, (object)myObject.m_order ?? "NULL", (object)myObject.m_number ?? "NULL", myObject.m_is_device_message);
                    m_dataAccess.ExecuteNonQuery(myQuery, false);

                    // Get inserted record
                    Narrative myRec = (Narrative)this.Get(myObject.m_guid);
                    myObject.m_id = myRec.m_id;

                    // Backup value into cache list
                    if (cacheList.ContainsKey(myRec.m_guid.ToString()))
                        cacheList[myRec.m_guid.ToString()] = new Narrative(myRec);
                    else
                        cacheList.Add(myRec.m_guid.ToString(), new Narrative(myRec));
                }
                catch (Exception ex)
                {
                    throw new Exception(String.Format("Exception during query {0}: {1}", myQuery, ex.Message));
                }             
            }
            else
            {
                try
                {
                    // Only nar_message and active are written here. Changes to nar_order,
                    // nar_number and nar_is_device_message are not stored by an update.
                    myQuery = "update {0} set nar_message='{1}', active={2} where uid='{3}';";
                    myQuery = String.Format(myQuery, m_tableName, myObject.m_message.Replace("'", "''"), myObject.m_isActive, myObject.m_guid);
                    m_dataAccess.ExecuteNonQuery(myQuery, false);

                    // Backup value into cache list
                    if (cacheList.ContainsKey(myObject.m_guid.ToString()))
                        cacheList[myObject.m_guid.ToString()] = new Narrative(myObject);
                    else
                        cacheList.Add(myObject.m_guid.ToString(), new Narrative(myObject));
                }
                catch (Exception ex)
                {
                    throw new Exception(String.Format("Exception during query {0}: {1}", myQuery, ex.Message));
                }
            }

        }

        /// <summary>
        /// Checks the type first, then passes on to the filtered overload with a null filter.
        /// </summary>
        public override void Remove(object obj, bool isRealDelete)
        {
            if (!(obj is Narrative))
                throw new Exception("Passed object is not of Narrative type");

            this.Remove(obj, null, isRealDelete);
        }

        /// <summary>
        /// When isRealDelete is true, the row is deleted; otherwise it is kept with active=false.
        /// In both cases its cache entry is dropped, so the cache holds only active rows.
        /// </summary>
        public override void Remove(object obj, object objFilter, bool isRealDelete)
        {
            Narrative myObject = obj as Narrative;
            if (myObject == null)
                throw new Exception("Passed object is not of Narrative type");

            if (objFilter != null)
                throw new NotImplementedException("Remove based on filter objects not implemented.");

            string myQuery = null;
            if (isRealDelete)
            {
                try
                {
                    myQuery = String.Format("delete from {0} where uid ='{1}'", m_tableName, myObject.m_guid);
                    m_dataAccess.ExecuteNonQuery(myQuery, false);

                    // Remove value from cache list
                    if (cacheList.ContainsKey(myObject.m_guid.ToString()))
                        cacheList.Remove(myObject.m_guid.ToString());
                }
                catch (Exception ex)
                {
                    throw new Exception(String.Format("Exception during query {0}: {1}", myQuery, ex.Message));
                }
            }
            else
            {
                try
                {
                    myQuery = String.Format("update {0} set active={1} where uid='{2}'", m_tableName, false, myObject.m_guid);
                    m_dataAccess.ExecuteNonQuery(myQuery, false);

                    // Remove value from cache list
                    if (cacheList.ContainsKey(myObject.m_guid.ToString()))
                        cacheList.Remove(myObject.m_guid.ToString());
                }
                catch (Exception ex)
                {
                    throw new Exception(String.Format("Exception during query {0}: {1}", myQuery, ex.Message));
                }
            }
        }


        /// <summary>
        /// A failure to drop is logged only as a warning, so a missing table does not stop
        /// creation. A failure to create is logged and rethrown.
        /// </summary>
        public override void RecreateTable()
        {
            try
            {
                DropTable();
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg(ex.Message, Log.Level.Warning);
            }

            try
            {
                CreateTable();
            }
            catch (Exception ex)
            {
                Log.Instance.LogMsg(ex.Message, Log.Level.Error);
                throw ex;
            }
        }

        /// <summary>
        /// Sends one batch of statements. The sequence is created before the table because the
        /// nar_id default calls nextval on it. Both objects are given to the postgres role, and the
        /// batch fails if the sequence or table already exists.
        /// </summary>
        public void CreateTable()
        {
            string createTable = null;
            try
            {
                createTable = String.Format("CREATE SEQUENCE {0} INCREMENT 1  MINVALUE 1  MAXVALUE 9223372036854775807  START 1  CACHE 1;ALTER TABLE {0} OWNER TO postgres;", m_sequenceName);
                createTable += String.Format("CREATE TABLE {0} (nar_id integer NOT NULL DEFAULT nextval('{1}'::regclass), ", m_tableName, m_sequenceName);
                // The created table has the nar_message column used by every read, filter, insert
                // and update here.
                createTable +=
                            "nar_message character varying(256) NOT NULL, \r\n" +
                            "uid uuid, \r\n" +
                            "active boolean DEFAULT true, \r\n" +
                            "nar_order integer, \r\n" +
                            "nar_number integer, \r\n" +
                            "nar_is_device_message boolean DEFAULT true, \r\n" +
                            "CONSTRAINT pk_mast_narratives PRIMARY KEY (nar_id))" +
                          "WITH (OIDS=FALSE);" +
                          String.Format("ALTER TABLE {0} OWNER TO postgres;", m_tableName);

                m_dataAccess.ExecuteNonQuery(createTable, false);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Exception during query {0}: {1}", createTable, ex.Message));
            }
        }

        /// <summary>
        /// The table is dropped before the sequence because the nar_id default depends on the
        /// sequence, and PostgreSQL refuses to drop a sequence that is still in use without
        /// CASCADE. IF EXISTS turns each drop into a no-op when the object is missing.
        /// </summary>
        public void DropTable()
        {
            string dropTable = null;
            try
            {
                dropTable = String.Format("DROP TABLE IF EXISTS {0};", m_tableName);
                dropTable += String.Format("DROP SEQUENCE IF EXISTS {0};", m_sequenceName);

                m_dataAccess.ExecuteNonQuery(dropTable, false);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Exception during remove of table {0}: {1}", dropTable, ex.Message));
            }
        }
        #endregion 

        #region PRIVATE_MEMBERS
        /// <summary>
        /// Assigned once in the constructor and used for every query and command in this mapper.
        /// </summary>
        private DataAccess m_dataAccess;
        /// <summary>
        /// Exposed through the static className property.
        /// </summary>
        private static String m_className = "Narrative";
        private String m_tableName = "tbl_mast_event_narratives";
        private String m_sequenceName = "seq_narav_id";
        #endregion
    }
}
