/*
 * Starts a spreadsheet engine over COM, exports a worksheet to PDF, and collects the output file
 * name and folder through WinForms dialogs. TryCreateSpreadsheetApp tries Excel and WPS ("Ket")
 * ProgIds, putting the remembered preference first, and saves whichever one starts. On failure,
 * its two out values tell ShowEngineUnavailableMessage which message to show. The preference is
 * shared through _preferredProgId and a small text file under LocalApplicationData.
 * ExportWorksheetToPdf uses the _startPage and _endPage fields as its page range, and
 * ReleaseComObjectSafe releases COM wrappers while ignoring errors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace Pep3IepSystem
{
    public partial class ExcelUpdater
    {
        /// <summary>
        /// Never throws: a null worksheet and any export exception both show an error box and
        /// return false, so callers only check the result.
        /// </summary>
        private bool ExportWorksheetToPdf(dynamic worksheet, string pdfPath)
        {
            try
            {
                if (worksheet == null)
                {
                    MessageBox.Show("未找到可导出的工作表。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                Excel.XlFixedFormatType paramType = Excel.XlFixedFormatType.xlTypePDF;
                // A value of -1 becomes Type.Missing so COM treats the bound as omitted; for
                // example, _startPage=2 and _endPage=-1 export from page 2 through the last page.
                object paramMissing = (_startPage == -1) ? Type.Missing : _startPage;
                object paramEndPage = (_endPage == -1) ? Type.Missing : _endPage;
                // The worksheet is dynamic, so named arguments are bound at run time.
                // IgnorePrintAreas false keeps any print area defined in the sheet.
                worksheet.ExportAsFixedFormat(
                    Type: paramType,
                    Filename: pdfPath,
                    Quality: Excel.XlFixedFormatQuality.xlQualityStandard,
                    From: paramMissing,
                    To: paramEndPage,
                    IgnorePrintAreas: false);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"PDF转换失败: {ex.Message}", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Returns true with a hidden, alert-free app for the first ProgId that both resolves and
        /// starts. Otherwise it returns false with every per-engine failure joined together, plus a
        /// flag that is true only when no ProgId was registered at all.
        /// </summary>
        private static bool TryCreateSpreadsheetApp(out dynamic app, out string engineName, out string errorDetail, out bool allEnginesUnregistered)
        {
            app = null;
            engineName = string.Empty;
            var failures = new List<string>();
            bool hasAnyRegistered = false;

            var defaultProgIds = new[] { "Excel.Application", "Ket.Application" };
            var orderedProgIds = new List<string>(defaultProgIds.Length);
            // The preference counts only when it matches a default with Contains' case-sensitive
            // equality. For example, "Ket.Application" gives the order Ket, then Excel; an unknown
            // value keeps the default order.
            if (!string.IsNullOrWhiteSpace(_preferredProgId) && defaultProgIds.Contains(_preferredProgId))
            {
                orderedProgIds.Add(_preferredProgId);
                foreach (var p in defaultProgIds)
                {
                    if (!string.Equals(p, _preferredProgId, StringComparison.OrdinalIgnoreCase))
                    {
                        orderedProgIds.Add(p);
                    }
                }
            }
            else
            {
                orderedProgIds.AddRange(defaultProgIds);
            }

            foreach (var progId in orderedProgIds)
            {
                try
                {
                    Type type;
                    dynamic created = null;
                    try
                    {
                        // With throwOnError false, an unregistered ProgId returns null here
                        // instead of throwing, and the check below handles that case.
                        type = Type.GetTypeFromProgID(progId, false);
                    }
                    catch (NotImplementedException)
                    {
                        // Mono has no ProgId activation; CreateObject makes the class that carries this [ProgId].
                        created = Microsoft.VisualBasic.Interaction.CreateObject(progId);
                        type = created.GetType();
                    }
                    // An unregistered ProgId is logged but does not set hasAnyRegistered, so it
                    // counts toward the "nothing installed" message.
                    if (type == null)
                    {
                        failures.Add($"{progId}: 未注册");
                        continue;
                    }

                    // From here on, any exception means the engine is registered but failed to
                    // start, which later makes allEnginesUnregistered false.
                    hasAnyRegistered = true;
                    dynamic candidate = created ?? Activator.CreateInstance(type);
                    // The application is hidden, screen updating is off and alerts are suppressed,
                    // so the export runs without visible windows or prompts.
                    candidate.Visible = false;
                    candidate.ScreenUpdating = false;
                    candidate.DisplayAlerts = false;
                    try
                    {
                        candidate.EnableEvents = false;
                    }
                    catch
                    {
                        // WPS 可能不支持 EnableEvents，忽略
                    }

                    app = candidate;
                    engineName = progId;
                    // The preference is written only when it changes, so repeated successful calls
                    // with the same engine do not rewrite the file.
                    if (!string.Equals(_preferredProgId, progId, StringComparison.OrdinalIgnoreCase))
                    {
                        _preferredProgId = progId;
                        SavePreferredProgIdToDisk(progId);
                    }
                    errorDetail = string.Empty;
                    allEnginesUnregistered = false;
                    return true;
                }
                catch (Exception ex)
                {
                    // Failures while creating the object or setting its properties are recorded,
                    // and the loop moves on to the next ProgId.
                    failures.Add($"{progId}: {ex.Message}");
                }
            }

            // Example: "Excel.Application: 未注册 | Ket.Application: <message>". Here Ket was
            // registered, so allEnginesUnregistered is false.
            errorDetail = string.Join(" | ", failures);
            allEnginesUnregistered = !hasAnyRegistered;
            return false;
        }

        /// <summary>
        /// Chooses between two messages. The error detail is shown only when some engine was
        /// registered but could not start, because in the other case every entry just says
        /// "unregistered".
        /// </summary>
        private void ShowEngineUnavailableMessage(bool allEnginesUnregistered, string errorDetail)
        {
            if (allEnginesUnregistered)
            {
                MessageBox.Show(
                    "未检测到可用的 Excel/WPS 表格组件。请安装或修复 Microsoft Excel 或 WPS 表格后重试。",
                    "导出失败",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show(
                "检测到 Excel/WPS 已注册，但启动失败。请先手动打开一次 Excel/WPS 完成初始化，或执行修复安装后重试。" + Environment.NewLine + Environment.NewLine + "详细信息: " + errorDetail,
                "导出失败",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        /// <summary>
        /// Decrements the COM reference only for real COM objects. Null and non-COM objects are
        /// skipped, and release errors are swallowed so cleanup never throws.
        /// </summary>
        private static void ReleaseComObjectSafe(object comObj)
        {
            if (comObj == null)
            {
                return;
            }

            try
            {
                if (Marshal.IsComObject(comObj))
                {
                    Marshal.ReleaseComObject(comObj);
                }
            }
            catch
            {
                // 对象可能是动态包装；无法释放时忽略。
            }
        }

        private static string GetPreferredProgIdCachePath()
        {
            // Resolves to <LocalApplicationData>\Pep3IepSystem\spreadsheet-engine.pref. This
            // folder may not exist yet; the save path creates it.
            var baseDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Pep3IepSystem");
            return Path.Combine(baseDir, "spreadsheet-engine.pref");
        }

        /// <summary>
        /// Returns the trimmed file text only when it equals one of the two known ProgIds, compared
        /// case-insensitively. A missing file, other content or a read error all yield an empty
        /// string, which means the default order is used.
        /// </summary>
        private static string LoadPreferredProgIdFromDisk()
        {
            try
            {
                var path = GetPreferredProgIdCachePath();
                if (!File.Exists(path))
                {
                    return string.Empty;
                }

                var value = File.ReadAllText(path).Trim();
                if (string.Equals(value, "Excel.Application", StringComparison.OrdinalIgnoreCase)
                    || string.Equals(value, "Ket.Application", StringComparison.OrdinalIgnoreCase))
                {
                    return value;
                }
            }
            catch
            {
                // 读取失败不影响主流程，继续走默认探测顺序。
            }

            return string.Empty;
        }

        /// <summary>
        /// Ignores blank input, creates the folder if needed and overwrites the whole file with the
        /// ProgId. Any IO error is silently dropped.
        /// </summary>
        private static void SavePreferredProgIdToDisk(string progId)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(progId))
                {
                    return;
                }

                var path = GetPreferredProgIdCachePath();
                var dir = Path.GetDirectoryName(path);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }

                File.WriteAllText(path, progId);
            }
            catch
            {
                // 写入失败不影响主流程，下次启动仍会重新探测。
            }
        }

        /// <summary>
        /// The dialog is rebuilt on each retry and prefilled with the last entry. The method
        /// returns the name without ".pdf", or an empty string if the user cancels or closes the
        /// dialog.
        /// </summary>
        private string ShowInputDialog(string prompt, string defaultValue = "", string existingFilePath = "")
        {
            string input = defaultValue;
            while (true)
            {
                using (Form form = new Form())
                using (Label label = new Label())
                using (TextBox textBox = new TextBox())
                using (Button buttonOk = new Button())
                {
                    form.Text = "输入文件名";
                    label.Text = prompt;
                    textBox.Text = input;
                    buttonOk.Text = "确定";
                    buttonOk.DialogResult = DialogResult.OK;

                    label.SetBounds(9, 20, 372, 13);
                    textBox.SetBounds(12, 36, 372, 20);
                    buttonOk.SetBounds(309, 72, 75, 23);

                    label.AutoSize = true;
                    form.ClientSize = new Size(396, 107);
                    form.Controls.AddRange(new Control[] { label, textBox, buttonOk });
                    form.FormBorderStyle = FormBorderStyle.FixedDialog;
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.MinimizeBox = false;
                    form.MaximizeBox = false;
                    form.AcceptButton = buttonOk;

                    // Closing the window any way other than OK (Enter also triggers OK) returns an
                    // empty string, which callers can treat as a cancel.
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        input = textBox.Text;
                        if (ContainsInvalidFileNameChars(input))
                        {
                            MessageBox.Show("文件名包含非法字符，请重新输入。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            continue;
                        }

                        // The collision check uses the folder of existingFilePath; for example,
                        // C:\a\b.xlsx with input "report" checks C:\a\report.pdf.
                        var outputPdfPath = Path.Combine(Path.GetDirectoryName(existingFilePath), $"{input}.pdf");
                        if (File.Exists(outputPdfPath))
                        {
                            MessageBox.Show("文件名已存在，请重新输入。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            continue;
                        }

                        return input;
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the chosen folder path, or an empty string when the dialog is cancelled.
        /// </summary>
        private string SelectDirectory()
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = "请选择保存PDF的目录";
                fbd.ShowNewFolderButton = true;

                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    return fbd.SelectedPath;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns true if any character is in Path.GetInvalidFileNameChars; for example, "a/b" is
        /// rejected because it contains a path separator.
        /// </summary>
        private bool ContainsInvalidFileNameChars(string fileName)
        {
            char[] invalidChars = Path.GetInvalidFileNameChars();
            return fileName.Any(c => invalidChars.Contains(c));
        }
    }
}
