/*
 * Main MDI window of the program. It shows the signed-in user and the organization's quota in the
 * status bar, and it enables evaluator management and shows the recharge item only for StatusId 5
 * and above. It hosts one full-window child at a time: menu and toolbar handlers create child
 * forms and pass them to OpenForm, which closes the existing children, embeds the new one and
 * turns on double buffering for its grids. The MDI client shows the form's background image only
 * while no child is active. Other handlers open modal dialogs, check for updates, print PDF
 * templates, or close the form with RequestSwitchAccount set.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Models;
using BLL;

namespace Pep3IepSystem
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Stays false unless the user confirms account switching. It is set just before Close, so
        /// once the form has closed it tells a switch apart from a plain exit.
        /// </summary>
        public bool RequestSwitchAccount { get; private set; }

        private MdiClient mdiClient;              // 保存 MDI 客户端容器的引用
        /// <summary>
        /// Holds the designer-loaded background image so it can be put back on the MDI client after
        /// children close; UpdateMdiBackgroundVisibility alternates between this and null.
        /// </summary>
        private Image mdiBackgroundImage;         // 保存主窗体背景图

        /// <summary>
        /// Program.objCurrentAdmin and its SchoolInfo must be set before construction, because the
        /// status text and menu gating read them directly.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because IsMdiContainer = true there adds the
            // MdiClient control this method looks for, and BackgroundImage is loaded there too.
            InitializeMdiBackgroundBehavior();

            toolStripStatusLabel.Text = $"当前用户:[{Program.objCurrentAdmin.SchoolInfo.SchoolShortName}-{Program.objCurrentAdmin.EvaluatorsName}]" +
            $"个人累计评估:{Program.objCurrentAdmin.AccumulatedEvaluationTimes}," +
            $"      " +
            $" 机构授权总数{Program.objCurrentAdmin.SchoolInfo.AssessmentTotal},已使用：{Program.objCurrentAdmin.SchoolInfo.UsesCount}," +
            $"系统到期时间{Program.objCurrentAdmin.SchoolInfo.SchEndDate.ToShortDateString()}";

            // A StatusId of 4, for example, leaves the evaluator item visible but greyed and hides
            // the recharge item entirely.
            evaluatorsToolStripMenuItem.Enabled = Program.objCurrentAdmin.StatusId >= 5;
            aiRechargeToolStripMenuItem.Visible = Program.objCurrentAdmin.StatusId >= 5;
        }

        private void InitializeMdiBackgroundBehavior()
        {
            // ResizeRedraw repaints the form on every size change, so the stretched background
            // does not leave stale areas.
            SetStyle(ControlStyles.ResizeRedraw, true);
            UpdateStyles();

            // If no MdiClient is found, no handlers are attached and all background switching is
            // skipped.
            mdiClient = Controls.OfType<MdiClient>().FirstOrDefault();
            if (mdiClient == null)
            {
                return;
            }

            mdiBackgroundImage = BackgroundImage;
            mdiClient.BackgroundImageLayout = ImageLayout.Stretch;
            mdiClient.Resize += MdiClient_Resize;
            MdiChildActivate += FrmMain_MdiChildActivate;
            Resize += FrmMain_Resize;

            UpdateMdiBackgroundVisibility();
        }

        /// <summary>
        /// This handler and MdiClient_Resize repaint only while the background is shown; with a
        /// child active the image is null and the docked child covers the client.
        /// </summary>
        private void FrmMain_Resize(object sender, EventArgs e)
        {
            if (ActiveMdiChild == null)
            {
                mdiClient?.Invalidate();
            }
        }

        private void MdiClient_Resize(object sender, EventArgs e)
        {
            if (ActiveMdiChild == null)
            {
                mdiClient?.Invalidate();
            }
        }

        /// <summary>
        /// MdiChildActivate is also raised when a child closes, and ActiveMdiChild is then null
        /// when none remains, which is what restores the background.
        /// </summary>
        private void FrmMain_MdiChildActivate(object sender, EventArgs e)
        {
            UpdateMdiBackgroundVisibility();
        }

        private void UpdateMdiBackgroundVisibility()
        {
            if (mdiClient == null)
            {
                return;
            }

            var shouldShowBackground = ActiveMdiChild == null;
            mdiClient.BackgroundImage = shouldShowBackground ? mdiBackgroundImage : null;
            mdiClient.Invalidate();
        }

        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SwitchAccountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes leaves the flag false and the form open.
            if (MessageBox.Show("确定要切换账号吗？", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            RequestSwitchAccount = true;
            Close();
        }

        private void evaluatorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmEvaluators frm = new FrmEvaluators();
            OpenForm(frm);
        }

        /// <summary>
        /// 工具方法，用于子窗体具有 MDI 父级
        /// </summary>
        /// <param name="objFrm"></param>
        private void OpenForm(Form objFrm)
        {
            // MdiChildren returns a new array, so closing forms inside this loop does not disturb
            // the enumeration; afterwards at most the new form is open.
            foreach (Form form in this.MdiChildren)
            {
                form.Close();
            }
            // Borderless and docked to fill, the child appears as part of the main window rather
            // than as a separate framed window.
            objFrm.TopLevel = false;
            objFrm.FormBorderStyle = FormBorderStyle.None;
            objFrm.MdiParent = this;
            objFrm.Dock = DockStyle.Fill;
            // Runs before Show, so the grids are double-buffered from their first paint.
            OptimizeDataGridViews(objFrm);
            objFrm.Show();
        }

        /// <summary>
        /// Recurses depth-first through the whole control tree, so grids nested in panels or tab
        /// pages are reached too.
        /// </summary>
        private static void OptimizeDataGridViews(Control root)
        {
            if (root == null)
            {
                return;
            }

            foreach (Control c in root.Controls)
            {
                if (c is DataGridView dgv)
                {
                    EnableDoubleBuffering(dgv);
                }

                if (c.HasChildren)
                {
                    OptimizeDataGridViews(c);
                }
            }
        }

        private static void EnableDoubleBuffering(DataGridView dgv)
        {
            if (dgv == null)
            {
                return;
            }

            // DoubleBuffered is protected on Control, so it is set through reflection with
            // NonPublic; if the lookup returns null the grid is left unchanged.
            var prop = typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            if (prop != null)
            {
                prop.SetValue(dgv, true, null);
            }
        }

        private void studentInfoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            FrmStudent frm = new FrmStudent();
            OpenForm(frm);
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmAssessment frm = new FrmAssessment();
            OpenForm(frm);
        }

        private void tsBtnNew_Click(object sender, EventArgs e)
        {
            FrmAssessment frm = new FrmAssessment();
            OpenForm(frm);
        }

        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var currentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // The update record is looked up by this product name.
            UpdateSystem updateSystem = new UpdateSystemManager().GetUpdateSystem("PEP3评估系统");
            if (updateSystem.LastVesion != currentVersion)
            {
                var result = MessageBox.Show("软件有的新版本可用，你想下载吗?", "可用更新", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    //调用更新程序打开指定地址页面
                    FrmUpdate frmUpdate = new FrmUpdate(updateSystem.DownPath);
                    frmUpdate.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("当前软件已是最新版本，不需要更新！", "更新");
            }
        }

        private void pwdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = new FrmModifyPwd();
            // Only an OK result shows the success message; cancelling closes silently.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show("修改密码成功！", "信息提示");
            }
        }
        private void tsmiPrintRecord_Click(object sender, EventArgs e)
        {
            // PrintFile resolves this name inside the template folder next to the executable.
            PrintFile("PEP3Record.pdf");
        }

        private void PrintFile(string filename)
        {
            // BaseDirectory is the application folder; an app in folder X prints
            // X\template\PEP3Record.pdf.
            string folderPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "template");
            if (!Directory.Exists(folderPath))
            {
                MessageBox.Show($"目录 '{folderPath}' 不存在", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string filePath = Path.Combine(folderPath, filename);
            if (!File.Exists(filePath))
            {
                MessageBox.Show($"文件 '{filePath}' 不存在", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A missing folder or file is reported before any print attempt; an exception from
            // PrintPdf becomes an error message instead of propagating.
            try
            {
                PrintPdf(filePath);
                MessageBox.Show("打印命令已发送到打印机", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"打印过程中出错: {ex.Message}", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void PrintPdf(string filePath)
        {
            // UseShellExecute must be true for Verb to apply; the program associated with PDF
            // files does the printing.
            System.Diagnostics.Process printProcess = new System.Diagnostics.Process
            {
                StartInfo = new System.Diagnostics.ProcessStartInfo
                {
                    Verb = "print",
                    FileName = filePath,
                    UseShellExecute = true,
                    CreateNoWindow = true
                }
            };

            // This waits at most 3 seconds, and the success message follows either way. A handler
            // that is already running takes the file without a new process, so there is nothing to
            // wait for. If no program handles the print verb for the file, Start throws and the
            // caller shows the error.
            if (printProcess.Start())
                printProcess.WaitForExit(3000);
            // Close frees the Process object's resources; it does not stop the printing program.
            printProcess.Close();
        }
        private void tsmiPrintCaregiver_Click(object sender, EventArgs e)
        {
            PrintFile("PEP3Cargiver.pdf");
        }

        private void tsBtnStudent_Click(object sender, EventArgs e)
        {
            // The toolbar button reuses the menu handler, so both open the same child form the
            // same way.
            studentInfoToolStripMenuItem1_Click(sender, e);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmAboutBox objFrm = new FrmAboutBox();
            objFrm.ShowDialog();
        }

        /// <summary>
        /// Like the about and billing handlers, this creates a new dialog on each click and shows
        /// it modally, outside the MDI client.
        /// </summary>
        private void aiRechargeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmAIRecharge objFrm = new FrmAIRecharge();
            objFrm.ShowDialog();
        }

        private void aiBillingCenterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmAIBillingCenter objFrm = new FrmAIBillingCenter();
            objFrm.ShowDialog();
        }
    }
}
