using System.Windows.Forms;
using BLL;
using Models;

namespace Pep3IepSystem
{
    /// <summary>
    /// 登录：登录名和密码；账号、机构和授权到期的检查都在这里。
    /// </summary>
    public class FrmLogin : Form
    {
        private TextBox txtLoginName;
        private TextBox txtPassWord;
        private Button btnLogin;
        private Button btnCancel;

        private readonly EvaluatorsInfoManager _evaluatorsManager = new EvaluatorsInfoManager();

        /// <summary>
        /// The evaluator that logged in, set only when the dialog closes with OK.
        /// </summary>
        public EvaluatorsInfo LoggedInAdmin { get; private set; }

        public FrmLogin()
        {
            InitUI();
        }

        private void InitUI()
        {
            Text = "PEP3评估系统 - 登录";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(340, 170);

            Controls.Add(new Label { Left = 30, Top = 28, Width = 70, Text = "登录名：" });
            txtLoginName = new TextBox { Left = 105, Top = 25, Width = 200, Name = "txtLoginName" };
            Controls.Add(new Label { Left = 30, Top = 68, Width = 70, Text = "密  码：" });
            txtPassWord = new TextBox { Left = 105, Top = 65, Width = 200, UseSystemPasswordChar = true, Name = "txtPassWord" };
            btnLogin = new Button { Left = 105, Top = 115, Width = 90, Height = 30, Text = "登录", Name = "btnLogin" };
            btnCancel = new Button { Left = 215, Top = 115, Width = 90, Height = 30, Text = "取消", DialogResult = DialogResult.Cancel };
            btnLogin.Click += (s, e) => Login();

            Controls.Add(txtLoginName);
            Controls.Add(txtPassWord);
            Controls.Add(btnLogin);
            Controls.Add(btnCancel);
            AcceptButton = btnLogin;
            CancelButton = btnCancel;
        }

        private void Login()
        {
            string message = CheckLogin(txtLoginName.Text.Trim(), txtPassWord.Text);
            if (message != null)
            {
                MessageBox.Show(message, "登录", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Returns why the account cannot log in, or null after setting LoggedInAdmin. The licence
        /// is checked against the server's clock (SchoolInfo.SystemTime), not this machine's.
        /// </summary>
        private string CheckLogin(string loginName, string passWord)
        {
            if (loginName.Length == 0 || passWord.Length == 0)
            {
                return "请输入登录名和密码。";
            }
            EvaluatorsInfo admin = _evaluatorsManager.EvaluatorsLogin(new EvaluatorsInfo { LoginName = loginName, PassWord = passWord });
            if (admin == null)
            {
                return "登录名或密码错误！";
            }
            if (admin.StatusId == 0)
            {
                return "该账号已被禁用，请联系管理员。";
            }
            if (admin.SchoolInfo == null)
            {
                return "未找到该账号所属的机构，无法登录。";
            }
            if (admin.SchoolInfo.StatusId == 0)
            {
                return "所属机构已停用，请联系软件供应商。";
            }
            if (admin.SchoolInfo.SchEndDate < admin.SchoolInfo.SystemTime)
            {
                return "机构授权已于" + admin.SchoolInfo.SchEndDate.ToShortDateString() + "到期，请联系软件供应商续期。";
            }
            LoggedInAdmin = admin;
            return null;
        }
    }
}
