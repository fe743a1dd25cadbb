/*
 * Shows the current school's AI balance, monthly limit and recharge history in a read-only form
 * built in code. The constructor lays out the controls and loads once, and the refresh button
 * reloads. LoadData reads the school id from the logged-in admin, queries AIBillingManager and
 * binds the recharge records to the grid. Unlike the billing center, it does not write the balance
 * back to the session.
 */
using System.Linq;
using System.Windows.Forms;
using BLL;

namespace Pep3IepSystem
{
    /// <summary>
    /// 充值查询：用于查看当前账户余额及充值记录。
    /// </summary>
    public class FrmAIRecharge : Form
    {
        private Label lblSchool;
        private Label lblCurrentBalance;
        private Label lblCurrentQuota;
        private Button btnRefresh;
        private Label lblRechargeLogs;
        private DataGridView dgvRechargeLogs;

        private readonly AIBillingManager _billingManager = new AIBillingManager();

        public FrmAIRecharge()
        {
            InitUI();
            LoadData();
        }

        private int CurrentSchoolId
        {
            get
            {
                // Returns 0 when no admin or school info is set, which LoadData reports as an
                // unknown school.
                return Program.objCurrentAdmin?.SchoolInfo?.SchoolId ?? 0;
            }
        }

        private void InitUI()
        {
            Text = "充值查询";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(700, 520);
            // The grid is anchored on all four sides, so it grows with the form; the minimum size
            // keeps it from shrinking past the fixed controls above it.
            MinimumSize = new System.Drawing.Size(700, 380);

            lblSchool = new Label { Left = 20, Top = 20, Width = 660, Text = "机构：-" };
            lblCurrentBalance = new Label { Left = 20, Top = 55, Width = 380, Text = "当前余额：-" };
            lblCurrentQuota = new Label { Left = 20, Top = 85, Width = 380, Text = "当前月限额：-" };
            btnRefresh = new Button { Left = 20, Top = 115, Width = 100, Text = "刷新" };
            btnRefresh.Click += (s, e) => LoadData();

            lblRechargeLogs = new Label { Left = 20, Top = 160, Width = 120, Text = "充值记录：" };
            dgvRechargeLogs = new DataGridView
            {
                Left = 20,
                Top = 185,
                Width = 660,
                Height = 310,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoGenerateColumns = true,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };

            Controls.Add(lblSchool);
            Controls.Add(lblCurrentBalance);
            Controls.Add(lblCurrentQuota);
            Controls.Add(btnRefresh);
            Controls.Add(lblRechargeLogs);
            Controls.Add(dgvRechargeLogs);
        }

        private void LoadData()
        {
            int schoolId = CurrentSchoolId;
            if (schoolId <= 0)
            {
                // Returning here leaves the labels and grid as they were.
                MessageBox.Show("无法识别当前机构。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var schoolName = Program.objCurrentAdmin.SchoolInfo == null ? "-" : Program.objCurrentAdmin.SchoolInfo.SchoolName;
            decimal balance = _billingManager.GetBalance(schoolId);
            decimal quota = _billingManager.GetMonthlyQuota(schoolId);

            lblSchool.Text = "机构：" + schoolName + "（ID=" + schoolId + "）";
            lblCurrentBalance.Text = "当前余额：" + balance.ToString("F4") + " 元";
            // A negative quota is shown as unlimited; the balance uses four decimals and the quota
            // two.
            lblCurrentQuota.Text = quota < 0 ? "当前月限额：不限" : "当前月限额：" + quota.ToString("F2") + " 元";

            var rechargeLogs = _billingManager.GetRechargeLogs(schoolId, 100);
            // Anonymous objects with Chinese property names become the grid's column headers, and
            // ToList turns the query into a list the grid can bind.
            dgvRechargeLogs.DataSource = rechargeLogs.Select(x => new
            {
                时间 = x.CreatedAt,
                充值金额 = x.Amount,
                充值前余额 = x.BalanceBefore,
                充值后余额 = x.BalanceAfter,
                操作人 = x.OperatorName
            }).ToList();
        }
    }
}
