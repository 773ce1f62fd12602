/*
 * Builds the main tree from the hashtable of node views and handles editing and deleting
 * measurements, managing images and attaching alarms from the main form. Every LoadChildNodes
 * overload ends in the recursive overload. It sorts children by NodeOrder and rebuilds each
 * UltraTreeNode by key, replacing any node already shown under that key. It then sets icons and
 * colours from alarm levels and uninitialized flags, and records category views in
 * NodeBusinessLogic.CategoryViews. Edit and delete first need an active grid row and write rights.
 * After a completed change they refresh alarms and either redraw the database tree or only reload
 * the measurement list and category icons. Expansion is restored from _ExpandedList, and the
 * category branch of the load sets the shared BLShared uninitialized flags.
 */
#region Includes

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Device;
using UltraWave_Suite.GreaseGun;
using UltraWave_Suite.Node;
using UltraWave_Suite.Login;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.PostgreSQL;
using UltraWave_Suite.Postgres;
using UltraWave_Suite.Reports;
using UltraWave_Suite.SystemImage;
using UltraWave_Suite.Views.TreeView;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using System.Xml.Linq;

#endregion

namespace UltraWave_Suite
{
	public partial class MainForm :     Form
	{	
#region Methods

		#region Tree data load methods

		/// <summary>
		/// Method to load the rescue Tree with child node elements
		/// </summary>
		/// <param name="TreeNodes"></param>
		/// <param name="ReloadDB">If node tree is reloaded</param>
		/// <param name="OldRescueDB"></param>
		private void LoadRescueTree(Hashtable TreeNodes, bool ReloadDB, UltraTreeNode OldRescueDB)
		{
			// Exceptions from the lookups or node construction are reported through
			// DisplayException and not passed to the caller.
			try
			{
				// Without a rescue database id there is no rescue header to add.
				if (BLShared.RescueDatabaseID == null)
				{
					return;
				}
				// The entry must be a DatabaseView; a missing key or any other type leaves the
				// tree without the rescue header.
				DatabaseView rescueDB = TreeNodes[BLShared.RescueDatabaseID] as DatabaseView;
			
				if (rescueDB == null)
				{
					return;
				}
			
				// The header is shown only if at least one direct child has children of its own.
				// For example, two empty child folders keep it hidden, but one child holding a
				// single category makes it visible.
				bool showRescueDB = false;
				for (int i = 0; i < rescueDB.ChildNodes.Count; i++)
				{
					if ((TreeNodes[rescueDB.ChildNodes[i]] as NodeBaseView).ChildNodes.Count > 0)
					{
						showRescueDB = true;
					}
				}


				if (showRescueDB)
				{
					// ReloadDB true rebuilds the header and its whole subtree from the views;
					// otherwise the node built earlier and passed in is re-added as it is.
					if (ReloadDB == true)
					{
						// The key is the node id as text, the same key format that LoadChildNodes
						// and GetNodeByKey use for every tree node.
						UltraTreeNode ultraTreeNodeHeader = new UltraTreeNode(rescueDB.NodeID.ToString(), BLShared.RescueDatabaseDisplayName);
						// The Rescue tag lets code that reads the tree tell this header apart from
						// TreeNode and Category nodes.
						ultraTreeNodeHeader.Tag = NodeBusinessLogic.TreeNodeTypes.Rescue;
						if (rescueDB.DatabaseIcon != null)
						{
							ultraTreeNodeHeader.LeftImages.Add(rescueDB.DatabaseIcon.SystemImage);
						}
						else
						{
							// Default icon used when the database view has no icon of its own.
							ultraTreeNodeHeader.LeftImages.Add(Properties.Resources.unpublish_f2);
						}
						
						DateTime startTime = DateTime.Now;
						// FillCategories is true, so category leaves under the rescue database are
						// also registered in CategoryViews. No grease gun list is passed, so gun
						// volumes stay as loaded.
						this.LoadChildNodes(ultraTreeNodeHeader, rescueDB.ChildNodes, TreeNodes, true, null);
						double totalSeconds = DateTime.Now.Subtract(startTime).TotalSeconds;
						
						// Restores the expansion remembered for this key.
						if (this._ExpandedList.Contains(ultraTreeNodeHeader.Key))
						{
							ultraTreeNodeHeader.Expanded = true;
						}

						// The header is added to the control only after its subtree is complete.
						utMainTree.Nodes.Add(ultraTreeNodeHeader);
					}
					else if (OldRescueDB != null)
					{
						// With no reload requested, the existing node is attached again unchanged.
						utMainTree.Nodes.Add(OldRescueDB);
					}
				}
			}
			catch (Exception ex)
			{
				DisplayException(ex, "LoadRescueTree(Hashtable TreeNodes)");
			}
		}

