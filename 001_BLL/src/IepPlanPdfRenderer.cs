/*
 * Turns an IEP plan into a PDF in four steps: render HTML with IepPlanHtmlRenderer, add print-only
 * CSS, write it to a temporary UTF-8 file, and run the external wkhtmltopdf executable on that
 * file. ExportPdf returns null on success and a user-facing message on failure; only a null result
 * throws. Before running the tool it checks that the target PDF can be overwritten, and after a
 * failed run it checks again for a lock so the message is more specific. The temporary HTML file
 * is deleted in a finally block whatever the outcome.
 */
using System;
using System.Diagnostics;
using System.IO;
using Models;

namespace BLL
{
    // IEP方案PDF渲染器：通过 wkhtmltopdf.exe 将HTML转换为PDF
    public class IepPlanPdfRenderer
    {
        /// <summary>
        /// 导出PDF的默认页面缩放比例（wkhtmltopdf --zoom）。
        /// </summary>
        public const double DefaultPdfZoom = 1.3;

        private readonly IepPlanHtmlRenderer _htmlRenderer = new IepPlanHtmlRenderer();

        /// <summary>
        /// Candidates are checked in this order. The application's tools folder comes first, so a
        /// bundled copy is used before an installed one.
        /// </summary>
        private static readonly string[] _wkCandidates = new[]
        {
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tools", "wkhtmltopdf.exe"),
            @"C:\Program Files\wkhtmltopdf\bin\wkhtmltopdf.exe",
            @"C:\Program Files (x86)\wkhtmltopdf\bin\wkhtmltopdf.exe"
        };

        /// <summary>
        /// Returns the first candidate that exists, then searches each PATH entry. Entries that
        /// make Path.Combine throw, such as ones with invalid characters, are skipped. Null means
        /// the tool was not found.
        /// </summary>
        public static string FindWkhtmltopdf()
        {
            foreach (var c in _wkCandidates)
                if (File.Exists(c)) return c;
            foreach (var dir in (Environment.GetEnvironmentVariable("PATH") ?? "").Split(';'))
            {
                try { var p = Path.Combine(dir.Trim(), "wkhtmltopdf.exe"); if (File.Exists(p)) return p; } catch { }
            }
            return null;
        }

        public string ExportPdf(IepPlanGenerateResult result, Pep3IepPlanGenerateRequest request, string pdfPath)
        {
            return ExportPdf(result, request, pdfPath, DefaultPdfZoom);
        }

        /// <summary>
        /// 导出PDF。pdfZoom 为页面缩放比例，超出 1.0~4.0 时使用默认值。
        /// </summary>
        public string ExportPdf(IepPlanGenerateResult result, Pep3IepPlanGenerateRequest request, string pdfPath, double pdfZoom)
        {
            return ExportPdf(result, request, pdfPath, pdfZoom, null);
        }

        // 支持导出选项：按所选内容生成PDF，取消选中的章节不输出
        public string ExportPdf(IepPlanGenerateResult result, Pep3IepPlanGenerateRequest request, string pdfPath, double pdfZoom, IepPlanExportOptions options)
        {
            if (result == null) throw new ArgumentNullException(nameof(result));
            // An out-of-range zoom such as 0.5 or 5 is replaced by 1.3. Invariant culture keeps
            // the decimal separator a dot, so the argument is "1.3" and never "1,3" under cultures
            // that use a comma.
            if (pdfZoom < 1.0 || pdfZoom > 4.0) pdfZoom = DefaultPdfZoom;
            string zoomStr = pdfZoom.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);

            string wkhtmltopdf = FindWkhtmltopdf();
            if (wkhtmltopdf == null)
                return "未找到wkhtmltopdf.exe。请先安装（https://wkhtmltopdf.org）或将exe放入程序目录的tools\\文件夹。";

            // Read-only is checked first because IsFileLocked reports non-IO exceptions as
            // unlocked, so a read-only file would not be caught there.
            if (File.Exists(pdfPath))
            {
                if (IsReadOnlyFile(pdfPath))
                    return "目标PDF文件为只读，无法覆盖。请取消只读属性后重试，或另存为新文件。";
                if (IsFileLocked(pdfPath))
                    return "目标PDF文件正在被其他程序占用，请先关闭该文件（如PDF阅读器）后重试，或更换保存文件名。";
            }

