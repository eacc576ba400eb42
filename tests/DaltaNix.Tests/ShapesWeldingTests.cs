/*
 * Checks the points each shape kind draws for welding, and how single welding steps behave against
 * the shared registers and the scanner. A fresh register table is built before each test. Tests
 * read and write the registers through MainForm.Variables, and Registers fills them by index.
 * Steps that need the scanner get a sync-domain handle for the named controller. RunOnScanner also
 * records the scanner commands into a dump file and returns its text, so tests can look for words
 * such as "wait" or "park".
 */
using System;
using System.IO;
using System.Linq;
using DaltaNix.Helpers;
using DaltaNix.Shapes;
using DaltaNix.Welding;
using DaltaNix.Welding.Actions;
using ScanPackHelper;
using Xunit;

namespace DaltaNix.Tests
{
    /// <summary>Each shape kind's weld points, and the welding steps' rules (jumps, registers, wait, delay).</summary>
    [Collection("Registers")]
    public class ShapesWeldingTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this constructor resets the static
        /// register table each time. Values left by one test therefore never reach the next.
        /// </summary>
        public ShapesWeldingTests()
        {
            // There are Globals.MAX_REGISTERS entries, indexed from 0 but named from 1: index 0 is
            // "Variable_1". Value is not set here.
            MainForm.Variables = Enumerable.Range(0, Globals.MAX_REGISTERS)
                .Select(i => new BindableString { Index = i, Name = "Variable_" + (i + 1) }).ToArray();
        }

        /// <summary>
        /// Fills registers from index 0 in argument order and leaves the rest as the constructor
        /// made them. For example, Registers("AB", "12") sets Variable_1 and Variable_2.
        /// </summary>
        private static void Registers(params string[] values)
        {
            for (int i = 0; i < values.Length; i++)
                MainForm.Variables[i].Value = values[i];
        }

        [Fact]
        public void LineWeldPointsFollowTheJobUnit()
        {
            // A line of length 10 is centred on the origin, so its two points sit at X = -5 and X
            // = 5.
            var line = new LineShape { Length = 10, GroupData = new GroupData(1) };
            Assert.Equal(new[] { -5.0, 5.0 }, line.Draw().Select(p => p.X));
            // After converting millimetres to inches, the end point 5 becomes 5 / 25.4, which is
            // about 0.19685, checked to six places.
            line.ConvertDimension(UserUnits.mm, UserUnits.Inches);
            Assert.Equal(5 / 25.4, line.Draw()[1].X, 6);
        }

        [Fact]
        public void OptimisedLineKeepsItsSingleVector()
        {
            var line = new LineShape { Length = 10, GroupData = new GroupData(1), VectorOptimization = true };
            var viewport = new CADScanning.CADScanning();
            // The line is first placed in the viewport as a block reference, and ToLineSegments
            // then reads it back from there.
            line.ToBlockReference("line", viewport, System.Drawing.Color.Red, System.Drawing.Color.Red);

            // With vector optimisation on, the line comes back as exactly one segment, and that
            // segment keeps the full length of 10.
            LineSegment vector = Assert.Single(line.ToLineSegments(viewport));
            Assert.Equal(10, Math.Abs(vector.End.X - vector.Start.X), 6);
        }

        [Fact]
        public void CirclePointsLieOnTheRadiusAndCloseTheRevolution()
        {
            var points = new CircleShape { Radius = 5 }.Draw();
            // 51 points for one circle: the last point, index 50, repeats the X of the first,
            // closing the revolution.
            Assert.Equal(51, points.Count);
            // Each point lies at distance 5 from the origin, computed as sqrt(X² + Y²).
            Assert.All(points, p => Assert.Equal(5, Math.Sqrt(p.X * p.X + p.Y * p.Y), 6));
            Assert.Equal(points[0].X, points[50].X, 6);
        }