		/// <summary>
		/// Comparison used by List.Sort. NodeOrder is converted to int so the order is numeric:
		/// orders 2 and 10 sort as 2 before 10, not as text would. Equal orders return 0, and
		/// List.Sort is not stable, so nodes with the same order have no fixed order.
		/// </summary>
		private static int CompareTreeNodes( NodeBaseView Source, NodeBaseView Target)
		{
			int sourceOrder = Convert.ToInt32(Source.NodeOrder);
			int targetOrder = Convert.ToInt32(Target.NodeOrder);
			return sourceOrder.CompareTo(targetOrder);
		}

		/// <summary>
		/// Load all the child nodes of the node specified by NodeID
		/// </summary>
		/// <param name="NodeID">The node whose child nodes need to be loaded</param>
		private void LoadChildNodes(int NodeID)
		{
			// If no node with this id key is on screen, nothing is loaded.
			UltraTreeNode UltraTreeNode = this.utMainTree.GetNodeByKey(NodeID.ToString());
			if (UltraTreeNode != null)
			{
				this.LoadChildNodes(UltraTreeNode);
			}
		}

		/// <summary>
		/// Load all the child nodes of the specified UltraTreeNode
		/// </summary>
		/// <param name="UltraTreeNode">The node whose child nodes need to be loaded</param>
		private void LoadChildNodes(UltraTreeNode UltraTreeNode)
		{
			// The key is parsed back to the integer id to fetch the view from the shared TreeNodes
			// table; a key that is not numeric throws here and is not caught in this method.
			NodeBaseView NodeView = NodeBusinessLogic.TreeNodes[Convert.ToInt32(UltraTreeNode.Key)] as NodeBaseView;
			if (NodeView != null)
			{
				// Uses the shared table, registers categories and passes no grease gun list.
				this.LoadChildNodes(UltraTreeNode, NodeView.ChildNodes, NodeBusinessLogic.TreeNodes, true, null);
			}
		}

