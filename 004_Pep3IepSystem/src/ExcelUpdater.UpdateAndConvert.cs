/*
 * Fills one worksheet of an Excel template with values and exports that sheet to PDF through a
 * late-bound spreadsheet application. The flow checks the template, asks for an output folder and
 * file name, starts the application, opens the workbook and switches calculation to manual. It
 * then writes plain values in batches and styled values one cell at a time, recalculates, sets the
 * page header, exports the PDF and offers to open it. The finally block closes the workbook
 * without saving, restores the calculation mode, quits the application and releases the COM
 * objects, worksheet first.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using Models;
using System.Diagnostics;

namespace Pep3IepSystem
{
    /// <summary>
    /// Excel数据更新和导出工具类
    /// </summary>
    public partial class ExcelUpdater
    {
        /// <summary>
        /// 更新Excel数据并导出PDF
        /// </summary>
        /// <param name="valuesToUpdate">要更新的值列表</param>
        public void UpdateExcelAndConvertToPdf(List<ValueToExcel> valuesToUpdate)
        {
            // These are declared outside the try so the finally block can release whatever was
            // created before a return or an exception.
            dynamic excelApp = null;
            dynamic workbook = null;
            dynamic worksheet = null;
            // Holds the application's calculation mode from before the switch to manual, so it can
            // be put back on cleanup.
            object calculation = null;
            bool calculationChanged = false;

            try
            {
                // 检查原始文件是否存在
                if (!File.Exists(_originalFilePath))
                {
                    // This return happens before any COM object exists, so cleanup sees only nulls
                    // and does nothing.
                    MessageBox.Show($"评估报告模版未找到: {_originalFilePath}", "错误", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // 选择保存目录
                string saveDirectory = SelectDirectory();
                if (string.IsNullOrEmpty(saveDirectory))
                {
                    MessageBox.Show("未选择目录，操作取消。", "提示", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // 设置默认保存文件名
                string fileName = Path.GetFileNameWithoutExtension(_defaultFileName) + ".pdf";
                // The default name keeps its base and gets a new extension; for example
                // "report.xlsx" gives "report.pdf" inside the chosen folder.
                string savePdfFilePath = Path.Combine(saveDirectory, fileName);

                // 检查文件是否存在，如果存在则允许修改文件名
                if (File.Exists(savePdfFilePath))
                {
                    // The entered name gets ".pdf" appended, so "report2" becomes "report2.pdf" in
                    // the same folder; an empty result cancels the whole export.
                    string result = ShowInputDialog("文件已存在，请输入新的文件名（不含扩展名）：", 
                        Path.GetFileNameWithoutExtension(fileName), savePdfFilePath);
                    if (!string.IsNullOrEmpty(result))
                    {
                        savePdfFilePath = Path.Combine(saveDirectory, result + ".pdf");
                    }
                    else
                    {
                        MessageBox.Show("未输入文件名，操作取消。", "提示", 
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                // 创建Excel应用
                string engineName;
                string errorDetail;
                bool allEnginesUnregistered;
                // On failure the out flag decides which message is shown, and the method returns
                // before any workbook is opened.
                if (!TryCreateSpreadsheetApp(out excelApp, out engineName, out errorDetail, out allEnginesUnregistered))
                {
                    ShowEngineUnavailableMessage(allEnginesUnregistered, errorDetail);
                    return;
                }

                // 打开工作簿
                workbook = excelApp.Workbooks.Open(_originalFilePath);

                try
                {
                    // The old mode is read before the switch. The flag is set only after the
                    // switch succeeds, so cleanup restores the mode only when it was really
                    // changed.
                    calculation = excelApp.Calculation;
                    excelApp.Calculation = Microsoft.Office.Interop.Excel.XlCalculation.xlCalculationManual;
                    calculationChanged = true;
                }
                catch
                {
                    // 自动计算设置失败不应影响导出流程，导出前会主动重算一次。
                }

                // The sheet is looked up by name; a missing sheet throws into the outer catch, and
                // cleanup still closes the workbook.
                worksheet = workbook.Sheets[_sheetName];

                // 分离简单数值数据和需要复杂样式处理的数据
                List<ValueToExcel> simpleValues = new List<ValueToExcel>();
                List<ValueToExcel> complexStyleValues = new List<ValueToExcel>();

                // 区分需要复杂样式处理的数据
                foreach (var value in valuesToUpdate)
                {
                    try
                    {
                        // Entries with no cell name or a null value are skipped without any
                        // message.
                        if (string.IsNullOrEmpty(value.CellName) || value.CellValue == null)
                        {
                            continue;
                        }

                        // 检查是否需要复杂样式处理
                        if (NeedsComplexFormatting(value.styleType))
                        {
                            // 复杂样式数据单独放一组，后续分开处理
                            complexStyleValues.Add(value);
                        }
                        else
                        {
                            // 添加到简单数值批量处理队列
                            simpleValues.Add(value);
                        }
                    }
                    catch (Exception ex)
                    {
                        // 单条数据分类失败不影响其它数据
                        MessageBox.Show($"更新报告数据 {value.CellName} 失败: {ex.Message}", "警告", 
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // 批量处理简单数值数据
                WriteSimpleValuesInBatches(worksheet, simpleValues);

                // 逐个处理需要复杂样式的数据
                foreach (var value in complexStyleValues)
                {
                    // Each styled cell is handled on its own, so one failing cell shows a warning
                    // and the rest are still written.
                    try
                    {
                        SetExcelCellStyle(worksheet, value);
                    }
                    catch (Exception ex)
                    {
                        // 单个单元格的异常不影响整体导出
                        MessageBox.Show($"更新报告数据 {value.CellName} 失败: {ex.Message}", "警告", 
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // Calculation may still be manual here, so formulas that depend on the written
                // cells must be recalculated before export or the PDF could show stale results.
                RecalculateForExport(excelApp, workbook, worksheet);

                // 设置页眉
                worksheet.PageSetup.CenterHeader = _headerName;

                // 确保输出目录存在
                if (!Directory.Exists(saveDirectory))
                {
                    Directory.CreateDirectory(saveDirectory);
                }

                // 导出PDF
                if (ExportWorksheetToPdf(worksheet, savePdfFilePath))
                {
                    // Choosing Yes hands the PDF path to the shell, which opens it with the
                    // program associated with .pdf files.
                    if (MessageBox.Show($"评估报告已经导出！\n保存路径：{savePdfFilePath}\n\n是否打开文件？",
                        "成功", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        try
                        {
                            Process.Start(savePdfFilePath);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show($"打开文件失败: {ex.Message}", "错误", 
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("导出报告失败。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Any COM or I/O failure lands here, and the finally block still cleans up.
                MessageBox.Show($"处理过程中发生错误: {ex.Message}", "错误", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // 清理资源
                ReleaseComObjectSafe(worksheet);
                // The worksheet is released before the workbook and the application, so each child
                // reference is let go before its parent.
                worksheet = null;

                if (workbook != null)
                {
                    // Passing false closes the workbook without saving, so the template file is
                    // never changed by the written values. A failing Close is swallowed so that
                    // Quit and the releases still run.
                    try { workbook.Close(false); } catch { }
                    ReleaseComObjectSafe(workbook);
                    workbook = null;
                }

                if (excelApp != null)
                {
                    if (calculationChanged)
                    {
                        try
                        {
                            // Restores the mode saved earlier, because the application instance's
                            // calculation setting was changed.
                            excelApp.Calculation = calculation;
                        }
                        catch
                        {
                        }
                    }

                    try
                    {
                        // A failing Quit is ignored so that the final release below still runs.
                        excelApp.Quit();
                    }
                    catch
                    {
                    }

                    // The application reference is released last, after every object obtained from
                    // it.
                    ReleaseComObjectSafe(excelApp);
                    excelApp = null;
                }
            }
        }

    }
}