        [Fact]
        public void RectangleOutlineSpansWidthAndHeight()
        {
            // A 4 by 2 rectangle gives an X range of 4 and a Y range of 2. Its outline starts and
            // ends at the same X.
            var points = new RectangleShape { Width = 4, Height = 2, Segment = 4 }.Draw();
            Assert.Equal(4, points.Max(p => p.X) - points.Min(p => p.X), 6);
            Assert.Equal(2, points.Max(p => p.Y) - points.Min(p => p.Y), 6);
            Assert.Equal(points.First().X, points.Last().X);
        }

        [Fact]
        public void SpiralStartsOutsideAndLeavesOutTheCentre()
        {
            // Two revolutions give 100 points. The first point is at X = 5, which is half the
            // Length of 10. The last point is within a distance of about 0.7 of the centre, since
            // its squared distance is below 0.5.
            var points = new SpiralShape { Revolutions = 2, Length = 10, Width = 6 }.Draw();
            Assert.Equal(100, points.Count);
            Assert.Equal(5, points[0].X, 5);
            Assert.True(points.Last().X * points.Last().X + points.Last().Y * points.Last().Y < 0.5);
        }

        [Fact]
        public void SineWaveIsHeightTallAndScaledToWidth()
        {
            var wave = new SineWaveShape { Width = 20, Height = 4, Cycles = 2 };
            var points = wave.Draw();
            // Two cycles give 101 points. Because the amplitude is half the Height, the peak Y
            // lies between 1.99 and 2.0.
            Assert.Equal(101, points.Count);
            Assert.InRange(points.Max(p => p.Y), 1.99, 2.0);
            // The X scale maps the drawn cycles onto the Width: 20 / (2π), which is about 3.1831.
            Assert.Equal(20 / (2 * Math.PI), wave.Scale.X, 6);
        }

        [Fact]
        public void ZigzagRaisesAnOddOrZeroSegmentCountAndEndsLevelWithItsStart()
        {
            var zigzag = new ZigZagShape { Width = 8, Height = 2, Segment = 3 };
            var points = zigzag.Draw();
            // A Segment of 3 is raised to 4, so the Width of 8 is split into steps of 2. That
            // gives X values of -4, -2, 0, 2 and 4, and the last point ends at the Y of the first.
            Assert.Equal(4, zigzag.Segment);
            Assert.Equal(new[] { -4.0, -2, 0, 2, 4 }, points.Select(p => p.X));
            Assert.Equal(points.First().Y, points.Last().Y);
            zigzag.Segment = 0;
            // With Segment set to 0, Draw returns three points.
            Assert.Equal(3, zigzag.Draw().Count);
        }

        [Fact]
        public void ConditionalGoToGroupJumpsByTheRegister()
        {
            var action = new GoToGroupAction { GoToGroupMethodType = GoToGroupMethodTypes.Conditional };
            var condition = (GoToGroupConditional)action.GoToGroupMethod;
            // The first register is compared against 5. A value of 7 passes and leads to group 3;
            // a value of 2 fails and leads to group 4.
            condition.Operand1 = 0;
            condition.Condition = GoToGroupConditions.GreaterThan;
            condition.Operand2 = 5;
            condition.PassGoTo = 3;
            condition.FailGoTo = 4;
            Registers("7");
            action.Execute();
            Assert.Equal(3, action.NextGroupId);
            Registers("2");
            action.Execute();
            Assert.Equal(4, action.NextGroupId);
        }

        [Fact]
        public void RegisterGoToGroupTakesTheRegisterAndGroupZeroForText()
        {
            // The default method takes the group number from the first register. "6" gives group
            // 6, and text that is not a number gives group 0.
            var action = new GoToGroupAction();
            Registers("6");
            action.Execute();
            Assert.Equal(6, action.NextGroupId);
            Registers("six");
            action.Execute();
            Assert.Equal(0, action.NextGroupId);
        }

