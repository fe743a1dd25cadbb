/*
 * Shows a school's AI billing figures in a form built entirely in code: summary labels and two
 * read-only grids, one of monthly totals and one of recent call logs. The constructor builds the
 * controls and then loads data, and the refresh button reloads. LoadData reads the school id from
 * the logged-in admin and queries AIBillingManager for the balance, quota, this month's spending,
 * monthly rows and logs. It fills the labels and grids, then writes the balance back into the
 * session's school info.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BLL;

namespace Pep3IepSystem
{
    public class FrmAIBillingCenter : Form
    {
        private Label lblSchool;
        private Label lblBalance;
        private Label lblQuota;
        private Label lblMonthSpent;
        private Label lblRemain;
        private Button btnRefresh;
        private DataGridView dgvMonthly;
        private DataGridView dgvLogs;

        private readonly AIBillingManager _billingManager = new AIBillingManager();

        public FrmAIBillingCenter()
        {
            InitUI();
            LoadData();
        }

        /// <summary>
        /// Falls back to 0 when no admin or no school info is set; LoadData treats any id of 0 or
        /// below as unknown.
        /// </summary>
        private int CurrentSchoolId
        {
            get
            {
                return Program.objCurrentAdmin?.SchoolInfo?.SchoolId ?? 0;
            }
        }

        /// <summary>
        /// Controls are placed at fixed pixel positions. InitUI must run before LoadData, which
        /// writes into these controls.
        /// </summary>
        private void InitUI()
        {
            Text = "AI账单中心（余额查询 + 使用明细）";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(1080, 700);

            lblSchool = new Label { Left = 16, Top = 16, Width = 760, Text = "机构：-" };
            btnRefresh = new Button { Left = 880, Top = 10, Width = 170, Height = 28, Text = "刷新" };
            btnRefresh.Click += (s, e) => LoadData();

            lblBalance = new Label { Left = 16, Top = 50, Width = 240, Text = "当前余额：-" };
            lblQuota = new Label { Left = 280, Top = 50, Width = 240, Text = "月度配额：-" };
            lblMonthSpent = new Label { Left = 540, Top = 50, Width = 260, Text = "本月消费：-" };
            lblRemain = new Label { Left = 820, Top = 50, Width = 230, Text = "本月剩余：-" };

            TabControl tab = new TabControl
            {
                Left = 16,
                Top = 82,
                Width = 1034,
                Height = 600
            };

            TabPage monthlyPage = new TabPage("按月汇总");
            dgvMonthly = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoGenerateColumns = true,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            monthlyPage.Controls.Add(dgvMonthly);

            TabPage logsPage = new TabPage("调用明细（近31天）");
            dgvLogs = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoGenerateColumns = true,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            logsPage.Controls.Add(dgvLogs);

            tab.TabPages.Add(monthlyPage);
            tab.TabPages.Add(logsPage);

            Controls.Add(lblSchool);
            Controls.Add(btnRefresh);
            Controls.Add(lblBalance);
            Controls.Add(lblQuota);
            Controls.Add(lblMonthSpent);
            Controls.Add(lblRemain);
            Controls.Add(tab);
        }

        private void LoadData()
        {
            int schoolId = CurrentSchoolId;
            // For an unknown school the message is shown, and the labels and grids keep their
            // placeholder or previous contents.
            if (schoolId <= 0)
            {
                MessageBox.Show("无法识别当前机构。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var schoolName = Program.objCurrentAdmin.SchoolInfo == null ? "-" : Program.objCurrentAdmin.SchoolInfo.SchoolName;
            decimal balance = _billingManager.GetBalance(schoolId);
            decimal quota = _billingManager.GetMonthlyQuota(schoolId);
            decimal monthSpent = _billingManager.GetMonthlySpent(schoolId, null);

            lblSchool.Text = "机构：" + schoolName + "（ID=" + schoolId + "）";
            lblBalance.Text = "当前余额：" + balance.ToString("F4") + " 元";
            // A negative quota means no limit. Otherwise the remainder is the quota minus this
            // month's spending, floored at zero: a quota of 100 with spending of 30.25 shows
            // 69.7500, and spending of 120 shows 0.0000.
            lblQuota.Text = quota < 0 ? "月度配额：不限" : "月度配额：" + quota.ToString("F2") + " 元";
            lblMonthSpent.Text = "本月消费：" + monthSpent.ToString("F4") + " 元";
            lblRemain.Text = quota < 0 ? "本月剩余：不限" : "本月剩余：" + Math.Max(0, quota - monthSpent).ToString("F4") + " 元";

            var monthlyList = _billingManager.GetMonthlyList(schoolId, 24);
            dgvMonthly.DataSource = monthlyList.Select(x => new
            {
                月份 = x.BillingMonth,
                调用次数 = x.TotalCalls,
                消费金额 = x.TotalAmount,
                更新时间 = x.UpdatedAt
            }).ToList();

            var logs = _billingManager.GetRecentLogsBySchool(schoolId, 31, 300);
            // Same projection for the logs, with a null error message shown as an empty string.
            dgvLogs.DataSource = logs.Select(x => new
            {
                时间 = x.CreatedAt,
                模型 = x.ModelName,
                输入Token = x.InputTokens,
                输出Token = x.OutputTokens,
                计费金额 = x.BilledAmount,
                状态 = x.StatusText,
                错误信息 = string.IsNullOrEmpty(x.ErrorMessage) ? "" : x.ErrorMessage
            }).ToList();

            // 同步当前会话余额缓存，供右侧栏显示
            if (Program.objCurrentAdmin != null && Program.objCurrentAdmin.SchoolInfo != null)
            {
                Program.objCurrentAdmin.SchoolInfo.AIBalance = balance;
            }
        }
    }
}
