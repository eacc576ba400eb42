/*
 * Decodes one binary status message from a Motoman controller into objects and renders it as
 * screen text or as a comma-separated file line. The message is a 12-byte header (length, time,
 * group count), then one fixed-layout block per reporting group, then six 16-bit IO values. Every
 * reader takes the same offset by ref, advances it by the bytes it consumes, and returns false as
 * soon as the next field would run past recvSize. The inverseByte flag passes down to the static
 * converters at the end, so one flag sets the byte order of every field in the message.
 */
using System;
using System.Linq;
using System.Text;

namespace DaltaNix.Devices.Robot.Motoman
{
    //sub-message class of MsgGroupData
    public class MsgCoord
    {
        /// <summary>
        /// 0 - x coordinate (mm)
        /// 1 - y
        /// 2 - z
        /// 3 - wx
        /// 4 - wy
        /// 5 - wz
        /// 6 - re
        /// </summary>
        private float[] coord_data;
        /// <summary>
        /// The getter returns the stored array itself, so a caller holding it sees values written
        /// by later GetCoordinates calls.
        /// </summary>
        public float[] coord
        {
            get { return coord_data; }
            set { coord_data = value; }
        }

        /// <summary>
        /// Seven floats of 4 bytes each, so a complete GetCoordinates call consumes 28 bytes.
        /// </summary>
        private int numCoord = 7;

        public MsgCoord()
        {
            coord = new float[numCoord];
        }

        /// <summary>
        /// read from bytes. return false - incomplete data.
        /// </summary>
        /// <param name="offset"></param>
        /// <param name="recvBytes"></param>
        /// <param name="recvSize"></param>
        /// <returns></returns>
        public bool GetCoordinates(ref int offset, byte[] recvBytes, int recvSize, bool inverseByte)
        {
            // Each value is checked against recvSize before it is read. Example: offset 40 and
            // recvSize 60 read values at 40, 44, 48, 52 and 56, then return false at offset 60.
            // The offset stays advanced and the five values already written are kept.
            for (int i = 0; i < numCoord; i++)
            {
                if ((offset + 4) <= recvSize)
                {
                    coord[i] = MotomanMessage.ByteArrayToFloat(recvBytes, offset, inverseByte);
                    offset += 4;
                }
                else
                    return false;
            }

            return true;
        }

        /// <summary>
        /// to screen
        /// </summary>
        /// <returns></returns>
        public string ToScreen()
        {
            // All seven values appear here, with positions to three decimals and the remaining
            // values to four.
            string output = String.Format("X={0:F3}, Y={1:F3}, Z={2:F3}, Rx={3:F4}, Ry={4:F4}, Rz={5:F4}, Re={6:F4}",
                                              coord[0], coord[1], coord[2], coord[3], coord[4], coord[5], coord[6]);

            return output;
        }

        /// <summary>
        /// to file
        /// </summary>
        /// <returns></returns>
        public string ToFile()
        {
            // The file form stops at index 5, so the seventh value (index 6) is left out and the
            // line has six columns.
            string output = String.Format("{0:F3},{1:F3},{2:F3},{3:F4},{4:F4},{5:F4}",
                                              coord[0], coord[1], coord[2], coord[3], coord[4], coord[5]);

            return output;
        }    
    }

    //sub-message class of MsgGroupData
    class MsgTorque
    {
        /// <summary>
        /// axes in all joints
        /// 0 - S: Joint_1
        /// 1 - L: Joint_2
        /// 2 - E: Joint_3
        /// 3 - U: Joint_4
        /// 4 - R: Joint_5
        /// 5 - B: Joint_6
        /// 6 - T: Joint_7
        /// </summary>
        private float[] axes;

        /// <summary>
        /// Seven axes of 4 bytes each, so a complete GetTorque call consumes 28 bytes, the same as
        /// a coordinate record.
        /// </summary>
        private int numAxes = 7;

