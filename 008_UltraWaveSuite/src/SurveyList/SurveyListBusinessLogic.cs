using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using UltraWave_Suite.Node;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using Infragistics.Win.UltraWinTree;
using UltraWave_Suite.Database;
using UltraWave_Suite.SurveyList.SDT170Log;
using System.Data;
using UltraWave_Suite.SurveyList;

namespace UltraWave_Suite.SurveyList
{
    /// <summary>
    /// Business logic of the survey lists
    /// </summary>
    /// 
    public class SurveyListBusinessLogic
    {
        
        #region Variables

        ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.SurveyList.SurveyStrings"
            , System.Reflection.Assembly.GetExecutingAssembly());

        int? CurrentRootID;


        SurverListDataAccess _DataAccess;
        private SurveyListTypes _surveyType=SurveyListTypes.Survey_SDT170; 

        BLShared.UIModes _CurrentMode;

        SurveyListBusinessLogic.SurveyListTypes _Type;

        SDT170LogBusinessLogic _LogManager = new SDT170LogBusinessLogic();
        public enum SurveyListTypes
        {
            Survey_SDT270,
            Survey_SDT170,
            Survey_GARRALIA270 = Survey_SDT270,
            Survey_GARRALIA170 = Survey_SDT170,
        }

        #endregion

        #region Constructor and Initializer

        /// <summary>
        /// Constructor for class SurveyListBusinessLogic
        /// </summary>
        public SurveyListBusinessLogic(SurveyListTypes Type)
        {
            _Type = Type;
            // Any other enum value would leave _DataAccess null, and every later data call would
            // throw.
            if (Type == SurveyListTypes.Survey_SDT170)
            {
                _surveyType = SurveyListTypes.Survey_SDT170;
                _DataAccess = new SurveyList170DataAccess();
            }
            else if (Type == SurveyListTypes.Survey_SDT270)
            {
                _surveyType = SurveyListTypes.Survey_SDT270;
                _DataAccess = new SurveyList270DataAccess();
            }
            _CurrentMode = BLShared.UIModes.NewEntry;
            // The root is read once, at construction. If the current database changes later, this
            // instance still uses the old root.
            CurrentRootID = UltraWave_Suite.Base_Classes.BLShared.CurrentDatabaseID;
        }

        public bool InitializeSurveyList()
        {
            try
            {
                _DataAccess.CreateDatabaseObjects();
                return (true);
            }
            catch (Exception err)
            {
                // Rethrowing with "throw err" resets the stack trace to this method.
                throw err;
            }

        }