            // The GUID in the file name keeps concurrent exports from writing to the same
            // temporary file.
            string tempHtml = Path.Combine(Path.GetTempPath(), "pep3_iep_" + Guid.NewGuid().ToString("N") + ".html");
            try
            {
                string html = _htmlRenderer.Render(result, request, options);
                html = InjectPrintStyle(html);
                // UTF8Encoding(true) writes a byte order mark, which agrees with the --encoding
                // utf-8 argument and the page's meta charset.
                File.WriteAllText(tempHtml, html, new System.Text.UTF8Encoding(true));

                // Both paths are quoted so spaces in them survive. The placeholders are {0} for
                // the temp HTML, {1} for the output PDF and {2} for the zoom.
                string args = string.Format("--encoding utf-8 --page-size A4 --margin-top 15mm --margin-bottom 15mm --margin-left 18mm --margin-right 18mm --zoom {2} --enable-local-file-access --quiet \"{0}\" \"{1}\"", tempHtml, pdfPath, zoomStr);
                var psi = new ProcessStartInfo(wkhtmltopdf, args)
                {
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };
                using (var proc = Process.Start(psi))
                {
                    // Reading stderr to the end before waiting keeps the child process from
                    // blocking on a full pipe. The wait is capped at 60 seconds.
                    string err = proc.StandardError.ReadToEnd();
                    proc.WaitForExit(60000);
                    if (proc.ExitCode != 0)
                    {
                        if (File.Exists(pdfPath) && IsFileLocked(pdfPath))
                            return "目标PDF文件正在被其他程序占用，请先关闭该文件（如PDF阅读器）后重试，或更换保存文件名。";
                        return "wkhtmltopdf返回错误 (code=" + proc.ExitCode + ")：" + err;
                    }
                }
                // A zero exit code alone is not treated as success; the output file must also
                // exist.
                if (!File.Exists(pdfPath))
                    return "wkhtmltopdf执行完毕但未生成PDF文件，请检查输出路径。";
                return null;
            }
            finally
            {
                try { if (File.Exists(tempHtml)) File.Delete(tempHtml); } catch { }
            }
        }

        /// <summary>
        /// Any failure while reading the attributes counts as not read-only.
        /// </summary>
        private static bool IsReadOnlyFile(string path)
        {
            try { var a = File.GetAttributes(path); return (a & FileAttributes.ReadOnly) == FileAttributes.ReadOnly; }
            catch { return false; }
        }

        /// <summary>
        /// Opening the file for read-write with FileShare.None throws an IOException when another
        /// process holds it. Only that case is reported as locked; other exceptions return false.
        /// </summary>
        private static bool IsFileLocked(string path)
        {
            try { using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { return false; } }
            catch (IOException) { return true; }
            catch { return false; }
        }

        /// <summary>
        /// Inserts print CSS before the first &lt;/head&gt;, matched case-insensitively; without
        /// &lt;/head&gt; the HTML is returned unchanged. Every h1 starts a new page except the
        /// first, so the header and the first domain share page one. The later .section-months rule
        /// overrides .section, so monthly grids may split across pages while each card stays whole.
        /// </summary>
        private string InjectPrintStyle(string html)
        {
            // 宋体正文 / 微软雅黑标题；各大标题从新页开始
            int idx = html.IndexOf("</head>", StringComparison.OrdinalIgnoreCase);
            if (idx >= 0)
                return html.Substring(0, idx) + @"
<style>
@media print {
        body { margin: 0; font-size: 13px; font-family: 'SimSun','宋体',serif !important; }
    h1, h2, h3, .iep-title, .iep-period { font-family: 'Microsoft YaHei','微软雅黑',sans-serif !important; }
  h1   { page-break-before: always; }
  h1:first-of-type { page-break-before: avoid; }
  .section { page-break-inside: avoid; }
  .section-months { page-break-inside: auto; }
  .month-grid { page-break-inside: auto; }
  .month-card { page-break-inside: avoid; break-inside: avoid; }
  .iep-header { text-align: center; }
}
</style>" + html.Substring(idx);
            return html;
        }
    }
}
