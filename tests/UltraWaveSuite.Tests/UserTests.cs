/*
 * Tests user rights, operator activation, node images, the UI language setting and the log viewer
 * by driving the program's business logic and forms directly. Every run creates users, operators,
 * data folders and files under fresh Guid-based names, so rows or files left by earlier runs never
 * clash with the ones a test checks. Tests that change static state (BLShared.CurrentUser and the
 * cultures) save it first and put it back in a finally block. Modal dialogs are closed by a
 * WinForms timer that polls Application.OpenForms, and private members of MainForm and Program are
 * reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UltraWave_Suite.Login;
using UltraWave_Suite.Node;
using UltraWave_Suite.Operator;
using Xunit;
using Rights = UltraWave_Suite.Login.LoginUserManager.UserRights;

namespace UltraWaveSuite.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so these never run at the same
    /// time as other tests in the "Database" collection.
    /// </summary>
    [Collection("Database")]
    public class UserTests
    {
        // A login user added as frmUsersList adds it logs in and gets the rights it was given (read only, then write
        // and admin after an edit); the users list shows it but not the program's system user.
        [Fact]
        public void LoginUser_RightsAllowAndRefuse()
        {
            // The "N" format is 32 hex digits with no hyphens; six of them are enough to give each
            // run a login name of its own.
            string name = "inspector" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var users = new LoginUserManager();
            Assert.True(users.VerifyConfirmedPassword("pw1", "pw1"));
            // The assertions below treat the first three flags as read, write and admin rights;
            // the fourth stays false throughout this test.
            Assert.True(users.SaveLoginUser("Inspector", name, "pw1", true, false, false, false));

            Assert.True(LoginUserManager.ValidateLoginInformation(name, "pw1"));
            // A wrong password must fail for a user that exists, not only for an unknown name.
            Assert.False(LoginUserManager.ValidateLoginInformation(name, "pw2"));
            LoginUser user = LoginUserManager.RetrieveLoginUser(name, "pw1");
            Assert.True(LoginUserManager.AllowToProceed(user, Rights.Read, false));
            Assert.False(LoginUserManager.AllowToProceed(user, Rights.Write, false));
            Assert.False(LoginUserManager.AllowToProceed(user, Rights.Admin, false));
            // AllowToProceedOr passes when any listed right is held: write is missing but read is
            // present, so the result is true.
            Assert.True(LoginUserManager.AllowToProceedOr(user, new[] { Rights.Write, Rights.Read }));

            // The update is keyed by UserID, and the user is read again afterwards so the checks
            // below see the rights as now stored.
            Assert.True(users.UpdateLoginUser(user.UserID, "Inspector", name, "pw1", true, true, true, false));
            user = LoginUserManager.RetrieveLoginUser(name, "pw1");
            Assert.True(LoginUserManager.AllowToProceed(user, Rights.Write, false));
            // AllowToProceedAnd needs every listed right, so it passes only after the edit has
            // added write and admin.
            Assert.True(LoginUserManager.AllowToProceedAnd(user, new[] { Rights.Read, Rights.Write, Rights.Admin }));

            using (var frm = new frmUsersList())
            {
                // The list is read only after Show, once the form has loaded.
                frm.Show();
                // Single() also checks that the form holds exactly one ListView; the second column
                // is compared with the login name.
                var listed = frm.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList();
                Assert.Contains(name, listed);
                Assert.DoesNotContain(LoginUserManager.System_UserName, listed);
            }
        }
        // Import DataManager writes readings into the data folder: a user with read rights only is refused with the
        // rights message, and its dialog does not open.
        [Fact]
        public void ImportDataManager_ReadOnlyUser_IsRefused()
        {
            string name = "reader" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Assert.True(new LoginUserManager().SaveLoginUser("Reader", name, "pw1", true, false, false, false));
            // CurrentUser is static and shared by the whole program, so it is saved here and
            // restored in the finally block.
            var current = UltraWave_Suite.Base_Classes.BLShared.CurrentUser;
            var shown = new List<Form>();
            try
            {
                UltraWave_Suite.Base_Classes.BLShared.CurrentUser = LoginUserManager.RetrieveLoginUser(name, "pw1");
                // A Forms timer ticks through the message loop, so it still fires while a modal
                // dialog is running its own loop; every 50 ms it records and closes any modal
                // form.
                using (var timer = new Timer { Interval = 50 })
                using (var main = new UltraWave_Suite.MainForm())
                {
                    // ToList copies the open modal forms before any are closed, because Close
                    // changes Application.OpenForms during the loop.
                    timer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { shown.Add(box); box.Close(); } };
                    timer.Start();
                    AlarmTests.Run(main, "importDataManagerDataToolStripMenuItem_Click");
                }
            }
            finally
            {
                UltraWave_Suite.Base_Classes.BLShared.CurrentUser = current;
            }
            // At least one modal box (the rights message) had to appear, and the import dialog
            // must not be among the boxes recorded.
            Assert.NotEmpty(shown);
            Assert.DoesNotContain(shown, f => f is UltraWave_Suite.frmImportDMData);
        }
        // An operator attached to a data folder is listed for it while active; saving the name of a deactivated
        // operator again reactivates that operator rather than adding a second one.
        [Fact]
        public void Operator_DeactivatedAndReactivatedUnderItsId()
        {
            // A new data folder node is created; its NodeID, as a string, is what the operator is
            // attached to.
            int db = new NodeBusinessLogic().SaveAndRetrieveDatabase("OpDb" + Guid.NewGuid().ToString("N").Substring(0, 8), null).NodeID.Value;
            string name = "Op" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var operators = new OperatorBusinessLogic();
            var folders = new List<string> { db.ToString() };
            Assert.True(operators.SaveOperator(name, true, folders));
            int id = operators.RetrieveOperator(name).OperatorID.Value;
            Assert.Contains(id, operators.RetrieveAttachedOperators(db, true).Select(o => o.OperatorID));

            Assert.True(operators.UpdateOperator(id, name, false, folders));
            // Once deactivated, the operator drops out of the folder's list, which shows the list
            // filters on that state.
            Assert.DoesNotContain(id, operators.RetrieveAttachedOperators(db, true).Select(o => o.OperatorID));

            Assert.True(operators.SaveOperator(name, true, folders));
            // Saving an existing name reactivates the row already there, so the id read back is
            // the one captured before.
            Assert.Equal(id, operators.RetrieveOperator(name).OperatorID);
            Assert.Contains(id, operators.RetrieveAttachedOperators(db, true).Select(o => o.OperatorID));
        }

        // An image added in frmImages (node icons) is listed there and offered after the default icons when a node
        // icon is picked; a node saved with it as icon and with a navigation picture (as frmTreeNode saves them) reads
        // back with each in its place when the tree is read.
        [Fact]
        public void NodeIconAndNavigationImage_ReadBackInTheirPlaces()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "icon" + Guid.NewGuid().ToString("N") + ".png");
            // A blank 16×16 PNG is enough to pass ValidateImageFile and be stored as a node image.
            using (var bitmap = new System.Drawing.Bitmap(16, 16)) bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            Assert.True(UltraWave_Suite.SystemImage.ImageBusinessLogic.ValidateImageFile(file));
            // what frmImages.cmdAdd_Click saves once its file dialog returns the file
            int icon = new UltraWave_Suite.SystemImage.ImageBusinessLogic(UltraWave_Suite.SystemImage.ImageBusinessLogic.ImageTypes.NodeImage).SaveImage(new UltraWave_Suite.SystemImage.SysImage(file)).Value;
            using (var frm = new UltraWave_Suite.SystemImage.frmImages(UltraWave_Suite.SystemImage.ImageBusinessLogic.ImageTypes.NodeImage, UltraWave_Suite.SystemImage.ImageBusinessLogic.ControlMode.ManageImage))
            {
                frm.Show();
                // Each list item's Tag holds its SysImage, so the saved image is found by its id
                // rather than by its text.
                Assert.Contains(frm.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>(), i => ((UltraWave_Suite.SystemImage.SysImage)i.Tag).ImageID == icon);
            }
            int? picked;
            using (var frm = new UltraWave_Suite.SystemImage.frmImages(UltraWave_Suite.SystemImage.ImageBusinessLogic.ImageTypes.NodeImage, UltraWave_Suite.SystemImage.ImageBusinessLogic.ControlMode.SelectImage))
            {
                frm.Show();
                var offered = frm.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().ToList();
                // The first item offered has the DefaultImages type, which places the default
                // icons ahead of the added image.
                Assert.Equal(UltraWave_Suite.SystemImage.ImageBusinessLogic.ImageTypes.DefaultImages, ((UltraWave_Suite.SystemImage.SysImage)offered[0].Tag).ImageType);
                offered.Single(i => ((UltraWave_Suite.SystemImage.SysImage)i.Tag).ImageID == icon).Selected = true;
                // The OK button is found by its text and clicked the way a user would, which fills
                // CurrentStatus and SelectedImageID.
                frm.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                Assert.Equal(UltraWave_Suite.Base_Classes.BLShared.UIStatus.Completted, frm.CurrentStatus);
                picked = frm.SelectedImageID;
            }

            // frmTreeNode.SaveTreeNode: the icons by their ids, the navigation picture stored first
            var nav = new UltraWave_Suite.SystemImage.SysImage(UltraWave_Suite.SystemImage.ImageBusinessLogic.CompressByImageAlg(System.IO.File.ReadAllBytes(file), 10, null)) { ImageType = UltraWave_Suite.SystemImage.ImageBusinessLogic.ImageTypes.NavigationImage };
            // SaveImage returns the new id, which is set on nav so the value read back can be
            // compared with it.
            nav.ImageID = new UltraWave_Suite.SystemImage.ImageBusinessLogic(UltraWave_Suite.SystemImage.ImageBusinessLogic.ImageTypes.NavigationImage).SaveImage(nav);
            var nodes = new NodeBusinessLogic();
            int db = nodes.SaveAndRetrieveDatabase("ImgDb" + Guid.NewGuid().ToString("N").Substring(0, 8), null).NodeID.Value;
            // The picked id is turned back into a SysImage list through RetrieveSystemImages
            // before the node is saved.
            nodes.SaveTreeNode(db, "Pump", "", new UltraWave_Suite.SystemImage.ImageBusinessLogic(UltraWave_Suite.SystemImage.ImageBusinessLogic.ImageTypes.NodeImage).RetrieveSystemImages(new List<string> { picked.ToString() }), nav, NodeBusinessLogic.TreeNodeTypes340.None, Guid.Empty);
            // The new database holds just this one node, so Single() both finds it and checks that
            // nothing else was added.
            var read = (UltraWave_Suite.Node.TreeNode)nodes.RetrieveEntireNode(db).ChildNodes.Single();
            Assert.Equal(new int?[] { icon }, read.NodeIcons.Select(i => i.ImageID));
            Assert.Equal(nav.ImageID, read.NavigationImage.ImageID);
        }

        // The UI language menu offers the languages (not EnglishKMUS) with the current one checked; the one chosen
        // is stored in the settings file (what UILanguage_Click runs after its Yes) and the next start sets it
        // (Program.SetLanguage).
        [Fact]
        public void UILanguage_ChosenIsStoredAndSetAtTheNextStart()
        {
            // All three cultures are captured here so the finally block can restore them, whether
            // or not the asserts pass.
            var culture = UltraWave_Suite.Base_Classes.BLShared.CurrentCulture;
            var ui = UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture;
            var thread = System.Threading.Thread.CurrentThread.CurrentUICulture;
            try
            {
                // With the UI culture at en-US, English should be the only checked item.
                UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                using (var main = new UltraWave_Suite.MainForm())
                {
                    // AddUILanguageMenu is private, so it is called by reflection to build the
                    // menu without starting the application.
                    main.GetType().GetMethod("AddUILanguageMenu", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(main, null);
                    var items = ((ToolStripMenuItem)main.GetType().GetField("tsmLanguage", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(main)).DropDownItems.Cast<ToolStripMenuItem>().ToList();
                    Assert.Equal(new[] { "English", "French", "German", "Spanish", "Italian", "Dutch" }, items.Select(i => i.Text));
                    Assert.Equal(new[] { "English" }, items.Where(i => i.Checked).Select(i => i.Text));

                    // The item's Tag is an index into LanguageNames; the culture named there
                    // becomes CurrentCulture, and SaveStartConfiguration writes it to the settings
                    // file.
                    UltraWave_Suite.Base_Classes.BLShared.CurrentCulture = new System.Globalization.CultureInfo(UltraWave_Suite.Base_Classes.BLShared.LanguageNames[Convert.ToInt32(items.Single(i => i.Text == "French").Tag)]);
                    UltraWave_Suite.Base_Classes.BLShared.SaveStartConfiguration();
                }
                // Both cultures are reset before SetLanguage runs, so fr-FR can only come from the
                // stored setting.
                UltraWave_Suite.Base_Classes.BLShared.CurrentCulture = culture;
                UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture = ui;
                typeof(UltraWave_Suite.Program).GetMethod("SetLanguage", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, null);
                // SetLanguage must set the culture, the UI culture and the thread's UI culture
                // alike.
                Assert.Equal(new[] { "fr-FR", "fr-FR", "fr-FR" }, new[] { UltraWave_Suite.Base_Classes.BLShared.CurrentCulture.Name, UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture.Name, System.Threading.Thread.CurrentThread.CurrentUICulture.Name });
            }
            finally
            {
                // The French setting written above is overwritten, so later starts and other tests
                // don't pick it up.
                new UltraWave_Suite.Base_Classes.XML.XMLAppConfig().StoreLanguage(string.Empty);
                UltraWave_Suite.Base_Classes.BLShared.CurrentCulture = culture;
                UltraWave_Suite.Base_Classes.BLShared.CurrentUICulture = ui;
                System.Threading.Thread.CurrentThread.CurrentUICulture = thread;
            }
        }

        // Ctrl+L in the main window shows the log file, line by line, in a window of its own.
        [Fact]
        public void ViewLog_CtrlLShowsTheLogFile()
        {
            string mark = "ViewLog " + Guid.NewGuid().ToString("N");
            // A unique line is logged so it can be found among whatever the log file already
            // holds.
            CheckInstall.Log.Instance.LogMsg(mark, CheckInstall.Log.Level.Verbose);
            string[] shown = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            using (var main = new UltraWave_Suite.MainForm())
            {
                timer.Tick += (s, e) =>
                {
                    // The log window is recognised by its title, which carries the log file name.
                    Form log = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Log: " + CheckInstall.Log.Instance.p_FileName);
                    if (log == null) return;
                    // The timer is stopped first so a later tick cannot read or close the window
                    // again.
                    timer.Stop();
                    shown = log.Controls.OfType<ListBox>().Single().Items.Cast<string>().ToArray();
                    log.Close();
                };
                timer.Start();
                // ProcessDialogKey is protected, so the Ctrl+L keystroke is passed to it by
                // reflection.
                main.GetType().GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(main, new object[] { Keys.Control | Keys.L });
            }
            // EndsWith leaves room for anything the log writes ahead of the message on that line.
            Assert.Contains(shown, l => l.EndsWith(mark));
        }
    }
}
