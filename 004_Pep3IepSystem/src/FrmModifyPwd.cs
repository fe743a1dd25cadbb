/*
 * Changes the logged-in evaluator's password. Save runs its checks in order: the old password must
 * match the copy held in Program.objCurrentAdmin, the new one must not be empty, and both new
 * entries must agree. It then asks EvaluatorsInfoManager.ModifyPwd to store the new password. Only
 * a result of exactly 1 counts as success; the form then updates the in-memory account and closes
 * with OK. Any failed check shows one warning and leaves the form open.
 */
using System.Windows.Forms;
using BLL;

namespace Pep3IepSystem
{
    /// <summary>
    /// 修改密码：核对原密码后为当前账号设置新密码。成功时以 OK 关闭，由主窗口提示。
    /// </summary>
    public class FrmModifyPwd : Form
    {
        private TextBox txtOldPwd;
        private TextBox txtNewPwd;
        private TextBox txtConfirmPwd;

        public FrmModifyPwd()
        {
            InitUI();
        }

        private void InitUI()
        {
            Text = "修改密码";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(340, 200);

            Controls.Add(new Label { Left = 20, Top = 23, Width = 90, Text = "原密码：" });
            txtOldPwd = new TextBox { Left = 115, Top = 20, Width = 200, UseSystemPasswordChar = true, Name = "txtOldPwd" };
            Controls.Add(new Label { Left = 20, Top = 63, Width = 90, Text = "新密码：" });
            txtNewPwd = new TextBox { Left = 115, Top = 60, Width = 200, UseSystemPasswordChar = true, Name = "txtNewPwd" };
            Controls.Add(new Label { Left = 20, Top = 103, Width = 90, Text = "确认新密码：" });
            txtConfirmPwd = new TextBox { Left = 115, Top = 100, Width = 200, UseSystemPasswordChar = true, Name = "txtConfirmPwd" };
            // btnOk has no DialogResult, so neither a click nor Enter (AcceptButton) closes the
            // form by itself; only Save closes it, and only after success.
            var btnOk = new Button { Left = 115, Top = 150, Width = 90, Height = 30, Text = "确定", Name = "btnOk" };
            var btnCancel = new Button { Left = 225, Top = 150, Width = 90, Height = 30, Text = "取消", DialogResult = DialogResult.Cancel };
            btnOk.Click += (s, e) => Save();

            Controls.Add(txtOldPwd);
            Controls.Add(txtNewPwd);
            Controls.Add(txtConfirmPwd);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void Save()
        {
            var admin = Program.objCurrentAdmin;
            string message = null;
            // The old password is compared as plain text with the in-memory copy, not read again
            // from the database.
            if (txtOldPwd.Text != admin.PassWord)
            {
                message = "原密码不正确！";
            }
            else if (txtNewPwd.Text.Length == 0)
            {
                message = "新密码不能为空！";
            }
            else if (txtNewPwd.Text != txtConfirmPwd.Text)
            {
                message = "两次输入的新密码不一致！";
            }
            else if (new EvaluatorsInfoManager().ModifyPwd(admin.EvaluatorsId, txtNewPwd.Text) != 1)
            {
                message = "修改密码失败！";
            }
            if (message != null)
            {
                MessageBox.Show(message, "修改密码", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // This runs only after the store returned 1, so the session copy matches what was
            // written. A second change in the same session then checks against the new password.
            admin.PassWord = txtNewPwd.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
