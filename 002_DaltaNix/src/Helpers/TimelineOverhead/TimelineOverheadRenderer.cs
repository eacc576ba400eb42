/*
 * Paints purple overhead markers into a ReoGrid worksheet row, at a column position equal to time
 * multiplied by zoomScale.
 */
using System.Drawing;
using unvell.ReoGrid;

namespace DaltaNix.Helpers.TimelineOverhead
{
    internal static class TimelineOverheadRenderer
    {
        private static readonly Color OverheadColor = Color.Purple;

        /// <summary>
        /// Draws a single overhead marker into a timeline lane cell.
        /// </summary>
        internal static void DrawOverheadBlock(Worksheet sheet, int rowIndex, double startTimeSec, double durationSec, float zoomScale, int colstart)
        {
            // Columns are offset by one plus colstart and truncated: startTimeSec 2.5, zoomScale 4
            // and colstart 3 give column 14. A 0.1 s duration gives 0.4, so the width is raised to
            // one column.
            int colStart = 1 + colstart + (int)(startTimeSec * zoomScale);
            int colCount = (int)(durationSec * zoomScale);
            if (colCount < 1)
            {
                colCount = 1;
            }
            sheet.SetRangeStyles(rowIndex, colStart, 1, colCount, new WorksheetRangeStyle
            {
                Flag = PlainStyleFlag.BackColor | PlainStyleFlag.TextColor,
                BackColor = OverheadColor,
                TextColor = Color.White
            });
        }
    }
}
