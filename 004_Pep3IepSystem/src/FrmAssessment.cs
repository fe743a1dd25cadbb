using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Models;

namespace Pep3IepSystem
{
    /// <summary>
    /// 评估管理：本机构的评估记录，及其评分页、结果、IEP目标、AI计划和评估报告导出。
    /// The purchased assessment count and the evaluator's rights (Jurisdiction bits) are checked here.
    /// </summary>
    public class FrmAssessment : Form
    {
        private const int RightNew = 1, RightDelete = 2, RightEdit = 4, RightViewReport = 8, RightExportReport = 16, RightIep = 32;

        /// <summary>The result domain whose developmental age sets each goal field's window (ChildDevelopment.CdField).</summary>
        private static readonly string[] GoalFieldDomains =
        {
            "认知（语言|语前）", "语言表达", "语言理解", "小肌肉", "大肌肉", "社交互动", "个人自理"
        };

        private TextBox txtSearch;
        private Label lblAIBalance;
        private DataGridView dgvAssessments;
        private ComboBox cboStudent;
        private DateTimePicker dtpAssessmentDate;
        private ComboBox cboEvaluationType;
        private TextBox txtEvaluatorsName;
        private TextBox txtDemo;

        private readonly Pep3AssessmentManager _assessmentManager = new Pep3AssessmentManager();
        private readonly StudentInfoManager _studentManager = new StudentInfoManager();

        public FrmAssessment()
        {
            InitUI();
            LoadData();
            RefreshAIBalance();
            ExcelUpdater.WarmUpSpreadsheetEngineInBackground();
            Activated += (s, e) => ShowAIBalance();
        }

        private static EvaluatorsInfo Admin
        {
            get { return Program.objCurrentAdmin; }
        }

        private int SchoolId
        {
            get { return Admin.SchoolId ?? 0; }
        }

        private static bool Can(int right)
        {
            return (Admin.Jurisdiction & right) != 0;
        }

        private void InitUI()
        {
            Text = "评估管理";
            ClientSize = new System.Drawing.Size(1100, 640);

            var top = new Panel { Dock = DockStyle.Top, Height = 80 };
            top.Controls.Add(new Label { Left = 10, Top = 14, Width = 70, Text = "儿童姓名：" });
            txtSearch = new TextBox { Left = 85, Top = 10, Width = 150, Name = "txtSearch" };
            var btnSearch = new Button { Left = 245, Top = 8, Width = 70, Height = 30, Text = "查询", Name = "btnSearch" };
            btnSearch.Click += (s, e) => { LoadData(); RefreshAIBalance(); };
            lblAIBalance = new Label { Left = 780, Top = 14, Width = 300, Text = "AI余额：-", Name = "lblAIBalance" };
            top.Controls.Add(txtSearch);
            top.Controls.Add(btnSearch);
            top.Controls.Add(lblAIBalance);
            var actions = new (string text, string name, int right, Action action)[]
            {
                ("项目1-27", "btnPage1", RightEdit, () => OpenScorePage(id => new FrmEditEvaluation1(id))),
                ("项目100-126", "btnPage5", RightEdit, () => OpenScorePage(id => new FrmEditEvaluation5(id))),
                ("项目127-172", "btnPage6", RightEdit, () => OpenScorePage(id => new FrmEditEvaluation6(id))),
                ("查看结果", "btnResults", RightViewReport, ShowResults),
                ("目标管理", "btnGoals", RightIep, ManageGoals),
                ("AI生成计划", "btnAIPlan", RightIep, OpenPlanGenerator),
                ("导出报告", "btnExport", RightExportReport, ExportReport)
            };
            for (int i = 0; i < actions.Length; i++)
            {
                var a = actions[i];
                var button = new Button { Left = 10 + i * 110, Top = 45, Width = 100, Height = 30, Text = a.text, Name = a.name, Enabled = Can(a.right) };
                button.Click += (s, e) => a.action();
                top.Controls.Add(button);
            }

            var edit = new EditPanel(320);
            cboStudent = edit.Field("儿童：", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "StudentName", ValueMember = "StudentId", Name = "cboStudent" });
            dtpAssessmentDate = edit.Field("评估日期：", new DateTimePicker { Format = DateTimePickerFormat.Short, Name = "dtpAssessmentDate" });
            cboEvaluationType = edit.Field("评估类型：", new ComboBox { Name = "cboEvaluationType" });
            cboEvaluationType.Items.AddRange(new object[] { "初评", "复评" });
            txtEvaluatorsName = edit.Field("评估师：", new TextBox { Name = "txtEvaluatorsName" });
            txtDemo = edit.Field("备注：", new TextBox { Multiline = true, Height = 60, Name = "txtDemo" });
            edit.Buttons(
                EditPanel.Button("新增评估", "btnNew", AddAssessment, Can(RightNew)),
                EditPanel.Button("保存修改", "btnSave", SaveAssessment, Can(RightEdit)),
                EditPanel.Button("删除", "btnDelete", DeleteAssessment, Can(RightDelete)));

