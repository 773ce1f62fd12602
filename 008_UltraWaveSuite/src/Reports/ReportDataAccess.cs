/*
 * Creates, upgrades and uses the PostgreSQL tables that hold report data: per-measurement report
 * pictures, one diagram picture per node, and per-node report settings, all keyed by node id. The
 * create path concatenates drop and create scripts and runs them in one call, and VersionUpdate
 * triggers it for one upgrade step. Each save first looks up an existing row id, then builds
 * either an INSERT that ends with the base class's last-insert-id query or an UPDATE of that id,
 * binds parameters, and reads the id back from the same reader. Enum types are stored as their
 * GetHashCode value, and reads cast or parse that number back. That round trip works only while
 * the hash code equals the enum's numeric value, as it does for int-backed enums.
 */
using static UltraWave_Suite.Reports.ReportBusinessLogic;
using SDTException = UltraWave_Suite.Base_Classes.SDTException;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;

using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.SystemImage;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.Reports
{
    /// <summary>
    /// Concrete data access class for Reports.
    /// </summary>
    public class ReportDataAccess:DataAccess
    {

        #region Create Tables

        /// <summary>
        /// Get the Create Query for Report Images
        /// </summary>
        /// <returns></returns>
        private string CreateReportImage()
        {
            // Drops both the current picture table and sequence and the older reportimages pair,
            // so the create script below always starts from an empty schema for pictures.
            string DropSQL = "DROP TABLE IF EXISTS tbl_mast_reportimages;\r\n                DROP SEQUENCE IF EXISTS seq_reportimages;\r\n                DROP TABLE IF EXISTS tbl_mast_reportpictures;\r\n                DROP SEQUENCE IF EXISTS seq_reportpictures;";

            // The sequence must exist before the table because img_id defaults to nextval on it.
            // The cascade rule on fk_nodes means deleting a node in tbl_mast_nodes also deletes
            // its report pictures. The primary key keeps the reportimages name even though the
            // table is reportpictures, and GetAllMandatoryConstraints repeats that name.
            string CreateSQL = "CREATE SEQUENCE seq_reportpictures INCREMENT 1  MINVALUE 1  MAXVALUE 9223372036854775807  START 1  CACHE 1;\r\n                ALTER TABLE seq_reportpictures OWNER TO postgres;\r\n                CREATE TABLE tbl_mast_reportpictures (img_id integer NOT NULL DEFAULT nextval('seq_reportpictures'::regclass), node_id integer NOT NULL, mes_id integer NOT NULL, datetime timestamp without time zone NOT NULL, img_type smallint NOT NULL, img_data bytea NOT NULL, \r\n                CONSTRAINT pk_reportimages PRIMARY KEY (img_id), \r\n                CONSTRAINT fk_nodes FOREIGN KEY (node_id) REFERENCES tbl_mast_nodes (node_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE)WITH (OIDS=FALSE);\r\n                ALTER TABLE tbl_mast_reportpictures OWNER TO postgres;";

            return DropSQL + CreateSQL;
        }

        /// <summary>
        /// Get the Create Query for Report Settings
        /// </summary>
        /// <returns></returns>
        private string CreateReportSettings()
        {
            // Drops the settings and node image tables with their sequences. Any settings or node
            // diagrams already stored are lost when this script runs.
            string DropSQL = "DROP TABLE IF EXISTS tbl_mast_reportsettings;\r\n                              DROP SEQUENCE IF EXISTS seq_reportsettings;\r\n                              DROP TABLE IF EXISTS tbl_mast_reportnodeimage;\r\n                              DROP SEQUENCE IF EXISTS seq_reportnodeimage;";

            // Neither table gets a primary key or unique constraint here. The one-row-per-node and
            // one-row-per-node-and-type rules rest only on the lookup-then-insert logic in
            // SaveNodeReportPicture and SaveSetting. Settings text is limited to 4096 characters
            // by the rep_data column.
            string CreateSQL = "CREATE SEQUENCE seq_reportsettings INCREMENT 1  MINVALUE 1  MAXVALUE 9223372036854775807  START 1  CACHE 1;\r\n                ALTER TABLE seq_reportsettings OWNER TO postgres;\r\n                CREATE TABLE tbl_mast_reportsettings (rep_id integer NOT NULL DEFAULT nextval('seq_reportsettings'::regclass), node_id integer NOT NULL, rep_type smallint NOT NULL, rep_data character varying(4096)) WITH (OIDS=FALSE);\r\n                ALTER TABLE tbl_mast_reportsettings OWNER TO postgres;\r\n                CREATE SEQUENCE seq_reportnodeimage INCREMENT 1  MINVALUE 1  MAXVALUE 9223372036854775807  START 1  CACHE 1;\r\n                ALTER TABLE seq_reportnodeimage OWNER TO postgres;\r\n                CREATE TABLE tbl_mast_reportnodeimage (img_id integer NOT NULL DEFAULT nextval('seq_reportnodeimage'::regclass), node_id integer NOT NULL, img_data bytea NOT NULL) WITH (OIDS=FALSE);\r\n                ALTER TABLE tbl_mast_reportnodeimage OWNER TO postgres;";

            return DropSQL + CreateSQL;
        }

        /// <summary>
        /// Get all Mandatory Constraints in the Report Database Frame Work
        /// </summary>
        /// <returns></returns>
        public List<TableConstraint> GetAllMandatoryConstraints()
        {
            // Lists only the two constraints created for tbl_mast_reportpictures. The names and
            // columns must match the CREATE script exactly, or a constraint check against this
            // list will not find them.
            List<TableConstraint> constraints =
                new List<TableConstraint>
                {
                    new TableConstraint(DAShared.CurrentSchema, "tbl_mast_reportpictures", "pk_reportimages", 
                                        TableConstraint.ConstraintType.PrimaryKey, "img_id"),
                    new TableConstraint(DAShared.CurrentSchema, "tbl_mast_reportpictures", "fk_nodes", 
                                        "node_id", 
                                        "tbl_mast_nodes", 
                                        "node_id")
                };

            return constraints;
        }

        /// <summary>
        /// Create all the tables needed for Reports
        /// </summary>
        /// <returns>True for success</returns>
        public bool CreateDatabaseObjects()
        {
            string query;

            try
            {
                // Picture tables come first and settings tables second; each script drops its own
                // objects before creating them, so running this on a populated database erases all
                // report data.
                query = this.CreateReportImage() +
                        this.CreateReportSettings();
                
                // The whole drop-and-create text goes to the database as one multi-statement
                // command.
                ExecuteSQL(query);
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Version Upgrade Related Functions

        /// <summary>
        /// Implements the Version Update function of base class DataAccess.
        /// This functionality is craeted to execute the version update related functionalities 
        /// of the individual DataAccess modules.
        /// </summary>
        /// <param name="CurrentVersion">The version for which this version-upgrade is tracking for. 
        /// Only the sub-classes tracking the appropriate versions can implement their version related upgrade logic.</param>
        /// <returns></returns>
        public bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            try
            {
                // Only the reporting-tables upgrade step creates these objects. Every other
                // version returns false without touching the database.
                if (CurrentVersion == BLShared.UASVersions.Add_Reporting_Tables_2021July)
                {
                    return CreateDatabaseObjects();
                }

                // False here means this module had nothing to do for the given version, not that
                // something failed.
                return false;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "ReportDataAccess", "VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)");
            }
        }

        #endregion

        #region Data Clean Up Functions

        /// <summary>
        /// Clean up Report related tables by removing all data.
        /// </summary>
        public void CleanReportTables()
        {
            try
            {
                // Empties only the picture table. Settings and node diagram tables keep their
                // rows.
                ExecuteNonQuery("DELETE FROM tbl_mast_reportpictures", false);
                // Restarting the sequence makes the next inserted picture get img_id 1 again. Any
                // error from either statement is ignored by the empty catch, so the caller is
                // never told whether the cleanup ran.
                this.ExecuteNonQuery("ALTER SEQUENCE seq_reportpictures RESTART WITH 1;", false);
            }
            catch
            {
            }
        }

        #endregion

        #region Report Images Functions

        /// <summary>
        /// Get the Image ID for the node_id, mes_id and imageType.
        /// Returns null when no record is found.
        /// </summary>
        /// <param name="node_id">Node Identifier</param>
        /// <param name="mes_id">Measurement Identifier</param>
        /// <param name="imageType">Type of Image</param>
        /// <returns>Image ID or null</returns>
        private int? GetId(int? node_id, int? mes_id, ReportImageTypes imageType)
        {
            int? imgId = null;
            IDataReader reader = null;

            try
            {
                // Convert.ToInt32 turns a null node or measurement id into 0, so a null looks up
                // rows with id 0 rather than failing.
                String sql = String.Format("SELECT img_id FROM tbl_mast_reportpictures WHERE node_id={0} AND mes_id={1} AND img_type={2};",
                    Convert.ToInt32(node_id), Convert.ToInt32(mes_id), imageType.GetHashCode());

                reader = this.ExecuteReader(sql);
                // Only the first matching row is used; if duplicates exist, which one is returned
                // depends on the database's row order.
                if (reader.Read())
                    imgId = Convert.ToInt32(reader[0].ToString());

                reader.Close();

                return imgId;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "ReportDataAccess", "GetId(int? node_id, int? mes_id, ReportBusinessLogic.ReportImageTypes imageType)");
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Remove Report Image
        /// </summary>
        /// <param name="node_id">Node Identifier</param>
        /// <param name="mes_id">Measurement Identifier</param>
        /// <param name="imageType">Type of Image</param>
        public void RemoveImage(int? node_id, int? mes_id, ReportImageTypes imageType)
        {
            try
            {
                IDbCommand cmd = this._Database.GetCommand();
                // Unlike the lookups, this delete binds its values as parameters; the names are
                // produced by FormatParameterName so they follow the provider's placeholder
                // syntax.
                cmd.CommandText = String.Format("DELETE FROM tbl_mast_reportpictures WHERE node_id={0} AND mes_id={1} AND img_type={2};",
                                    this._Database.FormatParameterName("node_id"), this._Database.FormatParameterName("mes_id"), this._Database.FormatParameterName("img_type"));

                IDataParameter paramNode = this._Database.GetParameter();
                paramNode.ParameterName = this._Database.FormatParameterName("node_id");
                // A null id becomes 0 here as well, so removing with a null node deletes rows
                // stored under node 0.
                paramNode.Value = Convert.ToInt32(node_id);
                cmd.Parameters.Add(paramNode);

                IDataParameter paramMeas = this._Database.GetParameter();
                paramMeas.ParameterName = this._Database.FormatParameterName("mes_id");
                paramMeas.Value = Convert.ToInt32(mes_id);
                cmd.Parameters.Add(paramMeas);

                IDataParameter paramImgType = this._Database.GetParameter();
                paramImgType.ParameterName = this._Database.FormatParameterName("img_type");
                // The type is matched by its hash code, the same number SaveImage writes into
                // img_type.
                paramImgType.Value = imageType.GetHashCode();
                cmd.Parameters.Add(paramImgType);

                // The command uses the shared connection from _Database, which is opened here and
                // always closed in the finally block, even when the delete fails.
                cmd.Connection = this._Database.GetConnection();

                this._Database.OpenConnection();
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "ReportDataAccess", "Error Occured while trying to Remove Report Image from the Database");
            }
            finally
            {
                this._Database.CloseConnection();
            }
        }

        /// <summary>
        /// Save Image for a Node
        /// </summary>
        /// <param name="node_id">Node Identifier</param>
        /// <param name="mes_id">Measurement Identifier</param>
        /// <param name="measDateTime">Tooltip date value. i.e. Measurement created date.</param>
        /// <param name="imageType">Type of Image</param>
        /// <param name="image">Image</param>
        /// <returns></returns>
        public int? SaveImage(int? node_id, int? mes_id, DateTime measDateTime, ReportImageTypes imageType, Image image)
        {
            // The lookup runs on its own reader before the save command is built, so it decides
            // between insert and update. Two callers saving the same node, measurement and type at
            // once can both see no row and both insert.
            int? imgId = GetId(node_id, mes_id, imageType);

            IDataReader reader = null;

            IDbCommand cmd = this._Database.GetCommand();

            // No existing row: a full insert of node, measurement, date, type and image, followed
            // by the provider's last-insert-id query so the new img_id can be read from the same
            // command.
            if (!imgId.HasValue)
            {
                // LastInsertID is given an empty string; its result is appended as a second
                // statement, and its single value is read after ExecuteReader below.
                cmd.CommandText = String.Format("INSERT INTO tbl_mast_reportpictures (node_id, mes_id, datetime, img_type, img_data) values ({0},{1},{2},{3},{4});{5}",
                        this._Database.FormatParameterName("node_id"), this._Database.FormatParameterName("mes_id"), this._Database.FormatParameterName("datetime"),
                        this._Database.FormatParameterName("img_type"), this._Database.FormatParameterName("img_data"),
                        this._Database.LastInsertID(String.Empty));
            }
            else
            {
                // Existing row: only the image bytes and the date are replaced, keyed by img_id.
                // The node, measurement and type stay as stored.
                cmd.CommandText = String.Format("UPDATE tbl_mast_reportpictures SET img_data={0}, datetime={1} WHERE img_id={2};",
                        this._Database.FormatParameterName("img_data"), this._Database.FormatParameterName("datetime"), this._Database.FormatParameterName("img_id"));
            }

            cmd.Connection = this._Database.GetConnection();

            this._Database.OpenConnection();

            try
            {
                // Which parameters are bound mirrors the branch chosen above; binding a name that
                // is not in the command text, or missing one that is, would make the statement
                // fail.
                if (!imgId.HasValue)
                {
                    IDataParameter paramNode = this._Database.GetParameter();
                    paramNode.ParameterName = this._Database.FormatParameterName("node_id"); ;
                    paramNode.Value = Convert.ToInt32(node_id);
                    cmd.Parameters.Add(paramNode);

                    IDataParameter paramMeas = this._Database.GetParameter();
                    paramMeas.ParameterName = this._Database.FormatParameterName("mes_id"); ;
                    paramMeas.Value = Convert.ToInt32(mes_id);
                    cmd.Parameters.Add(paramMeas);

                    IDataParameter paramImgType = this._Database.GetParameter();
                    paramImgType.ParameterName = this._Database.FormatParameterName("img_type"); ;
                    paramImgType.Value = imageType.GetHashCode();
                    cmd.Parameters.Add(paramImgType);
                }
                else
                {
                    // The update is keyed by the id from GetId, so it rewrites exactly the row
                    // that the lookup found.
                    IDataParameter paramImgId = this._Database.GetParameter();
                    paramImgId.ParameterName = this._Database.FormatParameterName("img_id"); ;
                    paramImgId.Value = Convert.ToInt32(imgId);
                    cmd.Parameters.Add(paramImgId);
                }

                IDataParameter paramDate = this._Database.GetParameter();
                paramDate.ParameterName = this._Database.FormatParameterName("datetime");
                // Formatting and reparsing drops fractional seconds. For example, 10:15:42.730 is
                // stored as 10:15:42. The reparse uses the current culture to read the month
                // abbreviation.
                paramDate.Value = DateTime.Parse(measDateTime.ToString("dd/MMM/yyyy HH:mm:ss"));
                cmd.Parameters.Add(paramDate);

                IDataParameter paramData = this._Database.GetParameter();
                paramData.ParameterName = this._Database.FormatParameterName("img_data");
                // Whatever the source format, the stored bytes are PNG, produced by GetBitmapData.
                paramData.Value = GetBitmapData(image);
                cmd.Parameters.Add(paramData);

                // ExecuteReader is used instead of ExecuteNonQuery so that the insert branch can
                // read back the id returned by the appended query.
                reader = cmd.ExecuteReader();

                // On update the id is already known and the reader is not read. On insert, the
                // first column of the first row is the new img_id; if no row comes back, null is
                // returned.
                if (!imgId.HasValue
                    && reader.Read())
                {
                    imgId = Convert.ToInt32(reader[0].ToString());
                }

                reader.Close();

                return imgId;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "ReportDataAccess", "Error Occured while trying to Save Report Image into the Database");
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                this._Database.CloseConnection();
            }
        }
        
        /// <summary>
        /// Check if the node has report image set
        /// </summary>
        /// <param name="node_id"></param>
        /// <param name="mes_id"></param>
        /// <param name="imageType"></param>
        /// <returns></returns>
        public bool HasReportGraph(int? node_id, int? mes_id, ReportImageTypes imageType)
        {
            bool hasGraph = false;
            IDataReader reader = null;

            // Convert.ToUInt32 maps a null id to 0 but throws an OverflowException for a negative
            // id.
            String sql = String.Format("SELECT COUNT(*) FROM tbl_mast_reportpictures WHERE node_id={0} AND mes_id={1} AND img_type={2};",
                                        Convert.ToUInt32(node_id), Convert.ToUInt32(mes_id), imageType.GetHashCode());

            try
            {
                reader = this.ExecuteReader(sql);

                // COUNT(*) always yields one row, so the result is true when at least one picture
                // matches node, measurement and type.
                if (reader.Read())
                    hasGraph = Convert.ToInt32(reader[0].ToString()) > 0;

                reader.Close();
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return hasGraph;

        }
     
        /// <summary>
        /// Get number of report graph image for a node
        /// </summary>
        /// <param name="node_id"></param>
        /// <returns></returns>
        public int GetNbReportGraph(int? node_id)
        {
            int NbGraph = 0;
            IDataReader reader = null;

            // Counts pictures of every type and measurement for the node.
            String sql = String.Format("SELECT COUNT(*) FROM tbl_mast_reportpictures WHERE node_id={0};",
                                       Convert.ToUInt32(node_id));

            try
            {
                reader = this.ExecuteReader(sql);

                if (reader.Read())
                    NbGraph = Convert.ToInt32(reader[0].ToString());

                reader.Close();
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return NbGraph;
        }

        /// <summary>
        /// Counts the node's pictures whose type is in the given set. The array must hold at least
        /// one type, because the list is written straight into IN (...).
        /// </summary>
        public int GetNbReportGraph(int? node_id, Enum[] imageTypes)
        {
            int NbGraph = 0;
            // Builds the comma-separated type list from each value's hash code. For example, two
            // types whose hash codes are 1 and 3 give "1,3".
            String typeList = String.Join(",", Array.ConvertAll(imageTypes, x => x.GetHashCode().ToString()));

            IDataReader reader = null;

            String sql = String.Format("SELECT COUNT(*) FROM tbl_mast_reportpictures WHERE node_id={0} AND img_type in ({1});",
                                       Convert.ToUInt32(node_id), typeList);

            try
            {
                reader = this.ExecuteReader(sql);

                if (reader.Read())
                    NbGraph = Convert.ToInt32(reader[0].ToString());

                reader.Close();
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return NbGraph;
        }

        /// <summary>
        /// Get Graph Images of a Node.
        /// </summary>
        /// <param name="node_id"></param>
        /// <returns></returns>
        public List<ReportImage> GetReportGraph(int? node_id)
        {
            List<ReportImage> reportImageData = new List<ReportImage>();
            IDataReader reader = null;

            // Rows come back sorted by img_type, so the returned list is grouped by picture type.
            // Order within one type is up to the database.
            String sql = String.Format("SELECT img_data, img_type, datetime FROM tbl_mast_reportpictures WHERE node_id={0} ORDER BY img_type;",
                                       Convert.ToUInt32(node_id));

            try
            {
                reader = this.ExecuteReader(sql);

                while(reader.Read())
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        ReportImage reportData = new ReportImage();
                        ImageConverter imgConvert = new ImageConverter();
                        // ImageConverter turns the stored PNG bytes back into an Image. The result
                        // is null if the converter returns something that is not an Image.
                        reportData.img_data = imgConvert.ConvertFrom((byte[])reader["img_data"]) as Image;
                        // The column is a smallint, read as Int16 and cast straight to the enum; a
                        // number with no named member still becomes an enum value.
                        reportData.img_type = (ReportImageTypes)Convert.ToInt16(reader["img_type"]);
                        // The timestamp goes through its string form and is parsed back with the
                        // current culture.
                        reportData.img_date = Convert.ToDateTime(reader["datetime"].ToString());

                        reportImageData.Add(reportData);
                    }
                }

                reader.Close();
            }
            catch (Exception ex)
            {
                // Any failure, including a bad image blob, ends the whole read; pictures read
                // before the failure are not returned.
                throw new Exception("Error Occured while trying to Read Report Node Graph", ex);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return reportImageData;
        }
        
        /// <summary>
        /// Convert Image to binary stream.
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        private byte[] GetBitmapData(Image image)
        {
            // Encodes the image as PNG into memory, rewinds to the start and copies the whole
            // stream into a byte array of exactly its length.
            MemoryStream stream = new MemoryStream();
            // PNG is lossless, so the stored bytes decode back to the same pixels when read.
            image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            // Without the rewind, the read below would start at the end of the stream and return
            // nothing.
            stream.Seek(0, SeekOrigin.Begin);

            byte[] buffer = new byte[stream.Length];
            stream.Read(buffer, 0, buffer.Length);
            stream.Close();

            return buffer;
        }

        #endregion

        #region Node Report Image

        /// <summary>
        /// Get the Image for node report diagram picture.
        /// </summary>
        /// <param name="node_id"></param>
        /// <returns></returns>
        public SysImage GetNodeReportPicture(int? node_id)
        {
            // Stays null when the node has no diagram picture, and is returned as null in that
            // case.
            SysImage node_picture = null;
            IDataReader reader = null;

            // A null node id is converted to 0; a negative id throws an OverflowException before
            // the query is built.
            string query = string.Format("SELECT img_data FROM tbl_mast_reportnodeimage WHERE node_id={0};",
                                       Convert.ToUInt32(node_id));

            try
            {
                reader = this.ExecuteReader(query);

                // Only the first row is used; the table has no unique constraint, so this relies
                // on SaveNodeReportPicture keeping one row per node.
                if (reader.Read())
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // The raw stored bytes are handed to SysImage unchanged; they are the PNG
                        // produced by GetBitmapData.
                        node_picture = new SysImage((byte[])reader["img_data"]);
                    }
                }

                reader.Close();

            }
            catch (Exception ex)
            {
                throw new Exception("Error Occured while trying to Read a Perticular Report Image from the Database", ex);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            return node_picture;
        }

        /// <summary>
        /// Get the Image ID for the node_id.
        /// Returns null when no record is found.
        /// </summary>
        /// <param name="node_id">Node Identifier</param>
        /// <returns>Image ID or null</returns>
        private int? GetNodePictureId(int? node_id)
        {
            int? imgId = null;
            IDataReader reader = null;

            try
            {
                // A null node id is formatted as 0, so the lookup then matches rows stored for
                // node 0.
                String sql = String.Format("SELECT img_id FROM tbl_mast_reportnodeimage WHERE node_id={0};", Convert.ToInt32(node_id));
                reader = this.ExecuteReader(sql);
                if (reader.Read())
                {
                    imgId = Convert.ToInt32(reader[0].ToString());
                }
                reader.Close();

                return imgId;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "ReportDataAccess", "GetNodePictureId(int? node_id");
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Save Node Report Graph picture into database
        /// </summary>
        /// <param name="node_id">Node Identifier</param>
        /// <param name="image">Image</param>
        public int? SaveNodeReportPicture(int? node_id, Image image)
        {
            // Decides insert or update in the same way as SaveImage, but keyed only by node, so
            // each node keeps a single diagram picture.
            int? imgId = GetNodePictureId(node_id);

            IDataReader reader = null;

            IDbCommand cmd = this._Database.GetCommand();

            if (!imgId.HasValue)
            {
                // The insert is followed by the last-insert-id query, and its first row gives the
                // new img_id.
                cmd.CommandText = string.Format("INSERT INTO tbl_mast_reportnodeimage (node_id, img_data) values ({0},{1});{2}",
                        this._Database.FormatParameterName("node_id"), this._Database.FormatParameterName("img_data"), this._Database.LastInsertID(String.Empty));
            }
            else
            {
                // On update only the image bytes change; the row keeps its node and its id.
                cmd.CommandText = String.Format("UPDATE tbl_mast_reportnodeimage SET img_data={0} WHERE img_id={1};",
                        this._Database.FormatParameterName("img_data"), this._Database.FormatParameterName("img_id"));
            }

            cmd.Connection = this._Database.GetConnection();

            this._Database.OpenConnection();

            try
            {
                if (!imgId.HasValue)
                {
                    IDataParameter paramNode = this._Database.GetParameter();
                    paramNode.ParameterName = this._Database.FormatParameterName("node_id");
                    paramNode.Value = Convert.ToInt32(node_id);
                    cmd.Parameters.Add(paramNode);
                }
                else
                {
                    IDataParameter paramImgId = this._Database.GetParameter();
                    paramImgId.ParameterName = this._Database.FormatParameterName("img_id");
                    paramImgId.Value = Convert.ToInt32(imgId);
                    cmd.Parameters.Add(paramImgId);
                }

                IDataParameter paramData = this._Database.GetParameter();
                paramData.ParameterName = this._Database.FormatParameterName("img_data");
                paramData.Value = GetBitmapData(image);
                cmd.Parameters.Add(paramData);

                // The reader returns the generated id for an insert; an update produces no rows
                // and the known id is returned.
                reader = cmd.ExecuteReader();

                if (!imgId.HasValue
                    && reader.Read())
                {
                    imgId = Convert.ToInt32(reader[0].ToString());
                }

                reader.Close();

                return imgId;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "ReportDataAccess", "Error Occured while trying to Save Report Node Image into the Database");
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                this._Database.CloseConnection();
            }
        }

        /// <summary>
        /// Delete Node Report Digaram picture fro mthe database.
        /// </summary>
        /// <param name="node_id"> </param>
        public void DeleteNodeReportPicture(int? node_id)
        {
            // Removes every diagram row for the node. A null id becomes 0 and a negative id throws
            // an OverflowException before anything runs.
            String Query = String.Format("DELETE FROM tbl_mast_reportnodeimage WHERE node_id={0};", 
                                         Convert.ToUInt32(node_id));

            try
            {
                ExecuteSQL(Query);
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "ReportDataAccess", "Error Occured while trying to Delet Report Node Image into the Database");
            }
        }
        
        #endregion

        #region Report Settings

        /// <summary>
        /// Get Report Settings ID from the database for the node_id, settingType
        /// </summary>
        /// <param name="node_id">Node Identifier</param>
        /// <param name="settingType">Type of the Setting</param>
        /// <returns>Setting Identifier or null</returns>
        private int? GetSettingId(int node_id, ReportSettingType settingType)
        {
            int? settingId = null;
            IDataReader reader = null;

            try
            {
                // node_id is a plain int here, so a null id cannot be passed into this lookup. The
                // type is matched by the same hash code that SaveSetting writes.
                String sql = String.Format("SELECT rep_id FROM tbl_mast_reportsettings WHERE node_id={0} AND rep_type={1};",
                    node_id, settingType.GetHashCode());

                reader = this.ExecuteReader(sql);
                if (reader.Read())
                    settingId = Convert.ToInt32(reader[0].ToString());

                reader.Close();

                return settingId;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "ReportDataAccess", "GetSettingId(in? node_id, ReportBusinessLogic.ReportSettingType settingType)");
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Save Report Setting in the Database.
        /// </summary>
        /// <param name="node_id">Node Identifier</param>
        /// <param name="settingType">Type of Setting</param>
        /// <param name="settingValue">Value for Setting</param>
        /// <returns></returns>
        public int? SaveSetting(int node_id, ReportSettingType settingType, string settingValue)
        {
            // There is at most one setting per node and type as long as every write goes through
            // this method, because an existing id turns the write into an update.
            int? repId = GetSettingId(node_id, settingType);

            IDataReader reader = null;

            IDbCommand cmd = this._Database.GetCommand();

            if (!repId.HasValue)
            {
                // A new setting row gets node, type and text, then the appended last-insert-id
                // query returns its rep_id.
                cmd.CommandText = String.Format("INSERT INTO tbl_mast_reportsettings (node_id, rep_type, rep_data) values ({0},{1},{2});{3}",
                        this._Database.FormatParameterName("node_id"), this._Database.FormatParameterName("rep_type"),
                        this._Database.FormatParameterName("rep_data"), this._Database.LastInsertID(String.Empty));
            }
            else
            {
                // An existing setting has only its text replaced; rep_type and node_id stay as
                // stored.
                cmd.CommandText = String.Format("UPDATE tbl_mast_reportsettings SET rep_data={0} WHERE rep_id={1};",
                        this._Database.FormatParameterName("rep_data"), this._Database.FormatParameterName("rep_id"));
            }

            // The connection is opened outside the try block and is closed in the finally block.
            cmd.Connection = this._Database.GetConnection();

            this._Database.OpenConnection();

            try
            {
                if (!repId.HasValue)
                {
                    IDataParameter paramNode = this._Database.GetParameter();
                    paramNode.ParameterName = this._Database.FormatParameterName("node_id"); ;
                    paramNode.Value = Convert.ToInt32(node_id);
                    cmd.Parameters.Add(paramNode);

                    IDataParameter paramSetType = this._Database.GetParameter();
                    paramSetType.ParameterName = this._Database.FormatParameterName("rep_type"); ;
                    // Stored as the hash code so that GetSettingId finds it again; GetSetting
                    // relies on the same number when it parses the type back.
                    paramSetType.Value = settingType.GetHashCode();
                    cmd.Parameters.Add(paramSetType);
                }
                else
                {
                    IDataParameter paramRepId = this._Database.GetParameter();
                    paramRepId.ParameterName = this._Database.FormatParameterName("rep_id"); ;
                    paramRepId.Value = Convert.ToInt32(repId);
                    cmd.Parameters.Add(paramRepId);
                }

                IDataParameter paramData = this._Database.GetParameter();
                paramData.ParameterName = this._Database.FormatParameterName("rep_data");
                // Text longer than 4096 characters exceeds the rep_data column size and makes the
                // insert or update fail.
                paramData.Value = settingValue;
                cmd.Parameters.Add(paramData);

                reader = cmd.ExecuteReader();

                // The returned id is the new rep_id after an insert, or the existing one after an
                // update.
                if (!repId.HasValue
                    && reader.Read())
                {
                    repId = Convert.ToInt32(reader[0].ToString());
                }

                reader.Close();

                return repId;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "ReportDataAccess", "SaveSetting(int node_id, ReportBusinessLogic.ReportSettingType settingType, string settingValue)");
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                this._Database.CloseConnection();
            }
        }

        /// <summary>
        /// Read Report Settings for a Node from the Database.
        /// </summary>
        /// <param name="node_id">Node Identifier</param>
        /// <returns></returns>
        public Dictionary<ReportSettingType, string> GetSetting(int node_id)
        {
            Dictionary<ReportSettingType, string> reportSettings = new Dictionary<ReportBusinessLogic.ReportSettingType, string>();
            IDataReader reader = null;

            // Every setting row for the node is read; each row is one setting type with its text.
            string query = string.Format("SELECT rep_data, rep_type FROM tbl_mast_reportsettings WHERE node_id={0};",
                                       Convert.ToUInt32(node_id));

            try
            {
                reader = this.ExecuteReader(query);

                while (reader.Read())
                {
                    // None is only the starting value for the out argument; TryParse overwrites
                    // it.
                    ReportSettingType setType = ReportSettingType.None;
                    // TryParse reads the stored number, for example "2", as the enum member with
                    // value 2, even if no member has that value. Rows whose type text does not
                    // parse are skipped. If two rows share a type, Dictionary.Add throws and the
                    // whole read fails.
                    if(Enum.TryParse(reader["rep_type"].ToString(), out setType))
                        reportSettings.Add(setType, reader["rep_data"].ToString());
                }

                reader.Close();

                return reportSettings;
            }
            catch (Exception ex)
            {
                throw new Exception("Error Occured while trying to Read a Perticular Report Image from the Database", ex);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        #endregion
    }
}
