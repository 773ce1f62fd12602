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
    [Collection("Database")]
    public class UserTests
    {
        // Job 28: a login user added as frmUsersList adds it logs in and gets the rights it was given (read only, then write
        // and admin after an edit); the users list shows it but not the program's system user.
        [Fact]
        public void LoginUser_RightsAllowAndRefuse()
        {
            string name = "inspector" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var users = new LoginUserManager();
            Assert.True(users.VerifyConfirmedPassword("pw1", "pw1"));
            Assert.True(users.SaveLoginUser("Inspector", name, "pw1", true, false, false, false));

            Assert.True(LoginUserManager.ValidateLoginInformation(name, "pw1"));
            Assert.False(LoginUserManager.ValidateLoginInformation(name, "pw2"));
            LoginUser user = LoginUserManager.RetrieveLoginUser(name, "pw1");
            Assert.True(LoginUserManager.AllowToProceed(user, Rights.Read, false));
            Assert.False(LoginUserManager.AllowToProceed(user, Rights.Write, false));
            Assert.False(LoginUserManager.AllowToProceed(user, Rights.Admin, false));
            Assert.True(LoginUserManager.AllowToProceedOr(user, new[] { Rights.Write, Rights.Read }));

            Assert.True(users.UpdateLoginUser(user.UserID, "Inspector", name, "pw1", true, true, true, false));
            user = LoginUserManager.RetrieveLoginUser(name, "pw1");
            Assert.True(LoginUserManager.AllowToProceed(user, Rights.Write, false));
            Assert.True(LoginUserManager.AllowToProceedAnd(user, new[] { Rights.Read, Rights.Write, Rights.Admin }));

            using (var frm = new frmUsersList())
            {
                frm.Show();
                var listed = frm.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList();
                Assert.Contains(name, listed);
                Assert.DoesNotContain(LoginUserManager.System_UserName, listed);
            }
        }
        // Job 28: an operator attached to a data folder is listed for it while active; saving the name of a deactivated
        // operator again reactivates that operator rather than adding a second one.
        [Fact]
        public void Operator_DeactivatedAndReactivatedUnderItsId()
        {
            int db = new NodeBusinessLogic().SaveAndRetrieveDatabase("OpDb" + Guid.NewGuid().ToString("N").Substring(0, 8), null).NodeID.Value;
            string name = "Op" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var operators = new OperatorBusinessLogic();
            var folders = new List<string> { db.ToString() };
            Assert.True(operators.SaveOperator(name, true, folders));
            int id = operators.RetrieveOperator(name).OperatorID.Value;
            Assert.Contains(id, operators.RetrieveAttachedOperators(db, true).Select(o => o.OperatorID));

            Assert.True(operators.UpdateOperator(id, name, false, folders));
            Assert.DoesNotContain(id, operators.RetrieveAttachedOperators(db, true).Select(o => o.OperatorID));

            Assert.True(operators.SaveOperator(name, true, folders));
            Assert.Equal(id, operators.RetrieveOperator(name).OperatorID);
            Assert.Contains(id, operators.RetrieveAttachedOperators(db, true).Select(o => o.OperatorID));
        }
    }
}