		/// <summary>
		/// Load all the child nodes of the specified UltraTreeNode using the provided Child ID's and Tree Nodes
		/// </summary>
		/// <param name="UltraTreeNode">UltraTreeNode whose child nodes need to be loaded</param>
		/// <param name="ChildNodes">List of child nodes to be loaded under the parent UltraTreeNode</param>
		/// <param name="TreeNodes">List of Node Views (Tree Structure)</param>
        private void LoadChildNodes(UltraTreeNode UltraTreeNode, List<int> ChildNodes, Hashtable TreeNodes, bool FillCategories, List<GreaseGun.GreaseGun> FixedGreaseGunList)
		{
			// Each recursive call has its own handler, so an exception stops only the remaining
			// children of the current parent and is reported once at that level.
			try 
			{
				// Views are collected first so they can be sorted; children appear in NodeOrder,
				// not in their stored ChildNodes order.
				List<NodeBaseView> sortedNodeList = new List<NodeBaseView>();

				for (int i = 0; i < ChildNodes.Count; i++)
				{
					sortedNodeList.Add(TreeNodes[ChildNodes[i]] as NodeBaseView);
				}
				
				sortedNodeList.Sort(CompareTreeNodes);

				for (int i = 0; i < sortedNodeList.Count; i++)
				{
					NodeBaseView NodeView = sortedNodeList[i];

					if (NodeView != null)
					{
						// Only TreeNode and Category views are drawn; views of any other type are
						// skipped.
						if (NodeView.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode)
						{
							TreeNodeView TreeNodeView = NodeView as TreeNodeView;
							// Removing a node that already has this key means a reload replaces
							// it, possibly under a new parent, instead of adding a second copy.
							UltraTreeNode currentNode = this.utMainTree.GetNodeByKey(NodeView.NodeID.ToString());
							if (currentNode != null)
							{
								currentNode.Remove();
							}

							currentNode = new UltraTreeNode(TreeNodeView.NodeID.ToString(), TreeNodeView.NodeName);
							currentNode.Tag = NodeBusinessLogic.TreeNodeTypes.TreeNode;
							UltraTreeNode.Nodes.Add(currentNode);

							// The node's own icons come first, followed by the alarm icons.
							for (int j = 0; j < TreeNodeView.NodeIcons.Count; j++)
							{
								currentNode.LeftImages.Add(TreeNodeView.NodeIcons[j].SystemImage);
							}

							// Only InOperation or Backup assets get alarm colour icons, lube alarm
							// before general alarm. Any other operation type gets the fixed black
							// alarm image instead.
							if (TreeNodeView.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.InOperation || TreeNodeView.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.Backup)
							{
								if (TreeNodeView.LubeAlarmLevel != null)
								{
									currentNode.LeftImages.Add(TreeNodeView.LubeAlarmLevel.LevelColor.ColorIcon.SystemImage);
								}

								if (TreeNodeView.AlarmLevel != null)
								{
									currentNode.LeftImages.Add(TreeNodeView.AlarmLevel.LevelColor.ColorIcon.SystemImage);
								}
							}
							else
							{
								currentNode.LeftImages.Add(new System.Drawing.Bitmap(new MemoryStream(Properties.Resources.Alarm_Black)));
							}
			
					
							// Restores the expansion remembered for this key.
							if (_ExpandedList.Contains(currentNode.Key))
							{
								currentNode.Expanded = true;
							}
                            // The recursion runs before the flags are worked out below, so each
                            // child TreeNodeView already has flags set by its own call.
                            this.LoadChildNodes(currentNode, TreeNodeView.ChildNodes, TreeNodes, FillCategories, FixedGreaseGunList);

							// The flags are cleared, then copied from the first child that reports
							// a problem. The loop stops at that child, so if the first category
							// child has only an uninitialized interval, a later child with an
							// uninitialized bearing is not looked at.
							TreeNodeView.UnInitializedBearing = false;
							TreeNodeView.UnInitializedGreaseGun = false;
							TreeNodeView.UnInitializedInterval = false;
							foreach(int childNodeID in TreeNodeView.ChildNodes)
							{
								NodeBaseView childNodeView = TreeNodes[childNodeID] as NodeBaseView;
								if (childNodeView is CategoryView)
								{
									// A category with uninitialized lube data passes on its
									// bearing and grease gun flags; its interval flag is used only
									// when the lube data is initialized.
									if ((childNodeView as CategoryView).UnInitializedLubeData)
									{
										TreeNodeView.UnInitializedBearing = (childNodeView as CategoryView).UnInitializedBearing;
										TreeNodeView.UnInitializedGreaseGun = (childNodeView as CategoryView).UnInitializedGreaseGun;
										break;
									}
									else if ((childNodeView as CategoryView).UnInitializedInterval)
									{
										TreeNodeView.UnInitializedInterval = (childNodeView as CategoryView).UnInitializedInterval;
										break;
									}
								}
								else if (childNodeView is TreeNodeView)
								{
									// For nested folders, bearing or grease gun problems take
									// precedence over the interval flag.
									if ((childNodeView as TreeNodeView).UnInitializedBearing || (childNodeView as TreeNodeView).UnInitializedGreaseGun)
									{
										TreeNodeView.UnInitializedBearing = (childNodeView as TreeNodeView).UnInitializedBearing;
										TreeNodeView.UnInitializedGreaseGun = (childNodeView as TreeNodeView).UnInitializedGreaseGun;
										break;
									}
									else if ((childNodeView as TreeNodeView).UnInitializedInterval)
									{
										TreeNodeView.UnInitializedInterval = (childNodeView as TreeNodeView).UnInitializedInterval;
										break;
									}
								}
							}
							
							// Red text marks a missing bearing or interval; strikeout marks a
							// missing grease gun.
							if (TreeNodeView.UnInitializedBearing || TreeNodeView.UnInitializedInterval)
							{
								currentNode.Override.NodeAppearance.ForeColor = System.Drawing.Color.Red;
							}

							if (TreeNodeView.UnInitializedGreaseGun)
							{
								currentNode.Override.NodeAppearance.FontData.Strikeout = DefaultableBoolean.True;
							}

							// Any type other than InOperation, Backup included, gets white on dark
							// gray, which replaces the red foreground set above.
							if (TreeNodeView.AssetOperationType != NodeBusinessLogic.AssetOperationTypes.InOperation)
							{
								currentNode.Override.NodeAppearance.ForeColor = System.Drawing.Color.White;
								currentNode.Override.NodeAppearance.BackColor = System.Drawing.Color.DarkGray;
							}
						}
						else if (NodeView.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.Category)
						{	

							// As with folder nodes, any node already shown under this key is
							// removed so it is rebuilt once.
							UltraTreeNode currentNode = this.utMainTree.GetNodeByKey(NodeView.NodeID.ToString());
							CategoryView _CtView = NodeView as CategoryView;
							if (currentNode != null)
							{
								currentNode.Remove();
							}

							// Add nodes of tree type category (leaf nodes) to the main CategoryViews collection for easy access
							// of category nodes.
							if (FillCategories == true && NodeBusinessLogic.CategoryViews.Find(view => _CtView.NodeID == view.NodeID) == null)
							{
								// The id check keeps one entry per category across repeated loads.
								NodeBusinessLogic.CategoryViews.Add(_CtView);
							}

							currentNode = new UltraTreeNode(_CtView.NodeID.ToString(), _CtView.NodeName);
							currentNode.Tag = NodeBusinessLogic.TreeNodeTypes.Category;
							UltraTreeNode.Nodes.Add(currentNode);

							//Add icon to the node only when the node is visible
							if (currentNode.Visible == true)
							{
                                // Update gun vol if needed
                                if (FixedGreaseGunList != null && _CtView.GreaseGun != null)
                                {
                                    // Copies the half-stroke grease amount from the matching gun
                                    // in the supplied list; with no list or no match, the value is
                                    // left unchanged.
                                    var ggun = FixedGreaseGunList.Find(g => g.GreaseGunID == _CtView.GreaseGun.GreaseGunID);
                                    if(ggun != null)
                                    {
                                        _CtView.GreaseGun.AmountOfGreaseHalfStroke = ggun.AmountOfGreaseHalfStroke;
                                    }
                                }

								// Besides colouring the node, these branches set the shared
								// BLShared flags to true; this code never sets them back to false.
								if (_CtView.UnInitializedBearing || _CtView.UnInitializedInterval)
								{
									currentNode.Override.NodeAppearance.ForeColor = System.Drawing.Color.Red;
									BLShared.UnInitializedBearing = true;
								}

								if (_CtView.UnInitializedGreaseGun)
								{
									currentNode.Override.NodeAppearance.FontData.Strikeout = DefaultableBoolean.True;
									BLShared.UnInitializedGreaseGun = true;
								}

								// Not-in-operation categories get white on dark gray, replacing
								// the red set above.
								if (_CtView.AssetOperationType != NodeBusinessLogic.AssetOperationTypes.InOperation)
								{
									currentNode.Override.NodeAppearance.ForeColor = System.Drawing.Color.White;
									currentNode.Override.NodeAppearance.BackColor = System.Drawing.Color.DarkGray;
								}


								// Same rule as for folder nodes: alarm colour icons only for
								// InOperation or Backup, otherwise the black alarm image.
								if (_CtView.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.InOperation || _CtView.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.Backup)
								{
									if (_CtView.LubeAlarmLevel != null)
									{
										currentNode.LeftImages.Add(_CtView.LubeAlarmLevel.LevelColor.ColorIcon.SystemImage);
									}
									
									if (_CtView.AlarmLevel != null)
									{
										currentNode.LeftImages.Add(_CtView.AlarmLevel.LevelColor.ColorIcon.SystemImage);
									}
								}
								else
								{
									currentNode.LeftImages.Add(new System.Drawing.Bitmap(new MemoryStream(Properties.Resources.Alarm_Black)));
								}



								// Measurements are looked up by node id and sensor group type.
								// With none, the empty-measure icon is shown; otherwise the
								// right-hand icon is left to CheckOverdueMeasurement.
								MeasurementBusinessLogic measurementLogic = new MeasurementBusinessLogic(Convert.ToInt32(_CtView.NodeID), _CtView.CategorySensor.SensorGroupType);
                                if (!measurementLogic.IsMeasurementAvailable())
                                {
                                    currentNode.RightImages.Add(ImageBusinessLogic.EmptyMeasureIcon.SystemImage);    
                                }
                                else
                                {
                                    CheckOverdueMeasurement(currentNode, _CtView);
                                }
								
								// The attachment icon appears when the category has at least one
								// report graph.
								ReportBusinessLogic reportLogic = new ReportBusinessLogic();
								if (reportLogic.GetNbReportGraph(_CtView.NodeID) > 0)
								{
									currentNode.RightImages.Add(ImageBusinessLogic.Attachment.SystemImage);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				DisplayException(ex, "LoadChildNodes(UltraTreeNode UltraTreeNode, List<int> ChildNodes)");
			}
		}

		/// <summary>
		/// Method to edit the currently selected measurement
		/// </summary>
		private void MeasureEdit()
		{
			// Exceptions anywhere in the edit, including inside the dialog call, are reported
			// through DisplayException.
			try
			{
				// Check there is a row selected
				if (this.ugMeasurementList.ActiveRow == null)
				{
					return;
				}



				// Check currently logged on user has sufficient rights to proceed
				if (LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true) == false)
				{
					return;
				}

				// Detect the node to operate on
				// Get selected node
				int nodeID = Convert.ToInt32(this.utMainTree.ActiveNode.Key);
				// Get measurement category id
				int categoryID = Convert.ToInt32(this.ugMeasurementList.ActiveRow.Cells["CategoryID"].Value.ToString());
				// Get measurement id
				int measurementId = Convert.ToInt32(this.ugMeasurementList.ActiveRow.Cells["MeasurementID"].Value.ToString());

				// The category comes from the row's CategoryID, not from the active tree node; the
				// tree node id is used only to redraw the tree afterwards.
				NodeBusinessLogic nodeLogic = new NodeBusinessLogic();
				MeasurementNode measureNode = nodeLogic.RetrieveCategory(categoryID);

                Form frmMeasurementUI = new Form();
                BLShared.UIStatus nodeUIStatus = BLShared.UIStatus.None;

				// Lubrication categories open frmMeasurementLubeSense and others open
				// frmMeasurement, both in EditEntry mode for the row's measurement id.
				if (measureNode.CategoryDetail.IsLubrication)
				{
                    frmMeasurementUI = new frmMeasurementLubeSense(BLShared.UIModes.EditEntry, measureNode, Convert.ToInt32(this.ugMeasurementList.ActiveRow.Cells["MeasurementID"].Value.ToString()));
                    
				}
				else
				{
                    frmMeasurementUI = new frmMeasurement(BLShared.UIModes.EditEntry, measureNode, Convert.ToInt32(this.ugMeasurementList.ActiveRow.Cells["MeasurementID"].Value.ToString()));
                    
				}

                // ShowDialog blocks until the user closes the form; its status is read before
                // Dispose.
                frmMeasurementUI.ShowDialog();

                if (frmMeasurementUI is frmMeasurementLubeSense)
                {
                    nodeUIStatus = (frmMeasurementUI as frmMeasurementLubeSense).CurrentStatus;  
                }
                else
                {
                    nodeUIStatus = (frmMeasurementUI as frmMeasurement).CurrentStatus;
                }
                frmMeasurementUI.Dispose();

				// Only a Completted status triggers a refresh; any other status leaves graphs,
				// tree and list as they are.
				if (nodeUIStatus == BLShared.UIStatus.Completted)
				{
                    RefreshGraphsForEditMeasurement(categoryID, measurementId);

					//Refresh main tree only when necessary
                    CategoryView categoryView = NodeBusinessLogic.TreeNodes[categoryID] as CategoryView;
                    // If the category has an alarm or lube alarm level, alarms are recomputed and
                    // the tree is redrawn around the active node; otherwise only the measurement
                    // list is reloaded.
                    if (categoryView.AlarmLevel != null || categoryView.LubeAlarmLevel != null)
                    {
						NodeBusinessLogic.RefreshAlarm(categoryID);
						this.DisplayDefaultDatabaseTree(nodeID, true, false, null);
					}
					else
					{
						this.LoadMeasurements();
					}
				}
			}
			catch (Exception ex)
			{
				DisplayException(ex, "MeasureEdit()");
			}
		}

		/// <summary>
		/// Event handler – triggered when context menu "Measurement >> Edit" is clicked
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">Argument associated with the event</param>
		private void cntMeasureEdit_Click(System.Object sender, System.EventArgs e)
		{
			// Context menu entry point; all checks and the refresh happen in MeasureEdit.
			try
			{
				MeasureEdit();
			}
			catch (Exception ex)
			{
				DisplayException(ex, "cntMeasureEdit_Click(object sender, EventArgs e)");
			}
		}
		
		/// <summary>
		/// Method to delete selected measurement
		/// </summary>
		private void MeasureDelete()
		{
			// Exceptions anywhere in the delete, including the follow-up refresh, are reported
			// through DisplayException.
			try
			{
				// Check that a row is selected
				if (this.ugMeasurementList.ActiveRow == null)
				{
					return;
				}

				// Check that the currently logged on user has sufficient rights to proceed
				if (LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true) == false)
				{
					return;
				}

				int nodeID = Convert.ToInt32(this.utMainTree.ActiveNode.Key);

				NodeBusinessLogic nodeLogic = new NodeBusinessLogic();

				// LubeSense categories are not deleted unless a debugger is attached and Shift is
				// held; in that case the empty branch lets the delete continue.
				if (nodeLogic.RetrieveCategory(Convert.ToInt32(this.ugMeasurementList.ActiveRow.Cells["CategoryID"].Value.ToString())).IsLubeSense)
				{
					if (Debugger.IsAttached && ((Control.ModifierKeys & Keys.Shift) == Keys.Shift))
					{
						
					}
					else
					{
						return;
					}
				}

				// Built for the active row's category; each deleted row still passes its own
				// category id.
				MeasurementBusinessLogic measurement = new MeasurementBusinessLogic(Convert.ToInt32(this.ugMeasurementList.ActiveRow.Cells["CategoryID"].Value.ToString()));

				bool anyMeasurementDeleted = false;
				

				// Entries are stored as "categoryId,measurementId" text and later split on the
				// comma to recover the category.
				List<string> deletedMeasurements = new List<string>();
				// A single selected row goes through DeleteMeasurement with no prompt here. Any
				// other count shows one Yes/No prompt, then uses
				// DeleteMeasurementWithoutConfirmation for each row; with zero selected rows the
				// prompt still appears but nothing is deleted.
				if (this.ugMeasurementList.Selected.Rows.Count == 1)
				{
					// Rows marked BackToOperation or IsDataNotCollected are skipped in both
					// branches.
					if (Convert.ToBoolean(this.ugMeasurementList.Selected.Rows[0].Cells["BackToOperation"].Value) == false &&
						Convert.ToBoolean(this.ugMeasurementList.Selected.Rows[0].Cells["IsDataNotCollected"].Value) == false)
					{
						// The entry is added before the delete call, so the list can include rows
						// whose delete returned false.
						deletedMeasurements.Add(Convert.ToInt32(this.ugMeasurementList.Selected.Rows[0].Cells["CategoryID"].Value.ToString()) + "," + Convert.ToInt32(this.ugMeasurementList.Selected.Rows[0].Cells["MeasurementID"].Value.ToString()));
						anyMeasurementDeleted = measurement.DeleteMeasurement(Convert.ToInt32(this.ugMeasurementList.Selected.Rows[0].Cells["MeasurementID"].Value.ToString()), Convert.ToInt32(this.ugMeasurementList.Selected.Rows[0].Cells["CategoryID"].Value.ToString()));
					}
				}
				else
				{
					string msg = _ResManager.GetString("z_msgdeletemeasure", BLShared.CurrentUICulture);
					string cap = _ResManager.GetString("z_capdeletemeasure", BLShared.CurrentUICulture);
					if (MessageBox.Show(msg, cap, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						for (int count = 0; count < this.ugMeasurementList.Selected.Rows.Count; count++)
						{
							if (Convert.ToBoolean(this.ugMeasurementList.Selected.Rows[count].Cells["BackToOperation"].Value) == false &&
								Convert.ToBoolean(this.ugMeasurementList.Selected.Rows[count].Cells["IsDataNotCollected"].Value) == false)
							{
								deletedMeasurements.Add(Convert.ToInt32(this.ugMeasurementList.Selected.Rows[count].Cells["CategoryID"].Value.ToString()) + "," + Convert.ToInt32(this.ugMeasurementList.Selected.Rows[count].Cells["MeasurementID"].Value.ToString()));
								if (measurement.DeleteMeasurementWithoutConfirmation(Convert.ToInt32(this.ugMeasurementList.Selected.Rows[count].Cells["MeasurementID"].Value.ToString()), Convert.ToInt32(this.ugMeasurementList.Selected.Rows[count].Cells["CategoryID"].Value.ToString())) == true)
								{
									anyMeasurementDeleted = true;
								}
							}
						}
					}
				}
				
				// The follow-up work runs only if at least one delete succeeded.
				if (anyMeasurementDeleted == true)
				{
					//Remove dynamic graphs and data from storage
					RemoveDynamicGraphsForDeleteMeasurements(deletedMeasurements);

					//Remove deleted measurements from static graphs.
					char[] seperators = new char[] { ',' };
					bool forceReloadDB = false;
					List<int> affectedCategories = new List<int>();
					List<CategoryView> affectedCategoryViews = new List<CategoryView>();
					// Each category is handled once: the entries "5,10", "5,11" and "7,3" give
					// categories 5 and 7.
					for (int i = 0; i < deletedMeasurements.Count; i++)
					{
						int affectedCategoryID = Convert.ToInt32(deletedMeasurements[i].Split(seperators)[0]);
						if (affectedCategories.Contains(affectedCategoryID) == false)
						{
							affectedCategories.Add(affectedCategoryID);
							RefreshStaticGraphsForDeleteMeasurements(affectedCategoryID);
							//Refresh node measurement list to reflect the new measurement list
							MeasurementBusinessLogic.RefreshMeasurementViews(affectedCategoryID);
							CategoryView affectedCategoryView = NodeBusinessLogic.TreeNodes[affectedCategoryID] as CategoryView;
							affectedCategoryViews.Add(affectedCategoryView);
							// A category with an alarm level has its alarms recomputed and forces
							// a full tree redraw.
							if (affectedCategoryView.AlarmLevel != null || affectedCategoryView.LubeAlarmLevel != null)
							{
								NodeBusinessLogic.RefreshAlarm(affectedCategoryID);
								forceReloadDB = true;
							}
						}
					}

					// One alarmed category is enough for a full redraw; otherwise only the
					// affected category nodes get their right-hand icons added again, and the list
					// is reloaded.
					if (forceReloadDB)
					{
						this.DisplayDefaultDatabaseTree(nodeID, false, null);
					}
					else
					{
						for (int i = 0; i < affectedCategoryViews.Count; i++)
						{
							UltraTreeNode categoryNode = this.utMainTree.GetNodeByKey(affectedCategoryViews[i].NodeID.ToString());
							if (categoryNode != null)
							{
								MeasurementBusinessLogic measurementLogic = new MeasurementBusinessLogic(Convert.ToInt32(affectedCategoryViews[i].NodeID), affectedCategoryViews[i].CategorySensor.SensorGroupType);
								if (!measurementLogic.IsMeasurementAvailable())
								{
									categoryNode.RightImages.Add(ImageBusinessLogic.EmptyMeasureIcon.SystemImage);
								}
								else
								{
								    CheckOverdueMeasurement(categoryNode, affectedCategoryViews[i]);
								}

								// The bell icon for attached alarms is added here only.
								if(affectedCategoryViews[i].AttachedAlarms.Count > 0)
								{
									categoryNode.RightImages.Add(ImageBusinessLogic.AlarmBellIcon.SystemImage);
								}

								
								ReportBusinessLogic logic = new ReportBusinessLogic();
								if (logic.GetNbReportGraph(affectedCategoryViews[i].NodeID) > 0)
								{
									categoryNode.RightImages.Add(ImageBusinessLogic.Attachment.SystemImage);
								}
							}
						}
						this.LoadMeasurements();
					}
					// The matrix reload and the notification run on both paths, using the active
					// tree node's key and text.
					LoadMatrix(utMainTree.ActiveNode.Key);

					this._NotificationManager.SendPGNotification(Notification.NotificationTypes.DeleteMeasure, this.utMainTree.ActiveNode.Text);
				}
			}
			catch (Exception ex)
			{
				DisplayException(ex, "MeasureDelete()");
			}
		}
		
		/// <summary>
		/// Event handler – triggered when context menu "Measurement >> Delete" is clicked
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">Argument associated with the event</param>
		private void cntMeasureDelete_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				MeasureDelete();
			}
			catch (Exception ex)
			{
				DisplayException(ex, "cntMeasureDelete_Click(object sender, EventArgs e)");
			}
		}
		#endregion 

		/// <summary>
		/// Display the Node Images form to manage node images
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">Arguments associated with the event</param>
		private void mnuULNodeIcons_Click(object sender, EventArgs e)
		{
			// The using declaration disposes the dialog at the end of the try block.
			try
			{
				// Check currently logged on user has sufficient rights to proceed
				if (LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true) == false)
				{
					return;
				}
                using frmImages nodeImages = new frmImages(ImageBusinessLogic.ImageTypes.NodeImage, ImageBusinessLogic.ControlMode.ManageImage);
				nodeImages.ShowDialog();
			}
			catch (Exception ex)
			{
				this.DisplayException(ex, "mnuULNodeIcons_Click(object sender, EventArgs e)");
			}
		}

		/// <summary>
		/// Display the Navigation Images form to manage navigation images
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">Arguments associated with the event</param>
		private void mnuULNavigationImages_Click(object sender, EventArgs e)
		{
			// Same rights check and dialog lifetime as for node icons, in navigation image mode.
			try
			{
				// Check currently logged on user has sufficient rights to proceed
				if (LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true) == false)
				{
					return;
				}
				using frmImages navigationImages = new frmImages(ImageBusinessLogic.ImageTypes.NavigationImage, ImageBusinessLogic.ControlMode.ManageImage);
				navigationImages.ShowDialog();
			}
			catch (Exception ex)
			{
				this.DisplayException(ex, "mnuULNavigationImages_Click(object sender, EventArgs e)");
			}
		}

