using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using UltraWave_Suite.Base_Classes;
using UltraWave_Suite.Database;
using UltraWave_Suite.DatabaseSetup;
using UltraWave_Suite.SystemConfig;
using Xunit;

namespace UltraWaveSuite.Tests
{
    [Collection("Database")]
    public class StartTests
    {
        // The start reads the settings, connects, creates the data folder's schema at the program's version.
        [Fact]
        public void Start_CreatesTheDefaultDataFolderAtTheCurrentVersion()
        {
            Assert.True(DAShared.CheckDatabaseConnection());
            Assert.Equal(BLShared.LatestVersion, (int)BLShared.CurrentVersion);
        }

        // A data folder stored at an older version is walked step by step to the latest, as the start does
        // (the bearing steps 43 and 68 meet the new table's bearing_lube_id).
        [Fact]
        public void Start_UpdatesAnOlderDataFolderToTheCurrentVersion()
        {
            SysConfigBusinessLogic sysConfig = new SysConfigBusinessLogic();
            sysConfig.UpdateSystemSetting(new SysConfig(SysConfigBusinessLogic.SysConfigTypes.Default_Settings, SysConfigBusinessLogic.DefaultSettings.DatabaseVersion, "42"));
            sysConfig.ClearCache();
            BLShared.ReadCurrentVersion();
            Assert.Equal(42, (int)BLShared.CurrentVersion);

            Assert.True(DbSetupBusinessLogic.NewVersionUpdates(false));
            Assert.Equal(BLShared.LatestVersion, (int)BLShared.CurrentVersion);
        }

        // A to-do notice shows as MainForm's desktop alert (no message box); its link opens the to-do list and closes the alert.
        [Fact]
        public void Notice_TodoList_LinkOpensTheToDoList()
        {
            if (BLShared.CurrentUser == null)
                BLShared.CurrentUser = UltraWave_Suite.Login.LoginUserManager.RetrieveLoginUser(UltraWave_Suite.Login.LoginUserManager.System_UserName, UltraWave_Suite.Login.LoginUserManager.System_UserPwd);
            using (var main = new UltraWave_Suite.MainForm())
            {
                ReportTests.Call(main, "ShowPopupNew", "GARRALIA message", "Measurements are due", "Click here to open the to-do list", null, UltraWave_Suite.MainForm.PopupTypes.TodoList);
                Form alert = Application.OpenForms.Cast<Form>().Single(f => f.Text == "GARRALIA message");
                LinkLabel link = alert.Controls.OfType<LinkLabel>().Single();
                Assert.Equal("Click here to open the to-do list", link.Text);

                bool opened = false;
                using (var timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) =>
                    {
                        Form todo = Application.OpenForms.OfType<UltraWave_Suite.Node.frmToDoList>().FirstOrDefault(f => f.Visible);
                        if (todo == null) return;
                        timer.Stop();
                        opened = true;
                        todo.Close();
                    };
                    timer.Start();
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                }
                Assert.True(opened);
                Assert.DoesNotContain(alert, Application.OpenForms.Cast<Form>());
            }
        }
    }
}
