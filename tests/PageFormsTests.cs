/*
 * Drives the real WinForms pages through the Ui helper against a fresh database. The pages covered
 * are children, evaluators, assessments with the dialogs it opens, the score pages and help. Tests
 * that open school pages first set Program.objCurrentAdmin to a newly created administrator.
 * Ui.Click and Ui.Run return the message texts raised during the action, which the tests search
 * for expected wording. Modal dialogs are handled with a WinForms Timer started inside Ui.Run
 * before the click. It polls Application.OpenForms every 100 ms until the dialog appears, then
 * stops itself, acts on the dialog and closes it so the click can return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Models;
using Xunit;

namespace Pep3IepSystem.Tests
{
    /// <summary>The children, evaluator and assessment pages and what the assessment page opens, through the real forms.</summary>
    public class PageFormsTests
    {
        [Fact]
        public void ChildrenPageAddsFindsEditsRefusesDuplicateAndDeletes()
        {
            TestDatabase.UseFresh("studentpage");
            Program.objCurrentAdmin = TestDatabase.CreateSchoolAndEvaluator("sp1");
            var page = Ui.Shown(new FrmStudent());
            var grid = Ui.Find<DataGridView>(page, "dgvStudents");

            Ui.Click(page, "btnNew");
            // Saving with an empty name must stop with the name-required message before anything
            // is written.
            Assert.Contains("请输入儿童姓名！", Ui.Click(page, "btnSave"));
            Ui.Find<TextBox>(page, "txtName").Text = "小明";
            Assert.Contains("保存成功！", Ui.Click(page, "btnSave"));
            Ui.Click(page, "btnNew");
            Ui.Find<TextBox>(page, "txtName").Text = "小华";
            Ui.Click(page, "btnSave");
            Ui.Click(page, "btnNew");
            Ui.Find<TextBox>(page, "txtName").Text = "小明";
            // A third child with the existing name 小明 must be refused with a message naming the
            // duplicate.
            Assert.Contains(Ui.Click(page, "btnSave"), m => m.Contains("已有名为“小明”"));

            Ui.Find<TextBox>(page, "txtSearch").Text = "华";
            Ui.Click(page, "btnSearch");
            // Searching for 华 narrows the grid to 小华 alone.
            Assert.Equal(new[] { "小华" }, Ui.Column(grid, "姓名"));
            Ui.Find<TextBox>(page, "txtPhone").Text = "13800000000";
            // This save, made after the search, must edit 小华 in place. The Single in the check
            // also proves that no second matching child was added.
            Ui.Click(page, "btnSave");
            Assert.Equal("13800000000", new StudentInfoManager().GetAllStudentInfo(Program.objCurrentAdmin.SchoolId.Value, "华").Single().PhoneNumber);

            Ui.Click(page, "btnDelete");
            Ui.Find<TextBox>(page, "txtSearch").Text = "";
            Ui.Click(page, "btnSearch");
            // After the delete, clearing the search lists only 小明, which shows the refused
            // duplicate was never stored.
            Assert.Equal(new[] { "小明" }, Ui.Column(grid, "姓名"));
        }

        [Fact]
        public void EvaluatorPageKeepsThePurchasedLimitAndTheLoginNameUnique()
        {
            TestDatabase.UseFresh("evaluatorpage");
            // A limit of 2 evaluators includes the administrator, so only one more account fits.
            Program.objCurrentAdmin = TestDatabase.CreateSchoolAndEvaluator("ep1", maxEvaluators: 2);
            var page = Ui.Shown(new FrmEvaluators());
            // Starts a new evaluator on the page and fills login, password and name, leaving the
            // rights boxes as they are.
            void Fill(string login, string name)
            {
                Ui.Click(page, "btnNew");
                Ui.Find<TextBox>(page, "txtLoginName").Text = login;
                Ui.Find<TextBox>(page, "txtPassWord").Text = "pw";
                Ui.Find<TextBox>(page, "txtName").Text = name;
            }
            Fill("ep1", "重复");
            // ep1 is the administrator's own login, so reusing it is refused.
            Assert.Contains(Ui.Click(page, "btnSave"), m => m.Contains("已被使用"));
            Fill("ep2", "李老师");
            // Ticking ckbRight32 must be stored as Jurisdiction 32, as checked below.
            Ui.Find<CheckBox>(page, "ckbRight32").Checked = true;
            Assert.Contains("保存成功！", Ui.Click(page, "btnSave"));
            Fill("ep3", "王老师");
            // With the administrator and ep2 saved the school is at its limit of 2, so ep3 is
            // refused with the limit in the message.
            Assert.Contains(Ui.Click(page, "btnSave"), m => m.Contains("已达到购买的上限（2 个）"));

            var grid = Ui.Find<DataGridView>(page, "dgvEvaluators");
            var manager = new EvaluatorsInfoManager();
            int schoolId = Program.objCurrentAdmin.SchoolId.Value;
            Assert.Equal(32, manager.GetAllEvaluatorsInfo(schoolId).Single(e => e.LoginName == "ep2").Jurisdiction);
            // Making a cell of ep2's row current puts the page into edit mode for that account, so
            // the following save renames ep2 instead of adding a new evaluator.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["登录名"].Value == "ep2").Cells[0];
            Ui.Find<TextBox>(page, "txtName").Text = "李老师2";
            Ui.Click(page, "btnSave");
            Assert.Equal("李老师2", manager.GetAllEvaluatorsInfo(schoolId).Single(e => e.LoginName == "ep2").EvaluatorsName);

            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["登录名"].Value == "ep1").Cells[0];
            // The logged-in administrator's own row cannot be deleted, while deleting ep2 leaves
            // only the administrator.
            Assert.Contains("不能删除当前登录的账号。", Ui.Click(page, "btnDelete"));
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["登录名"].Value == "ep2").Cells[0];
            Ui.Click(page, "btnDelete");
            Assert.Single(manager.GetAllEvaluatorsInfo(schoolId));
        }

        [Fact]
        public void AssessmentPageAddsBelowThePurchasedCountAndRefusesAtIt()
        {
            TestDatabase.UseFresh("assesspage");
            // An assessment total of 1 lets exactly one assessment be added.
            Program.objCurrentAdmin = TestDatabase.CreateSchoolAndEvaluator("ap1", assessmentTotal: 1);
            new StudentInfoManager().InsertStudentInfo(new StudentInfo { SchoolId = Program.objCurrentAdmin.SchoolId, StudentName = "小林", Birthday = new DateTime(2021, 1, 1), Gender = "男", StudentType = "", ParentName = "", PhoneNumber = "", HomeAddress = "", StatusId = 1, Remarks = "" });
            var page = Ui.Shown(new FrmAssessment());
            // The balance label shows four decimals and is only refreshed by a search, so the
            // recharge of 5 appears after clicking btnSearch.
            Assert.Contains("AI余额：0.0000", Ui.Find<Label>(page, "lblAIBalance").Text);
            new AIBillingManager().RechargeWithLog(Program.objCurrentAdmin.SchoolId.Value, 5m, "测试");
            Ui.Click(page, "btnSearch");
            Assert.Contains("AI余额：5.0000", Ui.Find<Label>(page, "lblAIBalance").Text);

            // The first New adds an assessment for the only child. The second is refused because
            // the purchased count is used up, and a single assessment remains.
            Assert.Contains(Ui.Click(page, "btnNew"), m => m.StartsWith("评估已新增"));
            Assert.Equal(new[] { "小林" }, Ui.Column(Ui.Find<DataGridView>(page, "dgvAssessments"), "儿童"));
            Assert.Contains(Ui.Click(page, "btnNew"), m => m.StartsWith("机构授权的评估次数已用完"));
            Assert.Single(new Pep3AssessmentManager().GetAllPep3Assessment("", Program.objCurrentAdmin.SchoolId.Value));
        }

        [Fact]
        public void ScoreSavedOnPageOneReachesTheResultsAndChosenGoalsFeedThePlanRequest()
        {
            TestDatabase.UseFresh("scorepage");
            Program.objCurrentAdmin = TestDatabase.CreateSchoolAndEvaluator("sg1");
            int id = AssessmentDataTests.AddChildAndAssessment(Program.objCurrentAdmin, "小吴");

            var scores = Ui.Shown(new FrmEditEvaluation1(id));
            // Selecting index 0 in the combo tagged P-01-001 scores that item. Ui.Field reaches
            // the form's save button as a field.
            Ui.Controls(scores).OfType<ComboBox>().Single(c => (string)c.Tag == "P-01-001").SelectedIndex = 0;
            Assert.Contains("保存成功！", Ui.Run(() => Ui.Field<Button>(scores, "btnSave").PerformClick()));

            var page = Ui.Shown(new FrmAssessment());
            Form results = null;
            Ui.Run(() =>
            {
                // The results dialog is modal, so the timer reads it while the click is still
                // running. It packs original score, standard score and developmental age into the
                // form's Tag as a/b/c and closes the dialog so the click can return.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    results = Application.OpenForms.OfType<FrmEvaluationResults>().FirstOrDefault();
                    if (results == null) return;
                    timer.Stop();
                    var first = Ui.Field<DataGridView>(results, "dgvEvaluationRecord").Rows.Cast<DataGridViewRow>().Select(r => (EvaluationResults)r.DataBoundItem).First(r => r.Project == "认知（语言|语前）");
                    results.Tag = first.OriginalScore + "/" + first.StandardScore + "/" + first.AgeOfDevelopment;
                    results.Close();
                };
                timer.Start();
                Ui.Find<Button>(page, "btnResults").PerformClick();
            });
            // Born 2021-03-01, assessed 2025-03-01: 48 months, norm age 4.0; raw 2 gives developmental age 12.
            Assert.Equal("评估时月龄：48", results.Text);
            // A raw score of 2 must give developmental age 12 and a standard score other than 0.
            Assert.StartsWith("2/", (string)results.Tag);
            Assert.EndsWith("/12", (string)results.Tag);
            Assert.NotEqual("0", ((string)results.Tag).Split('/')[1]);

            Ui.Run(() =>
            {
                // In the goals dialog the first and last goals are ticked and the plan type is set
                // to 3. Item 0 is ticked again after the type change, and then the goals are
                // saved.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text.StartsWith("目标管理"));
                    if (dialog == null) return;
                    timer.Stop();
                    var goals = Ui.Find<CheckedListBox>(dialog, "clbGoals");
                    goals.SetItemChecked(0, true);
                    goals.SetItemChecked(goals.Items.Count - 1, true);
                    Ui.Find<NumericUpDown>(dialog, "nudIEPType").Value = 3;
                    goals.SetItemChecked(0, true);
                    Ui.Find<Button>(dialog, "btnSaveGoals").PerformClick();
                };
                timer.Start();
                Ui.Find<Button>(page, "btnGoals").PerformClick();
            });
            var assessment = new Pep3AssessmentManager().GetPep3AssessmentById(id);
            // The dialog must store the type 3 and the chosen goals' codes, RZ-012 among them, on
            // the assessment.
            Assert.Equal(3, assessment.IEPType);
            Assert.Contains("RZ-012", assessment.IEPContent);
            // The builder is given no results and an age of 48, so the domain goals and the
            // 3-month duration it returns must come from what the goals dialog stored.
            var request = new Pep3IepPlanContextBuilder().Build(id, new List<EvaluationResults>(), 48m);
            Assert.Equal("认知", request.DomainGoals.First().FieldName);
            Assert.Equal(3, request.PlanDurationMonths);
        }

        [Fact]
        public void ScorePagesSaveTheBoxTickedInPlaceOfTheStoredOne()
        {
            TestDatabase.UseFresh("scoreboxes");
            Program.objCurrentAdmin = TestDatabase.CreateSchoolAndEvaluator("sb1");
            int id = AssessmentDataTests.AddChildAndAssessment(Program.objCurrentAdmin, "小郑");
            var records = new Pep3EvaluationRecordManager();
            // Each tuple names a form factory, an item code on that page and the part number used
            // to read the record back, covering pages 1, 5 and 6.
            foreach (var (open, code, part) in new (Func<Form>, string, int)[] { (() => new FrmEditEvaluation1(id), "P-04-009", 1), (() => new FrmEditEvaluation5(id), "P-33-105", 5), (() => new FrmEditEvaluation6(id), "P-41-133", 6) })
            {
                // A stored value of 1 is written before the page opens, so the page starts with
                // the first box of the item ticked.
                records.InsertOrUpdateRecord(new List<Pep3EvaluationRecord> { new Pep3EvaluationRecord { AssessmentId = id, PeCode = code, PerformanceValue = "1", PerformanceText = "" } });
                var page = Ui.Shown(open());
                // The item's boxes are ordered by control name. Unticking the first and ticking
                // the second must save 2 in place of the stored 1.
                var boxes = Ui.Controls(page).OfType<CheckBox>().Where(c => (string)c.Tag == code).OrderBy(c => c.Name).ToList();
                boxes[0].Checked = false;
                boxes[1].Checked = true;
                Assert.Contains("保存成功！", Ui.Run(() => Ui.Field<Button>(page, "btnSave").PerformClick()));
                Assert.Equal("2", records.GetAllPep3EvaluationRecord(id, part).Single(r => r.PeCode == code).PerformanceValue);
            }
        }

        [Fact]
        public void PageOfItems127To172SavedAtOnceStoresNoAnswerForItem172()
        {
            TestDatabase.UseFresh("scorepage6");
            Program.objCurrentAdmin = TestDatabase.CreateSchoolAndEvaluator("s61");
            int id = AssessmentDataTests.AddChildAndAssessment(Program.objCurrentAdmin, "小周");
            var page = Ui.Shown(new FrmEditEvaluation6(id));
            // Saving page 6 without touching any control must leave no record at all for item
            // P-42-172.
            Ui.Run(() => Ui.Field<Button>(page, "btnSave").PerformClick());
            Assert.DoesNotContain(new Pep3EvaluationRecordManager().GetAllPep3EvaluationRecord(id, 6), r => r.PeCode == "P-42-172");
        }

        [Fact]
        public void HelpShowsAnItemAndSaysSoForAnUnknownCode()
        {
            TestDatabase.UseFresh("help");
            // FrmHelp fills txtHelp without being shown. A known code gives the item's name line,
            // and an unknown code gives a not-found line that includes the code.
            Assert.Contains("项目名称：项目001", Ui.Find<TextBox>(new FrmHelp("P-01-001"), "txtHelp").Text);
            Assert.Contains("未找到项目 P-99-999", Ui.Find<TextBox>(new FrmHelp("P-99-999"), "txtHelp").Text);
        }
    }
}
