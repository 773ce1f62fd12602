using System.Collections.Generic;

namespace UltraWave_Suite.Narration
{
    /// <summary>
    /// A folder of event messages (tbl_mast_message_folders). The default folder holds the
    /// program's own messages and can not be changed.
    /// </summary>
    public class Folder
    {
        public int? Id { get; set; }
        public string Name { get; set; } = string.Empty;
        public int? Order { get; set; }
        public bool? IsDefault { get; set; } = false;

        /// <summary>The folder's messages; null until they are read.</summary>
        public List<Narrative> MessageList { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
