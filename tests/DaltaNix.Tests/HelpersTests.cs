/*
 * Tests for the shared helper methods: serial-number patterns, signal-monitor bit checks, image
 * metadata and grey conversion, per-object read-only properties, welding data conversion, xform
 * multiplication and the cyclic log listener. Several tests touch global state, such as
 * MainForm.Variables, or write under the temp folder and delete what they create.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using DaltaNix.Helpers;
using ScanPackHelper;
using Xunit;

namespace DaltaNix.Tests
{
    public class SerializerTests
    {
        [Fact]
        public void Pattern_TakesTheRegisterValueAndCountsItUpKeepingItsDigits()
        {
            // Patterns read their registers from the static MainForm.Variables, so the test
            // replaces it with a single register named SN.
            MainForm.Variables = new[] { new BindableString { Index = 0, Name = "SN", Value = "0099" } };
            // With increment on, {SN} is filled with the current 0099 and the register then
            // becomes 0100, keeping its four digits. {Other} matches no register and stays as
            // written.
            Assert.Equal("A-0099-{Other}", HelperMethods.PasreSerializer("A-{SN}-{Other}", increment: true));
            Assert.Equal("0100", MainForm.Variables[0].Value);
            // With increment off, the current value 0100 is used and the register is left
            // unchanged.
            Assert.Equal("A-0100", HelperMethods.PasreSerializer("A-{SN}", increment: false));
            Assert.Equal("0100", MainForm.Variables[0].Value);
        }
    }

    public class SignalMonitorPortCBitsTests
    {
        private static DaltaNixConfig.SignalMonitorConfig Monitor(string ports, params uint[] bits) =>
            new DaltaNixConfig.SignalMonitorConfig { Ports = ports.ToList(), Bits = bits.ToList() };

        [Fact]
        public void InvalidBits_ArePortCEntriesTheBoardDoesNotBringOut()
        {
            // Ports hold one letter per entry and pair by position with the bits, giving C0, C5,
            // S5 and C1.
            var monitor = Monitor("CCSC", 0, 5, 5, 1);
            // For the Motion board only entry 1 (port C, bit 5) is reported; the S entry with the
            // same bit is not. With the flag set to false, nothing is reported.
            Assert.Equal(new[] { 1 }, HelperMethods.GetBoardInvalidSignalMonitorPortCBits(monitor, true, InterfaceBoards.Motion));
            Assert.Empty(HelperMethods.GetBoardInvalidSignalMonitorPortCBits(monitor, false, InterfaceBoards.Motion));
        }

        [Fact]
        public void HeartbeatConflict_OnlyWhileTheHeartbeatIsOn()
        {
            var monitor = Monitor("CSC", 3, 3, 4);
            // Entry 0 (port C, bit 3) is the only conflict with the enabled heartbeat. The S entry
            // with the same bit and the C entry with bit 4 are not reported, and turning the
            // heartbeat off empties the list.
            Assert.Equal(new[] { 0 }, HelperMethods.GetHeartbeatSignalMonitorConflicts(new HeartbeatConfigInformation(true, 1000, 3), monitor, true));
            Assert.Empty(HelperMethods.GetHeartbeatSignalMonitorConflicts(new HeartbeatConfigInformation(false, 1000, 3), monitor, true));
        }

        [Fact]
        public void DefaultBits_SkipTheHeartbeatBitAndRepeatOnSmallBoards()
        {
            // Four ExtendedIO bits come out as 0, 1, 3 and 16, leaving out 2. Two bits for the 24
            // V board come out as 1 and 1.
            Assert.Equal(new uint[] { 0, 1, 3, 16 }, HelperMethods.GetDefaultGpoBits(InterfaceBoards.ExtendedIO, 4));
            Assert.Equal(new uint[] { 1, 1 }, HelperMethods.GetDefaultGpoBits(InterfaceBoards._24V, 2));
        }
    }

    public class ImageHelperMethodsTests
    {
        [Fact]
        public void Metadata_IsReadBackOnlyUnderItsKey()
        {
            string path = Path.Combine(Path.GetTempPath(), "hfound2_" + Guid.NewGuid().ToString("N"));
            using (Bitmap bitmap = new Bitmap(4, 3))
                HelperMethods.SaveImageWithMetadata(bitmap, path, "VisionDetails", new byte[] { 1, 2, 3 }, ImageFormats.png);
            try
            {
                Assert.Equal(new byte[] { 1, 2, 3 }, HelperMethods.LoadMetadataFromImage(path + ".png", "VisionDetails"));
                Assert.Null(HelperMethods.LoadMetadataFromImage(path + ".png", "Other"));
                using (Bitmap read = new Bitmap(path + ".png"))
                    Assert.Equal(4, read.Width);
            }
            finally
            {
                File.Delete(path + ".png");
            }
        }

        [Fact]
        public void BitmapToByteArray_GivesOneGreyBytePerPixel()
        {
            using (Bitmap bitmap = new Bitmap(2, 2))
            {
                bitmap.SetPixel(1, 0, Color.Red);
                byte[] grey = HelperMethods.BitmapToByteArray(bitmap);
                Assert.Equal(4, grey.Length);
                // A 2×2 bitmap gives four bytes in row order, so pixel (1, 0) lands at index 1.
                Assert.Equal(76, grey[1]);
            }
        }
    }

    public class ReadOnlyPropertyTests
    {
        private class Item
        {
            public double Height { get; set; }
        }

        [Fact]
        public void SetReadOnly_ChangesOnlyThatObject()
        {
            Item first = new Item(), second = new Item();
            // The change is made through TypeDescriptor for this one instance, so a second Item of
            // the same class still reports Height as writable.
            HelperMethods.SetReadOnly(first, "Height", true);
            Assert.True(TypeDescriptor.GetProperties(first)["Height"].IsReadOnly);
            Assert.False(TypeDescriptor.GetProperties(second)["Height"].IsReadOnly);
            HelperMethods.SetReadOnly(first, "Height", false);
            Assert.False(TypeDescriptor.GetProperties(first)["Height"].IsReadOnly);
        }
    }

    public class WeldingDataScannerDataTests
    {
        [Fact]
        public void FromWeld_Config_Data_TakesOverAndNamesTheChangedValues()
        {
            WeldingData data = new WeldingData();
            data.Vectors.Vectors.WeldLaserPower = 100;
            data.Vectors.Vectors.RingPower = 10;
            ScanPackLib.Weld_Config_Data validated = data.ToWeld_Config_Data();
            validated.WeldLaserPower = 80;
            validated.WeldLaserPowerAlt = 5;

            // Only WeldLaserPower is listed as adjusted. The change to WeldLaserPowerAlt is not
            // reported with enableAMBLaser false, and RingPower keeps its value of 10.
            List<string> adjusted = data.FromWeld_Config_Data(validated, enableAMBLaser: false);

            Assert.Single(adjusted);
            Assert.Contains("WeldLaserPower", adjusted[0]);
            Assert.Equal(80, data.Vectors.Vectors.WeldLaserPower);
            Assert.Equal(10, data.Vectors.Vectors.RingPower);
        }

        [Fact]
        public void Reflow_FollowsThePathUpToItsLengthAtTheReflowHeight()
        {
            var path = new List<LineSegment> { new LineSegment(0, 0, 0, 3, 0, 0), new LineSegment(3, 0, 0, 3, 4, 0), new LineSegment(3, 4, 0, 0, 4, 0) };
            // The segments are 3, 4 and 3 long. A reflow length of 5 takes the first segment whole
            // and 2 units of the second, so it ends at (3, 2), with every segment at Z = 2.
            List<LineSegment> reflow = WeldingData.GetReflowLineSegments(path, 5, 2);
            Assert.Equal(2, reflow.Count);
            Assert.Equal(2f, reflow[1].End.Y, 4);
            Assert.All(reflow, s => Assert.Equal(2f, s.Start.Z));
        }
    }

    public class MathHelperTests
    {
        [Fact]
        public void MultiplyXform_AppliesTheLastTransformFirst()
        {
            Xform_3d_type translate = new Xform_3d_type(), scale = new Xform_3d_type();
            ScanPackLib.spk_gen_translate_xform(1, 0, 0, ref translate);
            ScanPackLib.spk_gen_scale_xform(2, 2, 2, ref scale);
            // The scale is applied before the translation: a point p becomes 2p + (1, 0, 0), so Xx
            // is 2 and Dx stays 1 rather than 2.
            Xform_3d_type product = MathHelper.MultiplyXform(translate, scale);
            Assert.Equal(2f, product.Xx);
            Assert.Equal(1f, product.Dx);
        }
    }

    public class CyclicLogTraceListenerTests
    {
        [Fact]
        public void NewFile_StartsWithTheColumnHeader()
        {
            string folder = Path.Combine(Path.GetTempPath(), "hfound2_log_" + Guid.NewGuid().ToString("N"));
            var listener = new DaltaNix.Helpers.Log.CyclicLogTraceListener("folderName=" + folder);
            // The header callback is attached before the first WriteLine, so the new file begins
            // with it.
            listener.ColumnHeaderFunc += () => "Time, Event";
            listener.WriteLine("first");
            // Close releases the file so that ReadAllLines can open it; the folder is expected to
            // hold exactly one file.
            listener.Close();
            string[] lines = File.ReadAllLines(Directory.GetFiles(folder).Single());
            Directory.Delete(folder, true);
            Assert.Equal(new[] { "Time, Event", "first" }, lines);
        }
    }
}