        public MsgTorque()
        {
            axes = new float[numAxes];
        }

        /// <summary>
        /// read from bytes. return false - incomplete data.
        /// </summary>
        /// <param name="offset"></param>
        /// <param name="recvBytes"></param>
        /// <param name="recvSize"></param>
        /// <returns></returns>
        public bool GetTorque(ref int offset, byte[] recvBytes, int recvSize, bool inverseByte)
        {
            // Same bounds rule as GetCoordinates: the read stops with false at the first axis
            // whose 4 bytes would pass recvSize.
            for (int i = 0; i < numAxes; i++)
            {
                if ((offset + 4) <= recvSize)
                {
                    axes[i] = MotomanMessage.ByteArrayToFloat(recvBytes, offset, inverseByte);
                    offset += 4;
                }
                else
                    return false;
            }

            return true;
        }

        /// <summary>
        /// to screen
        /// </summary>
        /// <returns></returns>
        public string ToScreen()
        {
            string output = String.Format("S={0:F4}, L={1:F4}, E={2:F4}, U={3:F4}, R={4:F4}, B={5:F4}, T={6:F4}",
                                              axes[0], axes[1], axes[2], axes[3], axes[4], axes[5], axes[6]);

            return output;
            
        }

        /// <summary>
        /// to file
        /// </summary>
        /// <returns></returns>
        public string ToFile()
        {
            string output = String.Format("{0:F4},{1:F4},{2:F4},{3:F4},{4:F4},{5:F4}",
                                              axes[0], axes[1], axes[3], axes[4], axes[5], axes[6]);

            return output;
        }          
    }

    /// <summary>
    /// Holds one group's block of the message. GetGroupData fills its sub-records in wire order
    /// from a shared offset.
    /// </summary>
    public class MsgGroupData
    {
        /// <summary>
        /// the number of the group inside all groups: m_group[m_groupData] is his-self. -1, if none
        /// </summary>
        private int m_groupNo;

        /// <summary>
        /// Stays -1 until GetGroupData has read the id from a buffer, so GroupIDtoString returns an
        /// empty string before then.
        /// </summary>
        private int m_groupId;

        //sub-messages (contained)
        private MsgPulse m_cmdPulse;
        private MsgPulse m_fbPulse;
        public MsgCoord m_cmdXyz
        {
            get { return m_cmdXyz_data; }
            set { m_cmdXyz_data = value; }
        }
        private MsgCoord m_cmdXyz_data;
        public MsgCoord m_fbXyz
        {
            get { return m_fbXyz_data; }
            set { m_fbXyz_data = value; }
        }
        private MsgCoord m_fbXyz_data;
        private MsgAngle m_cmdAngle;
        private MsgAngle m_fbAngle;
        private MsgTorque m_motorTorquePercent;
        private MsgTorque m_motorTorqueNm;

        /// <summary>
        /// groupNo is the block's position in MotomanMessage.m_groups. The sub-records are all
        /// allocated here and overwritten in place on every read.
        /// </summary>
        public MsgGroupData(int groupNo)
        {
            m_groupNo = groupNo;
            m_groupId = -1;

            m_cmdPulse = new MsgPulse();
            m_fbPulse = new MsgPulse();

            m_cmdXyz = new MsgCoord();
            m_fbXyz = new MsgCoord();

            m_cmdAngle = new MsgAngle();
            m_fbAngle = new MsgAngle();

            m_motorTorquePercent = new MsgTorque();
            m_motorTorqueNm = new MsgTorque();


        }