            dgvAssessments = EditPanel.ListGrid("dgvAssessments", ShowSelected);

            Controls.Add(dgvAssessments);
            Controls.Add(edit);
            Controls.Add(top);
        }

        private void LoadData()
        {
            cboStudent.DataSource = _studentManager.GetAllStudentInfo(SchoolId, 1);
            cboEvaluationType.SelectedIndex = 0;
            txtEvaluatorsName.Text = Admin.EvaluatorsName;
            // Accounts with 本人数据权限 (StatusId 1) see only their own assessments.
            var list = Admin.StatusId == 1
                ? _assessmentManager.GetAllPep3Assessment(txtSearch.Text.Trim(), Admin.EvaluatorsName, SchoolId)
                : _assessmentManager.GetAllPep3Assessment(txtSearch.Text.Trim(), SchoolId);
            dgvAssessments.DataSource = list.Select(x => new
            {
                编号 = x.AssessmentId,
                儿童 = x.StudentName,
                性别 = x.Gender,
                出生日期 = x.Birthday.ToShortDateString(),
                评估日期 = x.AssessmentDate?.ToShortDateString(),
                评估类型 = x.EvaluationType,
                评估师 = x.AdminName,
                IEP开始 = x.IEPBeginDate?.ToShortDateString(),
                IEP月数 = x.IEPType,
                AI计划 = x.AIPlanFlag,
                备注 = x.EvaluatorsDemo
            }).ToList();
        }

        private void RefreshAIBalance()
        {
            Admin.SchoolInfo.AIBalance = new AIBillingManager().GetBalance(SchoolId);
            ShowAIBalance();
        }

        private void ShowAIBalance()
        {
            lblAIBalance.Text = "AI余额：" + Admin.SchoolInfo.AIBalance.ToString("F4") + " 元";
        }

        private Pep3Assessment Selected
        {
            get
            {
                var row = dgvAssessments.CurrentRow;
                if (row == null) return null;
                var assessment = _assessmentManager.GetPep3AssessmentById(Convert.ToInt32(row.Cells["编号"].Value));
                return assessment != null && assessment.SchoolId == SchoolId ? assessment : null;
            }
        }

        private Pep3Assessment SelectedOrSay()
        {
            var assessment = Selected;
            if (assessment == null) MessageBox.Show("请先选择一条评估记录。", "提示");
            return assessment;
        }

        private void ShowSelected()
        {
            var assessment = Selected;
            if (assessment == null) return;
            cboStudent.SelectedValue = assessment.StudentId ?? 0;
            dtpAssessmentDate.Value = assessment.AssessmentDate ?? DateTime.Today;
            cboEvaluationType.Text = assessment.EvaluationType;
            txtEvaluatorsName.Text = assessment.EvaluatorsName;
            txtDemo.Text = assessment.EvaluatorsDemo;
        }

        private Pep3Assessment FromFields(int assessmentId)
        {
            return new Pep3Assessment
            {
                AssessmentId = assessmentId,
                SchoolId = SchoolId,
                StudentId = (int)cboStudent.SelectedValue,
                EvaluatorsId = Admin.EvaluatorsId,
                AssessmentDate = dtpAssessmentDate.Value.Date,
                EvaluationType = cboEvaluationType.Text.Trim(),
                EvaluatorsName = txtEvaluatorsName.Text.Trim(),
                EvaluatorsDemo = txtDemo.Text.Trim()
            };
        }