		/// <summary>
		/// Set the Control to be double-buffered. This suppressed the default flickering seen while resizing the form.
		/// </summary>
		/// <param name="control"></param>
		public static void SetDoubleBuffered(Control control)
		{
			// DoubleBuffered is a protected property of Control, so it is set through reflection
			// with NonPublic, Instance and SetProperty.
			try
			{
				typeof(Control).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, control, new object[] { true });
			}
			catch (Exception ex)
			{
				// A static method cannot use the form's _ResManager, so a local one is created;
				// the error is logged and shown instead of being thrown.
				ResourceManager _ResManager = new ResourceManager("UltraWave_Suite.MainStrings", Assembly.GetExecutingAssembly());
				string msg = _ResManager.GetString("z_msgmainerror", BLShared.CurrentUICulture);
				string cap = _ResManager.GetString("z_capmainerror", BLShared.CurrentUICulture);
				Log.Instance.LogMsg(ex.Message + ": Module Name - Main Form" + " : FunctionName - " + "SetDoubleBuffered(Control control)", Log.Level.Error);
				MessageBox.Show(msg + "\n\n" + ex.Message, cap, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Displays frm Alarm.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cntSetAlarm_Click(object sender, EventArgs e)
		{
			// Exceptions are reported through DisplayException.
			try
			{
				if (utMainTree.ActiveNode == null)
				{
					return;
				}

				// Check currently logged on user has sufficient rights to proceed
				if (LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true) == false)
				{
					return;
				}

				int nodeID = Convert.ToInt32(utMainTree.ActiveNode.Key);

				using frmAlarm alarmForm = new frmAlarm(Convert.ToInt32(utMainTree.ActiveNode.Key), utMainTree.ActiveNode.Text, AlarmBusinessLogic.AlarmUIModes.AttachAlarm);
				alarmForm.ShowDialog();

				// On completion, measurement views, then the alarm level and then the node alarm
				// are refreshed before the tree is redrawn, so the redraw shows the new levels.
				if (alarmForm.CurrentStatus == BLShared.UIStatus.Completted)
				{
					MeasurementBusinessLogic.RefreshMeasurementViews(nodeID);
					//Get combined alarm level when on measure point
					MeasurementBusinessLogic.RefreshAlarmLevel(nodeID);
					NodeBusinessLogic.RefreshAlarm(nodeID);
					this.DisplayDefaultDatabaseTree(nodeID, false, null);

					NodeBusinessLogic nodeLogic = new NodeBusinessLogic();

					// The notification carries the node's full path, sent through the
					// NotificationBusinessLogic singleton, not the form's _NotificationManager.
					NotificationBusinessLogic.GetInstance().SendPGNotification(Notification.NotificationTypes.AttachAlarm, nodeLogic.RetrieveNodeFullPath(nodeID));

				}
			}
			catch (Exception ex)
			{
				DisplayException(ex, "cntSetAlarm_Click(object sender, EventArgs e)");
			}
		}
		#endregion
	}
}
