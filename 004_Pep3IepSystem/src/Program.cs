using System;
using System.Windows.Forms;
using BLL;
using Models;

namespace Pep3IepSystem
{
    public static class Program
    {
        /// <summary>
        /// The evaluator who logged in, with the school's licence data (SchoolInfo) filled.
        /// </summary>
        public static EvaluatorsInfo objCurrentAdmin;

        /// <summary>
        /// Shows the login; after a login the main window runs. Closing the main window with
        /// "切换账号" shows the login again, any other close ends the program.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            while (true)
            {
                using (var login = new FrmLogin())
                {
                    if (login.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    objCurrentAdmin = login.LoggedInAdmin;
                }
                try
                {
                    new UpdateSystemManager().InsertUserLoginLog(new UserLoginLog
                    {
                        MachinetId = Environment.MachineName,
                        SoftName = "PEP3评估系统",
                        UserName = objCurrentAdmin.LoginName,
                        BeginDate = DateTime.Now,
                        LastLoginName = objCurrentAdmin.LoginName,
                        LastLoginDate = DateTime.Now
                    });
                }
                catch (Exception)
                {
                    // The login log is not needed for working; a failed write does not stop the program.
                }
                var main = new FrmMain();
                Application.Run(main);
                if (!main.RequestSwitchAccount)
                {
                    return;
                }
            }
        }
    }
}
