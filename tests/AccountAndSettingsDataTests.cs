/*
 * Tests account, AI provider, prompt template, debug log, billing and version-table behaviour by
 * calling the business managers and services directly. Each test starts with TestDatabase.UseFresh
 * under its own name. Tests that need a school get one from CreateSchoolAndEvaluator. Insert and
 * update calls are judged by return code: 1 counts as success, and the refusal checks accept any
 * other value.
 */
using System;
using System.Linq;
using BLL;
using DAL;
using Models;
using Xunit;

namespace Pep3IepSystem.Tests
{
    /// <summary>Evaluator accounts, AI settings, billing and the update table, through the program's managers.</summary>
    public class AccountAndSettingsDataTests
    {
        [Fact]
        public void EvaluatorInsertLoginWithSchoolAndPasswordChange()
        {
            TestDatabase.UseFresh("evaluators");
            // The returned administrator must come with its school loaded: the same school id, an
            // end date after now, and a system time within five minutes of the local clock.
            var admin = TestDatabase.CreateSchoolAndEvaluator("ev1");
            Assert.Equal(admin.SchoolId, admin.SchoolInfo.SchoolId);
            Assert.True(admin.SchoolInfo.SchEndDate > DateTime.Now);
            Assert.True(Math.Abs((admin.SchoolInfo.SystemTime - DateTime.Now).TotalMinutes) < 5);

            var manager = new EvaluatorsInfoManager();
            // The login name ev1 already belongs to the administrator in this school, so this
            // insert must not return 1.
            var duplicate = new EvaluatorsInfo { LoginName = "ev1", PassWord = "x", SchoolId = admin.SchoolId, EvaluatorsName = "x", Jurisdiction = 1, StatusId = 1, Remarks = "" };
            Assert.NotEqual(1, manager.InsertEvaluatorsInfo(duplicate));
            // The same object is reused with a new login name, so only the name decides whether
            // the insert is accepted.
            duplicate.LoginName = "ev2";
            Assert.Equal(1, manager.InsertEvaluatorsInfo(duplicate));
            var second = manager.GetAllEvaluatorsInfo(admin.SchoolId.Value).Single(e => e.LoginName == "ev2");
            // Renaming the second evaluator to ev1 through an update must also be refused, so the
            // login-name check applies to updates as well as to inserts.
            second.LoginName = "ev1";
            Assert.NotEqual(1, manager.UpdateEvaluatorsInfoById(second));

            // CreateSchoolAndEvaluator gave ev1 the password pw-ev1. After ModifyPwd the old
            // password must fail, with EvaluatorsLogin returning null, and the new one must log
            // in.
            Assert.Equal(1, manager.ModifyPwd(admin.EvaluatorsId, "新密码"));
            Assert.Null(manager.EvaluatorsLogin(new EvaluatorsInfo { LoginName = "ev1", PassWord = "pw-ev1" }));
            Assert.NotNull(manager.EvaluatorsLogin(new EvaluatorsInfo { LoginName = "ev1", PassWord = "新密码" }));
        }

