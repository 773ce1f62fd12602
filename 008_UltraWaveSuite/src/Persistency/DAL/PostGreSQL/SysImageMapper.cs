/*
 * Maps SysImage objects to rows of tbl_mast_sysimages for ColumnMapper, with img_id as key plus a
 * name, a type and the raw image bytes; OwnsTable returns false for this table.
 */
using UltraWave_Suite.Persistency.Model;
using UltraWave_Suite.SystemImage;

namespace UltraWave_Suite.Persistency.DAL.PostGreSQL
{
    /// <summary>
    /// Images of tbl_mast_sysimages (the table ImageDataAccess creates).
    /// </summary>
    class SysImageMapper : ColumnMapper<SysImage>
    {
        private static readonly Column m_key = new Column { Name = "img_id", Get = i => i.ImageID, Set = (i, v) => i.ImageID = ToInt(v) };
        /// <summary>
        /// An empty name is written as NULL and a NULL is read back as an empty string; a NULL type
        /// becomes enum value 0, and a NULL img_data leaves the object's ImageData as it was.
        /// </summary>
        private static readonly Column[] m_columns =
        {
            new Column { Name = "img_name", SqlType = "character varying(200)", Get = i => string.IsNullOrEmpty(i.ImageName) ? null : i.ImageName, Set = (i, v) => i.ImageName = v == null ? string.Empty : v.ToString() },
            new Column { Name = "img_type", SqlType = "smallint NOT NULL DEFAULT 0", Filter = false, Get = i => (short)i.ImageType, Set = (i, v) => i.ImageType = (ImageBusinessLogic.ImageTypes)(ToInt(v) ?? 0) },
            new Column { Name = "img_data", SqlType = "bytea", Filter = false, Get = i => i.ImageData, Set = (i, v) => { if (v != null) i.ImageData = (byte[])v; } },
        };

        protected override string TableName { get { return "tbl_mast_sysimages"; } }
        protected override string SequenceName { get { return "seq_sysimages"; } }
        protected override Column Key { get { return m_key; } }
        protected override Column[] Columns { get { return m_columns; } }
        protected override bool OwnsTable { get { return false; } }

        protected override SysImage Copy(SysImage item)
        {
            // Without image data the copy takes only ID, name and type instead of using the copy
            // constructor; guid, active flag and NodeID are then set in either case.
            SysImage copy = item.ImageData == null ? new SysImage() { ImageID = item.ImageID, ImageName = item.ImageName, ImageType = item.ImageType } : new SysImage(item);
            copy.m_guid = item.m_guid;
            copy.m_isActive = item.m_isActive;
            copy.NodeID = item.NodeID;
            return copy;
        }
    }
}
