/*
 * Exercises the two export paths and checks each result by extracting the PDF text with pdftotext.
 * The evaluation report is driven through FrmAssessment, with the folder dialog answered by a
 * timer. The sheet exports run directly on ExcelUpdater against a template built with ClosedXML,
 * and the plan PDF is written by IepPlanPdfRenderer. The failure cases check the message for a
 * missing template and for an output path in a folder that does not exist.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Models;
using Xunit;

namespace Pep3IepSystem.Tests
{
    /// <summary>The two exports: the evaluation report through the Excel stand-in, and the IEP plan through wkhtmltopdf.</summary>
    public class ReportExportTests
    {
        internal static string PdfText(string pdf)
        {
            // Layout mode keeps table columns on one line, and "-" sends the text to standard
            // output.
            var psi = new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(psi))
            {
                // Reading the output to the end before WaitForExit keeps a full pipe from stalling
                // the process.
                string text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // CJK fonts map some glyphs to Kangxi radicals (⼩ for 小); NFKC gives the ideographs back.
                return text.Normalize(System.Text.NormalizationForm.FormKC);
            }
        }

        /// <summary>Answers the folder dialog with the given folder.</summary>
        private static Timer ChooseFolder(string folder)
        {
            // Polls every 50 ms because the dialog opens modally inside the click. The timer's
            // Tick still runs on the message loop the open dialog keeps pumping.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The dialog is recognised by its type's full name. Until it appears, each tick
                // just returns.
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName.Contains("CommonDialog+DialogForm"));
                if (dialog == null) return;
                // Stopping first keeps a later tick from answering the dialog twice.
                timer.Stop();
                ((FolderBrowserDialog)Ui.Field<CommonDialog>(dialog, "owner")).SelectedPath = folder;
                // The folder is written through the dialog's private owner field before OK is
                // pressed.
                Ui.Controls(dialog).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            };
            timer.Start();
            // The caller disposes the timer with using, which also ends polling if no dialog ever
            // showed.
            return timer;
        }

        [Fact]
        public void ReportOfAScoredAssessmentHoldsTheScoresAtTheirCells()
        {
            TestDatabase.UseFresh("report");
            Program.objCurrentAdmin = TestDatabase.CreateSchoolAndEvaluator("rp1");
            int id = AssessmentDataTests.AddChildAndAssessment(Program.objCurrentAdmin, "小周");
            // Two records: the first with RecordValue 0 and a performance note, the second with 1.
            // The PDF lines below expect 2 and 1 beside their codes.
            new Pep3EvaluationRecordManager().InsertOrUpdateRecord(new List<Pep3EvaluationRecord>
            {
                new Pep3EvaluationRecord { AssessmentId = id, PeCode = "P-01-001", RecordValue = 0, PerformanceValue = "1", PerformanceText = "独立打开" },
                new Pep3EvaluationRecord { AssessmentId = id, PeCode = "P-01-002", RecordValue = 1, PerformanceValue = "1", PerformanceText = "" }
            });
            string folder = Path.Combine(Path.GetTempPath(), "pep3-report-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var page = Ui.Shown(new FrmAssessment());
            List<string> messages;
            using (ChooseFolder(folder))
            {
                // The export's message boxes are answered with No. Their texts serve as the
                // failure message when no PDF appears and to check the success notice.
                messages = Ui.Click(page, "btnExport", DialogResult.No);
            }
            // SingleOrDefault throws if more than one PDF was written.
            string pdf = Directory.GetFiles(folder, "*.pdf").SingleOrDefault();
            Assert.True(pdf != null, string.Join(" | ", messages));
            Assert.Contains(messages, m => m.StartsWith("评估报告已经导出！"));
            var lines = PdfText(pdf).Split('\n');
            Assert.Contains(lines, l => l.Contains("小周"));
            // The spaces around 2 make it match a standalone column in the layout text, not a
            // digit inside a code.
            Assert.Contains(lines, l => l.Contains("P-01-001") && l.Contains(" 2 ") && l.Contains("独立打开"));
            Assert.Contains(lines, l => l.Contains("P-01-002") && l.Contains(" 1"));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SheetExportsFillTheirRowsAndLeaveTheTemplateUnchanged()
        {
            string folder = Path.Combine(Path.GetTempPath(), "pep3-sheet-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string template = Path.Combine(folder, "模版.xlsx");
            // The template puts a marker in A20 with a sentence beside it in B20, a number in A22
            // and the text Ai in A24. Rows 20 to 24 are then passed with C8.
            using (var book = new ClosedXML.Excel.XLWorkbook())
            {
                var sheet = book.AddWorksheet("表");
                sheet.Cell("A20").Value = "[i]";
                sheet.Cell("B20").Value = "静态句";
                sheet.Cell("A22").Value = 5;
                sheet.Cell("A24").Value = "Ai";
                book.SaveAs(template);
            }
            // The template bytes are kept so both exports can be shown to leave the file itself
            // unchanged.
            byte[] original = File.ReadAllBytes(template);
            var updater = new ExcelUpdater(template, "x", "表", "h");
            // The stand-in's objects are no COM objects, so under Mono the closing ReleaseComObject throws; the PDF is written before it.
            void Export(Action export) => Assert.Equal("o", Assert.Throws<ArgumentException>(export).ParamName);

            // Export requires ArgumentException with ParamName o, so each PDF is read only after
            // Export returns.
            Export(() => updater.UpdateCharRangeCellsAndExport(template, Path.Combine(folder, "1.pdf"), Enumerable.Range(20, 5).Select(r => (r, "C8")).ToList()));
            string text = PdfText(Path.Combine(folder, "1.pdf"));
            // The one-row block's note goes to its own row, not to row 1.
            Assert.Single(text.Split('\n'), l => l.Contains("静态句"));
            Assert.DoesNotContain("Ai", text);
            Export(() => updater.UpdateCellsAndExport(template, Path.Combine(folder, "2.pdf"), new List<ValueToExcel> { new ValueToExcel { CellName = "A1", CellValue = "填入" } }));
            Assert.Contains("填入", PdfText(Path.Combine(folder, "2.pdf")));
            Assert.Equal(original, File.ReadAllBytes(template));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void MissingTemplateGivesTheTemplateMessage()
        {
            // The missing file is shown in a message box rather than thrown, which is why Ui.Run
            // can capture it.
            var messages = Ui.Run(() => new ExcelUpdater("/nonexistent/模版.xlsx", "x", "评估报告", "h").UpdateExcelAndConvertToPdf(new List<ValueToExcel>()));
            Assert.Contains("评估报告模版未找到: /nonexistent/模版.xlsx", messages);
        }

        [Fact]
        public void PlanPdfHoldsTheChildAndAGoalAndAnUnwritableTargetGivesTheRenderersMessage()
        {
            // The tool is looked up in a tools folder under the application base directory.
            Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tools", "wkhtmltopdf.exe"), IepPlanPdfRenderer.FindWkhtmltopdf());
            var result = new IepPlanGenerateResult
            {
                Domains = new List<IepDomainPlan> { new IepDomainPlan { FieldName = "认知", DomainGoal = new IepDomainGoalSection { TargetSkills = new List<string> { "指认三种颜色" } } } }
            };
            var request = new Pep3IepPlanGenerateRequest
            {
                ChildProfile = new Pep3IepChildProfile { ChildName = "小李", Gender = "男", BirthDate = "2021-01-01", AssessmentDate = "2025-01-01", AgeMonths = 48 },
                PlanStartDate = new DateTime(2025, 2, 1), PlanEndDate = new DateTime(2025, 5, 1), PlanDurationMonths = 3, MinutesPerSession = 30
            };
            string pdf = Path.Combine(Path.GetTempPath(), "pep3-plan-" + Guid.NewGuid().ToString("N") + ".pdf");
            var renderer = new IepPlanPdfRenderer();

            // ExportPdf returns null on success and a message otherwise.
            Assert.Null(renderer.ExportPdf(result, request, pdf, 1.3, new IepPlanExportOptions { IncludeDomainDetails = true }));
            string text = PdfText(pdf);
            Assert.Contains("小李", text);
            Assert.Contains("指认三种颜色", text);
            File.Delete(pdf);

            // A target inside a folder that does not exist makes the tool end without a file.
            // ExportPdf reports that as its return value instead of throwing.
            string message = renderer.ExportPdf(result, request, Path.Combine(Path.GetTempPath(), "no-such-folder-" + Guid.NewGuid().ToString("N"), "x.pdf"));
            Assert.Equal("wkhtmltopdf执行完毕但未生成PDF文件，请检查输出路径。", message);
        }
    }
}
