using System.Collections.Generic;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.Narration
{
    /// <summary>
    /// Message folders with their messages as they are copied to the clipboard (XML) and pasted
    /// into another data folder.
    /// </summary>
    public class FolderExportData
    {
        /// <summary>The data folder (schema) the folders were copied from.</summary>
        public string Schema { get; set; } = DAShared.ConnectionSettings?.Schema;

        public List<Folder> FolderList { get; set; } = new List<Folder>();

        /// <summary>Adds the folder with its messages (read now when they were not yet).</summary>
        public void AddFolder(Folder folder)
        {
            if (folder.MessageList == null)
                folder.MessageList = new NarrativeBusinessLogic().GetMessages(folder);
            FolderList.Add(folder);
        }
    }
}
