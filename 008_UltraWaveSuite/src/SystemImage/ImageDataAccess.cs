/*
 * Stores images and their links to nodes in two PostgreSQL tables of the current schema. Every
 * image it reads or writes is also kept in a static dictionary keyed by image id. That cache
 * belongs to one schema: CheckCacheSchema empties it whenever DAShared.CurrentSchema differs from
 * the schema it was filled under, and all cache access goes through one lock object. List reads go
 * through ReadAll, which maps rows with Read and then fills the cache. GetImage serves from the
 * cache first, saves and updates overwrite the entry, and deletes remove it. Node images are
 * resolved link by link through GetImage, except the overload for another schema, which bypasses
 * the cache.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.SystemImage
{
    /// <summary>
    /// Data access of the images (tbl_mast_sysimages: node icons, navigation pictures, default
    /// images) and of the links of images to nodes (tbl_mast_nodeimages). Images read once are
    /// kept in a cache per data folder.
    /// </summary>
    public class ImageDataAccess : DataAccess
    {
        /// <summary>
        /// Static, so every instance shares the same entries; keyed by img_id and filled only for
        /// the schema recorded in _CacheSchema.
        /// </summary>
        private static Dictionary<int, SysImage> _Cache = new Dictionary<int, SysImage>();
        /// <summary>
        /// Null until the first CheckCacheSchema call records a schema name.
        /// </summary>
        private static string _CacheSchema = null;
        /// <summary>
        /// Guards both _Cache and _CacheSchema; database calls are made outside it so queries never
        /// hold the lock.
        /// </summary>
        private static readonly object _Lock = new object();

        #region DDL

        /// <summary>
        /// Empties the cache first, so images cached before the tables were created are not served
        /// afterwards. IF NOT EXISTS makes a repeated call leave existing tables and sequences
        /// untouched. Because fk_nodeimages_image uses ON DELETE CASCADE, deleting an image row
        /// also deletes its node links.
        /// </summary>
        public bool CreateDatabaseObjects()
        {
            ClearImageCache();
            return ExecuteSQL(
                "CREATE SEQUENCE IF NOT EXISTS seq_sysimages INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_sysimages (" +
                " img_id integer NOT NULL DEFAULT nextval('seq_sysimages'::regclass)," +
                " img_name character varying(200)," +
                " img_type smallint NOT NULL DEFAULT 0," +
                " img_data bytea," +
                " uid uuid," +
                " active boolean DEFAULT true," +
                " CONSTRAINT pk_sysimages PRIMARY KEY (img_id));" +
                "CREATE SEQUENCE IF NOT EXISTS seq_nodeimages INCREMENT 1 MINVALUE 1 START 1 CACHE 1;" +
                "CREATE TABLE IF NOT EXISTS tbl_mast_nodeimages (" +
                " ni_id integer NOT NULL DEFAULT nextval('seq_nodeimages'::regclass)," +
                " node_id integer NOT NULL," +
                " img_id integer NOT NULL," +
                " uid uuid," +
                " active boolean DEFAULT true," +
                " CONSTRAINT pk_nodeimages PRIMARY KEY (ni_id)," +
                " CONSTRAINT fk_nodeimages_image FOREIGN KEY (img_id) REFERENCES tbl_mast_sysimages (img_id) MATCH SIMPLE ON UPDATE NO ACTION ON DELETE CASCADE);");
        }

        /// <summary>
        /// Mirrors the primary keys and the foreign key declared in CreateDatabaseObjects, tagged
        /// with the schema current at call time.
        /// </summary>
        public List<TableConstraint> GetAllMandatoryConstraints()
        {
            string s = DAShared.CurrentSchema;
            return new List<TableConstraint>()
            {
                new TableConstraint(s, "tbl_mast_sysimages", "pk_sysimages", TableConstraint.ConstraintType.PrimaryKey, "img_id"),
                new TableConstraint(s, "tbl_mast_nodeimages", "pk_nodeimages", TableConstraint.ConstraintType.PrimaryKey, "ni_id"),
                new TableConstraint(s, "tbl_mast_nodeimages", "fk_nodeimages_image", "img_id", "tbl_mast_sysimages", "img_id"),
            };
        }

        #endregion

        #region Images

        /// <summary>
        /// Expects all six columns in the result set. When img_data or uid is NULL, ImageData or
        /// m_guid keeps whatever the SysImage constructor set. img_type is cast to the enum without
        /// a range check, so any stored integer becomes an enum value.
        /// </summary>
        private static SysImage Read(IDataReader dr)
        {
            SysImage image = new SysImage();
            image.ImageID = Convert.ToInt32(dr["img_id"]);
            image.ImageName = dr["img_name"].ToString();
            image.ImageType = (ImageBusinessLogic.ImageTypes)Convert.ToInt32(dr["img_type"]);
            if (dr["img_data"] != DBNull.Value)
            {
                image.ImageData = (byte[])dr["img_data"];
            }
            if (dr["uid"] != DBNull.Value)
            {
                image.m_guid = (Guid)dr["uid"];
            }
            image.m_isActive = Convert.ToBoolean(dr["active"]);
            return image;
        }

        /// <summary>
        /// Reads every row and closes the reader before taking the lock once for the whole batch. A
        /// row replaces any cached object with the same id, so a fresh read supersedes older
        /// entries. ImageID.Value cannot throw here because Read always sets the id.
        /// </summary>
        private List<SysImage> ReadAll(string sql, params object[] nameValues)
        {
            List<SysImage> images = new List<SysImage>();
            using (IDataReader dr = _Database.Reader(sql, nameValues))
            {
                while (dr.Read())
                {
                    images.Add(Read(dr));
                }
            }
            lock (_Lock)
            {
                CheckCacheSchema();
                foreach (SysImage image in images)
                {
                    _Cache[image.ImageID.Value] = image;
                }
            }
            return images;
        }

        /// <summary>
        /// Must be called with _Lock held. Example: the cache was filled under schema "a" and
        /// CurrentSchema is now "b", so the cache is cleared and "b" is recorded.
        /// </summary>
        private static void CheckCacheSchema()
        {
            if (_CacheSchema != DAShared.CurrentSchema)
            {
                _Cache.Clear();
                _CacheSchema = DAShared.CurrentSchema;
            }
        }

        /// <summary>
        /// Leaves _CacheSchema unchanged; the cache is empty anyway, so the next check has nothing
        /// stale to drop.
        /// </summary>
        public static void ClearImageCache()
        {
            lock (_Lock) { _Cache.Clear(); }
        }

        /// <summary>
        /// The images of the given types; with ImageIDs, only those ids (an empty id list gives
        /// none). The images are kept in the cache.
        /// </summary>
        public List<SysImage> GetImagesList(List<ImageBusinessLogic.ImageTypes> ImageTypes, List<string> ImageIDs)
        {
            // Without ImageIDs only active images are returned; with ImageIDs there is no active
            // filter, so inactive images come back too. Example: {"3","3","7"} becomes ids {3,7};
            // a non-numeric id makes Convert.ToInt32 throw. An empty type list matches no rows
            // through ANY.
            int[] types = ImageTypes.Select(t => (int)t).ToArray();
            if (ImageIDs == null)
            {
                return ReadAll("SELECT img_id, img_name, img_type, img_data, uid, active FROM tbl_mast_sysimages WHERE active = true AND img_type = ANY(" + _Database.P("types") + ") ORDER BY img_id;",
                    "types", types);
            }
            int[] ids = ImageIDs.Select(i => Convert.ToInt32(i)).Distinct().ToArray();
            // An empty id list returns without querying the database.
            if (ids.Length == 0)
            {
                return new List<SysImage>();
            }
            return ReadAll("SELECT img_id, img_name, img_type, img_data, uid, active FROM tbl_mast_sysimages WHERE img_type = ANY(" + _Database.P("types") + ") AND img_id = ANY(" + _Database.P("ids") + ") ORDER BY img_id;",
                "types", types, "ids", ids);
        }

        /// <summary>All images of one type.</summary>
        public List<SysImage> GetImages(ImageBusinessLogic.ImageTypes ImageType)
        {
            // Passes null ids, so only active images of the type are returned.
            return GetImagesList(new List<ImageBusinessLogic.ImageTypes>() { ImageType }, null);
        }

        /// <summary>One image (from the cache when it was read before); null when missing.</summary>
        public SysImage GetImage(int ImageID)
        {
            // On a cache miss the query has no active filter, and ReadAll caches whatever it
            // finds. A missing id yields null and caches nothing, so every later call for that id
            // queries again.
            lock (_Lock)
            {
                CheckCacheSchema();
                SysImage cached;
                if (_Cache.TryGetValue(ImageID, out cached))
                {
                    return cached;
                }
            }
            return ReadAll("SELECT img_id, img_name, img_type, img_data, uid, active FROM tbl_mast_sysimages WHERE img_id = " + _Database.P("id") + ";", "id", ImageID).FirstOrDefault();
        }

        /// <summary>The id of an image of the type with the same bytes, or null.</summary>
        public int? FindImage(byte[] ImageData, ImageBusinessLogic.ImageTypes ImageType)
        {
            // Compares the whole bytea exactly and ignores the active flag and the cache; when
            // several rows hold identical bytes, the lowest id wins.
            return DbParams.ToInt(_Database.Scalar("SELECT img_id FROM tbl_mast_sysimages WHERE img_type = " + _Database.P("type") + " AND img_data = " + _Database.P("data") + " ORDER BY img_id LIMIT 1;",
                "type", (int)ImageType, "data", ImageData));
        }

        /// <summary>Stores a new image (or, with ImageID set, the given id); returns its id.</summary>
        public int SaveImage(SysImage Image)
        {
            // The caller's object is mutated (m_guid, then ImageID) and becomes the cached
            // instance itself.
            if (Image.m_guid == Guid.Empty)
            {
                Image.m_guid = Guid.NewGuid();
            }
            object id;
            if (Image.ImageID.HasValue)
            {
                // The explicit id bypasses the sequence, so setval then moves the sequence to the
                // largest id. Otherwise a later default insert could draw a nextval equal to this
                // id. Example: ids 1–5 came from the sequence and 10 is inserted, so setval(10)
                // makes the next default id 11.
                id = _Database.Scalar("INSERT INTO tbl_mast_sysimages (img_id, img_name, img_type, img_data, uid) VALUES (" + _Database.P("id") + ", " + _Database.P("name") + ", " + _Database.P("type") + ", " + _Database.P("data") + ", " + _Database.P("uid") + ") RETURNING img_id;",
                    "id", Image.ImageID.Value, "name", Image.ImageName, "type", (int)Image.ImageType, "data", Image.ImageData, "uid", Image.m_guid);
                _Database.Run("SELECT setval('seq_sysimages', GREATEST((SELECT MAX(img_id) FROM tbl_mast_sysimages), 1));");
            }
            else
            {
                id = _Database.Scalar("INSERT INTO tbl_mast_sysimages (img_name, img_type, img_data, uid) VALUES (" + _Database.P("name") + ", " + _Database.P("type") + ", " + _Database.P("data") + ", " + _Database.P("uid") + ") RETURNING img_id;",
                    "name", Image.ImageName, "type", (int)Image.ImageType, "data", Image.ImageData, "uid", Image.m_guid);
            }
            // Both branches get the id from RETURNING, so ImageID holds the stored id even when it
            // came from the sequence.
            Image.ImageID = Convert.ToInt32(id);
            lock (_Lock) { CheckCacheSchema(); _Cache[Image.ImageID.Value] = Image; }
            return Image.ImageID.Value;
        }

        /// <summary>
        /// Writes only name, type and data; uid and active are left as stored. ImageID must be set,
        /// or ImageID.Value throws InvalidOperationException.
        /// </summary>
        public bool UpdateImage(SysImage Image)
        {
            bool done = _Database.Run("UPDATE tbl_mast_sysimages SET img_name = " + _Database.P("name") + ", img_type = " + _Database.P("type") + ", img_data = " + _Database.P("data") + " WHERE img_id = " + _Database.P("id") + ";",
                "name", Image.ImageName, "type", (int)Image.ImageType, "data", Image.ImageData, "id", Image.ImageID) > 0;
            // The object goes into the cache whatever the value of done.
            lock (_Lock) { CheckCacheSchema(); _Cache[Image.ImageID.Value] = Image; }
            return done;
        }

        /// <summary>Deletes an image with its links to nodes.</summary>
        public bool DeleteImage(int ImageID)
        {
            // Evicts the id before deleting; the database removes the image's node links through
            // the ON DELETE CASCADE foreign key.
            lock (_Lock) { _Cache.Remove(ImageID); }
            return _Database.Run("DELETE FROM tbl_mast_sysimages WHERE img_id = " + _Database.P("id") + ";", "id", ImageID) > 0;
        }

        #endregion

        #region Node images

        /// <summary>The links of a node to its images (of the given types; all when null).</summary>
        public List<NodeImageRel> GetNodeImages(int NodeID, List<ImageBusinessLogic.ImageTypes> ImageTypes)
        {
            // The join exists only for the type filter. When ImageTypes is null the "types"
            // parameter is passed as null but not referenced in the SQL. Links come back in ni_id
            // order, with no active filter.
            List<NodeImageRel> links = new List<NodeImageRel>();
            string sql = "SELECT I.ni_id, I.node_id, I.img_id FROM tbl_mast_nodeimages I JOIN tbl_mast_sysimages S ON S.img_id = I.img_id WHERE I.node_id = " + _Database.P("node") +
                (ImageTypes == null ? "" : " AND S.img_type = ANY(" + _Database.P("types") + ")") + " ORDER BY I.ni_id;";
            using (IDataReader dr = _Database.Reader(sql, "node", NodeID, "types", ImageTypes == null ? null : ImageTypes.Select(t => (int)t).ToArray()))
            {
                while (dr.Read())
                {
                    links.Add(new NodeImageRel(Convert.ToInt32(dr["ni_id"]), Convert.ToInt32(dr["node_id"]), Convert.ToInt32(dr["img_id"])));
                }
            }
            return links;
        }

        /// <summary>The images attached to a node, of the given types (all when null).</summary>
        public List<SysImage> GetNodeImagesList(int NodeID, List<ImageBusinessLogic.ImageTypes> ImageTypes)
        {
            // Each link costs one query per uncached image. Links whose image is missing are
            // dropped. NodeID is set on the shared cached object, so that instance carries the
            // node it was listed for last.
            return GetNodeImages(NodeID, ImageTypes).Select(l => GetImage(l.ImageID)).Where(i => i != null)
                .Select(i => { i.NodeID = NodeID; return i; }).ToList();
        }

        /// <summary>The images attached to a node of another data folder (not cached).</summary>
        public List<SysImage> GetNodeImagesList(string schema_code, int NodeID, List<ImageBusinessLogic.ImageTypes> ImageTypes)
        {
            // Doubling embedded quotes keeps the code a single quoted identifier; for example,
            // ab"c becomes "ab""c". Rows go through Read without ReadAll, so images of the other
            // schema never enter this schema's cache.
            string s = "\"" + schema_code.Replace("\"", "\"\"") + "\"";
            List<SysImage> images = new List<SysImage>();
            using (IDataReader dr = _Database.Reader("SELECT S.img_id, S.img_name, S.img_type, S.img_data, S.uid, S.active FROM " + s + ".tbl_mast_nodeimages I JOIN " + s +
                ".tbl_mast_sysimages S ON S.img_id = I.img_id WHERE I.node_id = " + _Database.P("node") +
                (ImageTypes == null ? "" : " AND S.img_type = ANY(" + _Database.P("types") + ")") + " ORDER BY I.ni_id;",
                "node", NodeID, "types", ImageTypes == null ? null : ImageTypes.Select(t => (int)t).ToArray()))
            {
                while (dr.Read())
                {
                    SysImage image = Read(dr);
                    image.NodeID = NodeID;
                    images.Add(image);
                }
            }
            return images;
        }

        /// <summary>Attaches an image to a node; returns the link id.</summary>
        public int SaveNodeImage(int NodeID, int ImageID)
        {
            // Does no duplicate check, so the same node and image can be linked twice; the image
            // id must exist because of the foreign key.
            return Convert.ToInt32(_Database.Scalar("INSERT INTO tbl_mast_nodeimages (node_id, img_id, uid) VALUES (" + _Database.P("node") + ", " + _Database.P("img") + ", " + _Database.P("uid") + ") RETURNING ni_id;",
                "node", NodeID, "img", ImageID, "uid", Guid.NewGuid()));
        }

        /// <summary>Detaches the images of the given types (all when null) from a node.</summary>
        public bool DeleteNodeImages(int NodeID, List<ImageBusinessLogic.ImageTypes> ImageTypes)
        {
            // USING joins the image rows so the type filter can apply. The result returns true
            // whatever number of rows was deleted.
            _Database.Run("DELETE FROM tbl_mast_nodeimages I USING tbl_mast_sysimages S WHERE S.img_id = I.img_id AND I.node_id = " + _Database.P("node") +
                (ImageTypes == null ? "" : " AND S.img_type = ANY(" + _Database.P("types") + ")") + ";",
                "node", NodeID, "types", ImageTypes == null ? null : ImageTypes.Select(t => (int)t).ToArray());
            return true;
        }

        public bool DeleteNodeImage(int NodeImageID)
        {
            // Returns true only when a link row with that id was deleted.
            return _Database.Run("DELETE FROM tbl_mast_nodeimages WHERE ni_id = " + _Database.P("id") + ";", "id", NodeImageID) > 0;
        }

        #endregion
    }
}
