/*
 * Checks the column arithmetic of the overhead renderer on a blank three-row, forty-column sheet,
 * and when the capture stop condition ends a recording.
 */
using System.Drawing;
using DaltaNix.Helpers.TimelineOverhead;
using unvell.ReoGrid;
using Xunit;

namespace DaltaNix.Tests
{
    public class TimelineOverheadTests
    {
        private static Worksheet Sheet()
        {
            var sheet = new ReoGridControl().CurrentWorksheet;
            // Three rows and forty columns cover every row and column index checked.
            sheet.Reset(3, 40);
            return sheet;
        }

        [Fact]
        public void DrawOverheadBlock_ColoursTheColumnsOfItsTimeSpan()
        {
            var sheet = Sheet();

            // 2.5 s at zoom 10 after 3 leading columns starts in column 29 and lasts 0.4 s = 4 columns.
            TimelineOverheadRenderer.DrawOverheadBlock(sheet, 1, 2.5, 0.4, 10f, 3);

            // Columns 28 and 33 bound the four marked ones, and row 0 stays uncoloured, so only
            // the given row is painted.
            Assert.NotEqual(Color.Purple.ToArgb(), sheet.GetCellStyles(1, 28).BackColor.ToArgb());
            for (int col = 29; col < 33; col++)
                Assert.Equal(Color.Purple.ToArgb(), sheet.GetCellStyles(1, col).BackColor.ToArgb());
            Assert.NotEqual(Color.Purple.ToArgb(), sheet.GetCellStyles(1, 33).BackColor.ToArgb());
            Assert.NotEqual(Color.Purple.ToArgb(), sheet.GetCellStyles(0, 29).BackColor.ToArgb());
        }

        [Fact]
        public void DrawOverheadBlock_MarksAtLeastOneColumn()
        {
            var sheet = Sheet();

            // The start column follows the rule above, one past time × zoom + leading columns: 0 ×
            // 10 + 0 + 1 = 1. The 0.05 s span is half a column, yet one whole column is coloured.
            TimelineOverheadRenderer.DrawOverheadBlock(sheet, 2, 0, 0.05, 10f, 0);

            Assert.Equal(Color.Purple.ToArgb(), sheet.GetCellStyles(2, 1).BackColor.ToArgb());
            Assert.NotEqual(Color.Purple.ToArgb(), sheet.GetCellStyles(2, 2).BackColor.ToArgb());
        }

        [Fact]
        public void CaptureStopCondition_BeforeTheBeamStarts_KeepsCapturingUntilTheIdleTimeout()
        {
            var stop = new CaptureStopCondition(new uint[] { 1 });
            stop.Update(new ProbeDataSample { TimestampUs = 1000 });

            // One sample at 1000 µs before the beam starts does not stop capture, but at 5,000,000
            // µs (5 s) the idle timeout has passed.
            Assert.False(stop.ShouldStop(1000));
            Assert.True(stop.ShouldStop(5_000_000));
        }
    }
}