        [Fact]
        public void ProviderActivationTemplatesAndDebugLog()
        {
            TestDatabase.UseFresh("aiconfig");
            var configs = new AIProviderConfigManager();
            // A fresh database must already hold an active provider config, before any insert.
            var seeded = configs.GetActiveConfig();
            Assert.NotNull(seeded);
            configs.InsertConfig(new AIProviderConfig { ProviderName = "二号", APIEndpoint = "http://127.0.0.1:1/x", APIKey = "k", ModelName = "m", MaxTokens = 10, Temperature = 0.5m, IsActive = false, Description = "", DisableThinking = true, StreamTimeoutSeconds = 60, InputPricePerKToken = 0.01m, OutputPricePerKToken = 0.02m });
            // The new config's id is taken as the largest ID, which assumes ids grow with each
            // insert.
            int newId = configs.GetAllConfigs().Max(c => c.ID);
            Assert.Equal(1, configs.SetActive(newId));
            Assert.Equal(newId, configs.GetActiveConfig().ID);
            // After SetActive, exactly one config carries IsActive, and it is the new one.
            Assert.Single(configs.GetAllConfigs(), c => c.IsActive);

            var prompts = new Pep3IepPlanPromptManager();
            Assert.NotNull(prompts.GetActiveGoalReviewTemplate());
            Assert.NotNull(prompts.GetActiveProgressQaTemplate());

            var plans = new AIPlanManageManager();
            // The template has no type set, yet it must become the active plan template, while the
            // goal-review template stays available alongside it.
            plans.InsertTemplate(new AIPlanPromptTemplate { TemplateName = "无类型", VersionNo = 1, IsActive = true });
            Assert.Equal("无类型", prompts.GetActiveTemplate().TemplateName);
            Assert.NotNull(prompts.GetActiveGoalReviewTemplate());

            plans.SetDebugLog(true);
            Assert.True(plans.IsDebugEnabled());
            var template = prompts.GetActiveTemplate();
            // The log row points at the new config and at the active template, so the page query
            // below can report the template's type.
            new AIDebugLogService().Insert(new AIDebugLog { RequestId = "r1", ConfigId = newId, ModelName = "m", TemplateId = template.ID, TemplateVersionNo = 1, AssessmentId = 0, RenderedSystemPrompt = "s", RenderedUserPrompt = "u", RawResponse = "{}", IsSuccess = true, DurationMs = 5, CreatedAt = DateTime.Now, SchoolId = 1, InputTokens = 10, OutputTokens = 20, BilledAmount = 0.0001m });
            var log = plans.GetDebugLogPage(DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1)).Single();
            // The untyped template is reported as IEP_PLAN, and the billed amount comes back
            // unrounded.
            Assert.Equal("IEP_PLAN", log.TemplateType);
            Assert.Equal(0.0001m, log.BilledAmount);
            // A cutoff one hour ahead covers the row just written, so exactly one row is deleted.
            Assert.Equal(1, plans.DeleteDebugLogsOlderThan(DateTime.Now.AddHours(1)));
        }

        [Fact]
        public void RechargeDeductMonthlyTotalsAndQuota()
        {
            TestDatabase.UseFresh("billing");
            int schoolId = TestDatabase.CreateSchoolAndEvaluator("bl1").SchoolId.Value;
            var billing = new AIBillingManager();
            // On a new school this first recharge logs a balance of 0 before and 10 after.
            billing.RechargeWithLog(schoolId, 10m, "管理员");
            var log = billing.GetRechargeLogs(schoolId).Single();
            Assert.Equal(0m, log.BalanceBefore);
            Assert.Equal(10m, log.BalanceAfter);

            var service = new AIBillingService();
            // Only DeductBalance moves the balance: 10 − 0.0060 = 9.994. The two UpsertMonthly
            // calls add 0.0060 + 0.0040 = 0.01 to the same month's row. That row counts 2 calls,
            // but the balance does not change again.
            Assert.True(service.DeductBalance(schoolId, 0.0060m));
            service.UpsertMonthly(schoolId, 0.0060m);
            service.UpsertMonthly(schoolId, 0.0040m);
            Assert.Equal(9.994m, billing.GetBalance(schoolId));
            var month = billing.GetMonthlyList(schoolId).Single();
            Assert.Equal(2, month.TotalCalls);
            Assert.Equal(0.01m, billing.GetMonthlySpent(schoolId));

            // −1 is the value meaning no quota is set, both before any quota and after
            // ClearMonthlyQuota.
            Assert.Equal(-1m, billing.GetMonthlyQuota(schoolId));
            billing.SetMonthlyQuota(schoolId, 5m);
            Assert.Equal(5m, billing.GetMonthlyQuota(schoolId));
            billing.ClearMonthlyQuota(schoolId);
            Assert.Equal(-1m, billing.GetMonthlyQuota(schoolId));
        }

        [Fact]
        public void UpdateRowAndLoginLog()
        {
            TestDatabase.UseFresh("update");
            var manager = new UpdateSystemManager();
            // The fresh database holds a version row for this software name with LastVesion
            // 1.0.0.0. An unknown name returns null, not an empty row.
            Assert.Equal("1.0.0.0", manager.GetUpdateSystem("PEP3评估系统").LastVesion);
            Assert.Null(manager.GetUpdateSystem("其他"));
            Assert.Equal(1, manager.InsertUserLoginLog(new UserLoginLog { UserName = "a", SoftName = "PEP3评估系统", BeginDate = DateTime.Now }));
        }
    }
}
