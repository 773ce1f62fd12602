/*
 * Declares the operations that each survey list type's data access must implement on top of
 * DataAccess. A business layer can hold one reference of this type and call the same members
 * whatever list type sits behind it. The members take and return SurveyList and SurveyListItem
 * objects and report most writes as Boolean results, so a failed write can show up as false rather
 * than as an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;

namespace UltraWave_Suite.SurveyList
{
    /// <summary>
    /// What the data access of a survey list type (SDT170, SDT270) offers; SurveyListBusinessLogic
    /// works through it whatever the list type is.
    /// </summary>
    public abstract class SurverListDataAccess : DataAccess
    {
        /// <summary>
        /// Each list type creates its own database objects and receives the current program version
        /// in VersionUpdate to bring them up to date.
        /// </summary>
        public abstract Boolean CreateDatabaseObjects();
        public abstract Boolean VersionUpdate(BLShared.UASVersions CurrentVersion);
        public abstract Boolean SaveSurveyList(SurveyList CurrentList);
        public abstract Boolean UpdateSurveyList(SurveyList CurrentList);
        public abstract Boolean DeleteSurveyList(Int32 CurrentListID);
        /// <summary>
        /// Single-item and list overloads exist side by side, so callers can save one item or a
        /// batch.
        /// </summary>
        public abstract Boolean SaveSurveyListItem(SurveyListItem CurrentListItem);
        public abstract Boolean SaveSurveyListItems(List<SurveyListItem> CurrentListItems);
        public abstract Boolean UpdateSurveyListItem(SurveyListItem CurrentListItem);
        public abstract Boolean DeleteSurveyListItem(Int32 CurrentListItemID);
        /// <summary>
        /// The bool argument is passed through to pick how item node names are read; each
        /// implementation decides what it changes.
        /// </summary>
        public abstract List<SurveyList> RetrieveEntireSurvey(Int32 CurrentRootID, bool usingNodeName170);
        /// <summary>
        /// Returns a SurveyList instead of a flag, so the caller gets the stored list back after
        /// saving.
        /// </summary>
        public abstract SurveyList SaveAndRetriveSurveyList(SurveyList CurrentList);
        public abstract SurveyList RetrieveSurveyList(Int32 CurrentListID);
        public abstract SurveyList RetrieveSurveyList(String SurveyListName, Int32 CurrentRootID);
        public abstract SurveyListItem RetrieveSurveyListItem(Int32 CurrentListItemID);
        public abstract List<SurveyListItem> RetrieveSurveyListItems();
        public abstract List<SurveyListItem> RetrieveSurveyListItems(Int32 CurrentListID, bool usingNodeName170);
        public abstract List<SurveyList> RetrieveSurveyLists(Int32 CurrentRootID);
        /// <summary>
        /// Lookups by several ids take them as strings, not integers.
        /// </summary>
        public abstract List<SurveyList> RetrieveSurveyLists(String[] ListIDs);
        public abstract List<SurveyList> RetrieveSurveyListsByListItems(String[] ListItemIDs);
        public abstract Boolean SurverListNameExsits(SurveyList CurrentList, BLShared.UIModes CurrentMode);
        public abstract Boolean SurveyListItemExsits(SurveyListItem CurrentListItem);
        public abstract Boolean SurveyListItemsExsits(int CurrentListID, String[] ListItemIDs);
        public abstract Boolean SaveEntireSurveyList(SurveyList CurrentList);
        /// <summary>
        /// The overloads taking IDbTransaction let a caller run these writes inside a transaction
        /// that it opens and commits itself.
        /// </summary>
        public abstract Boolean SaveEntireSurveyList(SurveyList CurrentList, IDbTransaction Trans);
        public abstract Boolean UpdateEntireSurveyList(SurveyList CurrentList);
        public abstract Boolean UpdateEntireSurveyList(SurveyList CurrentList, IDbTransaction Trans);
        public abstract Boolean SaveSurveyListItems(Int32 CurrentListID, List<SurveyListItem> CurrentListItems, IDbTransaction Trans);
        public abstract Boolean UpdateSurveyListItems(Int32 CurrentListID, List<SurveyListItem> CurrentListItems, IDbTransaction Trans);
        /// <summary>
        /// Nullable, so an implementation can return no order value, and callers must handle null.
        /// </summary>
        public abstract int? GetNextSurveyListOrder(int CurrentRootID);
        public abstract int? GetNextSurveyListItemOrder(int CurrentListID);
        /// <summary>
        /// Ordering can be rewritten for whole lists of lists or items, or for one item through the
        /// single-item overload.
        /// </summary>
        public abstract Boolean UpdateSurveyListOrder(List<SurveyList> CurrentLists);
        public abstract Boolean UpdateSurveyListItemOrder(List<SurveyListItem> CurrentListItems);
        public abstract Boolean UpdateSurveyListItemOrder(SurveyListItem surveyListItem);
        public abstract List<SurveyListItem> RetrieveSurveyListItemsByNodeIDs(List<string> NodeIDs);
        public abstract SurveyListItem RetreiveCorrespondingStaticSurveyItem(int surveyListID, int nodeParentID, string staticSoftID);
    }
}