        private void AddAssessment()
        {
            if (cboStudent.SelectedValue == null)
            {
                MessageBox.Show("请先在儿童信息管理中添加状态为开启的儿童。", "提示");
                return;
            }
            // The purchased count is read fresh: the copy loaded at login is stale after new assessments.
            SchoolInfo school = new SchoolInfoManager().GetSchoolById(SchoolId);
            if ((school.UsesCount ?? 0) >= (school.AssessmentTotal ?? 0))
            {
                MessageBox.Show("机构授权的评估次数已用完（已使用 " + school.UsesCount + " 次，共 " + school.AssessmentTotal + " 次），请联系软件供应商。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int id = _assessmentManager.InsertPep3Assessment(FromFields(0));
            Admin.SchoolInfo.UsesCount = (school.UsesCount ?? 0) + 1;
            Admin.AccumulatedEvaluationTimes = (Admin.AccumulatedEvaluationTimes ?? 0) + 1;
            MessageBox.Show("评估已新增（编号 " + id + "）。", "提示");
            LoadData();
        }

        private void SaveAssessment()
        {
            var assessment = SelectedOrSay();
            if (assessment == null || cboStudent.SelectedValue == null) return;
            _assessmentManager.UpdatePep3AssessmentById(FromFields(assessment.AssessmentId));
            MessageBox.Show("保存成功！", "提示");
            LoadData();
        }

        private void DeleteAssessment()
        {
            var assessment = SelectedOrSay();
            if (assessment == null) return;
            if (MessageBox.Show("确定要删除“" + assessment.StudentName + "”的这条评估及其全部评分记录吗？", "确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            _assessmentManager.DeletePep3Assessment(assessment.AssessmentId);
            LoadData();
        }

        private void OpenScorePage(Func<int, Form> page)
        {
            var assessment = SelectedOrSay();
            if (assessment == null) return;
            using (var form = page(assessment.AssessmentId))
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>Age in whole months at the assessment date.</summary>
        private static int MonthAge(Pep3Assessment assessment)
        {
            DateTime date = assessment.AssessmentDate ?? DateTime.Today;
            DateTime birthday = assessment.Birthday;
            int months = (date.Year - birthday.Year) * 12 + date.Month - birthday.Month;
            if (date.Day < birthday.Day) months--;
            return Math.Max(0, months);
        }

        /// <summary>
        /// The scored results of an assessment with standard scores and developmental ages. The norm
        /// tables are keyed by age in half years, so the age is rounded down to the half year.
        /// </summary>
        private static List<EvaluationResults> Results(Pep3Assessment assessment)
        {
            var results = new Pep3EvaluationRecordManager().GetEvaluationResults(assessment.AssessmentId);
            results.AddRange(new Pep3CaregiverRecordManager().GetEvaluationResults(assessment.AssessmentId));
            decimal years = Math.Floor(MonthAge(assessment) / 6m) / 2m;
            return new EvaluatorsResultManager().GetAllSecondaryTestScale(results, years);
        }

        private void ShowResults()
        {
            var assessment = SelectedOrSay();
            if (assessment == null) return;
            using (var form = new FrmEvaluationResults(Results(assessment), MonthAge(assessment)))
            {
                form.ShowDialog(this);
            }
        }

        private void OpenPlanGenerator()
        {
            var assessment = SelectedOrSay();
            if (assessment == null) return;
            new FrmIepPlanGenerator(assessment.AssessmentId, Results(assessment), MonthAge(assessment)).Show();
        }

        /// <summary>
        /// 目标管理: the IEP start date and length, and the goals offered for the child's
        /// developmental ages; the ticked goals are stored as IEPContent.
        /// </summary>
        private void ManageGoals()
        {
            var assessment = SelectedOrSay();
            if (assessment == null) return;
            var results = Results(assessment);
            var chosen = new HashSet<string>((assessment.IEPContent ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            using (var dialog = new Form { Text = "目标管理 - " + assessment.StudentName, StartPosition = FormStartPosition.CenterParent, ClientSize = new System.Drawing.Size(720, 520) })
            {
                var top = new Panel { Dock = DockStyle.Top, Height = 45 };
                top.Controls.Add(new Label { Left = 10, Top = 14, Width = 80, Text = "IEP开始日期：" });
                var dtpBegin = new DateTimePicker { Left = 95, Top = 10, Width = 130, Format = DateTimePickerFormat.Short, Value = assessment.IEPBeginDate ?? DateTime.Today, Name = "dtpIEPBeginDate" };
                top.Controls.Add(new Label { Left = 245, Top = 14, Width = 80, Text = "计划月数：" });
                var nudMonths = new NumericUpDown { Left = 330, Top = 10, Width = 60, Minimum = 1, Maximum = 12, Value = Math.Max(1, Math.Min(12, assessment.IEPType ?? 6)), Name = "nudIEPType" };
                top.Controls.Add(dtpBegin);
                top.Controls.Add(nudMonths);
                var clbGoals = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, Name = "clbGoals" };
                var bottom = new Panel { Dock = DockStyle.Bottom, Height = 45 };
                var btnOk = new Button { Left = 510, Top = 8, Width = 90, Height = 30, Text = "保存", Name = "btnSaveGoals" };
                var btnCancel = new Button { Left = 610, Top = 8, Width = 90, Height = 30, Text = "取消", DialogResult = DialogResult.Cancel };
                bottom.Controls.Add(btnOk);
                bottom.Controls.Add(btnCancel);
                dialog.Controls.Add(clbGoals);
                dialog.Controls.Add(bottom);
                dialog.Controls.Add(top);
                dialog.CancelButton = btnCancel;

                var goals = new List<ChildDevelopment>();
                void LoadGoals()
                {
                    foreach (var item in clbGoals.CheckedIndices.Cast<int>().Select(i => goals[i].CdEncoding)) chosen.Add(item);
                    decimal[] ages = GoalFieldDomains.Select(d => results.FirstOrDefault(r => r.Project == d)?.AgeOfDevelopment ?? 0m).ToArray();
                    goals = new ChildDevelopmentManager().GetAllChildDevelopment(ages[0], ages[1], ages[2], ages[3], ages[4], ages[5], ages[6], (int)nudMonths.Value);
                    clbGoals.Items.Clear();
                    foreach (var g in goals)
                    {
                        clbGoals.Items.Add("[" + g.CdField + "] " + g.CdStudy + " · " + g.CdContent + "（" + g.CdEncoding + "）", chosen.Contains(g.CdEncoding));
                    }
                }
                nudMonths.ValueChanged += (s, e) => { chosen.Clear(); LoadGoals(); };
                btnOk.Click += (s, e) =>
                {
                    var encodings = clbGoals.CheckedIndices.Cast<int>().Select(i => goals[i].CdEncoding).ToList();
                    if (encodings.Count == 0)
                    {
                        MessageBox.Show("请至少选择一个目标。", "目标管理");
                        return;
                    }
                    _assessmentManager.UpdatePep3IepById(new Pep3Assessment
                    {
                        AssessmentId = assessment.AssessmentId,
                        IEPBeginDate = dtpBegin.Value.Date,
                        IEPType = (int)nudMonths.Value,
                        IEPContent = string.Join("|", encodings)
                    });
                    dialog.DialogResult = DialogResult.OK;
                };
                LoadGoals();
                if (dialog.ShowDialog(this) == DialogResult.OK) LoadData();
            }
        }

        /// <summary>导出报告: the scores at their report cells plus the header cells, through the Excel template.</summary>
        private void ExportReport()
        {
            var assessment = SelectedOrSay();
            if (assessment == null) return;
            string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "template", "评估报告模版.xlsx");
            var values = new List<ValueToExcel>
            {
                new ValueToExcel { CellName = "B2", CellValue = assessment.StudentName },
                new ValueToExcel { CellName = "B3", CellValue = assessment.Birthday.ToString("yyyy-MM-dd") },
                new ValueToExcel { CellName = "D2", CellValue = assessment.AssessmentDate?.ToString("yyyy-MM-dd") },
                new ValueToExcel { CellName = "D3", CellValue = assessment.EvaluatorsName }
            };
            foreach (var record in new Pep3EvaluationRecordManager().GetAllPep3EvaluationRecord(assessment.AssessmentId))
            {
                // RecordValue 0 is a pass (2 points), 1 a partial pass (1 point).
                string score = record.RecordValue == 0 ? "2" : record.RecordValue == 1 ? "1" : "0";
                values.Add(new ValueToExcel { CellName = record.RecordCell, CellValue = score });
                values.Add(new ValueToExcel { CellName = record.PerformanceCell, CellValue = (record.PerformanceText ?? "").Trim() });
            }
            string fileName = assessment.StudentName + "_PEP3评估报告_" + (assessment.AssessmentDate ?? DateTime.Today).ToString("yyyyMMdd");
            new ExcelUpdater(template, fileName, "评估报告", Admin.SchoolInfo.SchoolName + " PEP-3评估报告").UpdateExcelAndConvertToPdf(values);
        }
    }
}
