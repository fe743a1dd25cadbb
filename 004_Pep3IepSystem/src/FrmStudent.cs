/*
 * Maintains the children of the logged-in evaluator's school: a search box above a grid, and an
 * edit panel with New, Save and Delete buttons. LoadData fills the grid from StudentInfoManager,
 * filtered by school and by the trimmed search text. Choosing a row loads that child again by id
 * and school into the fields and stores its id in _editingStudentId, which decides whether Save
 * updates or inserts. ClearFields resets that id to 0, so New followed by Save adds a child.
 * Delete acts on the grid's current row, not on the child shown in the fields.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Models;

namespace Pep3IepSystem
{
    /// <summary>
    /// 儿童信息管理：本机构儿童的查询、新增、修改和删除。
    /// </summary>
    public class FrmStudent : Form
    {
        private TextBox txtSearch;
        private DataGridView dgvStudents;
        private TextBox txtName;
        private DateTimePicker dtpBirthday;
        private ComboBox cboGender;
        private TextBox txtType;
        private TextBox txtParent;
        private TextBox txtPhone;
        private TextBox txtAddress;
        private ComboBox cboStatus;
        private TextBox txtRemarks;

        private readonly StudentInfoManager _studentManager = new StudentInfoManager();
        /// <summary>
        /// 0 means a new child; a positive value is the id that Save updates. Only ShowSelected
        /// sets it, and ClearFields resets it.
        /// </summary>
        private int _editingStudentId;

        public FrmStudent()
        {
            InitUI();
            LoadData();
        }

        private int SchoolId
        {
            // An evaluator without a school gives 0, which is then passed to every query and
            // insert.
            get { return Program.objCurrentAdmin.SchoolId ?? 0; }
        }

        private void InitUI()
        {
            Text = "儿童信息管理";
            ClientSize = new System.Drawing.Size(980, 600);

            var top = new Panel { Dock = DockStyle.Top, Height = 45 };
            top.Controls.Add(new Label { Left = 10, Top = 14, Width = 70, Text = "儿童姓名：" });
            txtSearch = new TextBox { Left = 85, Top = 10, Width = 160, Name = "txtSearch" };
            var btnSearch = new Button { Left = 255, Top = 8, Width = 80, Height = 30, Text = "查询", Name = "btnSearch" };
            btnSearch.Click += (s, e) => LoadData();
            top.Controls.Add(txtSearch);
            top.Controls.Add(btnSearch);

            var edit = new EditPanel(320);
            txtName = edit.Field("姓名：", new TextBox { Name = "txtName" });
            dtpBirthday = edit.Field("出生日期：", new DateTimePicker { Format = DateTimePickerFormat.Short, Name = "dtpBirthday" });
            cboGender = edit.Field("性别：", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cboGender" });
            cboGender.Items.AddRange(new object[] { "男", "女" });
            txtType = edit.Field("儿童类型：", new TextBox { Name = "txtType" });
            txtParent = edit.Field("家长姓名：", new TextBox { Name = "txtParent" });
            txtPhone = edit.Field("联系电话：", new TextBox { Name = "txtPhone" });
            txtAddress = edit.Field("家庭地址：", new TextBox { Name = "txtAddress" });
            cboStatus = edit.Field("状态：", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cboStatus" });
            cboStatus.Items.AddRange(new object[] { "开启", "关闭" });
            txtRemarks = edit.Field("备注：", new TextBox { Multiline = true, Height = 60, Name = "txtRemarks" });
            edit.Buttons(
                EditPanel.Button("新增", "btnNew", ClearFields),
                EditPanel.Button("保存", "btnSave", Save),
                EditPanel.Button("删除", "btnDelete", Delete));

            dgvStudents = EditPanel.ListGrid("dgvStudents", ShowSelected);

            Controls.Add(dgvStudents);
            Controls.Add(edit);
            Controls.Add(top);
            // Runs before the grid has data, so both combo boxes start with their first item
            // chosen and Save starts in insert mode.
            ClearFields();
        }

        private void LoadData()
        {
            var students = _studentManager.GetAllStudentInfo(SchoolId, txtSearch.Text.Trim());
            // The anonymous type's property names become the grid's column headers.
            // SelectedStudentId reads the id back from the 编号 column, so renaming that property
            // breaks selection and deletion.
            dgvStudents.DataSource = students.Select(x => new
            {
                编号 = x.StudentId,
                姓名 = x.StudentName,
                出生日期 = x.Birthday.ToShortDateString(),
                性别 = x.Gender,
                儿童类型 = x.StudentType,
                家长 = x.ParentName,
                电话 = x.PhoneNumber,
                状态 = x.StatusName,
                最近评估 = x.LastEvaluationTime
            }).ToList();
        }

        private int SelectedStudentId
        {
            get
            {
                var row = dgvStudents.CurrentRow;
                // No current row gives 0, which ShowSelected and Delete both treat as nothing
                // chosen.
                return row == null ? 0 : Convert.ToInt32(row.Cells["编号"].Value);
            }
        }

        private void ShowSelected()
        {
            int id = SelectedStudentId;
            // The child is reloaded by id and school. A row that has since been deleted, or that
            // belongs to another school, leaves the fields and _editingStudentId as they were.
            StudentInfo student = id > 0 ? _studentManager.GetStudentInfoById(id, SchoolId) : null;
            if (student == null)
            {
                return;
            }
            _editingStudentId = student.StudentId;
            txtName.Text = student.StudentName;
            dtpBirthday.Value = student.Birthday;
            cboGender.SelectedItem = student.Gender;
            txtType.Text = student.StudentType;
            txtParent.Text = student.ParentName;
            txtPhone.Text = student.PhoneNumber;
            txtAddress.Text = student.HomeAddress;
            // StatusId 1 maps to the first item (开启) and any other value to 关闭. Save maps the
            // index back the same way, so a stored status of 2 is saved again as 0.
            cboStatus.SelectedIndex = student.StatusId == 1 ? 0 : 1;
            txtRemarks.Text = student.Remarks;
        }

        private void ClearFields()
        {
            _editingStudentId = 0;
            txtName.Text = "";
            dtpBirthday.Value = DateTime.Today;
            cboGender.SelectedIndex = 0;
            txtType.Text = txtParent.Text = txtPhone.Text = txtAddress.Text = txtRemarks.Text = "";
            cboStatus.SelectedIndex = 0;
        }

        private void Save()
        {
            if (txtName.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入儿童姓名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var student = new StudentInfo
            {
                StudentId = _editingStudentId,
                SchoolId = SchoolId,
                StudentName = txtName.Text.Trim(),
                Birthday = dtpBirthday.Value.Date,
                Gender = cboGender.Text,
                StudentType = txtType.Text.Trim(),
                ParentName = txtParent.Text.Trim(),
                PhoneNumber = txtPhone.Text.Trim(),
                HomeAddress = txtAddress.Text.Trim(),
                StatusId = cboStatus.SelectedIndex == 0 ? 1 : 0,
                Remarks = txtRemarks.Text.Trim()
            };
            // Either call counts as success only when it returns 1. Any other result is reported
            // as a duplicate name in this school, whatever its cause.
            int result = _editingStudentId > 0 ? _studentManager.UpdateStudentInfoById(student) : _studentManager.InsertStudentInfo(student);
            if (result != 1)
            {
                MessageBox.Show("本机构已有名为“" + student.StudentName + "”的儿童，请更换姓名。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            MessageBox.Show("保存成功！", "提示");
            // The fields and _editingStudentId keep their values afterwards. After an update, a
            // second Save updates the same child again; after an insert the id is still 0, so a
            // second Save inserts again.
            LoadData();
        }

        private void Delete()
        {
            int id = SelectedStudentId;
            // Reloading confirms the selected row still exists for this school before the question
            // is asked.
            if (id <= 0 || _studentManager.GetStudentInfoById(id, SchoolId) == null)
            {
                MessageBox.Show("请先选择要删除的儿童。", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除选中的儿童信息吗？", "确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            _studentManager.DeleteStudentInfo(id);
            // The fields are cleared even if they showed a different child than the deleted row,
            // so the next Save inserts rather than updates.
            ClearFields();
            LoadData();
        }
    }
}
