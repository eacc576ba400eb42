using System;
using System.IO;
using WeldingJobStore;
using Xunit;

namespace DaltaNix.Tests
{
    public class JobStoreTests
    {
        [Fact]
        public void JobWrittenToAFileReadsBackWithTheSameData()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wjb");
            var store = new JobStore();
            Assert.True(store.CreateNewJob("Job1"));
            store.SetJobNote("note");
            store.SetOtfTrajectoryOffset(2.5);
            store.SetScannerGraphicColor(System.Drawing.Color.Red);
            bool ok = false;
            Guid g1 = store.AddNewGroup("G1", "STATIC", new byte[] { 1 }, ref ok);
            Guid g2 = store.AddNewGroup("G2", "STATIC", new byte[] { 2 }, ref ok);
            Guid weld = store.AddNewWeld("Circle1", g1, "Circle", new byte[] { 9, 8, 7 }, ref ok);
            store.InsertGroupAbove(g2, g1);
            store.SerializeWeldingJobStore(file);

            var read = new JobStore();
            try
            {
                Assert.True(read.DeserializeWeldingJobStore(file));
            }
            finally
            {
                File.Delete(file);
            }
            Assert.Equal(store.GetJobId(), read.GetJobId());
            Assert.Equal("note", read.GetJobNote());
            Assert.Equal(2.5, read.GetOtfTrajectoryOffset());
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), read.GetScannerGraphicColor().ToArgb());
            Assert.Equal(new[] { "G2", "G1" }, read.GetGroupNames(read.GetJobId()));
            Assert.Equal(new byte[] { 2 }, read.GetGroupData(g2.ToString()));
            byte[] data = null;
            string type = null;
            read.GetWeldObjectAndType(weld, ref data, ref type);
            Assert.Equal(new byte[] { 9, 8, 7 }, data);
            Assert.Equal("Circle", type);
            Assert.Equal(1, read.GetWeldFigureCount(g1, "Circle"));
            Assert.Null(read.GetLoopGroupActions());
        }
    }
}
