/*
 * Formats Excel ranges through Office interop and estimates row heights from text. It can draw the
 * four outer edges of a range, merge a cell with cells to its right, and turn text into a height
 * by counting line breaks and wrapping each line at a fixed character count.
 */
using System;
using Microsoft.Office.Interop.Excel;

namespace Pep3IepSystem
{
    public partial class ExcelUpdater
    {
        #region 设置Excel边框样式
        /// <summary>
        /// Only the outer edges are set, so inside borders of a multi-cell range stay unchanged.
        /// </summary>
        private void SetBorder(dynamic range, XlLineStyle lineStyle)
        {
            range.Borders[XlBordersIndex.xlEdgeTop].LineStyle = lineStyle;
            range.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = lineStyle;
            range.Borders[XlBordersIndex.xlEdgeLeft].LineStyle = lineStyle;
            range.Borders[XlBordersIndex.xlEdgeRight].LineStyle = lineStyle;
        }

        private static dynamic MergeCellsRight(dynamic originalRange, int mergeColumns)
        {
            // Spans mergeColumns+1 columns on the range's first row; a cell in column 2 with
            // mergeColumns 3 merges columns 2 through 5.
            dynamic mergeRange = originalRange.Worksheet.Range[originalRange, originalRange.Worksheet.Cells[originalRange.Row, originalRange.Column + mergeColumns]];

            mergeRange.Merge();
            return mergeRange;
        }
        #endregion

        /// <summary>
        /// 计算Excel单元格需要的高度
        /// </summary>
        /// <param name="cellContent">单元格内容</param>
        /// <param name="maxCharsPerLine">每行最大字符数（默认33）</param>
        /// <returns>计算出的高度</returns>
        public int CalculateExcelCellHeight(string cellContent, int maxCharsPerLine = 33)
        {
            if (string.IsNullOrEmpty(cellContent))
            {
                // Returns 1, which lies outside the 35-409 clamp applied to every other result.
                return 1;
            }
            // 1. 分割换行符（处理\r\n和\n）
            string[] lines = cellContent.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);

            // 2. 计算总行数（考虑自动换行）
            int totalLines = 0;

            foreach (string line in lines)
            {
                // 处理空行
                if (string.IsNullOrWhiteSpace(line))
                {
                    // A whitespace-only line counts as one line whatever its length.
                    totalLines += 1;
                    continue;
                }

                // 计算原始行需要拆分的行数
                int wrappedLines = (int)Math.Ceiling((double)line.Length / maxCharsPerLine);
                // A 70-character line with the default 33 adds ceil(70/33) = 3 lines.
                totalLines += wrappedLines;
            }

            // 3. 根据行数自动计算高度
            int calculatedHeight = (totalLines * 12)+16;

            // 4. 限制高度范围（35-409）
            if (calculatedHeight < 35) calculatedHeight = 35;
            // Two lines give 2*12+16 = 40; one line gives 28, raised to 35; 409 is Excel's maximum
            // row height in points.
            if (calculatedHeight > 409) calculatedHeight = 409;

            return calculatedHeight;
        }
    }
}