        /// <summary>
        /// read GroupData from bytes. return false - incomplete data.
        /// </summary>
        /// <param name="offset"></param>
        /// <param name="recvBytes"></param>
        /// <param name="recvSize"></param>
        /// <returns></returns>
        public bool GetGroupData(ref int offset, byte[] recvBytes, int recvSize, bool inverseByte)
        {
            //group id
            if ((offset + 4) <= recvSize)
            {
                // The 4-byte group id comes first in the block and is checked against recvSize
                // like every other field.
                m_groupId = MotomanMessage.ByteArrayToInt(recvBytes, offset, inverseByte);
                offset += 4;
            }
            else
                return false;

            // The order of these reads must match the byte layout, because each one starts where
            // the previous one left the offset. On the first failure the method returns false with
            // earlier sub-records already overwritten.
            if (!m_cmdPulse.GetPulses(ref offset, recvBytes, recvSize, inverseByte))
                return false;
            if (!m_fbPulse.GetPulses(ref offset, recvBytes, recvSize, inverseByte))
                return false;
            if (!m_cmdXyz.GetCoordinates(ref offset, recvBytes, recvSize, inverseByte))
                return false;
            if (!m_fbXyz.GetCoordinates(ref offset, recvBytes, recvSize, inverseByte))
                return false;
            if (!m_cmdAngle.GetAngles(ref offset, recvBytes, recvSize, inverseByte))
                return false;
            if (!m_fbAngle.GetAngles(ref offset, recvBytes, recvSize, inverseByte))
                return false;
            if (!m_motorTorquePercent.GetTorque(ref offset, recvBytes, recvSize, inverseByte))
                return false;
            if (!m_motorTorqueNm.GetTorque(ref offset, recvBytes, recvSize, inverseByte))
                return false;

            return true;

        }

        /// <summary>
        /// group id as text
        /// </summary>
        /// <returns></returns>
        public string GroupIDtoString()
        {

            // Ids fall into three bands, 0–3, 8–11 and 16–19, each mapped to a two-character code.
            // For example, id 9 gives "B2". Any other id, including the initial -1, gives an empty
            // string.
            switch (m_groupId)
            {
                default: return "";
                case 0: return "R1";
                case 1: return "R2";
                case 2: return "R3";
                case 3: return "R4";
                case 8: return "B1";
                case 9: return "B2";
                case 10: return "B3";
                case 11: return "B4";
                case 16: return "S1";
                case 17: return "S2";
                case 18: return "S3";
                case 19: return "S4";
            }

        }

        /// <summary>
        /// to screen
        /// </summary>
        /// <returns></returns>
        public string ToScreen()
        {
            StringBuilder output = new StringBuilder();
            // The group number is shown counting from 1, so the group stored at index 0 prints as
            // "GroupNo: 1".
            output.AppendLine(String.Format("GroupNo: {0}  GroupId: {1}", m_groupNo + 1, GroupIDtoString()));
            output.AppendLine("Command(Pulse): " + m_cmdPulse.ToScreen());
            output.AppendLine("Feedback(Pulse):" + m_fbPulse.ToScreen());
            output.AppendLine("Command(Angle): " + m_cmdAngle.ToScreen());
            output.AppendLine("Feedback(Angle):" + m_fbAngle.ToScreen());
            output.AppendLine("Command(XYZ): " + m_cmdXyz.ToScreen());
            output.AppendLine("Feedback(XYZ):" + m_fbXyz.ToScreen());
            output.AppendLine("Toruqe(Percent):" + m_motorTorquePercent.ToScreen());
            output.AppendLine("Toruqe(Nm):" + m_motorTorqueNm.ToScreen());

            return output.ToString();
        }

