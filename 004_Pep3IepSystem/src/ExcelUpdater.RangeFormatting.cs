/*
 * Applies formatting to an Excel range passed as dynamic (row height, auto-fit, text wrapping,
 * font, and horizontal and vertical alignment) by setting its interop properties directly.
 */
using Microsoft.Office.Interop.Excel;

namespace Pep3IepSystem
{
    public partial class ExcelUpdater
    {

        private void SetCellAutoHeight(dynamic range)
        {
            range.RowHeight = -1;
            // Only the range's first row (range.Row) is auto-fitted, as a whole worksheet row,
            // after the height assignment above.
            range.Worksheet.Rows[range.Row].AutoFit();
        }
        private void SetTextWrap(dynamic range, bool isWrap)
        {
            range.WrapText = isWrap; //用于设置单元格是否自动换行的属性。
        }
        private void SetBaseFont(dynamic range, string fontName,int fontSize)
        {
            range.Font.Name = fontName; //字体的类型。
            range.Font.Size = fontSize; //字体的大小。
        }
        
        private void SetCellHeight(dynamic range, double height)
        {
            range.RowHeight = height;
        }
        /// <summary>
        /// A null argument leaves that direction's alignment unchanged, so callers can set just one
        /// of the two.
        /// </summary>
        private void SetAlignment(dynamic range,XlHAlign? horizontalAlign, XlVAlign? verticalAlign)
        {
            if (horizontalAlign.HasValue) {
                range.HorizontalAlignment = horizontalAlign.Value; //horizontalAlign水平向右对齐xlRight,居中对齐（xlCenter），
                                                             //靠左(xlLeft)
            }
            if (verticalAlign.HasValue) {
                range.VerticalAlignment = verticalAlign.Value; //verticalAlign垂直对齐，居中对齐(excel.Constants.xlCenter)，
                                                        //靠上对齐(XlVAlign.xlTop)
            }
        }
    }
}