        [Fact]
        public void GoToGroupAtJumpsByTheRegisterAndFailsOnText()
        {
            var action = new GoToGroupAtAction { GoTo = RegisterVariables.Variable_1 };
            Registers("6");
            // Unlike GoToGroupAction, this step reports text that is not a number by returning
            // false.
            Assert.True(action.Execute());
            Assert.Equal(6, action.NextGroupId);
            Registers("six");
            Assert.False(action.Execute());
        }

        [Fact]
        public void MathRegisterStepMultipliesTwoRegisters()
        {
            var action = new LoadRegisterAction { LoadRegisterUsingType = LoadRegisterFromTypes.Math };
            var math = (LoadRegisterFromMathFunction)action.LoadRegisterMethod;
            math.MathOperator = MathOperator.Multiplication;
            // With the step's default registers, the second and third registers (3 × 4) are
            // multiplied and 12 is written to the first. The first register starts empty.
            Registers("", "3", "4");
            Assert.True(action.Execute());
            Assert.Equal("12", MainForm.Variables[0].Value);
        }

        [Fact]
        public void MathRegisterStepFailsOnTextAndLeavesTheResult()
        {
            var action = new LoadRegisterAction { LoadRegisterUsingType = LoadRegisterFromTypes.Math };
            // "x" cannot be read as a number, so the step returns false and the first register
            // keeps "old".
            Registers("old", "3", "x");
            Assert.False(action.Execute());
            Assert.Equal("old", MainForm.Variables[0].Value);
        }

        [Fact]
        public void IncrementKeepsTheMinimumDigits()
        {
            var action = new LoadRegisterAction { LoadRegisterUsingType = LoadRegisterFromTypes.Increment };
            ((LoadRegisterByIncrement)action.LoadRegisterMethod).MinimumDigits = 3;
            // 7 + 1 = 8 is padded to three digits, giving "008".
            Registers("007");
            action.Execute();
            Assert.Equal("008", MainForm.Variables[0].Value);
        }

        [Fact]
        public void ConcatenateAppendsTheSourceAfterTheDestination()
        {
            // Source index 1 ("12") is appended after destination index 0 ("AB"), giving "AB12".
            var action = new ConcatenateRegisterAction { SourceRegisterRegVar = 1, DestinationRegisterRegVar = 0 };
            Registers("AB", "12");
            Assert.True(action.Execute());
            Assert.Equal("AB12", MainForm.Variables[0].Value);
        }

        [Fact]
        public void OffsetStepWritesTheWordToTheVariableItNames()
        {
            var action = new LoadRegisterAction { LoadRegisterUsingType = LoadRegisterFromTypes.Offset };
            uint sdh = 0;
            // Needs a connected controller. The sync-domain handle is written into sdh and given
            // to the step through ScanPack.
            ScanPackLib.spk_get_sync_domain(ScanPackLib.ControllerName, ref sdh);
            action.SetScanPack(new ScanPack { Sdh = sdh });
            Registers("old", "keep");
            Assert.True(action.Execute());
            Assert.NotEqual("old", MainForm.Variables[0].Value);
            // Only the first register changes; the second still holds "keep".
            Assert.Equal("keep", MainForm.Variables[1].Value);
        }

        [Fact]
        public void ScriptStepWritesTheRegistersItChanges()
        {
            var action = new LoadRegisterAction { LoadRegisterUsingType = LoadRegisterFromTypes.Script };
            var script = (LoadRegisterFromScript)action.LoadRegisterMethod;
            script.DataType = ScriptDataTypes.Float;
            // In float mode, 2.5 × 4 is written back as "10". The fourth register holds text that
            // is not a number, yet it stays untouched because the script does not assign it.
            script.Script = "Variable1.Value = Variable2.Value * Variable3.Value;";
            Registers("0", "2.5", "4", "text");
            Assert.True(action.Execute());
            Assert.Equal("10", MainForm.Variables[0].Value);
            Assert.Equal("text", MainForm.Variables[3].Value);
        }

