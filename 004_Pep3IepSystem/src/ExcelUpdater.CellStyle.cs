/*
 * Writes one value into a named worksheet cell and, depending on the numeric style code carried
 * with it, first applies a preset of font, row height, alignment, wrapping, borders and
 * right-merging through helper methods of this partial class. The COM range taken from the sheet
 * is released after the write, and failures surface as a new Exception carrying only the original
 * message.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using Models;

namespace Pep3IepSystem
{
    public partial class ExcelUpdater
    {
        /// <summary>
        /// 设置单元格高亮样式
        /// </summary>
        public void SetExcelCellStyle(dynamic sheet, ValueToExcel valueToExcel)
        {
            string cellName = valueToExcel.CellName;
            string value = valueToExcel.CellValue;
            int styleType = valueToExcel.styleType;
            dynamic range;
            // Style code -1 writes the value with no formatting and outside the try block, so a
            // failure here propagates unwrapped.
            if (styleType == -1)
            {
                range = sheet.Range[cellName];
                range.Value = value;
                ReleaseComObjectSafe(range);
                return;
            }
            range = null;
            try
            {
                range = sheet.Range[cellName];
                switch (styleType)
                {
                    case 1:
                        SetBaseFont(range, "微软雅黑", 10);
                        SetCellAutoHeight(range);

                        // From here on range holds the object MergeCellsRight returns, so the
                        // value write and the final release apply to that object rather than the
                        // starting cell.
                        range = MergeCellsRight(range,14);
                        range.Value = value;
                        break;
                    case 2:
                        //设置内容并进行单元格的割线高亮
                        SetBaseFont(range, "微软雅黑", 10);
                        SetCellHeight(range,24);
                        SetAlignment(range, Excel.XlHAlign.xlHAlignCenter, null);
                        SetBorder(range, Excel.XlLineStyle.xlContinuous);
                        range.Value = value;
                        break;
                    case 3:
                        //设置内容并进行单元格的割线高亮
                        SetBaseFont(range, "微软雅黑", 10);
                        range = MergeCellsRight(range, 13);
                        SetCellHeight(range,24);
                        SetAlignment(range, Excel.XlHAlign.xlHAlignCenter, null);
                        SetBorder(range, Excel.XlLineStyle.xlContinuous);
                        range.Value = value;
                        break;
                    case 4:
                        //设置内容并进行单元格的割线高亮
                        SetBaseFont(range, "仿宋", 10);
                        SetTextWrap(range, true);
                        SetAlignment(range, null, Excel.XlVAlign.xlVAlignCenter);
                        SetBorder(range, Excel.XlLineStyle.xlContinuous);
                        range.Value = value;
                        break;
                    case 5:
                        //设置内容并进行单元格的割线高亮
                        SetBaseFont(range, "仿宋", 10);
                        range = MergeCellsRight(range, 13);
                        // Row height is computed from the text itself by CalculateExcelCellHeight,
                        // with 33 as its second argument.
                        int heightNum= CalculateExcelCellHeight(value, 33);
                        SetCellHeight(range, heightNum);
                        SetTextWrap(range, true);
                        range = MergeCellsRight(range, 13);
                        SetBorder(range, Excel.XlLineStyle.xlContinuous);
                        range.Value = value;
                        break;
                    // Unrecognised codes, including 0, write the value unformatted but still go
                    // through the try/finally release.
                    default:
                        range.Value = value;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is kept; the original exception is not attached as an inner
                // exception, so its type and stack trace are lost.
                throw new Exception("设置单元格格式失败：" + ex.Message);
            }
            finally
            {
                // range is still null here if sheet.Range threw before assignment.
                if (range != null)
                {
                    ReleaseComObjectSafe(range);
                }
            }
        }
    }
}
