/*
 * Sits between the forms and NarrativeDataAccess for message folders and their messages, and
 * supplies the default messages the program records automatic events with. Instance methods share
 * one data-access object. Before any SQL runs, they refuse to rename or delete a default folder,
 * or to change or delete a default message. Static helpers create the tables on an upgrade and
 * look up a default message's text and number, falling back to the built-in values when no stored
 * row is found. Pasted folders are added with their messages copied in as user messages, numbered
 * from 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.Narration
{
    /// <summary>
    /// Business logic of the event messages: folders of messages the user keeps, and the default
    /// messages the program writes its automatic events with.
    /// </summary>
    public class NarrativeBusinessLogic
    {
        /// <summary>
        /// Numbers of the default messages, as events store them in nar_id; a user message has
        /// UserEvent.
        /// </summary>
        public enum NarraEnumId
        {
            UserEvent = 0,
            /// <summary>
            /// Values 1 to 6 are the default messages; InsertMessage marks every number except
            /// DataNotCollected as a device message.
            /// </summary>
            DataNotCollected = 1,
            SafetyRisk = 2,
            DefectiveFittingLline = 3,
            SendToWorkshop = 4,
            Redundancy = 5,
            BackToOperation = 6,
        }

        /// <summary>
        /// The name AddDefaultMessages gives the default folder when it has to create one.
        /// </summary>
        internal const string DefaultFolderName = "Default messages";

        /// <summary>
        /// The array order sets the default messages' order in their folder, from 1 for
        /// DataNotCollected up to 6 for BackToOperation; UserEvent is left out because it is not a
        /// default message.
        /// </summary>
        internal static readonly NarraEnumId[] DefaultMessageNumbers =
        {
            NarraEnumId.DataNotCollected, NarraEnumId.SafetyRisk, NarraEnumId.DefectiveFittingLline,
            NarraEnumId.SendToWorkshop, NarraEnumId.Redundancy, NarraEnumId.BackToOperation,
        };

        /// <summary>The English text a default message is created with (the lube graphs look for these texts).</summary>
        internal static string BuiltInText(NarraEnumId Number)
        {
            switch (Number)
            {
                case NarraEnumId.DataNotCollected: return "Data Not Collected";
                case NarraEnumId.SafetyRisk: return "Safety Risk";
                case NarraEnumId.DefectiveFittingLline: return "Defective fitting/line";
                case NarraEnumId.SendToWorkshop: return "Send to workshop";
                case NarraEnumId.Redundancy: return "Redundancy";
                case NarraEnumId.BackToOperation: return "Back to operation";
                // UserEvent, and any other number, has no built-in text.
                default: return string.Empty;
            }
        }

        private NarrativeDataAccess _DataAccess = new NarrativeDataAccess();

        #region Static Functions
        public static List<TableConstraint> GetAllMandatoryConstraints()
        {
            try
            {
                return new NarrativeDataAccess().GetAllMandatoryConstraints();
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as SDTException, carrying only the original message and
                // where it happened.
                throw new SDTException(ex.Message, "NarrativeBusinessLogic", "GetAllMandatoryConstraints()");
            }
        }

        public static bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            try
            {
                // Only the upgrade step that introduces the messaging system creates objects;
                // every other version returns false.
                if (CurrentVersion == BLShared.UASVersions.Add_NewMessagingSytem_2024June)
                {
                    return CreateCurrentSchemaMessage();
                }
                return false;
            }
            catch (Exception ex)
            {
                throw new SDTException(ex.Message, "NarrativeBusinessLogic", "VersionUpdate(BLShared.UASVersions CurrentVersion)");
            }
        }

        /// <summary>Creates the message tables and default messages of the current data folder where missing.</summary>
        public static bool CreateCurrentSchemaMessage()
        {
            return new NarrativeDataAccess().CreateDatabaseObjects();
        }

        /// <summary>The text of a default message as stored (the user's language), else its built-in text.</summary>
        public static string GetDefaultMessageText(NarraEnumId Number)
        {
            // The enum's value, e.g. 2 for SafetyRisk, selects the first active default message
            // with that nar_number.
            Narrative message = new NarrativeDataAccess().GetDefaultMessage(Number.GetHashCode());
            return message != null ? message.Message : BuiltInText(Number);
        }

        /// <summary>The number events made from this default message carry in nar_id.</summary>
        public static int? GetDefaultMessageId(NarraEnumId Number)
        {
            Narrative message = new NarrativeDataAccess().GetDefaultMessage(Number.GetHashCode());
            // Both branches give the same number, because the row was found by a nar_number equal
            // to it.
            return message != null ? message.DefaultMessageNumber : Number.GetHashCode();
        }
        #endregion

        #region Initialization
        public bool InitializeNarrative()
        {
            return _DataAccess.CreateDatabaseObjects();
        }
        #endregion

        #region Folders
        public List<Folder> GetFolders(bool WithDefaultFolders)
        {
            return _DataAccess.GetFolders(WithDefaultFolders);
        }

        public int GetNextFolderOrderNumber()
        {
            return _DataAccess.GetNextFolderOrderNumber();
        }

        public Folder AddFolder(string FolderName, int Order)
        {
            // A null id means the insert returned no id, and no folder is returned.
            int? id = _DataAccess.InsertFolder(FolderName, Order, false);
            if (id == null)
                return null;
            return new Folder() { Id = id, Name = FolderName, Order = Order, IsDefault = false, MessageList = new List<Narrative>() };
        }

        /// <summary>Adds a pasted folder with its messages as user messages.</summary>
        public Folder AddFolder(Folder NewFolder)
        {
            // The pasted order is kept when there is one; otherwise the folder goes after every
            // existing one.
            Folder added = AddFolder(NewFolder.Name, NewFolder.Order ?? GetNextFolderOrderNumber());
            if (added != null)
            {
                // The pasted messages are inserted into the new folder, so their ids and folder id
                // come from this data folder.
                added.MessageList = AddMessages(added.Id, NewFolder.MessageList);
            }
            return added;
        }

        public bool UpdateFolderName(Folder CurrentFolder, string FolderName)
        {
            // A folder that is not yet stored, or is marked default, is refused here; the UPDATE
            // also requires is_default = false.
            if (CurrentFolder == null || CurrentFolder.Id == null || CurrentFolder.IsDefault == true)
                return false;
            return _DataAccess.UpdateFolderName(CurrentFolder.Id.Value, FolderName);
        }

        public bool DeleteFolder(Folder CurrentFolder)
        {
            if (CurrentFolder == null || CurrentFolder.Id == null || CurrentFolder.IsDefault == true)
                return false;
            return _DataAccess.DeleteFolder(CurrentFolder.Id.Value);
        }

        /// <summary>Replaces the user messages of the folder of that name by the given ones.</summary>
        public bool OverwriteFolder(string FolderName, List<Narrative> Messages)
        {
            // Looks the folder up by name among active folders, taking the lowest id when names
            // repeat.
            Folder folder = _DataAccess.GetFolder(FolderName);
            if (folder == null || folder.IsDefault == true)
                return false;
            // Only the user messages are removed; default messages in that folder stay, and the
            // new messages follow with orders from 1.
            _DataAccess.DeleteMessages(folder.Id.Value);
            AddMessages(folder.Id, Messages);
            return true;
        }

        private List<Narrative> AddMessages(int? FolderID, List<Narrative> Messages)
        {
            List<Narrative> added = new List<Narrative>();
            int order = 1;
            // Sorted by the old Order, with null orders first, then renumbered from 1: orders 5,
            // 2, 9 become 2→1, 5→2, 9→3.
            foreach (Narrative m in (Messages ?? new List<Narrative>()).OrderBy(m => m.Order))
            {
                // Every copy becomes a user message, whatever number and default flag the source
                // message had.
                int? id = _DataAccess.InsertMessage(FolderID, m.Message, order, NarraEnumId.UserEvent.GetHashCode(), false);
                added.Add(new Narrative(FolderID, id, m.Message, NarraEnumId.UserEvent.GetHashCode(), order, false));
                order++;
            }
            return added;
        }
        #endregion

        #region Messages
        public List<Narrative> GetMessages(Folder CurrentFolder)
        {
            // A missing or unsaved folder has no messages to read.
            if (CurrentFolder == null || CurrentFolder.Id == null)
                return new List<Narrative>();
            return _DataAccess.GetMessages(CurrentFolder.Id.Value);
        }

        /// <summary>Adds a user message to the folder; returns its id.</summary>
        public int? AddMessage(int? FolderID, string Message, int Order)
        {
            return _DataAccess.InsertMessage(FolderID, Message, Order, NarraEnumId.UserEvent.GetHashCode(), false);
        }

        public bool UpdateMessage(Narrative Message, string Text)
        {
            // Default messages keep their text; the UPDATE repeats this check with nar_is_default
            // = false.
            if (Message == null || Message.Id == null || Message.IsDefault == true)
                return false;
            return _DataAccess.UpdateMessage(Message.Id.Value, Text);
        }

        public bool DeleteMessage(Narrative Message)
        {
            if (Message == null || Message.Id == null || Message.IsDefault == true)
                return false;
            return _DataAccess.DeleteMessage(Message.Id.Value);
        }
        #endregion
    }
}
