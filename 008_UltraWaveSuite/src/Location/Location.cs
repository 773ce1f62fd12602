/*
 * Plain data holder for one location row: the nullable ids and the sort order stay null until set,
 * and the text fields start as empty strings rather than null.
 */
namespace UltraWave_Suite.Location
{
    public class Location
    {
        private int? _id = default(int?);
        public int? Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _name = string.Empty;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _description = string.Empty;
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        private int? _sortOrder = default(int?);
        public int? SortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; }
        }
        /// <summary>
        /// Null means no parent location; the save then writes the bare word null into the parent
        /// column of the insert.
        /// </summary>
        private int? _parentId = default(int?);
        public int? ParentId
        {
            get { return _parentId; }
            set { _parentId = value; }
        }
        /// <summary>
        /// Any value set here is replaced by SaveLocation, which stores the id of the plant row it
        /// inserts just before the location.
        /// </summary>
        private int? _plantId = default(int?);
        public int? PlantId
        {
            get { return _plantId; }
            set { _plantId = value; }
        }
        private string _tagId = string.Empty;
        public string TagId
        {
            get { return _tagId; }
            set { _tagId = value; }
        }
    }
}
