/*
 * Tests of SDT270 survey lists driven through the real windows: a list is created in
 * frmSurveyList, given points in frmSurveyLists, edited from MainForm's survey tree, read back
 * through SurveyListBusinessLogic, and deleted; a second test checks which characters of a typed
 * name are stored. Points come from the inherited Point helper, and controls and private handlers
 * are reached through AlarmTests.Get and AlarmTests.Run. Windows that open while a handler runs
 * are handled by a WinForms Timer, whose Tick events run on this thread while a window's message
 * loop is pumping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.SurveyList;
using Xunit;
using Types = UltraWave_Suite.SurveyList.SurveyListBusinessLogic.SurveyListTypes;

namespace UltraWaveSuite.Tests
{
    [Collection("Database")]
    public class SurveyListTests : PointTests
    {
        // A survey list made in frmSurveyList gets points through frmSurveyLists, is renamed and reordered in
        // frmSurveyList and read back in that order; deleted, it is gone.
        [Fact]
        public void SurveyList_MadeFilledOrderedAndDeleted()
        {
            int[] points = Enumerable.Range(0, 3).Select(i => Point("0x020A").NodeID.Value).ToArray();
            // The first point's ID is part of the name, so each run creates a differently named
            // list.
            string name = "Round " + points[0];
            int listId;
            using (var frm = new frmSurveyList(Types.Survey_SDT270))
            {
                frm.Controls.OfType<TextBox>().Single().Text = name;
                AlarmTests.Run(frm, "cmdOK_Click");
                Assert.Equal(BLShared.UIStatus.Completted, frm.CurrentStatus);
                listId = frm.LastSavedListID.Value;
            }

            using (var frm = new frmSurveyLists(Types.Survey_SDT270, points.Select(p => p.ToString()).ToArray()))
            {
                var lists = frm.Controls.OfType<ListBox>().Single();
                // The list is picked by its ID, not by its name, so a leftover list with the same
                // name cannot be chosen.
                lists.SelectedItem = lists.Items.Cast<SurveyList>().Single(l => l.SurverListID == listId);
                AlarmTests.Run(frm, "cmdOK_Click");
                Assert.Equal(name, frm.SelectedSurvey);
            }

            var bl = new SurveyListBusinessLogic(Types.Survey_SDT270);
            // Items are sorted by ListItemOrder rather than by retrieval order, so this delegate
            // also shows the reordering done further down.
            Func<int?[]> order = () => bl.RetrieveSurveyListItems(listId).OrderBy(i => i.ListItemOrder).Select(i => i.TreeNodeID).ToArray();
            // Right after saving, the stored order is the order in which the points were passed
            // in: p0, p1, p2.
            Assert.Equal(points.Cast<int?>(), order());

            // edited from a list item of MainForm's survey list (its context menu's List edit); any other window that
            // shows (an error) is noted and closed
            var others = new List<string>();
            // The system user is set only when no user is current, and it is not restored
            // afterwards.
            if (BLShared.CurrentUser == null)
                BLShared.CurrentUser = UltraWave_Suite.Login.LoginUserManager.RetrieveLoginUser(UltraWave_Suite.Login.LoginUserManager.System_UserName, UltraWave_Suite.Login.LoginUserManager.System_UserPwd);
            using (var main = new UltraWave_Suite.MainForm())
            using (var timer = new Timer { Interval = 50 })
            {
                var tabs = AlarmTests.Get<Infragistics.Win.UltraWinTabControl.UltraTabControl>(main, "utabTopPane");
                tabs.SelectedTab = tabs.Tabs["SDT270"];
                var tree = AlarmTests.Get<Infragistics.Win.UltraWinTree.UltraTree>(main, "utSDT270");
                main.FillSurveyList(tree);
                // The list's node is found by the list ID as its key, and its first child item is
                // made active, as if the user had clicked it.
                tree.ActiveNode = tree.GetNodeByKey(listId.ToString()).Nodes[0];
                timer.Tick += (s, e) =>
                {
                    // Every visible form other than the main window gets this handling: a
                    // frmSurveyList is edited and confirmed, and any other form is recorded by its
                    // title and closed.
                    foreach (Form frm in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != main).ToList())
                        try
                        {
                            if (!(frm is frmSurveyList)) throw new Exception(frm.Text);
                            frm.Controls.OfType<TextBox>().Single().Text = name + " east";
                            // Index 2 holds p2, and Up moves it above p1, which gives p0, p2, p1,
                            // the order checked below.
                            frm.Controls.OfType<ListBox>().Single().SelectedIndex = 2;
                            frm.Controls.OfType<Button>().Single(b => b.Text == "Up").PerformClick();
                            AlarmTests.Run(frm, "cmdOK_Click");
                        }
                        catch (Exception x) { others.Add(x.Message); frm.Close(); }
                };
                timer.Start();
                // The edit window opens from inside this call and is completed by the timer's Tick
                // before the call returns.
                AlarmTests.Run(main, "cntListEdit_Click");
                Assert.Empty(others);
                Assert.Equal(name + " east", tree.GetNodeByKey(listId.ToString()).Text);
            }
            Assert.Equal(name + " east", bl.RetrieveSurveyList(listId).SurverListName);
            Assert.Equal(new int?[] { points[0], points[2], points[1] }, order());

            // what DeleteSurveyList runs once the user confirms
            Assert.True(new SurveyList270DataAccess().DeleteSurveyList(listId));
            Assert.DoesNotContain(bl.RetrieveSurveyLists(), l => l.SurverListID == listId);
        }

        // A survey name typed with a full-width letter (code above 32767) is saved without it.
        [Fact]
        public void SurveyList_FullWidthLetterInTheName_IsLeftOut()
        {
            string name = "\uFF32ound " + Point("0x020A").NodeID;
            using (var frm = new frmSurveyList(Types.Survey_SDT270))
            using (var timer = new Timer { Interval = 50 })
            {
                // Every modal window that opens, such as a message box raised during the save, is
                // closed so that cmdOK_Click can return.
                timer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) box.Close(); };
                timer.Start();
                frm.Controls.OfType<TextBox>().Single().Text = name;
                AlarmTests.Run(frm, "cmdOK_Click");
                Assert.Equal(BLShared.UIStatus.Completted, frm.CurrentStatus);
                // Only the first character is left out, so the saved name is the typed name from
                // its second character on.
                Assert.Equal(name.Substring(1), new SurveyListBusinessLogic(Types.Survey_SDT270).RetrieveSurveyList(frm.LastSavedListID.Value).SurverListName);
            }
        }
    }
}
