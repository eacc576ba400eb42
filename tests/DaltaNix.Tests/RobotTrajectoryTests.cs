/*
 * Tests recorded trajectories read from CSV through RobotCSVReader, their culture and blank-line
 * handling, and pruning by Analyze_Trajectory. They also test interpolation of a simulated
 * trajectory and the FANUC program text built from it. The reader takes its calibration from a
 * static scan pack, so every read first installs one holding identity transforms. CSV rows are
 * time, X, Y, Z, RX, RY, RZ and flags, with '#' lines skipped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DaltaNix.Devices.Robot;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.DataClasses;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Backend.Interpolation;
using DaltaNix.Devices.Robot.SimulatedTrajectory.Exporter;
using DaltaNix.Factories;
using DaltaNix.Helpers.DataClasses;
using DaltaNix.Trajectories;
using Xunit;

namespace DaltaNix.Tests
{
    /// <summary>A recorded robot trajectory read from CSV, analysed, and a simulated one interpolated and exported.</summary>
    public class RobotTrajectoryTests
    {
        static string WriteCsv(string text)
        {
            // Each call creates its own temp file, which the caller deletes.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, text);
            return file;
        }

        /// <summary>The reader's scan pack, holding an identity robot calibration saved as the calibration wizard saves it.</summary>
        static ScanPack CalibratedScanPack()
        {
            var scanPack = new ScanPack();
            scanPack.SaveXformToFile(DaltaNix.Helpers.KinematicsHelper.IDENTITY_XFORM, "RobotTransformR2WS.xml", "RobotTransformR2WS");
            scanPack.SaveXformToFile(DaltaNix.Helpers.KinematicsHelper.IDENTITY_XFORM, "RobotTransformTCP2WR.xml", "RobotTransformTCP2WR");
            return scanPack;
        }

        static List<RobotTrajectoryEntry> ReadCsv(string text)
        {
            // The scan pack is set on the static reader before every read, so no test depends on
            // what an earlier test left there.
            RobotCSVReader.SetScanPack(CalibratedScanPack());
            string file = WriteCsv(text);
            // finally deletes the temp file even when ReadCSV throws, as in the rejected-number
            // test.
            try { return RobotCSVReader.ReadCSV(file, RobotType.FANUC_KAREL); }
            finally { File.Delete(file); }
        }

        [Fact]
        public void RecordedTrajectory_LoadsTheRobotCsvAsTimedPoses()
        {
            RobotCSVReader.SetScanPack(CalibratedScanPack());
            string file = WriteCsv("#recorded\n0,10,20,30,0,0,90,1\n0.5,11,20,30,0,0,90,3\n");
            var recorded = new RecordedTrajectory();
            recorded.LoadTrajectory(file, RobotType.FANUC_KAREL);
            File.Delete(file);

            // Only the file name is kept, not the path.
            Assert.Equal(Path.GetFileName(file), recorded.TrajectoryFileName);
            Assert.Equal(2, recorded.Trajectory.Count);
            RobotTrajectoryEntry second = recorded.Trajectory[1];
            Assert.Equal(0.5, second.Time);
            Assert.Equal(3u, second.Flags);
            Assert.Equal(11, second.CurrentPose.X, 4);
            Assert.Equal(30, second.CurrentPose.Z, 4);
            Assert.Equal(90, second.CurrentPose.RZ, 4);
        }

        [Fact]
        public void RobotCsv_WithATextNumber_IsRejected()
        {
            // "abc" in the X column fails the number parse, and the FormatException reaches the
            // caller unchanged.
            Assert.Throws<FormatException>(() => ReadCsv("#recorded\n0,abc,0,0,0,0,0,0\n"));
        }

        [Fact]
        public void RobotCsv_UnderAGermanUiCulture_ReadsDotDecimals()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Under de-DE a culture-dependent parse would treat '.' as a group separator; the
            // expected 0.5 and 12.5 show the reader parses with a fixed dot decimal.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                List<RobotTrajectoryEntry> entries = ReadCsv("#recorded\n0.5,12.5,20,30,0,0,90,1\n");

                Assert.Equal(0.5, entries[0].Time);
                Assert.Equal(12.5, entries[0].CurrentPose.X, 4);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void RobotCsv_WithABlankLine_LoadsTheOtherRows()
        {
            // The empty line between the rows is skipped rather than failing the read.
            var entries = ReadCsv("#recorded\n0,10,20,30,0,0,90,1\n\n0.5,11,20,30,0,0,90,3\n");

            Assert.Equal(new[] { 0, 0.5 }, entries.Select(e => e.Time));
        }

        [Fact]
        public void AnalyzeTrajectory_DropsASampleWithoutTimeStep()
        {
            // The third row repeats time 0.1, a zero step; showing the form removes it from this
            // same list, leaving 0, 0.1 and 0.2.
            var entries = ReadCsv("#recorded\n0,0,0,0,0,0,0,0\n0.1,1,0,0,0,0,0,0\n0.1,2,0,0,0,0,0,0\n0.2,3,0,0,0,0,0,0\n");
            using (var analysis = new Analyze_Trajectory { TrajectoryEntries = entries })
            {
                analysis.Show();
                analysis.Close();
            }

            Assert.Equal(new[] { 0, 0.1, 0.2 }, entries.Select(e => e.Time));
        }

        [Fact]
        public void SimulatedTrajectory_IsInterpolatedEvery4msAtTheTargetSpeed()
        {
            var points = new SimulatedRobotTrajectoryList(new List<SimulatedRobotTrajectoryEntry>
            {
                new SimulatedRobotTrajectoryEntry("P_01", new PoseObj(0, 0, 0), 100),
                new SimulatedRobotTrajectoryEntry("P_02", new PoseObj(10, 0, 0), 50),
            });

            // Worked timing: 10 mm at the second point's 50 mm/s takes 0.2 s, and steps of 0.004 s
            // give 0.2 mm per step; the first point's 100 does not set this segment's speed.
            // programmed holds the path indices of the input points, here the first and the last.
            List<RobotTrajectoryEntry> path = InterpolationHelper.Interpolate(points, out List<int> programmed);

            Assert.Equal(new[] { 0, path.Count - 1 }, programmed);
            Assert.Equal(0.2, path.Last().Time, 6);
            Assert.Equal(10, path.Last().CurrentPose.X, 6);
            Assert.Equal(0.004, path[1].Time, 6);
            Assert.Equal(0.2, path[1].CurrentPose.X, 6);
        }

        class FanucProgram : FanucExporter
        {
            /// <summary>
            /// Exposes BuildProgram, which the exporter keeps non-public, so the program text can
            /// be checked without writing a file.
            /// </summary>
            public string Build(SimulatedRobotTrajectoryList trajectory, RobotExportInformation info, string name) => BuildProgram(trajectory, info, name);
        }

        [Fact]
        public void FanucExporter_WritesAMotionLinePerPointWithTheStartOutputAroundThem()
        {
            Assert.IsType<FanucExporter>(RobotExporterFactory.Construct(typeof(FanucRobot)));
            var trajectory = new SimulatedRobotTrajectoryList(new List<SimulatedRobotTrajectoryEntry>
            {
                new SimulatedRobotTrajectoryEntry("P_01", new PoseObj(0, 0, 0), 100),
                new SimulatedRobotTrajectoryEntry("P_02", new PoseObj(10, 0, 0), 50),
                new SimulatedRobotTrajectoryEntry("P_03", new PoseObj(10, 10, 0), 25.5),
            });
            // Approximation becomes CNT50 on each motion line, StartDigitalOutput is the DO index
            // switched on at the first point and off at the last, and ToolFrame gives UTOOL_NUM.
            var info = new RobotExportInformation { Approximation = "50", StartDigitalOutput = "11", ToolFrame = "1", UserFrame = "2" };

            string program = new FanucProgram().Build(trajectory, info, "job1");

            // The program name is uppercased. The motion lines are numbered from 9 and
            // right-aligned to four characters, and 25.5 mm/sec keeps its decimal.
            Assert.StartsWith("/PROG  JOB1", program);
            Assert.Contains("   9:L P[1] 100mm/sec CNT50 DO[11]=ON ;", program);
            Assert.Contains("  10:L P[2] 50mm/sec CNT50 ;", program);
            Assert.Contains("  11:L P[3] 25.5mm/sec CNT50 DO[11]=OFF ;", program);
            Assert.Contains("UTOOL_NUM=1", program);
            Assert.EndsWith("/END" + Environment.NewLine, program);
        }
    }
}