        /// <summary>
        /// Validates all the survey names for illegal characters, acording to the illegal characters
        /// of the Sensor Measurement Terminal
        /// </summary>
        /// <returns>true for successful execution</returns>
        private bool Validate_Survey_Names_2009Sept15()
        {
            try
            {
                NodeBusinessLogic _NodeManager = new NodeBusinessLogic();

                //Database node holds the Survey Lists, first we retrive the databases
                List<DatabaseNode> Databases = _NodeManager.RetrieveDatabases(false);

                List<string> WrongSuveryNamesList = new List<string>();

                //for each database we retrive surveys, validate the survey name and update the survey
                for (int i = 0; i < Databases.Count; i++)
                {
                    //Retriving surveys for the current database
                    List<SurveyList> Surveys = _DataAccess.RetrieveSurveyLists(
                        Convert.ToInt32(Databases[i].NodeID));

                    //validating surveys
                    for (int S = 0; S < Surveys.Count; S++)
                    {
                        string OldName = Surveys[S].SurverListName;
                        // ValidateSurveyName returns true only when it changed the name, so only
                        // lists that needed cleaning are written back.
                        if (ValidateSurveyName(Surveys[S]) == true)
                        {
                            //We need to check if duplicate entry will be thrown or not

                            if ((_DataAccess.SurverListNameExsits(Surveys[S],
                                UltraWave_Suite.Base_Classes.BLShared.UIModes.EditEntry)) == false)
                            {
                                _DataAccess.UpdateSurveyList(Surveys[S]);
                            }
                            else
                            {
                                //Can't update since this will throw duplicate entry
                                if (WrongSuveryNamesList.Contains(_ResManager.GetString("String10",
                                    UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture).Replace(@"\n", "\n")
                                    + Databases[i].NodeName) == false)
                                {
                                    WrongSuveryNamesList.Add(_ResManager.GetString("String10",
                                    UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture).Replace(@"\n", "\n")
                                    + Databases[i].NodeName);

                                }

                                // Each clash is reported as "old -> cleaned" so the user can see
                                // which names could not be fixed on their own.
                                WrongSuveryNamesList.Add(OldName + " -> "
                                    + Surveys[S].SurverListName);
                            }
                        }

                    }

                }

                //If some illegal surveys are found list to user
                if (WrongSuveryNamesList.Count > 0)
                {
                    string Answer = _ResManager.GetString("String11", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture).Replace(@"\n", "\n");
                    // The summary heading goes first so the joined message begins with it,
                    // followed by database headings and rename lines.
                    WrongSuveryNamesList.Insert(0, Answer);
                    string StrAnswer = string.Join("\n", WrongSuveryNamesList.ToArray());
                    Log.Instance.LogMsg(StrAnswer, Log.Level.Error); 
                    MessageBox.Show(StrAnswer,
                                    _ResManager.GetString("String12", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Warning);
                }

                return true;

            }
            catch (System.Exception err)
            {
                // Any failure comes back as an SDTException carrying only the original message;
                // the original stack trace is lost.
                throw new SDTException(err.Message, "SurveyListBusinessLogic", "Validate_Survey_Names_2009Sept15()");
            }

        }


        /// <summary>
        /// Reorder all survey items, change the positions of extended probe sensors
        /// </summary>
        /// <returns>true if successful</returns>
        private bool ReOrder_Survey_Items()
        {
            try
            {
                // A null item list means there is nothing to reorder, and counts as success.
                List<SurveyListItem> items = this._DataAccess.RetrieveSurveyListItems();
                if (items==null)
                {
                    return true;
                }

                for (int i = 0; i < items.Count; i++)
                {                    
                    SurveyListItem current = items[i];
                    // ReOrderSurveyItem already saved the moved partner item; only the current
                    // item's new order is written here.
                    if(this.ReOrderSurveyItem(current))
                    {
                        this._DataAccess.UpdateSurveyListItemOrder(current); 
                    }

                }

                return true;
            }
            catch (System.Exception err)
            {
                throw new SDTException(err.Message, "SurveyListBusinessLogic", "ReOrder_Survey_Items()");
            }
        }
       
        /// <summary>
        /// This function retrives the mandatory constraints for the list
        /// </summary>
        /// <param name="Type">the list type (sdt170 or sdt270)</param>
        /// <returns> List of constaints</returns>
        public static List<TableConstraint> GetAllMandatoryConstraints(SurveyListBusinessLogic.SurveyListTypes Type)
        {
            try
            {
                if (Type == SurveyListTypes.Survey_SDT170)
                {
                    SurveyList170DataAccess _DataAccess = new SurveyList170DataAccess();
                    return _DataAccess.GetAllMandatoryConstraints();
                }
                else if (Type == SurveyListTypes.Survey_SDT270)
                {
                    SurveyList270DataAccess _DataAccess = new SurveyList270DataAccess();
                    return _DataAccess.GetAllMandatoryConstraints();
                }
                else
                {
                    // Unreachable while the enum has only these two values; kept as an empty
                    // result for any future type.
                    return new List<TableConstraint>();
                }
            }
            catch (System.Exception err)
            {
                throw new SDTException(err.Message, "SurveyListBusinessLogic", "public  boolGetAllMandatoryConstraints()");
            }
        }

        public bool VersionUpdate(BLShared.UASVersions CurrentVersion)
        {
            try
            {
                switch (CurrentVersion)
                {
                    case BLShared.UASVersions.Validate_Survey_Names_2009Sept15:
                        Validate_Survey_Names_2009Sept15();
                        break;
                    case BLShared.UASVersions.Add_and_Change_Columns_for_Accelero_Temp_Humidity_US_CategoryDetail_2012January17:
                        // This upgrade step reorders paired sensors only for SDT270 lists. For
                        // SDT170 it does nothing, and it is not passed on to the data layer
                        // either.
                        if (this._surveyType == SurveyListTypes.Survey_SDT270)
                        {
                            this.ReOrder_Survey_Items();
                        }
                        break;
                    default:
                        // Every other version step is left to the type-specific data access class.
                        _DataAccess.VersionUpdate(CurrentVersion);
                        break;
                }
                return true;
            }
            catch (System.Exception err)
            {
                throw new SDTException(err.Message, "SurveyListBusinessLogic", "VersionUpdate(Base_Classes.BLShared.UASVersions CurrentVersion)");
            }
        }

        #endregion

        #region Validators

        /// <summary>
        /// Used to validate list data entry in the UI Side
        /// It displays all the UI Related Validation calls
        /// </summary>
        private bool ValidateListData(SurveyList CurrentList)
        {
            bool Valid = true;

            // The name is cleaned in place before the checks, so the empty, length and duplicate
            // tests below all see the filtered name. A name made only of removed characters ends
            // up empty and is rejected as empty.
            ValidateSurveyName(CurrentList);
                         
            //Check if list name is empty
            if (CurrentList.SurverListName == string.Empty)
            {
                MessageBox.Show(_ResManager.GetString("String13", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String14", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Valid = false;
            }
            else if(_surveyType==SurveyListTypes.Survey_SDT170 && CurrentList.SurverListName.Length > 12)
            {
                MessageBox.Show(_ResManager.GetString("String15", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String16", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Valid = false;
            }                        
            else if((_surveyType==SurveyListTypes.Survey_SDT270) && CurrentList.SurverListName.Length>30)
            {
                MessageBox.Show(_ResManager.GetString("String17", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String18", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Valid = false;
            }
            else if (_DataAccess.SurverListNameExsits(CurrentList,_CurrentMode))
            {
                MessageBox.Show(_ResManager.GetString("String19", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String20", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Valid = false;
            }

           
            // Non-short-circuit '&' is harmless here because both sides are plain bools. The
            // all-zeros check runs only if every earlier check passed, so the name is known to be
            // non-empty.
            if (this._surveyType == SurveyListTypes.Survey_SDT170 & Valid)
            {
                // SDT170 rejects a name made only of '0' characters, e.g. "000"; "0A0" is
                // accepted.
                bool allZeros = true;
                for (int i = 0; i < CurrentList.SurverListName.Length;i++ )
                {
                    if(CurrentList.SurverListName[i]!='0')
                    {
                        allZeros = false;
                        break;
                    }
                }

                if (allZeros)
                {
                    MessageBox.Show(_ResManager.GetString("String21", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                    _ResManager.GetString("String22", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Valid = false;
                }

            }
          

            return Valid;
        }

        /// <summary>
        /// Used to validate list item data entry in the UI Side
        /// It displays all the UI Related Validation calls
        /// </summary>
        private bool ValidateListItemData(SurveyListItem CurrentListItem)
        {
            bool Valid = true;
            if(_DataAccess.SurveyListItemExsits(CurrentListItem))
            {
                if(CurrentListItem.TreeNodeName == string.Empty)
                    MessageBox.Show(_ResManager.GetString("String23", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture), 
                                    _ResManager.GetString("String24", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture), 
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show(_ResManager.GetString("String25", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture) 
                                    + CurrentListItem.TreeNodeName 
                                    + _ResManager.GetString("String26", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                        _ResManager.GetString("String24", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Valid = false;
                
            }
                       

            return Valid;
        }

        /// <summary>
        /// Used to validate list items data entry in the UI Side
        /// It displays all the UI Related Validation calls
        /// </summary>
        private bool ValidateListItemsData(int CurrentListID, string[] ListItemIDs)
        {
            bool Valid = true;
            if (_DataAccess.SurveyListItemsExsits(CurrentListID, ListItemIDs))
            {
                MessageBox.Show(_ResManager.GetString("String23", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String24", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Valid = false;

            }


            return Valid;
        }

        #endregion

        #region Retrivers

        /// <summary>
        /// Used to retrive all the survey lists with all the lists items(children) in the current root
        /// </summary>
        /// <returns>List of Survey Lists with its items</returns>
        public List<SurveyList> RetriveEntireSurveyList()
        {
            return (_DataAccess.RetrieveEntireSurvey(Convert.ToInt32(CurrentRootID), true));
        }

        /// <summary>
        /// Used to retrive all the survey lists with all the lists items(children) in the specified database
        /// </summary>
        /// <returns>List of Survey Lists with its items</returns>
        public List<SurveyList> RetriveEntireSurveyList(int DatabaseID)
        {
            return (_DataAccess.RetrieveEntireSurvey(DatabaseID, true));
        }

        /// <summary>
        /// Used to retrive the survey lists with specified IDs
        /// </summary>
        /// <returns>List of Survey Lists</returns>
        public List<SurveyList> RetrieveSurveyLists(string[] ListIDs)
        {
            return (_DataAccess.RetrieveSurveyLists(ListIDs));
        }

        /// <summary>
        /// Used to retrive the survey lists with specified ITEMIDs
        /// </summary>
        /// <returns>List of Survey Lists</returns>
        public List<SurveyList> RetrieveSurveyListsByItems(string[] ListItemIDs)
        {
            return (_DataAccess.RetrieveSurveyListsByListItems(ListItemIDs));
        }

        public List<SurveyListItem> RetrieveSurveyListsItemsByNodeIDs(List<string> IDs)
        {
            return(this._DataAccess.RetrieveSurveyListItemsByNodeIDs(IDs));
        }

        /// <summary>
        /// Used to retrive all the survey lists in the current root
        /// </summary>
        /// <returns>List of Survey Lists</returns>
        public List<SurveyList> RetrieveSurveyLists()
        {
            return (_DataAccess.RetrieveSurveyLists(Convert.ToInt32(CurrentRootID)));
        }

        /// <summary>
        /// Used to retrive survey list with the specified ID
        /// </summary>
        public SurveyList RetrieveSurveyList(int CurrentListID)
        {
            return (_DataAccess.RetrieveSurveyList(CurrentListID));
        }

        public SurveyListItem RetrieveSurveyListItem(int CurrentListItemID)
        {
            return (_DataAccess.RetrieveSurveyListItem(CurrentListItemID));
        }

        /// <summary>
        /// Used to retrive list items for the Selected List
        /// with the specified ID
        /// </summary>
        public List<SurveyListItem> RetrieveSurveyListItems(int CurrentListID)
        {
            return (_DataAccess.RetrieveSurveyListItems(CurrentListID, true));
        }


        #endregion 
       
        #region Savers

        /// <summary>
        /// Used to save (insert) list 
        /// List composed from the form, we update the database after validation
        /// </summary>
        public bool SaveSurveyList(string SurveyListName)
        {
            // The mode must be NewEntry so the duplicate-name check compares against every list in
            // the root.
            _CurrentMode = BLShared.UIModes.NewEntry;
            SurveyList CurrentList = new SurveyList();           

            CurrentList.RootID = CurrentRootID;
            CurrentList.SurverListName = SurveyListName;
            CurrentList.ListOrder = _DataAccess.GetNextSurveyListOrder(Convert.ToInt32(CurrentRootID));
           
            if (ValidateListData(CurrentList))
                return (_DataAccess.SaveSurveyList(CurrentList));
            return (false);
        }

        /// <summary>
        /// Used to save (insert) list item
        /// List composed from the form, we update the database after validation
        /// </summary>
        public bool SaveSurveyListItem(int AttachedListID, int NodeID, string CurrentListItemName)
        {
            SurveyListItem CurrentListItem = new SurveyListItem(); ;

            CurrentListItem.SureveyListID = AttachedListID;
            CurrentListItem.TreeNodeID = NodeID;
            CurrentListItem.TreeNodeName = CurrentListItemName;
            // The new item is appended after the current last order. For SDT270 it may then be
            // swapped ahead of its partner before it is saved.
            CurrentListItem.ListItemOrder = _DataAccess.GetNextSurveyListItemOrder(AttachedListID); ;
            if (ValidateListItemData(CurrentListItem))
            {
                if (this._Type == SurveyListTypes.Survey_SDT270)
                {
                    // The result is ignored: the order change is already on the object, and it is
                    // stored by the save below.
                    this.ReOrderSurveyItem(CurrentListItem);
                }
                return (_DataAccess.SaveSurveyListItem(CurrentListItem));
            }
            return (false);
        }

        /// <summary>
        /// Used to change order of japanese probes in survey
        /// </summary>
        /// <param name="newItem">the item to be inserted</param>        
        public bool ReOrderSurveyItem(SurveyListItem newItem)
        {
            bool Updated = false;
            NodeBusinessLogic _NodeManager = new NodeBusinessLogic();
            MeasurementNode newNode = _NodeManager.RetrieveNode((int)newItem.TreeNodeID) as MeasurementNode;

            // Items whose node is not a MeasurementNode (or does not exist) are never reordered.
            if (newNode == null)
            {
                return (false);
            }

            if (!newNode.CategoryDetail.CategorySensor.IsExtended)
            {
                return (false);
            }

            string CorespondingSensorSoftId = string.Empty;

            // Maps an extended sensor SoftID to the SoftID of its base sensor. Most pairs share
            // the low byte, with high byte 0x03 or 0x04 mapping to 0x02; two 0x0E ids map to 0x0C.
            // Unlisted ids get no partner.
            switch (newNode.CategoryDetail.CategorySensor.SoftID)
            {
                case ("0x030A"):
                case ("0x040A"):
                    CorespondingSensorSoftId = "0x020A";
                    break;
                case ("0x0308"):
                case ("0x0408"):
                    CorespondingSensorSoftId = "0x0208";
                    break;
                case ("0x0320"):
                case ("0x0420"):
                    CorespondingSensorSoftId = "0x0220";
                    break;
                case ("0x030B"):
                    CorespondingSensorSoftId = "0x020B";
                    break;
                case ("0x0311"):
                case ("0x0411"):
                    CorespondingSensorSoftId = "0x0211";
                    break;
                case ("0x0303"):
                case ("0x0403"):                    
                    CorespondingSensorSoftId = "0x0203";
                    break;                    
                case ("0x0302"):
                case ("0x0402"):                    
                    CorespondingSensorSoftId = "0x0202";
                    break;
                case ("0x0304"):
                case ("0x0404"):                    
                    CorespondingSensorSoftId = "0x0204";
                    break;
                case ("0x0305"):
                case ("0x0405"):                    
                    CorespondingSensorSoftId = "0x0205";
                    break;
                case ("0x0301"):
                case ("0x0401"):                    
                    CorespondingSensorSoftId = "0x0201";
                    break;
                case ("0x030C"):
                case ("0x040C"):                    
                    CorespondingSensorSoftId = "0x020C";
                    break;
                case ("0x030E"):
                case ("0x040E"):                    
                    CorespondingSensorSoftId = "0x020E";
                    break;
                case ("0x030F"):
                case ("0x040F"):                    
                    CorespondingSensorSoftId = "0x020F";
                    break;
                case ("0x0310"):
                case ("0x0410"):                    
                    CorespondingSensorSoftId = "0x0210";
                    break;
                case ("0x030D"):
                case ("0x040D"):                    
                    CorespondingSensorSoftId = "0x020D";
                    break;
                case ("0x0314"):
                case ("0x0414"):
                    CorespondingSensorSoftId = "0x0214";
                    break;
                case ("0x0315"):
                case ("0x0415"):
                    CorespondingSensorSoftId = "0x0215";
                    break;
                case ("0x0316"):
                case ("0x0416"):
                    CorespondingSensorSoftId = "0x0216";
                    break;
                case ("0x0317"):
                case ("0x0417"):
                    CorespondingSensorSoftId = "0x0217";
                    break;
                case ("0x0321"):
                case ("0x0421"):
                    CorespondingSensorSoftId = "0x0221";
                    break;
                case ("0x0322"):
                case ("0x0422"):
                    CorespondingSensorSoftId = "0x0222";
                    break;                
                case ("0x0E01"):
                    CorespondingSensorSoftId = "0x0C01";
                    break;

                case("0x0E02"):
                    CorespondingSensorSoftId = "0x0C02";
                    break;
                default:
                    CorespondingSensorSoftId = string.Empty;
                    break;
            }

            if (!CorespondingSensorSoftId.Equals(string.Empty))
            {
                SurveyListItem correspondingItem = this._DataAccess.RetreiveCorrespondingStaticSurveyItem( 
                    (int)newItem.SureveyListID,(int)newNode.ParentID,CorespondingSensorSoftId);
                if (correspondingItem != null)
                {
                    // Swap only when the partner comes first, e.g. partner at 3 and new item at 7:
                    // the new item takes 3 and the partner takes 7. If the partner already comes
                    // after it, nothing changes.
                    if (correspondingItem.ListItemOrder < newItem.ListItemOrder)
                    {
                        // newItem.ListItemOrder is nullable; the cast throws if it is null.
                        int newItemOrder = (int)newItem.ListItemOrder;
                        newItem.ListItemOrder = correspondingItem.ListItemOrder;
                        Updated = true;
                        correspondingItem.ListItemOrder = newItemOrder;
                        this._DataAccess.UpdateSurveyListItem(correspondingItem);
                    }
                }

            }
            return (Updated);

        }


        /// <summary>
        /// Used to save (insert) list items for the Selected List
        /// We just save the ID, we don't save the list item name since this
        /// is a categorized tree, we don't want to save it .. we just retrieve it 
        /// according to its ID, we retrive the list items at a given time
        /// </summary>
        public bool SaveSurveyListItemsForSurvey270(int AttachedListID, string[] ListItemIDs)
        {
            NodeBusinessLogic _NodeManager = new NodeBusinessLogic();
            List<SurveyListItem> ListItems = new List<SurveyListItem>();

            // Orders are given one after another from the next free slot, e.g. next=5 with three
            // ids gives 5, 6, 7. The numbers are set before validation, so nothing is written if
            // validation fails.
            int? maxListItems = (this._DataAccess.GetNextSurveyListItemOrder(AttachedListID));

            for (int i = 0; i < ListItemIDs.Length; i++)
            {
                SurveyListItem arr = new SurveyListItem();
                // The node is loaded before validation. An id with no node makes Node null and
                // throws here.
                NodeBase Node = _NodeManager.RetrieveNode(Convert.ToInt32(ListItemIDs[i]));
                arr.SureveyListID = AttachedListID;
                arr.TreeNodeID = Node.NodeID;
                arr.TreeNodeName = Node.NodeName;
                arr.ListItemOrder = maxListItems + i;
                ListItems.Add(arr);
            }

            // All the ids are checked together; if any one is already in the list, the whole batch
            // is rejected.
            if (ValidateListItemsData(AttachedListID, ListItemIDs))
            {
                if (_DataAccess.SaveSurveyListItems(ListItems))
                {
                    // Reordering happens after the insert because the swap updates rows already
                    // stored. Each item is checked against partners that were saved before it,
                    // including items from this same batch.
                    for (int i = 0; i < ListItems.Count; i++)
                    {
                        if (this.ReOrderSurveyItem(ListItems[i]))
                        {
                            this._DataAccess.UpdateSurveyListItemOrder(ListItems[i]);
                        }
                    }

                    return (true);
                }
                return (false);
            }
            return (false);
        }

        /// <summary>
        /// Used to save (insert) list items for the Selected List
        /// We just save the ID, we don't save the list item name since this
        /// is a categorized tree, we don't want to save it .. we just retrieve it 
        /// according to its ID, we retrive the list items at a given time
        /// </summary>
        public bool SaveSurveyListItemsForSurvey170(int AttachedListID, string[] ListItemIDs)
        {
            NodeBusinessLogic _NodeManager = new NodeBusinessLogic();
            List<SurveyListItem> ListItems = new List<SurveyListItem>();

            int? maxListItems = (this._DataAccess.GetNextSurveyListItemOrder(AttachedListID));

            for (int i = 0; i < ListItemIDs.Length; i++)
            {
               
                SurveyListItem arr = new SurveyListItem();
                NodeBase Node = _NodeManager.RetrieveNode(Convert.ToInt32(ListItemIDs[i]));
                arr.SureveyListID = AttachedListID;
                arr.TreeNodeID = Node.NodeID;
                // SDT170 items take the node's 170-specific name, where SDT270 items take
                // NodeName. The paired-sensor reorder is not applied to SDT170.
                arr.TreeNodeName = Node.NodeName170;
                arr.ListItemOrder = maxListItems + i;
                ListItems.Add(arr);
            }

            if (ValidateListItemsData(AttachedListID, ListItemIDs))
                return (_DataAccess.SaveSurveyListItems(ListItems));
            return (false);
        }

        /// <summary>
        /// Used to save (insert) list 
        /// List composed from the form, we update the database after validation
        /// Also retrive the list
        /// </summary>
        public SurveyList SaveAndRetriveSurveyList(string SurveyListName)
        {
            _CurrentMode = BLShared.UIModes.NewEntry;
            SurveyList CurrentList = new SurveyList();

            CurrentList.RootID = CurrentRootID;
            CurrentList.SurverListName = SurveyListName;
            CurrentList.ListOrder = _DataAccess.GetNextSurveyListOrder(Convert.ToInt32(CurrentRootID));

            if (ValidateListData(CurrentList))
                return (_DataAccess.SaveAndRetriveSurveyList(CurrentList));
            return (null);
        }

        #endregion

        #region Updaters

        /// <summary>
        /// Used to Update list 
        /// List composed from the form, we update the database after validation
        /// </summary>
        public bool UpdateSurveyList(int CurrentListID, string SurveyListName, int ListOrder)
        {
            bool Updated = false;
            // EditEntry lets the list keep its own current name without counting it as a
            // duplicate.
            _CurrentMode = BLShared.UIModes.EditEntry;
            SurveyList CurrentList = new SurveyList();
            
            CurrentList.SurverListID = CurrentListID;
            CurrentList.RootID = CurrentRootID;
            CurrentList.SurverListName = SurveyListName;
            CurrentList.ListOrder = ListOrder;

            if (ValidateListData(CurrentList))
            {
                Updated = _DataAccess.UpdateSurveyList(CurrentList);
            }
            return (Updated);
        }

        /// <summary>
        /// Used to Update list item
        /// List Item composed from the form, we update the database after validation
        /// </summary>
        public bool UpdateSurveyListItem(int CurrentListItemID, int AttachedListID, int NodeID, string CurrentListItemName, int ListItemOrder)
        {
            SurveyListItem CurrentListItem = new SurveyListItem();

            CurrentListItem.SurveyListItemID = CurrentListItemID;
            CurrentListItem.SureveyListID = AttachedListID;
            CurrentListItem.TreeNodeID = NodeID;
            CurrentListItem.TreeNodeName = CurrentListItemName;
            CurrentListItem.ListItemOrder = ListItemOrder;

            if ((ValidateListItemData(CurrentListItem)))
                return (_DataAccess.UpdateSurveyListItem(CurrentListItem));
            return (false);
        }

        /// <summary>
        /// Imports the current surveyList to the system
        /// The surveyList gets imported from an external DB
        /// In this case we only save Survey (list) not the list items since we are importing NDTs which dependens on the Node structure
        /// This is later handled in import module which modifies the current list
        /// </summary>
        public bool SaveEntireSurveyList(SurveyList CurrentSurvey)
        {
            return (_DataAccess.SaveEntireSurveyList(CurrentSurvey));
        }

        /// <summary>
        /// Restores a set of Survey Lists into the system
        /// </summary>
        public bool RestoreSurveyLists(List<SurveyList> SurveyLists, IDbTransaction Trans, Statistics Counter, bool UpdateIfExists)
        {
            // An existing list is matched by name. A restored list with the same name as a stored
            // one takes that list's ID, so later steps point to the stored row whether or not it
            // is updated.
            for (int i = 0; i < SurveyLists.Count; i++)
            {
                //checks if the survey name exists
                if (_DataAccess.SurverListNameExsits(SurveyLists[i], BLShared.UIModes.NewEntry))
                {
                    //if it exists we retrieve the survey list with the same name
                    SurveyList CurrentList = _DataAccess.RetrieveSurveyList(SurveyLists[i].SurverListName, Convert.ToInt32(SurveyLists[i].RootID));
                    //saves the current survey ID
                    SurveyLists[i].SurverListID = CurrentList.SurverListID;
                    if (UpdateIfExists)
                    {
                        //update the current survey
                        _DataAccess.UpdateEntireSurveyList(SurveyLists[i], Trans);
                    }                    
                }
                else
                {
                    //insert the current survey
                    _DataAccess.SaveEntireSurveyList(SurveyLists[i], Trans);
                    // Only inserts are counted; lists that match an existing one, updated or not,
                    // are not counted.
                    Counter.NewSurveys += 1;
                }
            }

            return (true);
        }


        /// <summary>
        /// Perform multi update transaction for setting the order for each survey in the order arrived list
        /// </summary>
        public bool UpdateSurveyListOrder(List<SurveyList> CurrentLists)
        {
            return (_DataAccess.UpdateSurveyListOrder(CurrentLists));
        }

        /// <summary>
        /// Perform multi update transaction for setting the order for each survey LIST ITEM in the order arrived list
        /// </summary>
        public bool UpdateSurveyListItemOrder(int CurrentListID, List<SurveyListItem> CurrentListItems)
        {
            // CurrentListID is not used; each item carries its own list ID.
            return (_DataAccess.UpdateSurveyListItemOrder(CurrentListItems));
        }

        public bool PasteSurveyListItem(int ListItemID, int AttachedListID, NodeBusinessLogic.CopyTypes CopyType)
        {
            // Any CopyType other than Cut or Copy does nothing and returns false.
            if (CopyType.Equals(NodeBusinessLogic.CopyTypes.Cut))
                return (CutPasteSurveyListItem(ListItemID, AttachedListID));
            else if (CopyType.Equals(NodeBusinessLogic.CopyTypes.Copy))
                return (CopyPasteSurveyListItem(ListItemID, AttachedListID));
            return (false);
        }

        private bool CopyPasteSurveyListItem(int ListItemID, int AttachedListID)
        {
            bool Updated = false;

            SurveyListItem CurrentListItem = _DataAccess.RetrieveSurveyListItem(ListItemID);

            //We need to change the values for the new node, even if it is cut and paste
            //since we need an updated ordered ID and all of the info changes

            CurrentListItem.SureveyListID = AttachedListID;
            // The copy goes to the end of the target list. It is saved as a new row, so the source
            // item stays where it was.
            CurrentListItem.ListItemOrder = _DataAccess.GetNextSurveyListItemOrder(AttachedListID);


            if ((ValidateListItemData(CurrentListItem)))
                Updated = _DataAccess.SaveSurveyListItem(CurrentListItem);
            return (Updated);
        }

        private bool CutPasteSurveyListItem(int ListItemID, int AttachedListID)
        {
            bool Updated = false;

            SurveyListItem CurrentListItem = _DataAccess.RetrieveSurveyListItem(ListItemID);


            //Doing cut paste into the same list does not yield any result
            if (Convert.ToInt32(CurrentListItem.SureveyListID) == AttachedListID)
                return (true);

            CurrentListItem.SureveyListID = AttachedListID;
            // A moved item goes to the end of the target list; the orders left behind in the
            // source list are not closed up.
            CurrentListItem.ListItemOrder = _DataAccess.GetNextSurveyListItemOrder(AttachedListID);


            if ((ValidateListItemData(CurrentListItem)))
                Updated = _DataAccess.UpdateSurveyListItem(CurrentListItem);
            return (Updated);
        }

        #endregion

        #region Deleters

        public bool DeleteSurveyLists(List<int> ListIDs)
        {
            bool Deleted = false;
            if (MessageBox.Show(_ResManager.GetString("String27", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String28", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                for (int i = 0; i < ListIDs.Count; i++)
                    Deleted = _DataAccess.DeleteSurveyList(ListIDs[i]);
            return (Deleted);
        }

        /// <summary>
        /// Delete the survey list with the current list ID after the user confirms
        /// </summary>
        public bool DeleteSurveyList(int CurrentListID)
        {
            bool Deleted = false;
            if (MessageBox.Show(_ResManager.GetString("String29", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                _ResManager.GetString("String30", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Both branches make the same delete call, so whether a log record exists does not
                // change the result.
                if (_Type == SurveyListTypes.Survey_SDT170)
                {
                    if (_LogManager.IsLogRecordExists(CurrentListID))
                    {
                        Deleted = _DataAccess.DeleteSurveyList(CurrentListID);
                    }
                    else
                    {
                        Deleted = _DataAccess.DeleteSurveyList(CurrentListID);
                    }
                }
                else
                {
                    Deleted = _DataAccess.DeleteSurveyList(CurrentListID);
                }

            }
            return (Deleted);
        }

        /// <summary>
        /// Delete the survey list items with the current list item IDs after the user confirms
        /// </summary>
        public bool DeleteSurveyListItem(List<int> CurrentListItemIDs)
        {
            bool Deleted = false;
            // An empty ID list returns false without asking the user.
            if (CurrentListItemIDs.Count > 0)
            {
                if (MessageBox.Show(_ResManager.GetString("String31", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                    _ResManager.GetString("String30", UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (_Type == SurveyListTypes.Survey_SDT170)
                    {
                        for (int i = 0; i < CurrentListItemIDs.Count; i++)
                            if (_LogManager.IsLogItemRecordExists(CurrentListItemIDs[i]))
                            {
                                 // Deleted becomes true if any single item was removed.
                                 Deleted |= _DataAccess.DeleteSurveyListItem(CurrentListItemIDs[i]);
                            }
                    
                            else
                            {
                                    Deleted |= _DataAccess.DeleteSurveyListItem(CurrentListItemIDs[i]);
                            }
                    } 
                    else
                    {
                        for (int i = 0; i < CurrentListItemIDs.Count; i++)
                        {
                            Deleted |= _DataAccess.DeleteSurveyListItem(CurrentListItemIDs[i]);
                        }
                    } 
                }
            }
            return (Deleted);
        }


        #endregion

        #region ValidateSurveyName

        /// <summary>
        /// Validates the survey names after exporting/importing to a different culture or station
        /// </summary>
        /// <param name="Lists">The survey name to be validated</param>
        public void ValidateSurveyName(List<SurveyList> Lists)
        {
            try
            {
                for (int i = 0; i < Lists.Count; i++)
                {
                    this.ValidateSurveyName(Lists[i]);
                }
            }
            catch (System.Exception err)
            {
                throw new SDTException(err.Message, "SurveyListBusinessLogic", "ValidateSurveyName(List<SurveyList> List)");
            }
        }

        /// <summary>
        /// Validates the survey names after exporting/importing to a different culture or station
        /// </summary>
        /// <param name="List">The survey name to be validated</param>
        /// <returns>True indicates that survey name was modified</returns>
        private bool ValidateSurveyName(SurveyList List)
        {
            try
            {
                // A null list counts as "not modified" and is not an error.
                if (List == null)
                    return (false);
               
                bool Changed = false;//checks if changed 
                bool CharBreachExist = false;
                string newStr = string.Empty;

                // A null SurverListName would throw here and be wrapped as an SDTException.
                char[] Surveychrs = List.SurverListName.ToCharArray();

                //for filtering the surveyName
                for (int i = 0; i < Surveychrs.Length; i++)
                {
                    // Convert.ToInt32 on a char gives its UTF-16 code unit, 0 to 65535, so every
                    // character reaches the filters below.
                    int istrchar = Convert.ToInt32(Surveychrs[i]);
                    if (this._Type == SurveyListTypes.Survey_SDT270)
                    {
                        // SDT270 names keep only printable ASCII, codes 32 (space) to 126 ('~');
                        // every other character is dropped and marks the name as changed.
                        if (istrchar >= 32 & istrchar <= 126)
                        {
                            newStr += Surveychrs[i].ToString();
                        }
                        else
                        {
                            CharBreachExist = true;
                        }
                    }
                    else if (this._Type == SurveyListTypes.Survey_SDT170)
                    {
                        //converts small letters to upper case
                        if (istrchar >= 97 & istrchar <= 122)
                        {
                            // Lower-case a-z (97..122) shift down 32 to A-Z (65..90), e.g. 'b' 98
                            // becomes 'B' 66. istrchar is updated too, so the range test below
                            // keeps the upper-cased letter instead of dropping it.
                            istrchar = istrchar - 32;
                            Surveychrs[i] = Convert.ToChar(istrchar);
                            // Upper-casing counts as a change, so a name that only had lower-case
                            // letters is still reported as modified and gets logged.
                            CharBreachExist = true;
                        }

                        //we check all the characters in the survey name
                        //if any one is not an alphanumeric character we remove it
                        if ((istrchar >= 65 & istrchar <= 90)
                            || (istrchar >= 48 & istrchar <= 57)
                            || istrchar == 32)
                        {
                            newStr += Surveychrs[i].ToString();
                        }
                        else
                        {
                            CharBreachExist = true;
                        }
                    }
                }

                if (CharBreachExist)
                {

                    Log.Instance.LogMsg("Invalid character removed from list id=" + List.SurverListID.ToString() +
                        " and list name =" + List.SurverListName + " and new list name=" + newStr, Log.Level.Warning);
                    //if the Surveyname is against the policy we need to remove those characters
                    Changed = true;
                }

                //we update the SurveyName with the new valid survey name
                List.SurverListName = newStr;


                return (Changed);
            }
            catch (System.Exception err)
            {
                throw new SDTException(err.Message, "SurveyListBusinessLogic", "ValidateSurveyName(List<SurveyList> List)");
            }

        }
        #endregion

        /// <summary>
        /// checks for duplicate entries of nodes assigned to the a survey list. gets only the decendents 0f the
        /// surveylist items. 
        /// </summary>
        /// <param name="Lists">For all lists</param>
        public List<string> CheckDupplicateItems(List<UltraWave_Suite.SurveyList.SurveyList> Lists)
        {
            try
            {
                List<string> _IdsOfDupplicateNames = new List<string>();
                for (int i = 0; i < Lists.Count; i++)
                {
                    // Results from all lists go into one shared list; names are compared only
                    // within each list, never across lists.
                    this.CheckDupplicateItems(Lists[i].SurveyListItems, ref _IdsOfDupplicateNames);       
                }
                return (_IdsOfDupplicateNames);
            }
            catch (System.Exception err)
            {
                throw new SDTException(err.Message, "SurveyListBusinessLogic", "CheckDupplicateItems(List<SurveyList> Lists)");
            }
        }

        /// <summary>
        /// checks for duplicate names among the items of a survey list
        /// </summary>
        public void CheckDupplicateItems(List<UltraWave_Suite.SurveyList.SurveyListItem> ListItems, ref List<string> _IdsOfDupplicateNames)
        {
            try
            {
                // Every pair is compared both ways, so each item with a duplicate name is added
                // once per other item with that name. Three items named "A" add each ID twice.
                // Callers get repeated IDs. This takes O(n²) time.
                for (int i = 0; i < ListItems.Count; i++)
                {
                    for (int j = 0; j < ListItems.Count; j++)
                    {
                        if (ListItems[i].TreeNodeName == ListItems[j].TreeNodeName && i != j)
                        {
                            _IdsOfDupplicateNames.Add(ListItems[i].SurveyListItemID.ToString());
                        }
                    }
                }
            }
            catch (System.Exception err)
            {
                throw new SDTException(err.Message, "SurveyListBusinessLogic", "CheckDupplicateItems(List<SurveyList> Lists)");
            }
        }

        #region NonUI

        /// <summary>
        /// Retrieves Survey lists from the SDT270 database
        /// </summary>
        /// <param name="schema_code">schema code</param>
        /// <param name="CurrentRootID">root id</param>
        public static List<SurveyList> RetrieveEntireSurvey(string schema_code, int CurrentRootID)
        {
            SurveyList270DataAccess _DataAccess = new SurveyList270DataAccess();
            return _DataAccess.RetrieveEntireSurvey(schema_code, CurrentRootID);            
        }

        #endregion
    }
}
