using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Net.Sockets;
using System.Management;


using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabbedMdi;
#if(SDT_2_4_4)
#endif


using UltraWave_Suite.Login;
using UltraWave_Suite.Node;
using UltraWave_Suite.Views.TreeView;
using UltraWave_Suite.Alarm;
using UltraWave_Suite.Measurement;
using UltraWave_Suite.MeasurementParameter;
using UltraWave_Suite.DomainGraphs;
using UltraWave_Suite.SurveyList;

using Wav2Flac;
using UltraWave_Suite.Base_Classes;
using ZedGraph;
using System.Runtime.Serialization.Json;
using NAudio.Wave.SampleProviders;
using WebserviceInterface;
using Infragistics.Win.UltraWinDataSource;
using NAudio.CoreAudioApi;
using System.Net.NetworkInformation;

using Npgsql;
using static UltraWave_Suite.DomainGraphs.DomainGraphBusinessLogic;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using System.Media;
using NAudio;
using System.Security.AccessControl;
using System.Security;
using UltraWave_Suite.PostgreSQL;
using UltraWave_Suite.Postgres;

namespace UltraWave_Suite
{
    public partial class MainForm : Form
    {
        #region Event



        #endregion

        #region Bottom Panel Control event handler

        #region Event

        private void ueBottomPaneGroup_ItemClick(object sender, ItemEventArgs e)
        {
            try
            {
                if (utMainTree.ActiveNode == null) return;

                List<string> categories = new List<string>();
                int nodeid = Convert.ToInt32((utMainTree.ActiveNode as UltraTreeNode).Key);

                switch (e.Item.Key)
                {

                    #region Fiter

                    case "kFilter":

                        if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true)) return;
                        pDavFilter.Visible = true;
                        txtDavFilter.Focus();

                        break;

                    #endregion

                    #region Mesaurement

                    #region Parameters
                    case "kParameters":

                        if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true)) return;

                        BLShared.UIStatus status = BLShared.UIStatus.None;

                        if (BLShared.IsSDT340DataFolder == false)
                        {
                            frmMesParameter frmParameters = new frmMesParameter(nodeid);
                            frmParameters.ShowDialog();

                            status = frmParameters.CurrentStatus;
                        }
                        else
                        {
                            using frmMesParameter340 frmParameters = new frmMesParameter340(nodeid);
                            frmParameters.ShowDialog();

                            status = frmParameters.CurrentStatus;
                        }

                        if (status == BLShared.UIStatus.Completted)
                            LoadMeasurements();

                        #endregion

                        #region Points generate alarm level

                        break;

                    case "kPointsonAlarm":

                        PointOnAlarm(false);

                        break;

                    #endregion

                    #region Attach alarm

                    case "kAttachwithExisting":

