using System;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Models;

namespace Pep3IepSystem
{
    /// <summary>
    /// 评估师管理：本机构评估师账号的新增、修改和删除；账号数受机构购买的最大评估人员数限制。
    /// </summary>
    public class FrmEvaluators : Form
    {
        /// <summary>Jurisdiction bits, as documented on EvaluatorsInfo.</summary>
        private static readonly (int bit, string name)[] Rights =
        {
            (1, "新增"), (2, "删除"), (4, "修改"), (8, "查看报告"), (16, "导出报告"), (32, "生成IEP")
        };

        private DataGridView dgvEvaluators;
        private TextBox txtLoginName;
        private TextBox txtPassWord;
        private TextBox txtName;
        private CheckBox[] ckbRights;
        private NumericUpDown nudStatus;
        private TextBox txtRemarks;

        private readonly EvaluatorsInfoManager _evaluatorsManager = new EvaluatorsInfoManager();
        private int _editingId;

        public FrmEvaluators()
        {
            InitUI();
            LoadData();
        }

        private int SchoolId
        {
            get { return Program.objCurrentAdmin.SchoolId ?? 0; }
        }

        private void InitUI()
        {
            Text = "评估师管理";
            ClientSize = new System.Drawing.Size(980, 600);

            var edit = new EditPanel(330);
            txtLoginName = edit.Field("登录名：", new TextBox { Name = "txtLoginName" });
            txtPassWord = edit.Field("密码：", new TextBox { UseSystemPasswordChar = true, Name = "txtPassWord" });
            txtName = edit.Field("姓名：", new TextBox { Name = "txtName" });
            int y = edit.NextTop;
            edit.Controls.Add(new Label { Left = 10, Top = y + 3, Width = 80, Text = "权限：" });
            ckbRights = Rights.Select((r, i) => new CheckBox { Left = 95 + (i % 3) * 75, Top = y + (i / 3) * 28, Width = 75, Text = r.name, Name = "ckbRight" + r.bit }).ToArray();
            edit.Controls.AddRange(ckbRights);
            edit.Space(65);
            nudStatus = edit.Field("状态：", new NumericUpDown { Minimum = 0, Maximum = 5, Name = "nudStatus" });
            edit.Controls.Add(new Label { Left = 95, Top = edit.NextTop - 8, Width = 220, Height = 30, Text = "0 禁用，1 本人数据，2 机构数据，5 机构管理员" });
            edit.Space(25);
            txtRemarks = edit.Field("备注：", new TextBox { Multiline = true, Height = 60, Name = "txtRemarks" });
            edit.Buttons(
                EditPanel.Button("新增", "btnNew", ClearFields),
                EditPanel.Button("保存", "btnSave", Save),
                EditPanel.Button("删除", "btnDelete", Delete));

            dgvEvaluators = EditPanel.ListGrid("dgvEvaluators", ShowSelected);

            Controls.Add(dgvEvaluators);
            Controls.Add(edit);
            ClearFields();
        }

        private void LoadData()
        {
            dgvEvaluators.DataSource = _evaluatorsManager.GetAllEvaluatorsInfo(SchoolId).Select(x => new
            {
                编号 = x.EvaluatorsId,
                登录名 = x.LoginName,
                姓名 = x.EvaluatorsName,
                权限 = x.JurisdictionName,
                状态 = x.StatusId,
                累计评估 = x.AccumulatedEvaluationTimes,
                创建时间 = x.CreationTime,
                备注 = x.Remarks
            }).ToList();
        }

        private EvaluatorsInfo Selected
        {
            get
            {
                var row = dgvEvaluators.CurrentRow;
                if (row == null) return null;
                int id = Convert.ToInt32(row.Cells["编号"].Value);
                return _evaluatorsManager.GetAllEvaluatorsInfo(SchoolId).FirstOrDefault(x => x.EvaluatorsId == id);
            }
        }

        private void ShowSelected()
        {
            var evaluator = Selected;
            if (evaluator == null) return;
            _editingId = evaluator.EvaluatorsId;
            txtLoginName.Text = evaluator.LoginName;
            txtPassWord.Text = "";
            txtPassWord.Enabled = false;
            txtName.Text = evaluator.EvaluatorsName;
            for (int i = 0; i < Rights.Length; i++) ckbRights[i].Checked = (evaluator.Jurisdiction & Rights[i].bit) != 0;
            nudStatus.Value = Math.Min(nudStatus.Maximum, evaluator.StatusId ?? 0);
            txtRemarks.Text = evaluator.Remarks;
        }

        private void ClearFields()
        {
            _editingId = 0;
            txtLoginName.Text = txtPassWord.Text = txtName.Text = txtRemarks.Text = "";
            txtPassWord.Enabled = true;
            foreach (var box in ckbRights) box.Checked = false;
            nudStatus.Value = 1;
        }

        private void Save()
        {
            bool adding = _editingId == 0;
            if (txtLoginName.Text.Trim().Length == 0 || (adding && txtPassWord.Text.Length == 0) || txtName.Text.Trim().Length == 0)
            {
                MessageBox.Show("登录名、密码和姓名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int maxEvaluators = Program.objCurrentAdmin.SchoolInfo.MaxEvaluators;
            if (adding && _evaluatorsManager.GetAllEvaluatorsInfo(SchoolId).Count >= maxEvaluators)
            {
                MessageBox.Show("本机构的评估师账号已达到购买的上限（" + maxEvaluators + " 个），不能再新增。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var evaluator = new EvaluatorsInfo
            {
                EvaluatorsId = _editingId,
                SchoolId = SchoolId,
                LoginName = txtLoginName.Text.Trim(),
                PassWord = txtPassWord.Text,
                EvaluatorsName = txtName.Text.Trim(),
                Jurisdiction = Rights.Where((r, i) => ckbRights[i].Checked).Sum(r => r.bit),
                StatusId = (int)nudStatus.Value,
                Remarks = txtRemarks.Text.Trim()
            };
            int result = adding ? _evaluatorsManager.InsertEvaluatorsInfo(evaluator) : _evaluatorsManager.UpdateEvaluatorsInfoById(evaluator);
            if (result != 1)
            {
                MessageBox.Show("登录名“" + evaluator.LoginName + "”已被使用，请更换。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            MessageBox.Show("保存成功！", "提示");
            LoadData();
        }

        private void Delete()
        {
            var evaluator = Selected;
            if (evaluator == null)
            {
                MessageBox.Show("请先选择要删除的评估师。", "提示");
                return;
            }
            if (evaluator.EvaluatorsId == Program.objCurrentAdmin.EvaluatorsId)
            {
                MessageBox.Show("不能删除当前登录的账号。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("确定要删除评估师“" + evaluator.EvaluatorsName + "”吗？", "确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            _evaluatorsManager.DeleteEvaluatorsInfo(evaluator.EvaluatorsId);
            ClearFields();
            LoadData();
        }
    }
}
