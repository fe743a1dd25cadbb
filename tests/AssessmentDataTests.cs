/*
 * Tests assessments and the data hanging off them through the business managers and services. The
 * data covered are item scores and caregiver answers, per-domain results and their standard
 * scores, goal and target lookups, caregiver links, goal reviews and saved IEP plans. Most tests
 * build their data with AddChildAndAssessment, which PageFormsTests also calls. Domain names, item
 * codes and goal codes in the assertions are expected to exist in the fresh database before the
 * test writes anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BLL;
using DAL;
using Models;
using Xunit;

namespace Pep3IepSystem.Tests
{
    /// <summary>Assessments, score records, results and the goal tables, through the program's managers.</summary>
    public class AssessmentDataTests
    {
        /// <summary>
        /// Inserts a child and then reads it back by name to get its StudentId, so the name must be
        /// unique in the school for Single to succeed. It then adds one initial assessment by the
        /// given administrator and returns InsertPep3Assessment's result as the assessment id. The
        /// birthday 2021-03-01 and the assessment date 2025-03-01 put the child at 48 months, which
        /// the result tests rely on.
        /// </summary>
        internal static int AddChildAndAssessment(EvaluatorsInfo admin, string childName)
        {
            int schoolId = admin.SchoolId.Value;
            new StudentInfoManager().InsertStudentInfo(new StudentInfo { SchoolId = schoolId, StudentName = childName, Birthday = new DateTime(2021, 3, 1), Gender = "男", StudentType = "", ParentName = "", PhoneNumber = "", HomeAddress = "", StatusId = 1, Remarks = "" });
            int studentId = new StudentInfoManager().GetAllStudentInfo(schoolId, childName).Single().StudentId;
            return new Pep3AssessmentManager().InsertPep3Assessment(new Pep3Assessment
            {
                SchoolId = schoolId, StudentId = studentId, EvaluatorsId = admin.EvaluatorsId, AssessmentDate = new DateTime(2025, 3, 1),
                EvaluationType = "初评", EvaluatorsName = admin.EvaluatorsName, EvaluatorsDemo = ""
            });
        }

        [Fact]
        public void InsertReturnsIdCountsUsageListsPlanFlagAndDeletes()
        {
            TestDatabase.UseFresh("assess");
            var admin = TestDatabase.CreateSchoolAndEvaluator("as1");
            var manager = new Pep3AssessmentManager();
            int id = AddChildAndAssessment(admin, "小红");

            Assert.True(id > 0);
            // Adding an assessment also counts one use against the school, so UsesCount reads 1.
            Assert.Equal(1, new SchoolInfoManager().GetSchoolById(admin.SchoolId.Value).UsesCount);
            // The search text 红 matches part of the child's name. With no plan saved, AIPlanFlag
            // is an empty string.
            Assert.Equal("", manager.GetAllPep3Assessment("红", admin.SchoolId.Value).Single().AIPlanFlag);

            // Saving even an empty plan result for the assessment turns the flag into a tick. The
            // overload that takes an evaluator name also fills AdminName.
            new AIPlanManageManager().SavePlan(new IepPlanGenerateResult(), new Pep3IepPlanGenerateRequest { AssessmentId = id, ChildProfile = new Pep3IepChildProfile { ChildName = "小红" } });
            var listed = manager.GetAllPep3Assessment("", admin.EvaluatorsName, admin.SchoolId.Value).Single();
            Assert.Equal("√", listed.AIPlanFlag);
            Assert.Equal(admin.EvaluatorsName, listed.AdminName);

            // The test expects at least two affected rows, the assessment and the plan saved for
            // it, and afterwards the school lists no assessments.
            Assert.True(manager.DeletePep3Assessment(id) >= 2);
            Assert.Empty(manager.GetAllPep3Assessment("", admin.SchoolId.Value));
        }

        [Fact]
        public void ScoresUpsertIntoResultsWithStandardScoresAndDevelopmentalAges()
        {
            TestDatabase.UseFresh("scores");
            var admin = TestDatabase.CreateSchoolAndEvaluator("sc1");
            int id = AddChildAndAssessment(admin, "小刚");
            var records = new Pep3EvaluationRecordManager();
            // P-01-001 and P-02-011 belong to the first domain in the seed, P-01-002 to the second.
            Assert.True(records.InsertOrUpdateRecord(new List<Pep3EvaluationRecord>
            {
                new Pep3EvaluationRecord { AssessmentId = id, PeCode = "P-01-001", RecordValue = 1, PerformanceValue = "01", PerformanceText = "" },
                new Pep3EvaluationRecord { AssessmentId = id, PeCode = "P-01-002", RecordValue = 1, PerformanceValue = "0", PerformanceText = "" },
            }));
            // Saving P-01-001 again must update its row rather than add one, so the later read
            // finds a single row with PerformanceValue 11.
            Assert.True(records.InsertOrUpdateRecord(new List<Pep3EvaluationRecord>
            {
                new Pep3EvaluationRecord { AssessmentId = id, PeCode = "P-01-001", RecordValue = 0, PerformanceValue = "11", PerformanceText = "好" },
            }));
            Assert.Equal("11", records.GetAllPep3EvaluationRecord(id, 1).Single(r => r.PeCode == "P-01-001").PerformanceValue);
            // The read without a part number fills RecordCell, C6 for this item. The read above,
            // with part 1, only checks the stored value.
            Assert.Equal("C6", records.GetAllPep3EvaluationRecord(id).Single(r => r.PeCode == "P-01-001").RecordCell);

            var results = records.GetEvaluationResults(id);
            // Ten result rows come back although only two items were scored, so domains without
            // scores still get a row.
            Assert.Equal(10, results.Count);
            var first = results.Single(r => r.Project == "认知（语言|语前）");
            Assert.Equal(2, first.OriginalScore);
            Assert.Equal(1, results.Single(r => r.Project == "语言表达").PartialPassingNumbers);

            // The age argument 9.0 is passed with the raw results. The call returns 13 rows, three
            // more than it received. For the first domain the raw score of 2 gives a positive
            // standard score and a developmental age of 12.
            var scored = new EvaluatorsResultManager().GetAllSecondaryTestScale(results, 9.0m);
            Assert.True(scored.Single(r => r.Project == "认知（语言|语前）").StandardScore > 0);
            Assert.Equal(12m, scored.Single(r => r.Project == "认知（语言|语前）").AgeOfDevelopment);
            Assert.True(scored.Single(r => r.Project == "行为").PercentageLevel > 0);
            Assert.Equal(13, scored.Count);
        }

        [Fact]
        public void TargetsAndChildDevelopmentFollowTheScores()
        {
            TestDatabase.UseFresh("targets");
            var admin = TestDatabase.CreateSchoolAndEvaluator("tg1");
            int id = AddChildAndAssessment(admin, "小兰");
            new Pep3EvaluationRecordManager().InsertOrUpdateRecord(new List<Pep3EvaluationRecord>
            {
                new Pep3EvaluationRecord { AssessmentId = id, PeCode = "P-01-001", RecordValue = 1, PerformanceValue = "", PerformanceText = "" },
                new Pep3EvaluationRecord { AssessmentId = id, PeCode = "P-01-002", RecordValue = 0, PerformanceValue = "", PerformanceText = "" },
            });
            // With one item at RecordValue 1 and the other at 0, exactly one target, T001, comes
            // back, and the other-target list must leave T002 out.
            var targets = new PEP3TargetManager();
            Assert.Equal("T001", targets.GetAllPEP3Target(id).Single().TargetCode);
            Assert.DoesNotContain(targets.GetOtherPEP3Target(id), t => t.TargetCode == "T002");
            // The field list is |-separated, and two targets are expected for 小肌肉.
            Assert.Equal(2, targets.GetZeroPEP3Target("语言表达|小肌肉").Count(t => t.TargetField == "小肌肉"));

            var development = new ChildDevelopmentManager();
            // Seven values of 12 and a last argument of 3 must yield 14 goals. Two |-separated
            // codes yield two goals.
            var goals = development.GetAllChildDevelopment(12, 12, 12, 12, 12, 12, 12, 3);
            Assert.Equal(14, goals.Count);
            Assert.Equal(2, development.GetChildDevelopmentByEncodings("RZ-012|YB-014").Count);
        }

        [Fact]
        public void CaregiverRecordsAndTokenLifecycle()
        {
            TestDatabase.UseFresh("caregiver");
            var admin = TestDatabase.CreateSchoolAndEvaluator("cg1");
            int id = AddChildAndAssessment(admin, "小青");
            var caregiver = new Pep3CaregiverRecordManager();
            Assert.True(caregiver.InsertOrUpdateRecord(new List<Pep3CaregiverRecord> { new Pep3CaregiverRecord { AssessmentId = id, CaregiverCode = "Pb", CaregiverValue = "2|1|3|" } }));
            // The caregiver value is stored as one string and returned unchanged under its code.
            Assert.Equal("2|1|3|", caregiver.GetPep3CaregiverRecordDic(id)["Pb"]);

            var tokens = new CaregiverTokenManager();
            // The last argument is the token's lifetime. The −1 used further down produces a token
            // that is already expired.
            string token = tokens.GenerateToken(id, admin.EvaluatorsId, 7);
            Assert.True(tokens.ValidateToken(token, "127.0.0.1").IsValid);
            Assert.Equal(token, tokens.GetActiveToken(id).Token);
            // Closing makes the token invalid, and reactivating restores it. Once MarkAsCompleted
            // has run, validation reports IsCompleted.
            tokens.CloseToken(token, admin.EvaluatorsId);
            Assert.False(tokens.ValidateToken(token, "127.0.0.1").IsValid);
            tokens.ReactivateToken(token, admin.EvaluatorsId);
            Assert.True(tokens.ValidateToken(token, "127.0.0.1").IsValid);
            Assert.True(tokens.MarkAsCompleted(token));
            Assert.True(tokens.ValidateToken(token, "127.0.0.1").IsCompleted);

            string expired = tokens.GenerateToken(id, admin.EvaluatorsId, -1);
            var result = tokens.ValidateToken(expired, "127.0.0.1");
            // An expired token is reported through IsExpired, and IsValid is false at the same
            // time.
            Assert.True(result.IsExpired);
            Assert.False(result.IsValid);
        }

        [Fact]
        public void GoalReviewUpsertKeepsOneLiveRowAndPlanRecordsRoundTrip()
        {
            TestDatabase.UseFresh("plans");
            var admin = TestDatabase.CreateSchoolAndEvaluator("pl1");
            int id = AddChildAndAssessment(admin, "小紫");
            var reviews = new Pep3IepGoalReviewRecordService();
            int first = reviews.Insert(new Pep3IepGoalReviewRecord { AssessmentId = id, RequestId = "a", ReviewTemplateName = "t", ReviewJson = "{}", FinalSelectedJson = "", Reviewer = "", ReviewedAt = DateTime.Now });
            // A second insert for the same assessment returns the first id, so Insert updates the
            // existing row in place and an assessment keeps a single review row.
            int second = reviews.Insert(new Pep3IepGoalReviewRecord { AssessmentId = id, RequestId = "b", ReviewTemplateName = "t", ReviewJson = "{\"x\":1}", FinalSelectedJson = "", Reviewer = "", ReviewedAt = DateTime.Now });
            Assert.True(first > 0);
            Assert.Equal(first, second);
            Assert.True(reviews.UpdateFinalSelected(first, "[1]", "张"));
            Assert.True(reviews.UpdateReviewPassed(first, true));
            // The latest row shows RequestId b from the second insert, together with the selection
            // and pass flag set afterwards.
            var latest = reviews.GetLatestByAssessment(id);
            Assert.Equal("[1]", latest.FinalSelectedJson);
            Assert.True(latest.ReviewPassed);
            Assert.Equal("b", latest.RequestId);

            var plans = new AIPlanManageManager();
            var request = new Pep3IepPlanGenerateRequest { AssessmentId = id, PlanDurationMonths = 3, ChildProfile = new Pep3IepChildProfile { ChildName = "小紫" } };
            // SavePlan returns the new plan's id, which GetPlanList must report for the
            // assessment.
            int planId = plans.SavePlan(new IepPlanGenerateResult { Domains = new List<IepDomainPlan> { new IepDomainPlan { FieldName = "认知" } } }, request);
            var saved = plans.GetPlanList(id).Single();
            Assert.Equal(planId, saved.ID);
            // RestorePlan rebuilds both the generated result and the original request from the
            // stored plan through its out parameters. The domain name and the 3-month duration
            // must survive the round trip.
            plans.RestorePlan(plans.GetPlanById(planId), out var result, out var restored);
            Assert.Equal("认知", result.Domains.Single().FieldName);
            Assert.Equal(3, restored.PlanDurationMonths);
            plans.DeletePlan(planId);
            Assert.Empty(plans.GetPlanList(id));
        }
    }
}
