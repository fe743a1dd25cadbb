/*
 * Runs the AI plan generation end to end, each test on its own new database catalog. Prepare seeds
 * a school and administrator, an optional AI balance, one child with one scored item and an IEP
 * goal list, then computes the secondary scale results. Generate hands those results to
 * Pep3IepPlanGenerationManager.GenerateAsync and blocks until the completion or error callback
 * fires, gathering what the callbacks report into a RunOutcome. The tests check the task list,
 * billing and the stored review of a full run, a single-domain retry merged into an existing plan,
 * the refusal without balance, and the goal-review gate. A separate test checks how the streaming
 * chat client reads a server-sent-events reply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using BLL;
using DAL;
using Models;
using Xunit;

namespace Pep3IepSystem.Tests
{
    /// <summary>The AI plan pipeline, through the real manager, the DAL and the two stand-ins.</summary>
    public class PlanGenerationTests
    {
        /// <summary>
        /// Generate appends to Started and Failed under a lock on this object, so those lists are
        /// written by one callback at a time. Result, Request and Error are set before the wait is
        /// released.
        /// </summary>
        private sealed class RunOutcome
        {
            public IepPlanGenerateResult Result;
            public Pep3IepPlanGenerateRequest Request;
            public string Error;
            public List<string> Tasks;
            public readonly List<string> Started = new List<string>();
            public readonly List<string> Failed = new List<string>();
        }

        /// <summary>
        /// Builds the data in a fixed order: new catalog, school and administrator, then a recharge
        /// only when recharge is positive, so 0 leaves the school without balance. It then adds one
        /// child and assessment, one evaluation record, and the IEP settings with months as IEPType
        /// and the pipe-separated goal codes as IEPContent.
        /// </summary>
        private static (EvaluatorsInfo admin, int assessmentId, List<EvaluationResults> results) Prepare(string area, decimal recharge, int months, string goals)
        {
            TestDatabase.UseFresh(area);
            var admin = TestDatabase.CreateSchoolAndEvaluator(area);
            if (recharge > 0) new AIBillingManager().RechargeWithLog(admin.SchoolId.Value, recharge, "测试");
            int id = AssessmentDataTests.AddChildAndAssessment(admin, "小AI");
            new Pep3EvaluationRecordManager().InsertOrUpdateRecord(new List<Pep3EvaluationRecord>
            {
                new Pep3EvaluationRecord { AssessmentId = id, PeCode = "P-01-001", RecordValue = 0, PerformanceValue = "", PerformanceText = "" }
            });
            // The month count set here drives the monthly progress tasks: the full run uses 2 and
            // expects a progress task for month 1 and one for month 2.
            new Pep3AssessmentManager().UpdatePep3IepById(new Pep3Assessment { AssessmentId = id, IEPBeginDate = new DateTime(2025, 4, 1), IEPType = months, IEPContent = goals });
            var results = new EvaluatorsResultManager().GetAllSecondaryTestScale(new Pep3EvaluationRecordManager().GetEvaluationResults(id), 4.0m);
            return (admin, id, results);
        }

        /// <summary>
        /// onlyDomains and existing are passed through for a retry. review defaults to accepting
        /// the goal review unchanged. The run counts as finished only when done is set.
        /// </summary>
        private static RunOutcome Generate(int assessmentId, List<EvaluationResults> results, List<string> onlyDomains = null, IepPlanGenerateResult existing = null, Func<IepGoalReviewResult, bool> review = null)
        {
            var outcome = new RunOutcome();
            using (var done = new ManualResetEventSlim(false))
            {
                // The callbacks are positional. The second gets result, request and error on
                // completion, and the third gets an error alone. The fourth gets each task start
                // and the fifth the full task name list. The one after onlyDomains gets each task
                // end with its success flag and reason. The rest are ignored.
                new Pep3IepPlanGenerationManager().GenerateAsync(assessmentId, results, 48m, 2, 1, 30,
                    token => { },
                    (result, request, error) => { outcome.Result = result; outcome.Request = request; outcome.Error = error; done.Set(); },
                    error => { outcome.Error = error; done.Set(); },
                    (name, current, total) => { lock (outcome) outcome.Started.Add(name); },
                    names => outcome.Tasks = names,
                    (name, current, total) => { },
                    (index, chars) => { },
                    onlyDomains,
                    (name, current, total, success, reason) => { if (!success) lock (outcome) outcome.Failed.Add(name + "：" + reason); },
                    existing,
                    token => { },
                    review ?? (r => true));
                // Asserting on Wait makes a hung run fail after 90 seconds instead of blocking.
                // The event is disposed only after the wait returns.
                Assert.True(done.Wait(TimeSpan.FromSeconds(90)), "the run did not end");
            }
            return outcome;
        }

        [Fact]
        public void FullRunBuildsEveryPartBillsTheSchoolAndStoresTheReview()
        {
            // The four goal codes here lead to the three domains asserted below. There are eight
            // tasks in all: review, three domains, overall advice, two progress months and the QA
            // check. Eight is also the billed call count awaited.
            var (admin, id, results) = Prepare("pipeline", 10m, 2, "RZ-012|RZ-014|YB-012|XJ-014");
            var run = Generate(id, results, review: r =>
            {
                // Deselecting the second cognition review row before accepting leaves that domain
                // with a single target skill, as asserted below.
                r.DomainReviews.Single(d => d.FieldName == "认知").ReviewRows[1].Selected = false;
                return true;
            });

            Assert.Null(run.Error);
            Assert.Empty(run.Failed);
            Assert.Equal(new[] { "目标审查", "认知", "语言表达", "小肌肉", "整体训练建议", "训练进度（第1月）", "训练进度（第2月）", "训练进度校验（QA）" }, run.Tasks);
            Assert.Equal(new[] { "认知", "语言表达", "小肌肉" }, run.Result.Domains.Select(d => d.FieldName));
            var cognition = run.Result.Domains[0];
            Assert.Single(cognition.DomainGoal.TargetSkills);
            Assert.Equal(2, cognition.MonthlyPlan.Count);
            Assert.False(string.IsNullOrEmpty(cognition.TrainingAdvice.ParentGuidance));
            Assert.Equal(3, run.Result.AdvicePatches.Count);
            Assert.Equal(new[] { 1, 2 }, run.Result.TrainingProgressSchedule.Select(m => m.MonthIndex));
            Assert.All(run.Result.TrainingProgressSchedule, m => Assert.Equal(4, m.Weeks.Count));
            Assert.Equal(2, run.Request.IndividualSessionsPerDay);

            // The goal review is stored: the latest record for the assessment passed, and its
            // final selection still names the cognition domain.
            var review = new Pep3IepGoalReviewRecordService().GetLatestByAssessment(id);
            Assert.True(review.ReviewPassed);
            Assert.Contains("认知", review.FinalSelectedJson);

            var billing = new AIBillingManager();
            // Polls up to 50 times at 100 ms, about five seconds, until the monthly row shows
            // eight calls. With no row yet, the ?. makes the comparison null and polling goes on.
            for (int i = 0; i < 50 && billing.GetMonthlyList(admin.SchoolId.Value).FirstOrDefault()?.TotalCalls != 8; i++) Thread.Sleep(100);
            Assert.Equal(8, billing.GetMonthlyList(admin.SchoolId.Value).Single().TotalCalls);
            Assert.True(billing.GetBalance(admin.SchoolId.Value) < 10m);
        }

        [Fact]
        public void RetryOfOneDomainMergesIntoTheExistingPlan()
        {
            var (admin, id, results) = Prepare("retry", 10m, 1, "RZ-012|YB-012");
            // The existing plan already holds cognition and one progress month. Only the language
            // domain is requested, so it is the single task. Cognition keeps its original summary
            // and stays first, and no progress month is added.
            var existing = new IepPlanGenerateResult
            {
                Domains = new List<IepDomainPlan> { new IepDomainPlan { FieldName = "认知", DomainGoal = new IepDomainGoalSection { GoalSummary = "原有" } } },
                TrainingProgressSchedule = new List<IepProgressMonthPlan> { new IepProgressMonthPlan { MonthIndex = 1, Weeks = new List<IepProgressWeekPlan>() } }
            };
            var run = Generate(id, results, new List<string> { "语言表达" }, existing);

            Assert.Null(run.Error);
            Assert.Equal(new[] { "语言表达" }, run.Tasks);
            Assert.Equal(new[] { "认知", "语言表达" }, run.Result.Domains.Select(d => d.FieldName));
            Assert.Equal("原有", run.Result.Domains[0].DomainGoal.GoalSummary);
            Assert.Single(run.Result.TrainingProgressSchedule);
        }

        [Fact]
        public void SchoolWithoutBalanceIsRefusedBeforeAnyRequest()
        {
            // With zero recharge Prepare skips RechargeWithLog. The run must fail with the balance
            // message and leave no monthly billing row.
            var (admin, id, results) = Prepare("nobalance", 0m, 1, "RZ-012");
            var run = Generate(id, results);

            Assert.Null(run.Result);
            Assert.Contains("机构AI余额不足", run.Error);
            Assert.Empty(new AIBillingManager().GetMonthlyList(admin.SchoolId.Value));
        }

        [Fact]
        public void StreamKeepsContentSentBesideAnEmptyReasoningField()
        {
            // A local HttpListener stands in as the chat-completions endpoint. It answers one
            // request with a single event whose delta has an empty reasoning_content beside
            // content, then the [DONE] marker.
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18097/");
            listener.Start();
            ThreadPool.QueueUserWorkItem(_ =>
            {
                // GetContext blocks the pool thread until the request arrives, and the request
                // body is drained before the reply is written.
                var context = listener.GetContext();
                new StreamReader(context.Request.InputStream).ReadToEnd();
                var body = Encoding.UTF8.GetBytes("data: {\"choices\":[{\"delta\":{\"reasoning_content\":\"\",\"content\":\"你好\"}}]}\n\ndata: [DONE]\n\n");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });
            string text = null;
            using (var done = new ManualResetEventSlim(false))
            {
                // Both the complete and the error callback write text, so an error would show up
                // as a mismatch with the expected content.
                new AIChatCompletionManager().StreamAsync(new AIProviderConfig { APIEndpoint = "http://127.0.0.1:18097/v1/chat/completions", APIKey = "k", ModelName = "m" },
                    "系统", "用户", 0, 0, 0, 0, token => { }, complete => { text = complete; done.Set(); }, error => { text = error; done.Set(); });
                Assert.True(done.Wait(TimeSpan.FromSeconds(30)), "the call did not end");
            }
            listener.Stop();
            Assert.Equal("你好", text);
        }

        [Fact]
        public void FailedGateStopsBeforeTheDomains()
        {
            // Nine goals cannot be trained in a one-month plan: the review's gate fails.
            var (admin, id, results) = Prepare("gate", 10m, 1, "RZ-012|RZ-014|RZ-016|YB-012|YB-014|YB-016|XJ-012|XJ-014|XJ-016");
            var run = Generate(id, results);

            Assert.Null(run.Result);
            Assert.Contains("目标审查未通过", run.Error);
            // Only the goal-review task started, so no domain task ran after the gate failed.
            Assert.Equal(new[] { "目标审查" }, run.Started);
        }
    }
}
