/*
 * Shows a download address given by the caller in a read-only box and, on request, hands it to the
 * operating system shell, so a web address opens in the default browser. A null address is kept as
 * an empty string; the open button then warns instead of starting anything. A failed start is
 * caught and its message shown.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Pep3IepSystem
{
    /// <summary>
    /// 软件更新：显示新版本的下载地址，并可用系统默认程序打开它。
    /// </summary>
    public class FrmUpdate : Form
    {
        private readonly string _downPath;
        private TextBox txtDownPath;

        public FrmUpdate(string downPath)
        {
            _downPath = downPath ?? "";
            InitUI();
        }

        private void InitUI()
        {
            Text = "软件更新";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(460, 150);

            Controls.Add(new Label { Left = 20, Top = 20, Width = 420, Text = "新版本下载地址：" });
            txtDownPath = new TextBox { Left = 20, Top = 45, Width = 420, ReadOnly = true, Text = _downPath, Name = "txtDownPath" };
            var btnOpen = new Button { Left = 240, Top = 100, Width = 100, Height = 30, Text = "打开下载地址" };
            var btnClose = new Button { Left = 350, Top = 100, Width = 90, Height = 30, Text = "关闭", DialogResult = DialogResult.Cancel };
            btnOpen.Click += (s, e) => OpenDownPath();

            Controls.Add(txtDownPath);
            Controls.Add(btnOpen);
            Controls.Add(btnClose);
            CancelButton = btnClose;
        }

        private void OpenDownPath()
        {
            if (_downPath.Length == 0)
            {
                MessageBox.Show("没有设置下载地址。", "软件更新", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // UseShellExecute must be true for a URL or document to open with its associated
                // program; on .NET Core its default is false.
                Process.Start(new ProcessStartInfo(_downPath) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBox.Show("无法打开下载地址: " + ex.Message, "软件更新", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