                        if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true)) return;

                        for (int i = 0; i < ugMeasurementList.Rows.Count; i++)
                        {
                            if (!ugMeasurementList.Rows[i].Hidden && ugMeasurementList.Rows[i].Selected)
                            {
                                categories.Add(ugMeasurementList.Rows[i].Cells["CategoryID"].Value.ToString());
                            }
                        }

                        if (categories.Count > 0)
                        {
                            var nodeBLogic = new NodeBusinessLogic();

                            if (!nodeBLogic.CategoriesAttachWithSameSensor(categories.ToArray()))
                                return;

                            bool isExtended = false;
                            if (!BLShared.IsSDT340DataFolder)
                            {
                                for (int i = 0; i < categories.Count; i++)
                                {
                                    if (((NodeBusinessLogic.TreeNodes[Convert.ToInt32(categories[i])] as CategoryView).CategorySensor).IsExtended)
                                    {
                                        isExtended = true;
                                        break;
                                    };
                                }
                            }
                                

                            if (isExtended)
                            {
                                string msg = _ResManager.GetString("String1",BLShared.CurrentUICulture);
                                string cpn = _ResManager.GetString("String2", BLShared.CurrentUICulture);

                                MessageBox.Show(msg, cpn, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                break;
                            }

                            using frmAlarm frm = new frmAlarm(categories.ToArray(), AlarmBusinessLogic.AlarmUIModes.AttachAlarm);

                            frm.ShowDialog();

                            if (frm.CurrentStatus == BLShared.UIStatus.Completted)
                            {
                                for(int intCntr = 0; intCntr < categories.Count; intCntr++)
                                {
                                    MeasurementBusinessLogic.RefreshMeasurementViews
                                        (Convert.ToInt32(categories[intCntr]));
                                    MeasurementBusinessLogic.RefreshAlarmLevel
                                        (Convert.ToInt32(categories[intCntr]));
                                    NodeBusinessLogic.RefreshAlarm
                                        (Convert.ToInt32(categories[intCntr]));
                                }

                                //Refresh extend measurement list

                                DisplayDefaultDatabaseTree(nodeid, false, null);

                                if (categories.Count > 1)
                                {
                                    NotificationBusinessLogic.GetInstance().SendPGNotification(Notification.NotificationTypes.AttachAlarm, "");
                                }
                                else
                                {
                                    NotificationBusinessLogic.GetInstance().SendPGNotification(Notification.NotificationTypes.AttachAlarm, nodeBLogic.RetrieveNodeFullPath(Convert.ToInt32(categories[0])));
                                }
                            }
                        }
                        else
                        {
                            string msg = _ResManager.GetString("z_msgnomeasureselect", BLShared.CurrentUICulture);
                            string cpn = _ResManager.GetString("z_capnomeasureselect", BLShared.CurrentUICulture);
                            MessageBox.Show(msg, cpn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        break;

                    case "kAttachwithNew":

                        if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true)) return;

                        for (int i = 0; i < ugMeasurementList.Rows.Count; i++)
                        {
                            if (!ugMeasurementList.Rows[i].Hidden && ugMeasurementList.Rows[i].Selected)
                            {
                                categories.Add(ugMeasurementList.Rows[i].Cells["CategoryID"].Value.ToString());
                            }
                        }

                        if (categories.Count > 0)
                        {
                            var nodeBLogic = new NodeBusinessLogic();

                            if (!nodeBLogic.CategoriesAttachWithSameSensor(categories.ToArray()))
                                return;

                            bool isExtended = false;
                            if (!BLShared.IsSDT340DataFolder)
                            {
                                for (int i = 0; i < categories.Count; i++)
                                {
                                    if (((NodeBusinessLogic.TreeNodes[Convert.ToInt32(categories[i])] as CategoryView).CategorySensor).IsExtended)
                                    {
                                        isExtended = true;
                                        break;
                                    };
                                }
                            }

                            if (isExtended)
                            {
                                string msg = _ResManager.GetString("String1", BLShared.CurrentUICulture);
                                string cpn = _ResManager.GetString("String2", BLShared.CurrentUICulture);

                                MessageBox.Show(msg, cpn, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                break;
                            }

                            using frmAlarm frm = new frmAlarm(categories.ToArray(), AlarmBusinessLogic.AlarmUIModes.AttachWithNew);

                            frm.ShowDialog();

                            if (frm.CurrentStatus == BLShared.UIStatus.Completted)
                            {
                                for (int intCntr = 0; intCntr < categories.Count; intCntr++)
                                {
                                    MeasurementBusinessLogic.RefreshMeasurementViews
                                        (Convert.ToInt32(categories[intCntr]));
                                    MeasurementBusinessLogic.RefreshAlarmLevel
                                        (Convert.ToInt32(categories[intCntr]));
                                    NodeBusinessLogic.RefreshAlarm
                                        (Convert.ToInt32(categories[intCntr]));
                                }

                                //Refresh extend measurement list

                                DisplayDefaultDatabaseTree(nodeid, false, null);

                                if (categories.Count > 1)
                                {
                                    NotificationBusinessLogic.GetInstance().SendPGNotification(Notification.NotificationTypes.AttachAlarm, "");
                                }
                                else
                                {
                                    NotificationBusinessLogic.GetInstance().SendPGNotification(Notification.NotificationTypes.AttachAlarm, nodeBLogic.RetrieveNodeFullPath(Convert.ToInt32(categories[0])));
                                }
                            }
                        }
                        else
                        {
                            string msg = _ResManager.GetString("z_msgnomeasureselect", BLShared.CurrentUICulture);
                            string cpn = _ResManager.GetString("z_capnomeasureselect", BLShared.CurrentUICulture);
                            MessageBox.Show(msg, cpn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        break;

                    case "kDetachAll":

                        if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true)) return;

                        for (int i = 0; i < ugMeasurementList.Rows.Count; i++)
                        {
                            if (!ugMeasurementList.Rows[i].Hidden && ugMeasurementList.Rows[i].Selected)
                            {
                                categories.Add(ugMeasurementList.Rows[i].Cells["CategoryID"].Value.ToString());
                            }
                        }

                        if (categories.Count > 0)
                        {
                            NodeBusinessLogic bLogic = new NodeBusinessLogic();
                            if (MessageBox.Show(_ResManager.GetString("z_msgdetachalarms", BLShared.CurrentUICulture),
                                    _ResManager.GetString("z_capdetachalarms", BLShared.CurrentUICulture),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
                                DialogResult.Yes)
                                break;

                            AlarmBusinessLogic alarmBLogic = new AlarmBusinessLogic(true);

                            for (int intCntr = 0; intCntr < categories.Count; intCntr++)
                            {
                                if (alarmBLogic.DetachAllAlarms(Convert.ToInt32(categories[intCntr])))
                                {
                                    MeasurementBusinessLogic.RefreshMeasurementViews(Convert.ToInt32(categories[intCntr]));
                                    MeasurementBusinessLogic.RefreshAlarmLevel(Convert.ToInt32(categories[intCntr]));
                                    NodeBusinessLogic.RefreshAlarm(Convert.ToInt32(categories[intCntr]));
                                }
                            }

                            //Refresh extend measurement list

                            DisplayDefaultDatabaseTree(nodeid, false, null);

                            if (categories.Count > 1)
                            {
                                NotificationBusinessLogic.GetInstance().SendPGNotification(Notification.NotificationTypes.DetachAlarm, "");
                            }
                            else
                            {
                                NotificationBusinessLogic.GetInstance().SendPGNotification(Notification.NotificationTypes.DetachAlarm, bLogic.RetrieveNodeFullPath(Convert.ToInt32(categories[0])));
                            }
                        }                                                
                        else
                        {
                            string msg = _ResManager.GetString("z_msgnomeasureselect", BLShared.CurrentUICulture);
                            string cpn = _ResManager.GetString("z_capnomeasureselect", BLShared.CurrentUICulture);
                            MessageBox.Show(msg, cpn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        break;

                    #endregion

                    #region Survey

                    case "kAttachwithExistingList":

                        if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true)) return;

                        if (BLShared.CurrentDatabaseID == null) return;

                        for (int i = 0; i < ugMeasurementList.Rows.Count; i++)
                        {
                            if ((NodeBusinessLogic.TreeNodes[Convert.ToInt32(ugMeasurementList.Rows[i].Cells["CategoryID"].Value.ToString())]
                                as CategoryView).AssetOperationType == NodeBusinessLogic.AssetOperationTypes.InOperation &&
                                !ugMeasurementList.Rows[i].Hidden && ugMeasurementList.Rows[i].Selected)
                            {
                                categories.Add(ugMeasurementList.Rows[i].Cells["CategoryID"].Value.ToString());
                            }
                        }

                        if (categories.Count > 0)
                        {
                            using frmSurveyLists frmList = new frmSurveyLists(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270, categories.ToArray());

                            frmList.ShowDialog();

                            if (frmList.CurrentStatus == BLShared.UIStatus.Completted)
                            {
                                FillSurveyList(utSDT270);
                                NotificationBusinessLogic.GetInstance().SendPGNotification(Notification.NotificationTypes.EditSurvey, frmList.SelectedSurvey);
                            }
                        }
                        else
                        {
                            string msg = _ResManager.GetString("z_msgnomeasureselect", BLShared.CurrentUICulture);
                            string cpn = _ResManager.GetString("z_capnomeasureselect", BLShared.CurrentUICulture);
                            MessageBox.Show(msg, cpn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        break;

                    case "k170AddExistingSurvey":

                        if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true)) return;

                        if (BLShared.CurrentDatabaseID == null) return;

                        for (int i = 0; i < ugMeasurementList.Rows.Count; i++)
                        {
                            if (!ugMeasurementList.Rows[i].Hidden && ugMeasurementList.Rows[i].Selected)
                            {
                                CategoryView category = (NodeBusinessLogic.TreeNodes[Convert.ToInt32(ugMeasurementList.Rows[i].Cells["CategoryID"].Value.ToString())]
                                as CategoryView);

                                if (category != null && category.AssetOperationType == NodeBusinessLogic.AssetOperationTypes.InOperation)
                                {
                                    if (categories.IndexOf(category.ParentID.ToString()) < 0)
                                    {
                                        categories.Add(category.ParentID.ToString());
                                    }
                                }
                            }
                        }

                        if (categories.Count > 0)
                        {
                            using frmSurveyLists frmList =
                                new frmSurveyLists(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170, categories.ToArray());

                            frmList.ShowDialog();

                            if (frmList.CurrentStatus == BLShared.UIStatus.Completted)
                            {
                                FillSurveyList(utSDT170);
                            }
                        }
                        else
                        {
                            string msg = _ResManager.GetString("z_msgnomeasureselect", BLShared.CurrentUICulture);
                            string cpn = _ResManager.GetString("z_capnomeasureselect", BLShared.CurrentUICulture);
                            MessageBox.Show(msg, cpn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        break;

                    case "kAttachwithNewList":

                        if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true)) return;

                        if (BLShared.CurrentDatabaseID == null) return;

                        for (int i = 0; i < ugMeasurementList.Rows.Count; i++)
                        {
                            if ((NodeBusinessLogic.TreeNodes[Convert.ToInt32(ugMeasurementList.Rows[i].Cells["CategoryID"].Value.ToString())]
                                as CategoryView).AssetOperationType == NodeBusinessLogic.AssetOperationTypes.InOperation &&
                                !ugMeasurementList.Rows[i].Hidden && ugMeasurementList.Rows[i].Selected)
                            {
                                categories.Add(ugMeasurementList.Rows[i].Cells["CategoryID"].Value.ToString());
                            }
                        }

                        if (categories.Count > 0)
                        {
                            using frmSurveyList frmList =
                                new frmSurveyList(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270);

                            SurveyListBusinessLogic slistBLogic =
                                new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT270);

                            frmList.ShowDialog();

                            if (frmList.CurrentStatus == BLShared.UIStatus.Completted)
                            {
                                if (slistBLogic.SaveSurveyListItemsForSurvey270(Convert.ToInt32(frmList.LastSavedListID),
                                    categories.ToArray()))
                                {
                                    FillSurveyList(utSDT270);
                                    LoadAndCreate_AddToListMeanu();
                                    NotificationBusinessLogic.GetInstance().SendPGNotification(Notification.NotificationTypes.AddSurvey, frmList.LastSavedListName);
                                }
                            }
                        }
                        else
                        {
                            string msg = _ResManager.GetString("z_msgnomeasureselect", BLShared.CurrentUICulture);
                            string cpn = _ResManager.GetString("z_capnomeasureselect", BLShared.CurrentUICulture);
                            MessageBox.Show(msg, cpn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        break;

                    case "k170AddtoNewSurvey":

                        if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true)) return;

                        if (BLShared.CurrentDatabaseID == null) return;

                        for (int i = 0; i < ugMeasurementList.Rows.Count; i++)
                        {
                            if (!ugMeasurementList.Rows[i].Hidden && ugMeasurementList.Rows[i].Selected)
                            {
                                CategoryView category = (NodeBusinessLogic.TreeNodes[Convert.ToInt32(ugMeasurementList.Rows[i].Cells["CategoryID"].Value.ToString())]
                                as CategoryView);

                                if (category != null)
                                {
                                    if (categories.IndexOf(category.ParentID.ToString()) < 0)
                                    {
                                        categories.Add(category.ParentID.ToString());
                                    }
                                }
                            }
                        }

                        if (categories.Count > 0)
                        {
                            using frmSurveyList frmList =
                                new frmSurveyList(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170);

                            SurveyListBusinessLogic slistBLogic =
                                new SurveyListBusinessLogic(SurveyListBusinessLogic.SurveyListTypes.Survey_SDT170);

                            frmList.ShowDialog();

                            if (frmList.CurrentStatus == BLShared.UIStatus.Completted)
                            {
                                if (slistBLogic.SaveSurveyListItemsForSurvey170(Convert.ToInt32(frmList.LastSavedListID),
                                    categories.ToArray()))
                                {
                                    FillSurveyList(utSDT170);
                                    LoadAndCreate_AddToListMeanu();
                                }
                            }
                        }
                        else
                        {
                            string msg = _ResManager.GetString("z_msgnomeasureselect", BLShared.CurrentUICulture);
                            string cpn = _ResManager.GetString("z_capnomeasureselect", BLShared.CurrentUICulture);
                            MessageBox.Show(msg, cpn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        
                        break;

                    #endregion

                    #endregion

                    #region Interval

                    case "kSetInterval":

                        if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true)) return;

                        for (int i = 0; i < ugMeasurementList.Rows.Count; i++)
                        {
                            if (!ugMeasurementList.Rows[i].Hidden && ugMeasurementList.Rows[i].Selected)
                            {
                                categories.Add(ugMeasurementList.Rows[i].Cells["CategoryID"].Value.ToString());
                            }
                        }

                        if (categories.Count > 0)
                        {
                            using frmCategoryIntervel frm = new frmCategoryIntervel();

                            frm.ShowDialog();

                            if (frm.CurrentStatus == BLShared.UIStatus.Completted)
                            {
                                this.Cursor = Cursors.AppStarting;

                                NodeBusinessLogic BLogic = new NodeBusinessLogic();
                                BLogic.UpdateCategoryIntervels(Convert.ToInt32(frm.CurrentCategoryDetail.CategoryIntervel),
                                						       frm.CurrentCategoryDetail.IntervelType, categories);

                                DisplayDefaultDatabaseTree(Convert.ToInt32(BLShared.CurrentDatabaseID), false, null);
                            }
                        }
                        else
                        {
                            string msg = _ResManager.GetString("z_msgnomeasureselect", BLShared.CurrentUICulture);
                            string cpn = _ResManager.GetString("z_capnomeasureselect", BLShared.CurrentUICulture);
                            MessageBox.Show(msg, cpn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        break;

                    case "kSetAcquisitionTime":

                        if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true)) return;

                        NodeBaseView nodeView = NodeBusinessLogic.TreeNodes[Convert.ToInt32((utMainTree.ActiveNode as UltraTreeNode).Key)] as NodeBaseView;

                        if (nodeView.TreeNodeType340 == NodeBusinessLogic.TreeNodeTypes340.Asset ||
                                (nodeView.TreeNodeType == NodeBusinessLogic.TreeNodeTypes.TreeNode &&
                                nodeView.ChildNodeType != NodeBusinessLogic.ChildNodeTypes.Category))
                        {
                            bool measureViewIsEmpty;

                            if (frmCategoryAcquisitionTime.Init(Convert.ToInt32((utMainTree.ActiveNode as UltraTreeNode).Key),
                            										out measureViewIsEmpty))
                            {
                                using frmCategoryAcquisitionTime frm =
                                    new frmCategoryAcquisitionTime(Convert.ToInt32((utMainTree.ActiveNode as UltraTreeNode).Key));

                                frm.ShowDialog();
                            }
                            else
                            {
                                string msg = string.Empty;
                                if (!measureViewIsEmpty)
                                {
                                    msg = _ResManager.GetString("z_msgnomeasuresettings", BLShared.CurrentUICulture);
                                }
                                else
                                {
                                    msg = _ResManager.GetString("z_msgnomeasuresettings1", BLShared.CurrentUICulture);
                                }

                                string cap = _ResManager.GetString("z_capnomeasuresettings", BLShared.CurrentUICulture);

                                MessageBox.Show(msg, cap, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            string msg = _ResManager.GetString("z_msgnonlyasset", BLShared.CurrentUICulture);
                            string cap = _ResManager.GetString("z_caponlyasset", BLShared.CurrentUICulture);
                            MessageBox.Show(msg, cap, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;

                    #endregion

                    #region Graphs

                    #region Trending

                    case "kBasicTrending":

                        if (utMainTree.ActiveNode == null) return;

                        if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true)) return;

                        if (this.ugMeasurementList.Selected.Rows.Count == 1)
                            LoadGraph(Convert.ToInt32(this.ugMeasurementList.Selected.Rows[0].Cells["CategoryID"].Value.ToString()),
                                DomainGraphBusinessLogic.DomainGraphs.None, frmDynamicTrending.SpecialFFTFunction.None);

                        break;

                    #endregion

                    #region Time Domain

                    case "kTimeDomain":

                        if (utMainTree.ActiveNode == null) return;

                        if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true)) return;

                        if (this.ugMeasurementList.Selected.Rows.Count != 1) break;

                        if (ugMeasurementList.Selected.Rows[0].Band.Key == "ExtMeasureViewList"
                            || ugMeasurementList.Selected.Rows[0].Band.Key == "AcceleroDynamicMeasureViewList")
                        {
                            LoadGraph(Convert.ToInt32(this.ugMeasurementList.Selected.Rows[0].Cells["CategoryID"].Value.ToString()),
                                Convert.ToInt32(ugMeasurementList.ActiveRow.Cells["MeasurementID"].Value.ToString()),
                                DomainGraphBusinessLogic.DomainGraphs.TimeDomain, frmDynamicTrending.SpecialFFTFunction.None);
                        }
                        else
                        {
                            LoadGraph(Convert.ToInt32(this.ugMeasurementList.Selected.Rows[0].Cells["CategoryID"].Value.ToString()),
                               DomainGraphBusinessLogic.DomainGraphs.TimeDomain, frmDynamicTrending.SpecialFFTFunction.None);
                        }

                        break;

                    #endregion

                    #region Frequnecy Domain

                    case "kFrequencyDomain":

                        if (utMainTree.ActiveNode == null) return;

                        if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Read, true)) return;

                        if (this.ugMeasurementList.Selected.Rows.Count != 1) break;

                        if (ugMeasurementList.Selected.Rows[0].Band.Key == "ExtMeasureViewList"
                            || ugMeasurementList.Selected.Rows[0].Band.Key == "AcceleroDynamicMeasureViewList")
                        {
                            LoadGraph(Convert.ToInt32(this.ugMeasurementList.Selected.Rows[0].Cells["CategoryID"].Value.ToString()),
                                Convert.ToInt32(ugMeasurementList.ActiveRow.Cells["MeasurementID"].Value.ToString()),
                                DomainGraphBusinessLogic.DomainGraphs.FreqDomain, frmDynamicTrending.SpecialFFTFunction.None);
                        }
                        else
                        {
                            LoadGraph(Convert.ToInt32(this.ugMeasurementList.Selected.Rows[0].Cells["CategoryID"].Value.ToString()),
                                DomainGraphBusinessLogic.DomainGraphs.FreqDomain, frmDynamicTrending.SpecialFFTFunction.None);
                        }

                        break;

                    #endregion

                    #endregion

                    #region Acoustic Compliance

                    case "kDataCompliance":

                        if (utMainTree.ActiveNode == null) return;

                        if (!LoginUserManager.AllowToProceed(BLShared.CurrentUser, LoginUserManager.UserRights.Write, true)) return;

                        for (int i = 0; i < ugMeasurementList.Rows.Count; i++)
                        {
                            if (!ugMeasurementList.Rows[i].Hidden && ugMeasurementList.Rows[i].Selected)
                            {
                                categories.Add(ugMeasurementList.Rows[i].Cells["CategoryID"].Value.ToString());
                            }
                        }

                        if (categories.Count > 0)
                        {
                            ComplianceInterval(categories);
                        }
                        else
                        {
                            string msg = _ResManager.GetString("z_msgnomeasureselect", BLShared.CurrentUICulture);
                            string cpn = _ResManager.GetString("z_capnomeasureselect", BLShared.CurrentUICulture);
                            MessageBox.Show(msg, cpn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        break;

                        #endregion
                }

            }
            catch (Exception ex)
            {
                DisplayException(ex,
                    "ueBottomPaneGroup_ItemClick(object sender, ItemEventArgs e)");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        #endregion
    }
}
