/*
 * Builds and handles the "add to survey list" menus for two device kinds, SDT270 and SDT170,
 * turning the tree's active node into survey list items, plus a few other ribbon handlers on
 * MainForm. LoadAndCreate_AddToListMeanu rebuilds four drop-downs; each gets a "new list" entry
 * whose Tag names the device kind, a separator, and one entry per stored list whose Tag is that
 * list's ID. A "new list" click runs CreateNewList_AddToList, which gathers node keys, opens the
 * survey list dialog, saves the keys into the list just created, refreshes the survey tree and
 * rebuilds the menus. Clicking an existing list runs SelectList_AddToList_SDT270 or
 * SelectList_AddToList_SDT170, which gather keys the same way and save them straight into that
 * list. The other handlers show uploaded SDT170 device reports, mark or unmark measurement
 * references, detach alarms and open the operator and user forms; each method catches its
 * exceptions and passes them to DisplayException with its own signature text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Npgsql;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.GreaseGun;
using UltraWave_Suite.Location;
using UltraWave_Suite.Login;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.Node;
using UltraWave_Suite.Operator;
using UltraWave_Suite.Postgres;
using UltraWave_Suite.Sensor;
using UltraWave_Suite.SurveyList;
using UltraWave_Suite.SurveyList.SDT170Log;
using UltraWave_Suite.Base_Classes;

namespace UltraWave_Suite
{
    public partial class MainForm : Form
    {
        #region Private Methods

        /// <summary>
        /// Handles the "new list" entries built in LoadAndCreate_AddToListMeanu; the sender's Tag,
        /// "SDT270" or "SDT170", picks the device kind for the whole method. SDT270 lists receive
        /// category node keys themselves, after sensor and lubrication checks, while SDT170 lists
        /// receive the keys of the categories' parent nodes with no checks.
        /// </summary>
        private void CreateNewList_AddToList(object sender, EventArgs e)
        {
            try
            {
                // Stops before any lookup or dialog when the current user lacks write rights.
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                    return;

                // Without an active tree node there is no key to build a list from.
                if (utMainTree.ActiveNode == null)
                    return;

                // The sender is always one of the ToolStripMenuItem entries created in
                // LoadAndCreate_AddToListMeanu, so the cast holds for every menu path.
                ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
                SurveyList.frmSurveyList frmSurvey = null;
                int? newCategoryID = null;
                string newCategoryName = string.Empty;

                // Collects the tree node keys, as ints, that become list items after the dialog is
                // saved; they are later looked up again in utMainTree by their string form.
                List<int> ListSelectedKey = new List<int>();
                // Holds sensor names rejected for SDT270 surveys, newline separated, to be listed
                // under the warning text.
                string ForbiddenSensorsList = string.Empty;
                bool bMissingLubricant = false;
                bool bMissingGreaseGun = false;

                NodeBusinessLogic NodeBL = new NodeBusinessLogic();
                // A non-null result means the active node is handled as a single category; a null
                // result sends the code to the branch that gathers every category under the active
                // node.
                MeasurementNode objCategoryNode = NodeBL.RetrieveCategory(Convert.ToInt32(utMainTree.ActiveNode.Key));

                // For SDT270 a single category is added only if its sensor is allowed and, when it
                // is a lubrication category, it has both a grease and a grease gun assigned; for
                // SDT170 the category's parent node key is added instead, so ActiveNode.Parent
                // must exist.
                if (objCategoryNode != null)
                {
                    // Create new list for SDT170 or SDT270                    
                    if (menuItem.Tag.ToString() == "SDT270")
                    {
                        // For SDT270 Survey
                        if(SensorBusinessLogic.ForbiddenSensorsFor270Survey.Contains(objCategoryNode.CategoryDetail.CategorySensor.SoftID))
                        {
                                // A rejected sensor is recorded by name and the category is not
                                // added, which can leave the key list empty.
                                ForbiddenSensorsList = objCategoryNode.CategoryDetail.CategorySensor.SensorName;
                        }
                        else
                        {
                            // The grease check comes first, so a lubrication category missing both
                            // grease and grease gun sets only bMissingLubricant.
                            if (objCategoryNode.CategoryDetail.IsLubrication && !objCategoryNode.CategoryDetail.GreaseId.HasValue)
                            {
                                bMissingLubricant = true;
                            }
                            else if (objCategoryNode.CategoryDetail.IsLubrication && !objCategoryNode.CategoryDetail.GreaseGunId.HasValue)
                            {
                                bMissingGreaseGun = true;
                            }
                            else
                            {
                                // Only a category that passed the sensor and lubrication checks
                                // becomes a list item.
                                ListSelectedKey.Add(Convert.ToInt32(utMainTree.ActiveNode.Key));
                            }
                        }
                    }
                    else if (menuItem.Tag.ToString() == "SDT170")
                    {
                        // SDT170 Survey
                        ListSelectedKey.Add(Convert.ToInt32(utMainTree.ActiveNode.Parent.Key));
                    }
                }
                else
                {
                    // Add categories to list
                    List<MeasurementNode> CategoryNodeList = NodeBL.RetrieveAllCategories(Convert.ToInt32(utMainTree.ActiveNode.Key));

                    // Create new list for SDT170 or SDT270
                   
                    if (menuItem.Tag.ToString() == "SDT270")
                    {
                        // For SDT270 Survey
                        for (int i = 0; i < CategoryNodeList.Count; i++)
                        {
                            // Each rejected sensor name is appended with a trailing newline, so
                            // three rejected categories give three lines in the warning.
                            if (SensorBusinessLogic.ForbiddenSensorsFor270Survey.Contains(CategoryNodeList[i].CategoryDetail.CategorySensor.SoftID))
                            {
                                ForbiddenSensorsList = ForbiddenSensorsList + CategoryNodeList[i].CategoryDetail.CategorySensor.SensorName + "\n";
                            }
                            else
                            {
                                // A lubrication category with no grease is flagged and skipped by
                                // continue, so the grease gun check below never runs for it.
                                if (CategoryNodeList[i].CategoryDetail.IsLubrication)
                                {
                                    if (!CategoryNodeList[i].CategoryDetail.GreaseId.HasValue)
                                    {
                                        bMissingLubricant = true;
                                        continue;
                                    }
                                }
                                // Reached only when the grease is present; a missing grease gun
                                // flags and skips the category in the same way.
                                if (CategoryNodeList[i].CategoryDetail.IsLubrication)
                                {
                                    if (!CategoryNodeList[i].CategoryDetail.GreaseGunId.HasValue)
                                    {
                                        bMissingGreaseGun = true;
                                        continue;
                                    }
                                }

                                // NodeID of a category that passed every check; categories are
                                // added in the order RetrieveAllCategories returns them.
                                ListSelectedKey.Add(Convert.ToInt32(CategoryNodeList[i].NodeID));
                            }
                        }
                    }
                    else if (menuItem.Tag.ToString() == "SDT170")
                    {
                        // SDT170 Survey
                        for (int i = 0; i < CategoryNodeList.Count; i++)
                        {
                            // Several categories can share one parent, so each parent key is added
                            // once; ParentIDs 5, 5 and 7 give the list [5, 7].
                            if (ListSelectedKey.IndexOf(Convert.ToInt32(CategoryNodeList[i].ParentID)) < 0)
                            {
                                ListSelectedKey.Add(Convert.ToInt32(CategoryNodeList[i].ParentID));
                            }
                        }
                    }
                }

                // The rejected sensor warning does not stop the method; the remaining keys still
                // go on to the dialog.
                if (ForbiddenSensorsList != string.Empty)
                {
                    string strMsg = _ResManager.GetString("z_msgrestrictedsenors", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    strMsg = strMsg + "\n\n" + ForbiddenSensorsList;
                    string strTitle = _ResManager.GetString("z_caprestrictedsensors", BLShared.CurrentUICulture);
                    MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // Only one lubrication message is shown: if any category lacked grease, the grease
                // gun message is dropped even when another category lacked a grease gun. These
                // resource keys carry the "NewSurvey" suffix, unlike the ones used when adding to
                // an existing list.
                if (bMissingLubricant)
                {
                    string strMsg = _ResManager.GetString("z_msgMissingLubricantNewSurvey", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    string strTitle = _ResManager.GetString("z_capMissingLubricant", BLShared.CurrentUICulture);
                    MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (bMissingGreaseGun)
                {
                    string strMsg = _ResManager.GetString("z_msgMissingGreaseGunNewSurvey", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    string strTitle = _ResManager.GetString("z_capMissingGreaseGun", BLShared.CurrentUICulture);
                    MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }


                // No nodes selected for survey list, do not display survey window 
                if (ListSelectedKey.Count == 0)
                {
                    // With nothing left after filtering, the user is told so and the dialog is
                    // never opened.
                    string strMsg = _ResManager.GetString("z_msgnoitemforsurvey", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    string strTitle = _ResManager.GetString("z_capnoitemforsurvey", BLShared.CurrentUICulture);
                    MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                

                if (menuItem.Tag.ToString() == "SDT270")
                {
                    // The dialog is created for the same device kind as the Tag, so the list it
                    // saves matches the items that will be added to it.
                    frmSurvey = new SurveyList.frmSurveyList(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270);
                }
                else if (menuItem.Tag.ToString() == "SDT170")
                {
                    frmSurvey = new SurveyList.frmSurveyList(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170);
                }

                // Modal; the user names and saves the new list here, and the code below reads the
                // outcome from the form afterwards.
                frmSurvey.ShowDialog();

                // if have saved survey, then add item to making list
                if (frmSurvey.CurrentStatus == BLShared.UIStatus.Completted)
                {
                    
                    // Items are saved only when the dialog reports Completted; a cancelled dialog
                    // leaves the gathered keys unused.
                    SurveyListBusinessLogic SurveyListBusinessLogic2 = null;
                    
                    if (menuItem.Tag.ToString() == "SDT270")
                    {
                        SurveyListBusinessLogic2 = new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270);
                                    
                        for (int i = 0; i < ListSelectedKey.Count; i++)
                        {
                            newCategoryID = ListSelectedKey[i];
                            // The item name is the node's current tree text, found again by key,
                            // so each collected key must still be in utMainTree.
                            newCategoryName = utMainTree.GetNodeByKey(ListSelectedKey[i].ToString()).Text;
                            // Every key is written into LastSavedListID, the ID of the list the
                            // dialog just saved.
                            SurveyListBusinessLogic2.SaveSurveyListItem(Convert.ToInt32(frmSurvey.LastSavedListID), Convert.ToInt32(newCategoryID), newCategoryName);
                        }
                        

                        // The new list's ID is added once, as a string, to _270ExpandedList before
                        // the tree is refilled below.
                        if (!_270ExpandedList.Contains(frmSurvey.LastSavedListID.ToString()))
                            _270ExpandedList.Add(frmSurvey.LastSavedListID.ToString());

                    }
                    else if (menuItem.Tag.ToString() == "SDT170")
                    {
                        SurveyListBusinessLogic2 = new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170);
                        for (int i = 0; i < ListSelectedKey.Count; i++)
                        {
                            newCategoryID = ListSelectedKey[i];
                            newCategoryName = utMainTree.GetNodeByKey(ListSelectedKey[i].ToString()).Text;
                            SurveyListBusinessLogic2.SaveSurveyListItem(Convert.ToInt32(frmSurvey.LastSavedListID), Convert.ToInt32(newCategoryID), newCategoryName);
                        }

                        // Same bookkeeping for SDT170 lists in _170ExpandedList.
                        if (!_170ExpandedList.Contains(frmSurvey.LastSavedListID.ToString()))
                            _170ExpandedList.Add(frmSurvey.LastSavedListID.ToString());

                    }
                    

                    if (menuItem.Tag.ToString() == "SDT270")
                    {
                        // Refills the SDT270 survey tree so the new list and its items appear.
                        FillSurveyList(utSDT270);
                    }
                    else if (menuItem.Tag.ToString() == "SDT170")
                    {
                        FillSurveyList(utSDT170);
                    }
                    

                    // Rebuilds the add-to-list menus so the new list becomes a target for later
                    // clicks.
                    LoadAndCreate_AddToListMeanu();

                    // Postgres Notification
                    NotificationBusinessLogic.GetInstance().SendPGNotification(UltraWave_Suite.PostgreSQL.Notification.NotificationTypes.AddSurvey, "");
                   
                }
                // The dialog is disposed on both the saved and the cancelled path; an exception
                // thrown earlier skips this line.
                frmSurvey.Dispose();
            }
            catch (Exception ex)
            {
                DisplayException(ex, "CreateNewList_AddToList(object sender, EventArgs e)");
            }

        }


        /// <summary>
        /// Adds the active node's categories to an existing SDT270 list whose ID is in the sender's
        /// Tag. Unlike the new-list path, only categories whose AssetOperationType is InOperation
        /// are considered; any other category is skipped with no message, and the handler ends by
        /// sending an EditSurvey notification carrying the menu item's text.
        /// </summary>
        private void SelectList_AddToList_SDT270(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                    return;

                if (utMainTree.ActiveNode == null)
                    return;

                List<int> ListSelectedKey = new List<int>();
                string ForbiddenSensorsList = string.Empty;
                bool bMissingLubricant = false;
                bool bMissingGreaseGun = false;

                NodeBusinessLogic NodeBL = new NodeBusinessLogic();
                // A non-null category means the active node itself is the single candidate;
                // otherwise all categories under it are examined.
                MeasurementNode objCategoryNode = NodeBL.RetrieveCategory(Convert.ToInt32(utMainTree.ActiveNode.Key));
                if (objCategoryNode != null)
                {
                    // For SDT270 Survey only
                    if (objCategoryNode.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.InOperation)
                    {
                        // A rejected sensor puts the name in the warning and the category is not
                        // added.
                        if (SensorBusinessLogic.ForbiddenSensorsFor270Survey.Contains(objCategoryNode.CategoryDetail.CategorySensor.SoftID))
                        {
                            ForbiddenSensorsList = objCategoryNode.CategoryDetail.CategorySensor.SensorName;
                        }
                        else
                        {
                            // As in the new-list path, a missing grease is checked before a
                            // missing grease gun, so only one flag is set for this category.
                            if (objCategoryNode.CategoryDetail.IsLubrication && !objCategoryNode.CategoryDetail.GreaseId.HasValue)
                            {
                                bMissingLubricant = true;
                            }
                            else if (objCategoryNode.CategoryDetail.IsLubrication && !objCategoryNode.CategoryDetail.GreaseGunId.HasValue)
                            {
                                bMissingGreaseGun = true;
                            }
                            else
                            {
                                ListSelectedKey.Add(Convert.ToInt32(utMainTree.ActiveNode.Key));
                            }
                        }
                    }
                }
                else
                {
                    // Add categories to list
                    List<MeasurementNode> CategoryNodeList = NodeBL.RetrieveAllCategories(Convert.ToInt32(utMainTree.ActiveNode.Key));
                    // Each category below the active node is checked in turn; the SDT270 rules
                    // apply only to categories in operation.
                    for (int i = 0; i < CategoryNodeList.Count; i++)
                    {
                        // For SDT270 Survey only
                        if (CategoryNodeList[i].AssetOperationType == NodeBusinessLogic.AssetOperationTypes.InOperation)
                        {
                            if (SensorBusinessLogic.ForbiddenSensorsFor270Survey.Contains(CategoryNodeList[i].CategoryDetail.CategorySensor.SoftID))
                            {
                                // Rejected sensor names pile up one per line for the warning shown
                                // after the loop.
                                ForbiddenSensorsList = ForbiddenSensorsList + CategoryNodeList[i].CategoryDetail.CategorySensor.SensorName + "\n";
                            }
                            else
                            {
                                if (CategoryNodeList[i].CategoryDetail.IsLubrication)
                                {
                                    if (!CategoryNodeList[i].CategoryDetail.GreaseId.HasValue)
                                    {
                                        // continue skips both the grease gun check and the add for
                                        // this category.
                                        bMissingLubricant = true;
                                        continue;
                                    }
                                }
                                if (CategoryNodeList[i].CategoryDetail.IsLubrication)
                                {
                                    if (!CategoryNodeList[i].CategoryDetail.GreaseGunId.HasValue)
                                    {
                                        bMissingGreaseGun = true;
                                        continue;
                                    }
                                }

                                // Only categories that are in operation and pass every check are
                                // saved.
                                ListSelectedKey.Add(Convert.ToInt32(CategoryNodeList[i].NodeID));
                            }
                        }
                    }
                }

                // Display restriced sensors if they were selected
                if (ForbiddenSensorsList != string.Empty)
                {
                    // Lists the rejected sensors under the resource text; the method goes on with
                    // the others.
                    string strMsg = _ResManager.GetString("z_msgrestrictedsenors", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    strMsg = strMsg + "\n\n" + ForbiddenSensorsList;
                    string strTitle = _ResManager.GetString("z_caprestrictedsensors", BLShared.CurrentUICulture);
                    MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // Display missing lubricants messages
                if (bMissingLubricant)
                {
                    // Uses the plain lubrication resource keys, not the "NewSurvey" ones from
                    // CreateNewList_AddToList; a missing grease hides a missing grease gun
                    // message.
                    string strMsg = _ResManager.GetString("z_msgMissingLubricant", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    string strTitle = _ResManager.GetString("z_capMissingLubricant", BLShared.CurrentUICulture);
                    MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (bMissingGreaseGun)
                {
                    string strMsg = _ResManager.GetString("z_msgMissingGreaseGun", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    string strTitle = _ResManager.GetString("z_capMissingGreaseGun", BLShared.CurrentUICulture);
                    MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }


                // No nodes selected for survey list, do not display survey window 
                if (ListSelectedKey.Count == 0)
                {
                    // When every candidate was rejected or skipped, nothing is written and the
                    // user is told so.
                    string strMsg = _ResManager.GetString("z_msgnoitemforsurvey", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    string strTitle = _ResManager.GetString("z_capnoitemforsurvey", BLShared.CurrentUICulture);
                    MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                

                // The cast happens only after the checks, since the menu item is needed just for
                // its Tag and Text.
                ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
                // The Tag was set from SurverListID in LoadAndCreate_AddToListMeanu, so its string
                // form parses back to the list ID.
                int ListID = Convert.ToInt32(menuItem.Tag.ToString());
                SurveyListBusinessLogic SurveyListBusinessLogic2 = new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270);
                for (int i = 0; i < ListSelectedKey.Count; i++)
                {
                    int newCategoryID = ListSelectedKey[i];
                    string newCategoryName = utMainTree.GetNodeByKey(ListSelectedKey[i].ToString()).Text;

                    // Each surviving key is saved under the chosen list with the node's current
                    // tree text as its name.
                    SurveyListBusinessLogic2.SaveSurveyListItem(ListID, newCategoryID, newCategoryName);
                }

                // Refills the SDT270 survey tree so the added items show.
                FillSurveyList(utSDT270);

                // Postgres Notification
                NotificationBusinessLogic.GetInstance().SendPGNotification(UltraWave_Suite.PostgreSQL.Notification.NotificationTypes.EditSurvey, menuItem.Text);
            }
            catch (Exception ex)
            {
                DisplayException(ex, "SelectList_AddToList_SDT270(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Adds nodes to an existing SDT170 list whose ID is in the sender's Tag. It uses the
        /// parent keys of categories and applies no sensor, lubrication or operation checks; no
        /// notification is sent.
        /// </summary>
        private void SelectList_AddToList_SDT170(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                    return;

                if (utMainTree.ActiveNode == null)
                    return;

                List<int> ListSelectedKey = new List<int>();

                NodeBusinessLogic NodeBL = new NodeBusinessLogic();
                MeasurementNode objCategoryNode = NodeBL.RetrieveCategory(Convert.ToInt32(utMainTree.ActiveNode.Key));
                if (objCategoryNode != null)
                {
                    // A single category contributes its parent node's key, so the active node must
                    // have a parent.
                    ListSelectedKey.Add(Convert.ToInt32(utMainTree.ActiveNode.Parent.Key));
                }
                else
                {
                    // Add categories to list
                    List<MeasurementNode> CategoryNodeList = NodeBL.RetrieveAllCategories(Convert.ToInt32(utMainTree.ActiveNode.Key));
                    // For SDT170 Survey
                    for (int i = 0; i < CategoryNodeList.Count; i++)
                    {
                        // Parents are added once each; categories with ParentIDs 3, 3 and 3 give a
                        // single key 3.
                        if (ListSelectedKey.IndexOf(Convert.ToInt32(CategoryNodeList[i].ParentID)) < 0)
                        {
                            ListSelectedKey.Add(Convert.ToInt32(CategoryNodeList[i].ParentID));
                        }
                    }
                }

                // No nodes selected for survey list, do not display survey window 
                if (ListSelectedKey.Count == 0)
                {
                    // Reached only when no categories exist under the active node.
                    string strMsg = _ResManager.GetString("z_msgnoitemforsurvey", BLShared.CurrentUICulture).Replace("\\n", "\n");
                    string strTitle = _ResManager.GetString("z_capnoitemforsurvey", BLShared.CurrentUICulture);
                    MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                
                
                // The Tag holds SurverListID from the menu build, parsed back to an int here.
                int ListID = Convert.ToInt32(((ToolStripMenuItem)sender).Tag.ToString());
                SurveyListBusinessLogic SurveyListBusinessLogic2 = new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170);
                for (int i = 0; i < ListSelectedKey.Count; i++)
                {
                    int newCategoryID = ListSelectedKey[i];
                    // The name stored with each item is the parent node's current text in
                    // utMainTree.
                    string newCategoryName = utMainTree.GetNodeByKey(ListSelectedKey[i].ToString()).Text;
                    
                    SurveyListBusinessLogic2.SaveSurveyListItem(ListID, newCategoryID, newCategoryName);
                }

                // Refills the SDT170 survey tree to show the new items.
                FillSurveyList(utSDT170);
            }
            catch (Exception ex)
            {
                DisplayException(ex, "SelectList_AddToList_SDT170(object sender, EventArgs e)");
            }
        }


        /// <summary>
        /// Fills the sDT170Uploads drop-down with one entry per serial returned by
        /// RetrieveUploadedSerials, labelled "Device No - " plus the serial, with the serial kept
        /// in Tag for DeviceSerial_Click.
        /// </summary>
        private void LoadUploadedSurveys()
        {
            try
            {
                // Clearing first keeps repeated calls from stacking duplicate entries.
                sDT170Uploads.DropDownItems.Clear();

                SDT170LogBusinessLogic SDT170LogBusinessLogic = new SDT170LogBusinessLogic();
                List<string> UploadedSerials = SDT170LogBusinessLogic.RetrieveUploadedSerials();

                for (int i = 0; i < UploadedSerials.Count; i++)
                {
                    ToolStripMenuItem newListMenuItem = new ToolStripMenuItem("Device No - " + UploadedSerials[i]);
                    newListMenuItem.Tag = UploadedSerials[i];
                    // Every entry shares one handler; the serial in Tag tells them apart.
                    newListMenuItem.Click += new EventHandler(DeviceSerial_Click);
                    sDT170Uploads.DropDownItems.Add(newListMenuItem);

                }

            }
            catch (Exception ex)
            {
                DisplayException(ex, "LoadUploadedSurveys()");
            }

        }

        /// <summary>
        /// Opens the upload report for the device whose serial is in the sender's Tag, but only
        /// when the Crystal Reports runtime is present; otherwise it offers the download.
        /// </summary>
        private void DeviceSerial_Click(object sender, EventArgs e)
        {
            try
            {

                ToolStripMenuItem selectedListMenuItem = (ToolStripMenuItem)sender;
                // An empty Tag is ignored without a message.
                if (selectedListMenuItem.Tag.ToString() != string.Empty)
                {
                    // The serial string is parsed to an int here; a value that does not parse
                    // throws and ends in DisplayException.
                    int PDdevice = Convert.ToInt32(selectedListMenuItem.Tag.ToString());

                    if (!BLShared.CheckIfCrystalReportForVS2022IsInstalled())
                    {
                        string strCaption = _ResManager.GetString("crystalReport_caption", BLShared.CurrentUICulture).Replace("\\n", "\n");

                        // Answering Yes starts the download; neither answer shows the report in
                        // this click.
                        if (MessageBox.Show(_ResManager.GetString("crystalReport_msg", BLShared.CurrentUICulture).Replace("\\n", "\n"), strCaption, MessageBoxButtons.YesNo
                            , MessageBoxIcon.Error) == DialogResult.Yes)
                        {
                            BLShared.DownloadCrystalReport();
                        }
                       
                    }
                    else
                    {

                        // A fresh report form is created on each click and handed the parsed
                        // device number.
                        frmSDT170Upload objFrmSDT170Upload = new frmSDT170Upload();
                        objFrmSDT170Upload.ShowReport(PDdevice);
                    }
                }

            }
            catch (Exception ex)
            {
                DisplayException(ex, "DeviceSerial_Click(object sender, EventArgs e)");
            }

        }



        #endregion


        #region Internal Methods

        /// <summary>
        /// Rebuilds the four add-to-list drop-downs: cntAddToDevice and mnuToDevice target SDT270
        /// lists, cntAddToSDT170 and mnuToSDT170 target SDT170 lists. Each menu gets its own item
        /// instances, since a WinForms ToolStripItem can belong to only one owner and adding it to
        /// a second collection would take it out of the first.
        /// </summary>
        public void LoadAndCreate_AddToListMeanu()
        {
            try
            {
                // All four menus are cleared first so the method can run again after a list is
                // created without duplicating entries.
                cntAddToDevice.DropDownItems.Clear();
                cntAddToSDT170.DropDownItems.Clear();
                mnuToDevice.DropDownItems.Clear();
                mnuToSDT170.DropDownItems.Clear();

                string newListCaption = _ResManager.GetString("z_mnutxtnewitem", BLShared.CurrentUICulture);
                ToolStripMenuItem newListMenuItem = new ToolStripMenuItem(newListCaption);
                // The "SDT270" and "SDT170" Tag strings are exactly what CreateNewList_AddToList
                // compares to pick the device kind.
                newListMenuItem.Tag = "SDT270";
                newListMenuItem.Click += new EventHandler(CreateNewList_AddToList);
                ToolStripMenuItem newListMenuItem2 = new ToolStripMenuItem(newListCaption);
                newListMenuItem2.Tag = "SDT270";
                newListMenuItem2.Click += new EventHandler(CreateNewList_AddToList);

                cntAddToDevice.DropDownItems.Add(newListMenuItem);
                mnuToDevice.DropDownItems.Add(newListMenuItem2);

                ToolStripMenuItem newListMenuItem3 = new ToolStripMenuItem(newListCaption);
                newListMenuItem3.Tag = "SDT170";
                newListMenuItem3.Click += new EventHandler(CreateNewList_AddToList);
                ToolStripMenuItem newListMenuItem4 = new ToolStripMenuItem(newListCaption);
                newListMenuItem4.Tag = "SDT170";
                newListMenuItem4.Click += new EventHandler(CreateNewList_AddToList);

                cntAddToSDT170.DropDownItems.Add(newListMenuItem3);
                mnuToSDT170.DropDownItems.Add(newListMenuItem4);

                // Four separators, one per menu, for the same single-owner reason as the menu
                // items.
                ToolStripSeparator menuItemSeparator1 = new ToolStripSeparator();
                ToolStripSeparator menuItemSeparator2 = new ToolStripSeparator();
                ToolStripSeparator menuItemSeparator3 = new ToolStripSeparator();
                ToolStripSeparator menuItemSeparator4 = new ToolStripSeparator();
                cntAddToDevice.DropDownItems.Add(menuItemSeparator1);
                cntAddToSDT170.DropDownItems.Add(menuItemSeparator2);
                mnuToDevice.DropDownItems.Add(menuItemSeparator3);
                mnuToSDT170.DropDownItems.Add(menuItemSeparator4);


                SurveyListBusinessLogic SurveyListBusinessLogic2 = null;
                List<SurveyList.SurveyList> surveyList = null;

                SurveyListBusinessLogic2 = new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270);
                // A failed retrieval is replaced by an empty list with no message, so the menus
                // still offer the "new list" entry.
                try
                {
                    surveyList = SurveyListBusinessLogic2.RetrieveSurveyLists();
                }
                catch (Exception)
                {
                    surveyList = new List<SurveyList.SurveyList>();
                }
                for (int i = 0; i < surveyList.Count; i++)
                {
                    ToolStripMenuItem newItem = new ToolStripMenuItem(surveyList[i].SurverListName);
                    ToolStripMenuItem newItem2 = new ToolStripMenuItem(surveyList[i].SurverListName);

                    // The list ID goes into Tag, where SelectList_AddToList_SDT270 reads it back
                    // through ToString and Convert.ToInt32.
                    newItem.Tag = surveyList[i].SurverListID;
                    newItem2.Tag = surveyList[i].SurverListID;

                    newItem.Click += new EventHandler(SelectList_AddToList_SDT270);
                    newItem2.Click += new EventHandler(SelectList_AddToList_SDT270);

                    // Lists appear after the separator in retrieval order, with matching entries
                    // in the ribbon menu and the context menu.
                    mnuToDevice.DropDownItems.Add(newItem);
                    cntAddToDevice.DropDownItems.Add(newItem2);
                }

                SurveyListBusinessLogic2 = new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170);
                try
                {
                    // Same fallback as above: an SDT170 retrieval error leaves that pair of menus
                    // with only the "new list" entry.
                    surveyList = SurveyListBusinessLogic2.RetrieveSurveyLists();
                }
                catch (Exception)
                {
                    surveyList = new List<SurveyList.SurveyList>();
                }

                for (int i = 0; i < surveyList.Count; i++)
                {
                    ToolStripMenuItem newItem = new ToolStripMenuItem(surveyList[i].SurverListName);
                    ToolStripMenuItem newItem2 = new ToolStripMenuItem(surveyList[i].SurverListName);

                    newItem.Tag = surveyList[i].SurverListID;
                    newItem2.Tag = surveyList[i].SurverListID;

                    // SDT170 entries route to SelectList_AddToList_SDT170, which saves parent node
                    // keys.
                    newItem.Click += new EventHandler(SelectList_AddToList_SDT170);
                    newItem2.Click += new EventHandler(SelectList_AddToList_SDT170);

                    mnuToSDT170.DropDownItems.Add(newItem);
                    cntAddToSDT170.DropDownItems.Add(newItem2);
                }
            }
            catch (Exception ex)
            {

                DisplayException(ex, "LoadAndCreate_AddToListMeanu()");
            }
        }

        #endregion

        #region Ribbon - "Edit" Tab

        /// <summary>
        /// Opens the operator list as a modal form, for users with write rights only.
        /// </summary>
        private void operatorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                    return;

                frmOperatorList frmNew = new frmOperatorList();
                frmNew.ShowDialog();
            }
            catch (Exception ex)
            {

                DisplayException(ex, "operatorsToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }
        #endregion

        #region Ribbon - "Data Transfer" Tab

        /// <summary>
        /// Marks the selected measurement as a reference using the CategoryID, MeasurementID and
        /// SoftID cells of the active row. The active row is checked before the rights check, so
        /// nothing is asked of the user when no row is selected.
        /// </summary>
        private void markAsReferenceValueToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                if (ugMeasurementList.ActiveRow == null)
                {
                    return;
                }

                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                    return;


                MeasurementBusinessLogic MeasurementBusinessLogic = new MeasurementBusinessLogic(Convert.ToInt32(ugMeasurementList.ActiveRow.Cells["CategoryID"].Value.ToString()));
                // The row is tinted and measurements reloaded only if SaveMeasurementReference
                // reports success; on failure the grid is left as it was.
                if (MeasurementBusinessLogic.SaveMeasurementReference(Convert.ToInt32(ugMeasurementList.ActiveRow.Cells["MeasurementID"].Value.ToString()), ugMeasurementList.ActiveRow.Cells["SoftID"].Value.ToString()))
                {
                    // LightBlue marks the row as a reference, and LoadMeasurements then reloads
                    // the grid.
                    ugMeasurementList.ActiveRow.CellAppearance.BackColor = Color.LightBlue;
                    LoadMeasurements();

                }

            }
            catch (Exception ex)
            {

                DisplayException(ex, "markAsReferenceValueToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// Reverses the reference mark for the active row; the CategoryID cell picks the business
        /// logic instance and MeasurementID names the measurement.
        /// </summary>
        private void unMarkAsReferenceValueToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                if (ugMeasurementList.ActiveRow == null)
                {
                    return;
                }

                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                    return;


                MeasurementBusinessLogic MeasurementBusinessLogic = new MeasurementBusinessLogic(Convert.ToInt32(ugMeasurementList.ActiveRow.Cells["CategoryID"].Value.ToString()));
                if (MeasurementBusinessLogic.DeleteMeasurementReference(Convert.ToInt32(ugMeasurementList.ActiveRow.Cells["MeasurementID"].Value.ToString())))
                {
                    // On success the row is set back to White and the measurements reloaded.
                    ugMeasurementList.ActiveRow.CellAppearance.BackColor = Color.White;
                    LoadMeasurements();
                }


            }
            catch (Exception ex)
            {

                DisplayException(ex, "unMarkAsReferenceValueToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }


        /// <summary>
        /// Detaches the alarm in the active alarm row from the category in that row's CategoryID
        /// cell. The refresh steps that follow use the tree's active node key, not the row's
        /// CategoryID.
        /// </summary>
        private void dettachAlarmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (ugAlarmList.ActiveRow == null)
                {
                    return;
                }

                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true))
                    return;


                // Read before the detach so the same key drives every refresh and the
                // notification.
                int selectedCategoryID = Convert.ToInt32(utMainTree.ActiveNode.Key);
                AlarmBusinessLogic AlarmBusinessLogic = new AlarmBusinessLogic(true);
                // The refresh steps and the notification run only when DetachAlarm reports
                // success.
                if (AlarmBusinessLogic.DetachAlarm(Convert.ToInt32(ugAlarmList.ActiveRow.Cells["CategoryID"].Value.ToString()),Convert.ToInt32(ugAlarmList.ActiveRow.Cells["AlarmID"].Value.ToString())))
                {
                    // Measurement views, the alarm level and the node alarm are refreshed before
                    // the tree is redrawn, so the redraw reads the state left by the detach.
                    MeasurementBusinessLogic.RefreshMeasurementViews(selectedCategoryID);
                    MeasurementBusinessLogic.RefreshAlarmLevel(selectedCategoryID);
                    NodeBusinessLogic.RefreshAlarm(selectedCategoryID);                    
                    DisplayDefaultDatabaseTree(selectedCategoryID, false, null);

                    // Postgres Notification
                    NodeBusinessLogic NodeBL = new NodeBusinessLogic();                   
                    // Sends a DetachAlarm notification whose text is the node's full path.
                    NotificationBusinessLogic.GetInstance().SendPGNotification(UltraWave_Suite.PostgreSQL.Notification.NotificationTypes.DetachAlarm, NodeBL.RetrieveNodeFullPath(selectedCategoryID));
                }

            }
            catch (Exception ex)
            {

                DisplayException(ex, "dettachAlarmToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }

        #endregion


        #region Ribbon - "Settings" Tab




        /// <summary>
        /// Opens the login user list; unlike the other handlers this requires admin rights rather
        /// than write rights.
        /// </summary>
        private void loginUsersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Allow access to only admin login rights
                if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Admin, true))
                    return;

                // Display form
                frmUsersList objNewFrm = new frmUsersList();
                // Modal, so the main form waits until the user list is closed.
                objNewFrm.ShowDialog();
            }
            catch (Exception ex)
            {

                DisplayException(ex, "loginUsersToolStripMenuItem_Click(object sender, EventArgs e)");
            }
        }
        #endregion

    }
}