        /// <summary>
        /// to csv file (without time)
        /// </summary>
        /// <returns></returns>
        public string ToFile()
        {
            StringBuilder output = new StringBuilder();
            // Every part starts with ", ", so this text follows the time column that
            // MotomanMessage.ToFile writes first.
            output.Append(", " + m_cmdXyz.ToFile() +
                          ", " + m_fbXyz.ToFile() +
                          ", " + m_cmdAngle.ToFile() +
                          ", " + m_fbAngle.ToFile() +
                          ", " + m_motorTorquePercent.ToFile() +
                          ", " + m_motorTorqueNm.ToFile());
            return output.ToString();
        }

        
    }

    
    //message receiving from robot at last
    public class MotomanMessage
    {
        /// <summary>
        /// message size in bytes
        /// </summary>
        public const int MSG_SIZE = 356;
        /// <summary>
        /// maximum groups on this controller
        /// </summary>
        private int m_maxGroup;
        /// <summary>
        /// length of message in bytes
        /// </summary>
        private int m_length;
        /// <summary>
        /// number of groups reporting data in the message
        /// </summary>
        public int m_numGroup
        {
            get { return m_numGroup_data; }
            set { m_numGroup_data = value; }
        }
        private int m_numGroup_data;
        /// <summary>
        /// time of this message
        /// </summary>
        public int m_time
        {
            get { return m_time_data; }
            set { m_time_data = value; }
        }
        private int m_time_data;
        /// <summary>
        /// data for each group in the message
        /// </summary>
        public MsgGroupData[] m_groups
        {
            get { return m_groups_data; }
            set { m_groups_data = value; }
        }
        private MsgGroupData[] m_groups_data;
        /// <summary>
        /// IO values in 16-bit unsigned integer
        /// </summary>
        public ushort[] m_ioValues
        {
            get { return m_ioValues_data; }
            set { m_ioValues_data = value; }
        }
        private ushort[] m_ioValues_data;


        /// <summary>
        /// constructor (to build up memeber variables) 
        /// </summary>
        /// <param name="maxGroup"></param>
        public MotomanMessage(int maxGroup)
        {
            // One MsgGroupData is made for every possible group up front. GetMessage reuses these
            // instances, so each message overwrites the previous values.
            m_maxGroup = maxGroup;

            m_groups = new MsgGroupData[maxGroup];
            for (int i = 0; i < maxGroup; i++)
                m_groups[i] = new MsgGroupData(i);

            // Six IO slots matching the six 2-byte values (12 bytes) read at the end of
            // GetMessage; they start at zero until a message is read.
            m_ioValues = new ushort[6];
            for (int i = 0; i < 6; i++)
                m_ioValues[i] = 0;
        }

        /// <summary>
        /// read values from bytes. return false - incomplete.
        /// </summary>
        /// <param name="m_offset"></param>
        /// <param name="recvBytes"></param>
        /// <param name="recvSize"></param>
        /// <returns></returns>
        public bool GetMessage(ref int m_offset, byte[] recvBytes, int recvSize, bool inverseByte = false)
        {
            //read header
            if (recvSize >= 12)
            {
                // Header fields are read at fixed positions 0, 4 and 8. m_offset is then set to 12
                // whatever value the caller passed in, so parsing always starts from the buffer's
                // beginning.
                m_length = MotomanMessage.ByteArrayToInt(recvBytes, 0, inverseByte);
                m_time = MotomanMessage.ByteArrayToInt(recvBytes, 4, inverseByte);
                m_numGroup = MotomanMessage.ByteArrayToInt(recvBytes, 8, inverseByte);
                m_offset = 12;
            }
            else
            {
                // With fewer than 12 bytes nothing is read and m_offset keeps the caller's value.
                return false;
            }

            // The reported count is capped at the number of allocated groups, so m_groups is never
            // indexed past its end. Example: a message claiming 4 groups with maxGroup 2 reads
            // only 2 blocks. A zero or negative count reads none.
            m_numGroup = Math.Min(m_numGroup, m_maxGroup);
            for (int i = 0; i < m_numGroup; i++)
            {
                if (!m_groups[i].GetGroupData(ref m_offset, recvBytes, recvSize, inverseByte))
                    return false;

            }

            //read io values
            for (int i = 0; i < 6; i++)
            {
                // Each IO value needs 2 bytes. A buffer that ends partway through leaves the
                // earlier IO values updated and returns false.
                if ((m_offset + 2) > recvSize)
                    return false;
                m_ioValues[i] = MotomanMessage.ByteArrayToUInt16(recvBytes, m_offset, inverseByte);
                m_offset += 2;
            }

            return true;
        }

