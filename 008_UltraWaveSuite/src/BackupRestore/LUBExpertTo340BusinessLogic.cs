/*
 * Links a flat list of tree nodes and measurement categories into a parent-child hierarchy under a
 * database node, and converts each category's sensor to a 340 sensor setup or drops the category.
 * ConvertTreestructure stores the database node in a static field and then calls ConvertTree.
 * ConvertTree resolves each tree node's parent, sets node types, and asks ConvertCategory whether
 * each category under that node can be kept. Kept categories are tagged and attached. Rejected
 * ones are removed from the database's survey lists by RemoveFromSurvey, which reads the same
 * static field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using UltraWave_Suite.Node;
using UltraWave_Suite.SurveyList;
using static UltraWave_Suite.Node.NodeBusinessLogic;
using static UltraWave_Suite.Sensor.Sensor;
using static UltraWave_Suite.Sensor.SensorsParameters340BusinessLogic;

namespace UltraWave_Suite.BackupRestore
{
    public class LUBExpertTo340BusinessLogic
    {
        /// <summary>
        /// Set by ConvertTreestructure before ConvertTree runs, because ConvertTree reads its
        /// survey lists when a category is rejected. Being static, it is shared by every call.
        /// </summary>
        private static DatabaseNode m_Database;

        /// <summary>
        /// Returns the same database node held by the structure, after ConvertTree has attached the
        /// converted nodes to it.
        /// </summary>
        public static DatabaseNode ConvertTreestructure(TreeStructure _TreeStructure)
        {
            m_Database = _TreeStructure.DatabaseNode;
            ConvertTree(m_Database, _TreeStructure);
            return m_Database;
        }

        private static void ConvertTree(DatabaseNode database, TreeStructure CurrentStructure)
        {
            try
            {
                // Nodes are visited in ascending NodeID order, so children are added to each
                // parent's ChildNodes in that order. The parent lookup searches the whole list, so
                // a parent does not need a lower NodeID than its child.
                foreach (TreeNode TreeNodeMember in CurrentStructure.TreeNodeList.OrderBy(t => t.NodeID).ToList())
                {
                    if (TreeNodeMember.ParentID == database.NodeID)
                    {
                        TreeNodeMember.ParentNode = database;
                    }
                    else
                    {
                        TreeNodeMember.ParentNode = CurrentStructure.TreeNodeList.Find(p => p.NodeID == TreeNodeMember.ParentID);
                    }

                    // A node whose ParentID matches neither the database nor any listed node gets
                    // a null parent and is skipped entirely. It is not attached, and its
                    // categories are neither converted nor removed from surveys.
                    if (TreeNodeMember.ParentNode != null)
                    {
                        TreeNodeMember.ParentNode.ChildNodes.Add(TreeNodeMember);

                        //relative parentnodetype
                        if (TreeNodeMember.ParentID != database.NodeID)
                        {
                            // Only a parent that is itself a tree node is relabelled here. The
                            // database node keeps its own type.
                            TreeNodeMember.ParentNode.TreeNodeType = TreeNodeTypes.TreeNode;
                        }

                        TreeNodeMember.ParentNode.ChildNodeType = ChildNodeTypes.TreeNode;
                        TreeNodeMember.TreeNodeType = TreeNodeTypes.TreeNode;

                        var categoryList = CurrentStructure.CategoryList.Where(c => c.ParentID == TreeNodeMember.NodeID).ToList();

                        if (categoryList.Count > 0)
                        {
                            for (int i = 0; i < categoryList.Count; i++)
                            {
                                MeasurementNode categoryNode = categoryList[i];
                                if (ConvertCategory(categoryNode, categoryList))
                                {
                                    // Tag must be set before the next category in this list is
                                    // passed to ConvertCategory. That method rejects a category
                                    // whose default soft ID is already held by a tagged sibling.
                                    categoryNode.Tag = 1;
                                    categoryNode.ParentNode = TreeNodeMember;
                                    TreeNodeMember.ChildNodes.Add(categoryNode);

                                    TreeNodeMember.TreeNodeType340 = TreeNodeTypes340.PointOfMeasure;
                                    TreeNodeMember.ChildNodeType = ChildNodeTypes.Category; //legacy
                                    TreeNodeMember.ChildNodeType340 = ChildNodeTypes340.Category;
                                    TreeNodeMember.ParentNode.ChildNodeType340 = ChildNodeTypes340.PointOfMeasure;
                                }
                                else
                                {
                                    var survey = m_Database.SDT270Surveys;
                                    // NodeID.Value throws on a null ID, and the catch below wraps
                                    // that exception.
                                    RemoveFromSurvey(survey, categoryNode.NodeID.Value);
                                }
                            }

                        }
                        else
                        {
                            // Each child overwrites its parent's ChildNodeType340, so the parent
                            // keeps the value from the last child, in NodeID order, that set it. A
                            // child whose categories were all rejected sets nothing.
                            TreeNodeMember.ParentNode.ChildNodeType340 = ChildNodeTypes340.Asset;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from the helper methods, is rethrown as
                // GARRALIAException carrying only the original message and a fixed location
                // string.
                throw new GARRALIAException(ex.Message, "LUBExpertTo340BusinessLogic", "ConstructTree(Node.NodeBase Parent, List<TreeNode> TreeNodeList)");
            }
        }

        /// <summary>
        /// Returns true when the category should be kept. For convertible sensors it also replaces
        /// the category's sensor with a 340 sensor built from the mapped hard ID and soft ID.
        /// </summary>
        private static bool ConvertCategory(MeasurementNode category, List<MeasurementNode> categoryList)
        {
            string softId = string.Empty;
            // These sensor hard IDs have no conversion and are always rejected.
            switch (category.CategoryDetail.CategorySensor.HardIDEnum)
            {
                case EnumHardId.IntUS1:
                case EnumHardId.US18C1:
                case EnumHardId.US8C1:
                case EnumHardId.US10O1:
                case EnumHardId.US16O1:
                case EnumHardId.MF1:
                case EnumHardId.ThermC170:
                case EnumHardId.dBA170:
                case EnumHardId.RPM170:
                case EnumHardId.ContactProbe:
                case EnumHardId.HumT1:
                case EnumHardId.TEMP170:
                    return false;

            }

            string hardId = string.Empty;
            string default_softid = string.Empty;

            // Each pair of hard IDs maps to one target hard ID. It is written as 0x followed by
            // the uppercase hex of the target enum member's GetHashCode, with no padding.
            switch (category.CategoryDetail.CategorySensor.HardIDEnum)
            {
                case EnumHardId.ACC10_1k:
                case EnumHardId.ACC10_10k:
                    hardId = $"0x{EnumHardId.Acc100.GetHashCode():X}";

                    if (category.CategoryDetail.CategorySensor.HardIDEnum == EnumHardId.ACC10_1k)
                    {
                        // The two ACC10 variants share the Acc100 hard ID, so the soft ID set here
                        // is what keeps them apart. Other cases leave it empty and take the
                        // default from GetSensorDefaultId.
                        default_softid = "0x0E04";
                    }
                    else
                    {
                        default_softid = "0x0E06";
                    }

                    break;
                case EnumHardId.Paradish1:
                case EnumHardId.Paradish2:
                    hardId = $"0x{EnumHardId.Paradish2.GetHashCode():X}";
                    break;
                case EnumHardId.FlexId1:
                case EnumHardId.FlexId2:
                    hardId = $"0x{EnumHardId.FlexId2.GetHashCode():X}";
                    break;
                case EnumHardId.RS1NL100:
                case EnumHardId.RS2NL100:
                    hardId = $"0x{EnumHardId.RS2NL100.GetHashCode():X}";
                    break;
                case EnumHardId.RS1NL300:
                case EnumHardId.RS2NL300:
                    hardId = $"0x{EnumHardId.RS2NL300.GetHashCode():X}";
                    break;
                case EnumHardId.RSN1L500:
                case EnumHardId.RS2NL500:
                    hardId = $"0x{EnumHardId.RS2NL500.GetHashCode():X}";
                    break;
                case EnumHardId.RS1NLC:
                case EnumHardId.RS2NLC:
                    hardId = $"0x{EnumHardId.RS2NLC.GetHashCode():X}";
                    break;
                case EnumHardId.RS1T:
                case EnumHardId.RS2T:
                    hardId = $"0x{EnumHardId.RS2T.GetHashCode():X}";
                    break;
                case EnumHardId.LUBEsense1:
                    hardId = $"0x{EnumHardId.LUBEsense1.GetHashCode():X}";
                    break;

                // RPM and TEMP are kept as they are. The method returns before the sensor is
                // replaced, so hardId goes unused and no duplicate check runs.
                case EnumHardId.RPM:
                    hardId = $"0x{EnumHardId.RPM.GetHashCode():X}";
                    return true;

                case EnumHardId.TEMP:
                    hardId = $"0x{EnumHardId.TEMP.GetHashCode():X}";
                    return true;

                default:

                    return false;
            }

            if (hardId != string.Empty)
            {
                if (default_softid == string.Empty)
                {
                    default_softid = GetSensorDefaultId(hardId);
                }

                // Rejected when no default soft ID was found, or when a sibling already tagged by
                // ConvertTree has a SoftID equal to this default.
                if (default_softid != string.Empty && !categoryList.Exists(c => c.CategoryDetail.CategorySensor.SoftID == default_softid && c.Tag != null))
                {
                    var newSensorParameter = GetSensorParameter340(hardId, default_softid);

                    category.CategoryDetail.CategorySensor = new Sensor.Sensor(newSensorParameter);
                    // Name, filter and sample rate are copied from the new parameters only when
                    // the new sensor is neither RPM nor TEMP.
                    if (category.CategoryDetail.CategorySensor.HardIDEnum != EnumHardId.RPM && category.CategoryDetail.CategorySensor.HardIDEnum != EnumHardId.TEMP)
                    {
                        category.NodeName = newSensorParameter.ConfigName;
                        category.CategoryDetail.Filter_mk2 = newSensorParameter.Filter;
                        category.CategoryDetail.Samplerate = newSensorParameter.SampleRate;
                    }
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// In each survey list, only the first item with this TreeNodeID is removed, and the break
        /// skips any later matches in that list. Lists with no match are left unchanged.
        /// </summary>
        private static void RemoveFromSurvey(List<SurveyList.SurveyList> surveyList, int nodeID)
        {
            for (int i = 0; i < surveyList.Count; i++)
            {
                for (int j = 0; j < surveyList[i].SurveyListItems.Count; j++)
                {
                    if (surveyList[i].SurveyListItems[j].TreeNodeID == nodeID)
                    {
                        surveyList[i].SurveyListItems.RemoveAt(j);
                        break;
                    }
                }
            }
        }
    }
}