        [Fact]
        public void XmlRegisterStepFailsForAMissingFile()
        {
            var action = new LoadRegisterAction { LoadRegisterUsingType = LoadRegisterFromTypes.FromXML };
            // The second and third registers hold "1" and a path under the temp folder named by a
            // new GUID, so no such file exists. The step fails and the first register keeps
            // "before".
            Registers("before", "1", Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml"));
            Assert.False(action.Execute());
            Assert.Equal("before", MainForm.Variables[0].Value);
        }

        [Fact]
        public void FindFocusStepStoresAFocusFoundWhileItIsAsked()
        {
            var action = new LoadRegisterAction { LoadRegisterUsingType = LoadRegisterFromTypes.FindFocus };
            // The search reports back before the request returns, as the main window's completion may.
            var completed = typeof(MainForm).GetField("findFocusCompletedEvent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            // The handler reads the private static completion delegate and calls it with (true, 2)
            // before returning. The focus result 2 is therefore delivered while Execute is still
            // waiting.
            GenericDelegate<devDept.Geometry.Point2D> search = p => ((GenericDelegate<bool, double>)completed.GetValue(null))(true, 2);
            LoadRegisterFromFindFocus.FindFocusEvent += search;
            try
            {
                Registers("old");
                // Execute runs on a pool thread and gets at most 5 seconds. If it has not finished
                // by then, AbortOperation frees the waiting step before the assertions run.
                var run = System.Threading.Tasks.Task.Run(() => action.Execute());
                bool ended = run.Wait(5000);
                if (!ended)
                    action.LoadRegisterMethod.AbortOperation();
                Assert.True(ended && run.Result);
                Assert.Equal("2", MainForm.Variables[0].Value);
            }
            finally
            {
                // FindFocusEvent is static, so the handler is removed even when an assertion
                // fails, keeping it out of other tests.
                LoadRegisterFromFindFocus.FindFocusEvent -= search;
            }
        }

        /// <summary>
        /// The dump file is opened before Execute so that the step's scanner commands are recorded
        /// into it. It is closed before its text is read and returned. Execute must succeed.
        /// </summary>
        private static string RunOnScanner(WeldAction action)
        {
            uint sdh = 0;
            ScanPackLib.spk_get_sync_domain(ScanPackLib.ControllerName, ref sdh);
            string dump = Path.GetTempFileName();
            ScanPackLib.spk_open_vector_dump_file(sdh, dump);
            action.SetScanPack(new ScanPack { Sdh = sdh });
            Assert.True(action.Execute());
            ScanPackLib.spk_close_vector_dump_file(sdh);
            return File.ReadAllText(dump);
        }

        [Fact]
        public void AbsoluteDelayWaitsOnlyTheRestAfterThePreviousShape()
        {
            var previous = new LineShape { ScanPackEndTime = 3.25 };
            var delay = new DelayAction { Delay = 5, Absoulute = true, PrevShape = previous };
            // The absolute delay counts from the previous shape's end time: 5 − 3.25 = 1.75 is all
            // that is left to wait.
            Assert.Contains("wait 1.75", RunOnScanner(delay));
        }

        [Fact]
        public void ParkStepDoesNotParkInADryRun()
        {
            // The dry-run flag is global, so it is switched off again in the finally block
            // whatever the outcome.
            Globals.SequenceData.LDDRecordingDryRunEnabled = true;
            try
            {
                Assert.DoesNotContain("park", RunOnScanner(new ParkAtAction { ParkAt = new devDept.Geometry.Point3D(1, 2, 3) }));
            }
            finally
            {
                Globals.SequenceData.LDDRecordingDryRunEnabled = false;
            }
        }

        [Fact]
        public void WaitForDoneWaitsForTheScanner()
        {
            // A default WaitAction writes "wait 0" to wait for the scanner to finish.
            Assert.Contains("wait 0", RunOnScanner(new WaitAction()));
        }
    }
}