        /// <summary>
        /// to screen
        /// </summary>
        /// <returns></returns>
        public string ToScreen()
        {
            StringBuilder output = new StringBuilder();

            // m_time is an int, so the F3 format adds three zero decimals: 1500 prints as
            // "1500.000".
            output.AppendLine(String.Format("Time: {0:F3} ms.", m_time));

            for (int i = 0; i < m_numGroup; i++)
            {
                output.AppendLine(m_groups[i].ToScreen());
            }


            // Each IO value is preceded by ", ", including the first one, and no line break is
            // added after the last group.
            foreach (UInt16 ioValue in m_ioValues)
            {
                output.Append(", " + ioValue);
            }


            return output.ToString();
        }

        /// <summary>
        /// to csv file 
        /// </summary>
        /// <returns></returns>
        public string ToFile()
        {
            StringBuilder output = new StringBuilder();

            // Column order is time, then each group's columns from MsgGroupData.ToFile, then the
            // six IO values. Only the first m_numGroup groups are written.
            output.Append(string.Format("{0:F3}", m_time));
            for (int i = 0; i < m_numGroup; i++)
            {
                output.Append(m_groups[i].ToFile());
            }
            foreach (UInt16 ioValue in m_ioValues)
            {
                output.Append(", " + ioValue);
            }

            return output.ToString();
        }

        /// <summary>
        /// array of bytes to float
        /// </summary>
        /// <param name="value"></param>
        /// <param name="startIndex"></param>
        /// <returns></returns>
        public static float ByteArrayToFloat(byte[] value, int startIndex, bool inverseByte)
        {
            // Without inversion the bytes are read in the machine's own byte order. With inversion
            // the 4 bytes are first reversed into a temporary array. Example: bytes 3F 80 00 00
            // with inverseByte true become 00 00 80 3F, which is 1.0f on a little-endian machine.
            if (!inverseByte)
            {
                return BitConverter.ToSingle(value, startIndex);
            }
            else
            {
                byte[] bytes = new byte[4];
                for (int i = 0; i < 4; i++)
                {
                    bytes[3 - i] = value[startIndex + i];
                }
                return BitConverter.ToSingle(bytes, 0);
            }
        }

        /// <summary>
        /// array of bytes to int
        /// </summary>
        /// <param name="value"></param>
        /// <param name="startIndex"></param>
        /// <returns></returns>
        public static int ByteArrayToInt(byte[] value, int startIndex, bool inverseByte)
        {
            // Same reversal as ByteArrayToFloat, applied to a 32-bit integer. Example: 00 00 00 0C
            // with inverseByte true reads as 12 on a little-endian machine.
            if (!inverseByte)
            {
                return BitConverter.ToInt32(value, startIndex);
            }
            else
            {
                byte[] bytes = new byte[4];
                for (int i = 0; i < 4; i++)
                {
                    bytes[3 - i] = value[startIndex + i];
                }
                return BitConverter.ToInt32(bytes, 0);
            }
        }

        /// <summary>
        /// Two-byte version of the same rule, used for the IO values.
        /// </summary>
        public static UInt16 ByteArrayToUInt16(byte[] value, int startIndex, bool inverseByte)
        {
            if (!inverseByte)
            {
                return BitConverter.ToUInt16(value, startIndex);
            }
            else
            {
                byte[] bytes = new byte[2];
                for (int i = 0; i < 2; i++)
                {
                    // Swaps the two bytes, so bytes 01 02 are read as if they arrived as 02 01.
                    bytes[1 - i] = value[startIndex + i];
                }
                return BitConverter.ToUInt16(bytes, 0);

            }
        }
    }

}
