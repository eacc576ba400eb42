/*
 * Builds an EgmRobot feedback packet by hand with the protobuf coded writer and checks that the
 * generated EgmRobot builder decodes it. Each nested message is first serialized to bytes and then
 * embedded as a length-delimited field of its parent, so the packet is assembled from the
 * innermost vectors outward. Fields the assertions never read, such as the header, the joints and
 * a trailing boolean, must be skipped by the decoder without disturbing the fields that are
 * checked.
 */
using System.IO;
using Google.Protobuf;
using Xunit;

namespace DaltaNix.Tests
{
    public class EgmMessageTests
    {
        /// <summary>An EgmRobot feedback as the controller sends it: header, joints, pose, clock.</summary>
        internal static byte[] EgmRobotPacket(ulong sec, ulong usec, double x, double y, double z, double ex, double ey, double ez)
        {
            // Runs a write callback against a fresh stream. Flush comes before ToArray, since the
            // coded stream buffers its output and ToArray would otherwise miss bytes.
            byte[] Message(System.Action<CodedOutputStream> write)
            {
                var buffer = new MemoryStream();
                var output = new CodedOutputStream(buffer);
                write(output);
                output.Flush();
                return buffer.ToArray();
            }
            // Writes three doubles as fields 1 to 3, each tagged Fixed64 because a protobuf double
            // always occupies eight fixed bytes.
            byte[] Xyz(double a, double b, double c) => Message(o =>
            {
                o.WriteTag(1, WireFormat.WireType.Fixed64); o.WriteDouble(a);
                o.WriteTag(2, WireFormat.WireType.Fixed64); o.WriteDouble(b);
                o.WriteTag(3, WireFormat.WireType.Fixed64); o.WriteDouble(c);
            });
            // Field 1 holds the position and field 3 the Euler angles, matching how the test reads
            // them back through Cartesian.Pos and Cartesian.Euler.
            byte[] pose = Message(o =>
            {
                o.WriteTag(1, WireFormat.WireType.LengthDelimited); o.WriteBytes(ByteString.CopyFrom(Xyz(x, y, z)));
                o.WriteTag(3, WireFormat.WireType.LengthDelimited); o.WriteBytes(ByteString.CopyFrom(Xyz(ex, ey, ez)));
            });
            byte[] clock = Message(o =>
            {
                o.WriteTag(1, WireFormat.WireType.Varint); o.WriteUInt64(sec);
                o.WriteTag(2, WireFormat.WireType.Varint); o.WriteUInt64(usec);
            });
            byte[] joints = Message(o => { o.WriteTag(1, WireFormat.WireType.Fixed64); o.WriteDouble(12.5); });
            // The joints go in field 1, the pose in field 2 (read back as Cartesian) and the clock
            // in field 4 (read back as Time).
            byte[] feedBack = Message(o =>
            {
                o.WriteTag(1, WireFormat.WireType.LengthDelimited); o.WriteBytes(ByteString.CopyFrom(joints));
                o.WriteTag(2, WireFormat.WireType.LengthDelimited); o.WriteBytes(ByteString.CopyFrom(pose));
                o.WriteTag(4, WireFormat.WireType.LengthDelimited); o.WriteBytes(ByteString.CopyFrom(clock));
            });
            // The header and the final boolean field 6 are never asserted; they only have to be
            // parsed past.
            byte[] header = Message(o => { o.WriteTag(1, WireFormat.WireType.Varint); o.WriteUInt32(7); });
            return Message(o =>
            {
                o.WriteTag(1, WireFormat.WireType.LengthDelimited); o.WriteBytes(ByteString.CopyFrom(header));
                o.WriteTag(2, WireFormat.WireType.LengthDelimited); o.WriteBytes(ByteString.CopyFrom(feedBack));
                o.WriteTag(6, WireFormat.WireType.Varint); o.WriteBool(true);
            });
        }

        [Fact]
        public void EgmRobot_DecodesPositionEulerAndClock_SkippingOtherFields()
        {
            byte[] packet = EgmRobotPacket(102, 345678, 1.5, -2.25, 800, 10, -20, 179.5);

            abb.egm.EgmRobot robot = abb.egm.EgmRobot.CreateBuilder().MergeFrom(packet).Build();

            Assert.True(robot.HasFeedBack);
            Assert.True(robot.FeedBack.HasTime && robot.FeedBack.Time.HasSec && robot.FeedBack.Time.HasUsec);
            Assert.Equal(102UL, robot.FeedBack.Time.Sec);
            Assert.Equal(345678UL, robot.FeedBack.Time.Usec);
            var pos = robot.FeedBack.Cartesian.Pos;
            var euler = robot.FeedBack.Cartesian.Euler;
            Assert.Equal(new[] { 1.5, -2.25, 800 }, new[] { pos.X, pos.Y, pos.Z });
            Assert.Equal(new[] { 10.0, -20, 179.5 }, new[] { euler.X, euler.Y, euler.Z });
        }

        [Fact]
        public void EgmRobot_WithoutFeedBack_ReportsEveryPartMissing()
        {
            // An empty buffer merges nothing. The test expects FeedBack and its nested parts to
            // still be readable as default instances, with every Has flag false and no exception
            // thrown.
            abb.egm.EgmRobot robot = abb.egm.EgmRobot.CreateBuilder().MergeFrom(new byte[0]).Build();

            Assert.False(robot.HasFeedBack);
            Assert.False(robot.FeedBack.Cartesian.HasPos);
            Assert.False(robot.FeedBack.Cartesian.Pos.HasX);
        }
    }
}
