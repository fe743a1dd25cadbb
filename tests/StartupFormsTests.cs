/*
 * Drives the startup and account forms with Ui against fresh databases. The tests cover login
 * refusals and success, the main window's status text and menus for two account statuses, the
 * password change checks, and the two AI billing pages. Accounts come from
 * TestDatabase.CreateSchoolAndEvaluator, whose password is pw- plus the login name. Tests that
 * open a form for a signed-in user set Program.objCurrentAdmin first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Models;
using Xunit;

namespace Pep3IepSystem.Tests
{
    /// <summary>The login, the main window, the password change and the billing pages, through the real forms.</summary>
    public class StartupFormsTests
    {
        /// <summary>
        /// Each attempt opens a new login form, fills both boxes and clicks the button. It returns
        /// the form and every message box text the click produced.
        /// </summary>
        private static (FrmLogin form, System.Collections.Generic.List<string> messages) TryLogin(string loginName, string passWord)
        {
            var form = Ui.Shown(new FrmLogin());
            Ui.Find<TextBox>(form, "txtLoginName").Text = loginName;
            Ui.Find<TextBox>(form, "txtPassWord").Text = passWord;
            return (form, Ui.Click(form, "btnLogin"));
        }

        [Fact]
        public void LoginRefusesEmptyWrongDisabledAndExpiredAndLetsAValidAccountIn()
        {
            // Three accounts in one database: one valid, one with status 0, and one whose school
            // licence ended yesterday.
            TestDatabase.UseFresh("login");
            TestDatabase.CreateSchoolAndEvaluator("ok1");
            TestDatabase.CreateSchoolAndEvaluator("off1", statusId: 0);
            TestDatabase.CreateSchoolAndEvaluator("old1", endDate: DateTime.Now.AddDays(-1));

            // An empty password alone is enough for the prompt; the login name is filled.
            Assert.Contains("请输入登录名和密码。", TryLogin("ok1", "").messages);
            Assert.Contains("登录名或密码错误！", TryLogin("ok1", "wrong").messages);
            Assert.Contains("该账号已被禁用，请联系管理员。", TryLogin("off1", "pw-off1").messages);
            // The expired account gets a message that starts with the licence notice, and no admin
            // is handed out.
            var expired = TryLogin("old1", "pw-old1");
            Assert.Contains(expired.messages, m => m.StartsWith("机构授权已于"));
            Assert.Null(expired.form.LoggedInAdmin);

            var ok = TryLogin("ok1", "pw-ok1");
            // A valid login shows no message box, closes with OK and exposes the account with its
            // school loaded.
            Assert.Empty(ok.messages);
            Assert.Equal(DialogResult.OK, ok.form.DialogResult);
            Assert.Equal("ok1", ok.form.LoggedInAdmin.LoginName);
            Assert.NotNull(ok.form.LoggedInAdmin.SchoolInfo);
        }

        [Fact]
        public void MainWindowShowsStatusAndAdminMenusFollowStatus()
        {
            TestDatabase.UseFresh("mainwindow");
            // Status 5 gets the admin menus. The second window with status 1 gets evaluator
            // management disabled and recharge hidden.
            Program.objCurrentAdmin = TestDatabase.CreateSchoolAndEvaluator("adm1", statusId: 5);
            using (var main = Ui.Shown(new FrmMain()))
            {
                Assert.Contains("评估师adm1", Ui.Field<ToolStripStatusLabel>(main, "toolStripStatusLabel").Text);
                Assert.True(Ui.Field<ToolStripMenuItem>(main, "evaluatorsToolStripMenuItem").Enabled);
                Assert.True(Ui.Field<ToolStripMenuItem>(main, "aiRechargeToolStripMenuItem").Available);
                // The update menu is clicked inside Ui.Run so its up-to-date notice is captured.
                Assert.Contains("当前软件已是最新版本，不需要更新！", Ui.Run(() => Ui.Field<ToolStripMenuItem>(main, "updateToolStripMenuItem").PerformClick()));
            }
            Program.objCurrentAdmin = TestDatabase.CreateSchoolAndEvaluator("own1", statusId: 1);
            using (var main = Ui.Shown(new FrmMain()))
            {
                Assert.False(Ui.Field<ToolStripMenuItem>(main, "evaluatorsToolStripMenuItem").Enabled);
                Assert.False(Ui.Field<ToolStripMenuItem>(main, "aiRechargeToolStripMenuItem").Available);
            }
        }

        [Fact]
        public void PasswordChangeChecksOldAndRepeatedPassword()
        {
            TestDatabase.UseFresh("password");
            Program.objCurrentAdmin = TestDatabase.CreateSchoolAndEvaluator("pwd1");
            // The same form is reused, and each Fill overwrites all three boxes before the next
            // click.
            var form = Ui.Shown(new FrmModifyPwd());
            void Fill(string old, string fresh, string again)
            {
                Ui.Find<TextBox>(form, "txtOldPwd").Text = old;
                Ui.Find<TextBox>(form, "txtNewPwd").Text = fresh;
                Ui.Find<TextBox>(form, "txtConfirmPwd").Text = again;
            }
            // The checks come in order: wrong old password, empty new password, mismatched repeat,
            // then a valid change.
            Fill("bad", "n1", "n1");
            Assert.Contains("原密码不正确！", Ui.Click(form, "btnOk"));
            Fill("pw-pwd1", "", "");
            Assert.Contains("新密码不能为空！", Ui.Click(form, "btnOk"));
            Fill("pw-pwd1", "n1", "n2");
            Assert.Contains("两次输入的新密码不一致！", Ui.Click(form, "btnOk"));
            Fill("pw-pwd1", "n1", "n1");
            // A valid change shows no message and closes with OK. The new password then logs in
            // through the manager.
            Assert.Empty(Ui.Click(form, "btnOk"));
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.NotNull(new EvaluatorsInfoManager().EvaluatorsLogin(new EvaluatorsInfo { LoginName = "pwd1", PassWord = "n1" }));
        }

        [Fact]
        public void BillingPagesShowBalanceQuotaMonthAndRecharges()
        {
            TestDatabase.UseFresh("billingforms");
            Program.objCurrentAdmin = TestDatabase.CreateSchoolAndEvaluator("bf1", statusId: 5);
            int schoolId = Program.objCurrentAdmin.SchoolId.Value;
            var billing = new AIBillingManager();
            // Recharge 20, quota 8, and 1.5 of monthly spending written directly through the DAL
            // service give the pages a known balance, quota, month row and recharge log.
            billing.RechargeWithLog(schoolId, 20m, "管理员");
            billing.SetMonthlyQuota(schoolId, 8m);
            new DAL.AIBillingService().UpsertMonthly(schoolId, 1.5m);

            using (var center = Ui.Shown(new FrmAIBillingCenter()))
            {
                // Balance is shown with four decimals and quota with two.
                Assert.Contains("20.0000", Ui.Field<Label>(center, "lblBalance").Text);
                Assert.Contains("8.00", Ui.Field<Label>(center, "lblQuota").Text);
                Assert.Contains("1.5", Ui.Field<Label>(center, "lblMonthSpent").Text);
                Assert.Equal(1, Ui.Field<DataGridView>(center, "dgvMonthly").Rows.Count);
                // After the center is shown, the school info on Program.objCurrentAdmin holds the
                // recharged balance.
                Assert.Equal(20m, Program.objCurrentAdmin.SchoolInfo.AIBalance);
            }
            using (var recharge = Ui.Shown(new FrmAIRecharge()))
            {
                Assert.Contains("20.0000", Ui.Field<Label>(recharge, "lblCurrentBalance").Text);
                Assert.Equal(1, Ui.Field<DataGridView>(recharge, "dgvRechargeLogs").Rows.Count);
            }
        }
    }
}
