/*
 * Writes values into an Excel worksheet through late-bound COM calls and forces recalculation
 * before export. Simple updates are grouped by row after their A1 addresses are parsed. Runs of
 * three or more adjacent columns go out as one array assignment, shorter runs cell by cell, and
 * addresses that do not parse are handed straight to sheet.Range. Each COM range obtained here is
 * released in a finally block through ReleaseComObjectSafe, even when the write throws.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Models;

namespace Pep3IepSystem
{
    /// <summary>
    /// Excel更新
    /// </summary>
    public partial class ExcelUpdater
    {
        /// <summary>
        /// Style types 1 through 5 inclusive count as complex; zero, negatives and anything above 5
        /// do not.
        /// </summary>
        private bool NeedsComplexFormatting(int styleType)
        {
            return styleType >= 1 && styleType <= 5;
        }

        /// <summary>
        /// Each recalculation level sits in its own try with an empty catch, so one failing call
        /// does not stop the later, broader ones, which end with a full rebuild of the dependency
        /// tree.
        /// </summary>
        private void RecalculateForExport(dynamic excelApp, dynamic workbook, dynamic sheet)
        {
            try
            {
                workbook.Calculate();
            }
            catch
            {
            }

            try
            {
                sheet.Calculate();
            }
            catch
            {
            }

            try
            {
                excelApp.Calculate();
            }
            catch
            {
            }

            try
            {
                excelApp.CalculateFull();
            }
            catch
            {
            }

            try
            {
                excelApp.CalculateFullRebuild();
            }
            catch
            {
            }
        }

        private void WriteSimpleValuesInBatches(dynamic sheet, List<ValueToExcel> simpleValueUpdates)
        {
            if (simpleValueUpdates == null || simpleValueUpdates.Count == 0)
            {
                return;
            }

            Dictionary<int, List<(int column, string value)>> rowGroups = new Dictionary<int, List<(int column, string value)>>();

            foreach (ValueToExcel item in simpleValueUpdates)
            {
                int row;
                int column;
                // Anything other than a single letters-then-digits cell, such as a defined name or
                // "A1:B2", is still written, just not batched with the rest of its row.
                if (!TryParseA1CellAddress(item.CellName, out row, out column))
                {
                    dynamic cell = null;
                    try
                    {
                        cell = sheet.Range[item.CellName];
                        cell.Value2 = item.CellValue;
                    }
                    finally
                    {
                        ReleaseComObjectSafe(cell);
                    }
                    continue;
                }

                List<(int column, string value)> items;
                if (!rowGroups.TryGetValue(row, out items))
                {
                    items = new List<(int column, string value)>();
                    rowGroups[row] = items;
                }

                items.Add((column, item.CellValue));
            }

            foreach (KeyValuePair<int, List<(int column, string value)>> rowGroup in rowGroups)
            {
                int row = rowGroup.Key;
                // Sorting by column lets the scan below find contiguous runs. Example: columns 2,
                // 3, 4 and 7 give one range write for 2–4 and a single write for 7. A repeated
                // column ends a run, because the next column must be exactly one greater.
                List<(int column, string value)> cells = rowGroup.Value.OrderBy(c => c.column).ToList();

                int startIndex = 0;
                while (startIndex < cells.Count)
                {
                    int endIndex = startIndex;
                    while (endIndex + 1 < cells.Count && cells[endIndex + 1].column == cells[endIndex].column + 1)
                    {
                        endIndex++;
                    }

                    int contiguousLength = endIndex - startIndex + 1;
                    // Runs of one or two cells are written individually; only three or more are
                    // batched.
                    if (contiguousLength >= 3)
                    {
                        WriteContiguousRowRange(sheet, row, cells, startIndex, endIndex);
                    }
                    else
                    {
                        for (int cellIndex = startIndex; cellIndex <= endIndex; cellIndex++)
                        {
                            WriteSingleCell(sheet, row, cells[cellIndex].column, cells[cellIndex].value);
                        }
                    }

                    startIndex = endIndex + 1;
                }
            }
        }

        private void WriteContiguousRowRange(dynamic sheet, int row, List<(int column, string value)> cells, int startIndex, int endIndex)
        {
            dynamic rowRange = null;
            try
            {
                int startColumn = cells[startIndex].column;
                int endColumn = cells[endIndex].column;
                string startAddress = ColumnNumberToName(startColumn) + row.ToString();
                string endAddress = ColumnNumberToName(endColumn) + row.ToString();

                rowRange = sheet.Range[startAddress, endAddress];

                // The array has one row and spans the column range; since the run is contiguous,
                // every slot gets a value.
                object[,] values = new object[1, endColumn - startColumn + 1];
                for (int cellIndex = startIndex; cellIndex <= endIndex; cellIndex++)
                {
                    int offset = cells[cellIndex].column - startColumn;
                    values[0, offset] = cells[cellIndex].value;
                }

                // The whole run is written with a single COM call instead of one call per cell.
                rowRange.Value2 = values;
            }
            finally
            {
                ReleaseComObjectSafe(rowRange);
            }
        }

        private void WriteSingleCell(dynamic sheet, int row, int column, string value)
        {
            dynamic cell = null;
            try
            {
                string address = ColumnNumberToName(column) + row.ToString();
                cell = sheet.Range[address];
                cell.Value2 = value;
            }
            finally
            {
                ReleaseComObjectSafe(cell);
            }
        }

        private bool TryParseA1CellAddress(string cellName, out int row, out int column)
        {
            row = 0;
            column = 0;

            if (string.IsNullOrWhiteSpace(cellName))
            {
                return false;
            }

            // Only plain letters followed by digits match after trimming, so absolute references
            // with "$" fail and fall back to direct Range access.
            Match match = Regex.Match(cellName.Trim(), @"^([A-Za-z]+)(\d+)$");
            if (!match.Success)
            {
                return false;
            }

            column = ColumnNameToNumber(match.Groups[1].Value);
            row = int.Parse(match.Groups[2].Value);
            // A zero row such as "A0" returns false.
            return column > 0 && row > 0;
        }

        private int ColumnNameToNumber(string columnName)
        {
            int result = 0;
            string value = columnName.ToUpperInvariant();

            foreach (char c in value)
            {
                // Bijective base 26 with A=1: "AB" gives 1, then 1*26+2 = 28. The regex guarantees
                // only letters reach here.
                result = result * 26 + (c - 'A' + 1);
            }

            return result;
        }

        private string ColumnNumberToName(int columnNumber)
        {
            // Zero or negative column numbers produce an empty name.
            if (columnNumber <= 0)
            {
                return string.Empty;
            }

            string result = string.Empty;
            while (columnNumber > 0)
            {
                // Decrementing first maps 1–26 onto A–Z with no zero digit. Example: 28 becomes
                // 27, 27 % 26 = 1 gives "B", 27 / 26 = 1; then 0 gives "A", so the result is "AB".
                // For 26: 25 gives "Z", and 25 / 26 = 0 ends the loop.
                columnNumber--;
                result = ((char)('A' + columnNumber % 26)) + result;
                columnNumber /= 26;
            }

            return result;
        }
    }
}
