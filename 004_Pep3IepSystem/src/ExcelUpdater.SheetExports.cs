/*
 * Fills an Excel template through COM and saves the result as a PDF. UpdateCellsAndExport writes a
 * list of address and value pairs into the first sheet. UpdateCharRangeCellsAndExport first copies
 * D/E/F labels into C/D/E for groups of rows, then walks blocks of rows and acts on markers in
 * column A, copying values between columns and recording rows for later lookups. Both methods
 * start a hidden Excel instance, export the opened workbook and call CloseAndRelease in a finally
 * block, which closes without saving so the template on disk stays unfilled. The smaller helpers
 * write cells, merge and frame ranges, and map symbol text to names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using Models;
using System.Linq;
using System.Text.RegularExpressions;
 

namespace Pep3IepSystem
{
    public partial class ExcelUpdater
    {
        /// <summary>
        /// Each entry's CellName is used as a range address on the first sheet, so one entry can
        /// fill a multi-cell range with the same value. Entries are written in list order, so a
        /// later entry for the same address wins.
        /// </summary>
        public void UpdateCellsAndExport(string templateFilePath, string outputPath, List<ValueToExcel> cellValues, string exportType = "PDF")
        {
            Excel.Application excelApp = null;
            Excel.Workbook workbook = null;
            Excel.Worksheet worksheet = null;
            excelApp = new Excel.Application();
            excelApp.Visible = false;
            excelApp.ScreenUpdating = false;
            // Automatic calculation makes formulas that depend on the written cells update before
            // the PDF is produced.
            excelApp.Calculation = Excel.XlCalculation.xlCalculationAutomatic;
            try
            {
                workbook = excelApp.Workbooks.Open(Path.GetFullPath(templateFilePath));
                worksheet = workbook.Sheets[1]; 
                foreach (var cellValue in cellValues)
                {
                    worksheet.Range[cellValue.CellName].Value = cellValue.CellValue;
                }
                // The template file itself is not saved: the workbook is closed without saving, so
                // the next run opens the unfilled template. IgnorePrintAreas false lets the
                // template's print areas decide what appears in the PDF.
                workbook.ExportAsFixedFormat(
                    Excel.XlFixedFormatType.xlTypePDF,
                    outputPath,
                    Excel.XlFixedFormatQuality.xlQualityStandard,
                    IncludeDocProperties: true,
                    IgnorePrintAreas: false,
                    OpenAfterPublish: false
                );
            }
            catch (Exception ex)
            {
                // Walks to the innermost exception and throws a new Exception carrying only its
                // message; the original exception type and stack trace are not passed on to the
                // caller.
                for (; ex.InnerException != null;) ex = ex.InnerException;
                throw new Exception(ex.Message);
            }
            finally
            {
                // Close the workbook and quit Excel before releasing the COM references, on failure
                // too.
                CloseAndRelease(excelApp, workbook, worksheet);
            }
        }




        // 编号（如 C7）-> cellNo（如 "7"） 输出顺序从上到下


        public void UpdateCharRangeCellsAndExport(string templateFilePath, string outputPath, List<(int rowIndex, string cellNo)> rowCellNoList)
        {
            if (rowCellNoList == null || rowCellNoList.Count == 0)
                throw new Exception("无数据可导出。");

            Excel.Application excelApp = null;
            Excel.Workbook workbook = null;
            Excel.Worksheet worksheet = null;
            // Excel columns are 1-based, so 3 is C and 12 is L; the offsets +1 to +4 used below
            // reach D, E, F and G.
            const int firstCol = 3;   // C
            const int lastCol = 12;  // L
             
            try
            {
                excelApp = new Excel.Application();
                excelApp.Visible = false;
                excelApp.ScreenUpdating = false;
                excelApp.Calculation = Excel.XlCalculation.xlCalculationAutomatic;

                workbook = excelApp.Workbooks.Open(Path.GetFullPath(templateFilePath));
                worksheet = (Excel.Worksheet)workbook.Sheets[1];

                // Both passes rely on ascending row order; OrderBy is stable, so entries with the
                // same rowIndex keep their input order.
                var sorted = rowCellNoList.OrderBy(e => e.rowIndex).ToList();
                // Running target row for the first pass: it starts at row 7 and moves down by the
                // height of each group written.
                int currentTemplateStart = 7;   // 例如 C7 
                // First pass: a run of entries with consecutive rowIndex values and the same
                // trimmed cellNo forms one group. For example, rowIndex 10 and 11 with "C7"
                // followed by 12 with "C9" give groups of height 2 and 1; the first writes rows 7
                // and 8, the second writes row 9.
                for (int g = 0; g < sorted.Count;)
                {
                    int r = sorted[g].rowIndex;
                    string cellNo = (sorted[g].cellNo ?? "").Trim();
                    // A blank cellNo is skipped on its own and does not move the target row.
                    if (cellNo == "")
                    {
                        g++;
                        continue;
                    }
                    int h = 1;
                    while (g + h < sorted.Count &&
                           sorted[g + h].rowIndex == r + h &&
                           (sorted[g + h].cellNo ?? "").Trim() == cellNo)
                        h++;
                    // The rows written come from the running counter, not from rowIndex r, so
                    // rowIndex only decides the grouping.
                    int templateRow = currentTemplateStart; 
                    // D, E and F of the group's first target row are read once before the loop
                    // below overwrites C, D and E. The copied values are therefore the row's
                    // originals, shifted one column left into every row of the group.
                    string templateUnit = worksheet.Cells[templateRow, firstCol + 1].Value != null ? worksheet.Cells[templateRow, firstCol + 1].Value.ToString() : "";  // D 学科
                    string templateCat = worksheet.Cells[templateRow, firstCol + 2].Value != null ? worksheet.Cells[templateRow, firstCol + 2].Value.ToString() : "";   // E 类别
                    string templateSkill = worksheet.Cells[templateRow, firstCol + 3].Value != null ? worksheet.Cells[templateRow, firstCol + 3].Value.ToString() : ""; // F 技能
                     
                    for (int t = 0; t < h; t++)
                    { 
                        worksheet.Cells[templateRow + t, firstCol].Value = templateUnit;
                        worksheet.Cells[templateRow + t, firstCol + 1].Value = templateCat;
                        worksheet.Cells[templateRow + t, firstCol + 2].Value = templateSkill;
                    }
                    currentTemplateStart += h;
                    g += h;
                }
                 
                // Second pass: only entries at even positions 0, 2, 4 of the sorted list start a
                // block, and the following odd entry only supplies nextRowNo.
                for (int i = 0; i < sorted.Count; i += 2)
                { 
                    int absRow = sorted[i].rowIndex;
                    string cellNoRaw = (sorted[i].cellNo ?? "").Trim();
                    // All digit runs in cellNo are taken in order; a missing or unparsable number
                    // becomes 0.
                    var nums = Regex.Matches(cellNoRaw, "\\d+");
                    string firstStr = nums.Count > 0 ? nums[0].Value : "";  // 往下是下一个：15
                    string secondStr = nums.Count > 1 ? nums[1].Value : ""; // 往上是上一个：14
                    int cellNoFirst = int.TryParse(firstStr, out int a) ? a : 0;
                    int cellNoSecond = int.TryParse(secondStr, out int b) ? b : 0;
                    int actualCount = 0;
                    int nextRowNo = 0;
                    // The next entry's second number, when it has one, extends the block;
                    // otherwise nextRowNo stays 0.
                    if (i + 1 < sorted.Count)
                    {
                        var nextCellNo = (sorted[i + 1].cellNo ?? "").Trim();
                        var nextNums = Regex.Matches(nextCellNo, "\\d+");
                        string nextSecondStr = nextNums.Count > 1 ? nextNums[1].Value : "";
                        nextRowNo = int.TryParse(nextSecondStr, out int c) ? c : 0;
                    }
                    if (nextRowNo > 0)
                    {
                        // Example: numbers 7 and 15 in this entry and 20 as the next entry's
                        // second number give 20 - 7 - 1 = 12 rows; without a next number the same
                        // entry gives 15 - 7 = 8.
                        actualCount = Math.Max(Math.Max(cellNoFirst, cellNoSecond), nextRowNo) - 7 - 1;
                    }
                    else
                    {
                        actualCount = Math.Max(cellNoFirst, cellNoSecond) - 7;
                    }
                    // A count of zero or less, such as for an entry whose largest number is 7 or
                    // below, leaves the block out.
                    if (actualCount <= 0) continue;
                    int startRow = absRow;
                    int endRow = absRow + actualCount - 1;
                    // With absRow 10 and 8 rows the block covers rows 10 to 17, and this asks for
                    // 18 rows to be present.
                    EnsureRowsExist(worksheet, endRow + 1, lastCol);
                    // Merges C to L of the block's first row only into one cell.
                    MergeAndCenterA_L(worksheet, startRow, endRow, firstCol, lastCol);
                    // rowRecord and bList start fresh for each block: rowRecord is the last row
                    // marked as a sentence row, and bList holds the B addresses of dynamic rows in
                    // the order met.
                    int rowRecord = 0;
                    List<string> bList = new List<string>();
                    for (int j = startRow; j <= endRow; j++)
                    {
                        var cells = worksheet.Cells;
                        // The column A marker picks the handling. "[i]" (any case, optional
                        // spaces) copies D/E/F and the B note. Letters-only text other than a bare
                        // "Ai" is checked next. "Ai" and text like "Ai2" fall through to the last
                        // branch. A number or date in column A is read as its text.
                        string val = cells[j, 1].Value?.ToString();
                        if (Regex.IsMatch(val ?? "", @"^\[\s*i\s*\]$", RegexOptions.IgnoreCase))
                        {
                            string unit = cells[j, firstCol + 1].Value != null ? cells[j, firstCol + 1].Value.ToString() : "";
                            string category = cells[j, firstCol + 2].Value != null ? cells[j, firstCol + 2].Value.ToString() : "";
                            string skill = cells[j, firstCol + 3].Value != null ? cells[j, firstCol + 3].Value.ToString() : "";
                            string note = ReadChar(cells[j, 2].Value);

                            // A one-row block writes into its own row directly.
                            if (j == startRow && j == endRow) 
                            {
                                cells[j, firstCol].Value = unit;
                                cells[j, firstCol + 1].Value = category;
                                cells[j, firstCol + 2].Value = skill;
                                cells[j, firstCol + 3].Value = note;
                            }
                            else
                            {
                                // In a multi-row block the B note decides the bookkeeping. "静态句"
                                // only moves rowRecord, while "动态句" and "动态词组" also record the
                                // row's B address for later "Ai" markers; any other note records
                                // nothing.
                                if(note == "静态句")
                                {
                                    rowRecord = j; 
                                }else if (note == "动态句" || note == "动态词组")
                                {
                                    bList.Add("B" + (j)); 
                                    rowRecord = j;
                                }
                                WriteCell(worksheet, cells[j, firstCol], unit);
                                WriteCell(worksheet, cells[j, firstCol + 1], category);
                                WriteCell(worksheet, cells[j, firstCol + 2], skill);
                                WriteCell(worksheet, cells[j, firstCol + 3], note); 
                            }
                            worksheet.Cells[j, 1].Value = "";
                        }else if (Regex.IsMatch(val ?? "", @"^(?![Aa][Ii]$)[a-zA-Z]+$"))
                        {
                            //B列
                            //找到第一个类似于Ai的字符串的行记录为rowRecord
                            WriteCell(worksheet, cells[j, firstCol + 4], val);
                            // Scans from the row after the last recorded sentence row to the end
                            // of the block for rows whose column A is exactly "Ai", compared
                            // case-sensitively here, unlike the branch tests.
                            for (int k = rowRecord+1; k <= endRow; k++)
                            {
                                string valNext = cells[k, 1].Value?.ToString();
                                if(valNext == "Ai")
                                {
                                    for (int m = k;  ; m++)
                                    {
                                        string valScan = cells[m, 1].Value?.ToString();
                                        // The same text goes into column G of the row just below
                                        // the "Ai" row, written again at each step while the scan
                                        // moves down column A. The scan stops at the first "Aii"
                                        // or empty cell and stores k in rowRecord; the outer scan
                                        // keeps going, so every "Ai" row in range is handled.
                                        WriteCell(worksheet, cells[k+1, firstCol + 4], val);
                                        if (valScan == "Aii"||valScan == null)
                                        {
                                            rowRecord = k;
                                            break;
                                        }
                                    }
                                }
                            }

                        }else if (Regex.IsMatch(val ?? "", @"Ai(\d*)", RegexOptions.IgnoreCase))
                        {
                            var match = Regex.Match(val ?? "", @"Ai(\d*)", RegexOptions.IgnoreCase);
                            string indexStr = match.Groups[1].Value;
                            // The digits after "Ai" pick a dynamic row counted from 1: "Ai2" gives
                            // index 1, the second B address recorded in this block, and a bare
                            // "Ai" gives index 0.
                            int currentIndex = string.IsNullOrEmpty(indexStr) ? 0 : int.Parse(indexStr) - 1;
                            //找到第几个动态句
                            if (bList.Count > currentIndex)
                            {
                                string bCell = bList[currentIndex];
                                // The recorded B cell is copied and pasted as values only into
                                // column AH of the current row, so AH keeps its own formatting.
                                worksheet.Range[bCell].Copy();
                                worksheet.Range["AH" + (j)].PasteSpecial(
                                    Excel.XlPasteType.xlPasteValues,
                                    Excel.XlPasteSpecialOperation.xlPasteSpecialOperationNone,
                                    false,
                                    false
                                );

                                // 0 (False) ends copy mode after the paste.
                                excelApp.CutCopyMode = 0;

                            }
                            else
                            {
                                // Column 34 is AH, the paste target, and it is cleared when no
                                // such dynamic row was recorded.
                                cells[j, 34].Value = "";
                            }
                         
                            worksheet.Cells[j, 1].Value = "";
                        }
                    }
                }
                string pdfPath = outputPath ;


                object path = pdfPath;
                // ActiveWorkbook is the workbook opened above, since Workbooks.Open makes it
                // active; Missing.Value leaves each optional export setting at Excel's default.
                excelApp.ActiveWorkbook.ExportAsFixedFormat(
                    Excel.XlFixedFormatType.xlTypePDF,
                    path,
                    Excel.XlFixedFormatQuality.xlQualityStandard,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value
                ); 
            }catch (Exception ex)
            {
                for (; ex.InnerException != null;) ex = ex.InnerException;
                throw new Exception(ex.Message);
            }
            finally
            {
                // Runs on failure too, so the hidden Excel process is shut down. Close(false)
                // drops the changes, so the template file is never changed.
                CloseAndRelease(excelApp, workbook, worksheet);
            }
        }

        /// <summary>
        /// Closes the workbook without saving, quits Excel and releases the COM references. The
        /// collect and finalizer wait then let the hidden Excel process exit.
        /// </summary>
        private static void CloseAndRelease(Excel.Application excelApp, Excel.Workbook workbook, Excel.Worksheet worksheet)
        {
            // The workbook is closed and Excel quit before the references are released, worksheet
            // first and application last; each step is skipped for a reference that was never set.
            if (workbook != null) workbook.Close(false);
            if (excelApp != null) excelApp.Quit();
            if (worksheet != null) Marshal.ReleaseComObject(worksheet);
            if (workbook != null) Marshal.ReleaseComObject(workbook);
            if (excelApp != null) Marshal.ReleaseComObject(excelApp);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
         
        /// <summary>
        /// 确保至少有 rowCount 行（不足则在工作表末尾插入空行）
        /// </summary>
        internal void EnsureRowsExist(Excel.Worksheet ws, int rowCount, int lastCol)
        {
            // Searching backwards by rows from A1 wraps to the end of the sheet, so Find returns
            // the last cell holding any value, and its row is the last used row.
            int lastRow = ws.Cells.Find("*", ws.Cells[1, 1], Excel.XlFindLookIn.xlValues,
                Excel.XlLookAt.xlPart, Excel.XlSearchOrder.xlByRows,
                Excel.XlSearchDirection.xlPrevious, MatchCase: false).Row;
            if (lastRow < 1) lastRow = 1;
            int need = rowCount - lastRow;
            if (need <= 0) return;
            for (int k = 0; k < need; k++)
            {
                // Each insert is a single cell in column A, so only that column shifts down by
                // one. Example: a last used row of 15 and rowCount 18 give need 3, with inserts at
                // A16, A17 and A18.
                Excel.Range at = ws.Cells[lastRow + k + 1, 1];
                at.Insert(Excel.XlInsertShiftDirection.xlShiftDown);
            }
        }

        internal void MergeAndCenterA_L(Excel.Worksheet ws, int startRow, int endRow, int colA, int colL)
        {
            // Only the start row's cells from colA to colL are merged; the other rows of the block
            // are left unmerged.
            ws.Range[ws.Cells[startRow, colA], ws.Cells[startRow, colL]].Merge();
        } 
        internal void WriteCell(Excel.Worksheet ws, Excel.Range cell, string value)
        {
            // The cell is looked up again by its address on ws, and null is written as an empty
            // string.
            ws.Range[cell.Address].Value = value ?? "";
        }

        /// <summary>一级&gt; → Circle-Arrow-Right(个别图标会缺失)</summary>
        internal string MapMark1(string s)
        {
            // Only trimmed exact matches are mapped: " >> " becomes "Dot-Circle" here, any other
            // text comes back trimmed, and null gives an empty string.
            if (s == null) return "";
            s = s.Trim();
            return s == "<" ? "Triangle-Up"
                : s == "<<" ? "Triangle-Down"
                : s == ">" ? "Circle-Arrow-Right"
                : s == ">>" ? "Dot-Circle"
                : s;
        }
        internal string MapMark2(string s)
        {
            // Same pattern as MapMark1 with a different table: ">>" becomes "Circle-Arrow-Right"
            // here, which MapMark1 uses for ">".
            if (s == null) return "";
            s = s.Trim();
            return s == "<" ? "Square-Up"
                : s == "<<" ? "Square-Down"
                : s == ">" ? "Circle-Arrow-Left"
                : s == ">>" ? "Circle-Arrow-Right"
                : s;
        }

        // 开展形式：将 >> > < << 转为可输入的字符
        internal string MapForm(string s)
        {
            // Only "<" and "<<" are mapped; ">" and ">>" come back unchanged after trimming.
            if (s == null) return "";
            s = s.Trim();
            return s == "<" ? "Triangle-Up"
                : s == "<<" ? "Triangle-Down" 
                : s ;
        }
        /// <summary>将 (○)(◎)(△) 转为可输入符号；(√)(×) 在对应宏免格式设置</summary>
        internal string MapCircleTriangle(string s)
        {
            if (s == null) return "";
            s = s.Trim();
            return s == "(○)" ? "Ring-White" : s == "(◎)" ? "Ring-Black" : s == "(△)" ? "Triangle" : s;
        }
        internal string ReadChar(dynamic v)
        {
            // Takes a dynamic cell value, so numbers and dates come back as their ToString text,
            // trimmed; an empty cell gives an empty string.
            if (v == null) return "";
            string s = v.ToString();
            return s.Trim();
        }
        internal void SetStaticFrame(Excel.Worksheet ws, int row, int colA, int colL)
        {
            var rng = (Excel.Range)ws.Range[ws.Cells[row, colA], ws.Cells[row, colL]];
            // Only the left, top and bottom outer edges get a medium continuous line; the right
            // edge and the inner borders are left as they are.
            rng.Borders[Excel.XlBordersIndex.xlEdgeLeft].LineStyle = Excel.XlLineStyle.xlContinuous;
            rng.Borders[Excel.XlBordersIndex.xlEdgeLeft].Weight = Excel.XlBorderWeight.xlMedium;
            rng.Borders[Excel.XlBordersIndex.xlEdgeTop].LineStyle = Excel.XlLineStyle.xlContinuous;
            rng.Borders[Excel.XlBordersIndex.xlEdgeTop].Weight = Excel.XlBorderWeight.xlMedium;
            rng.Borders[Excel.XlBordersIndex.xlEdgeBottom].LineStyle = Excel.XlLineStyle.xlContinuous;
            rng.Borders[Excel.XlBordersIndex.xlEdgeBottom].Weight = Excel.XlBorderWeight.xlMedium;
        }
        /// <summary>桌面路径</summary>
        internal string GetDesktopPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        } 
         
    }
}
