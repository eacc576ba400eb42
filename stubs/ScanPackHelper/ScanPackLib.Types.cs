// Stand-in for the scanner controller library: the records and enums declared inside ScanPackLib.
using System;

namespace ScanPackHelper
{
    public static partial class ScanPackLib
    {
        public struct SyncDomainInformation
        {
            public string m_Name;
            public string m_LaserIpaddress;
            public string m_LaserFileIpaddress;
            public string m_LaserPathHome;
            public string m_LaserPathConfiguration;
        }

        public struct SyncDomainName
        {
            public string name;
            public uint ConnectionStatus;
        }

        public struct SyncDomainNamesBag
        {
            public SyncDomainName[] sdn;
        }

        public struct ScannerFile
        {
            public string name;
            public uint size;
        }

        public struct ScannerFileBag
        {
            public ScannerFile[] scanner_file;
        }

        public struct MessageBag
        {
            public string Message;
        }

        public struct Monitor_Error_Info
        {
            public string errorString;
        }

        /// <summary>Output queue (FIFO) and event state of the controller.</summary>
        public struct Bridge_status_t
        {
            public uint OutByteCount;
            public uint OutFrameCount;
            public uint OutObjectCount;
            public uint OutJobCount;
            public uint FrameID;
            public uint ObjectID;
            public uint JobID;
            public uint EventStatus;
            public uint WaitEventStatus;
            public uint Warning;
        }

        [Flags]
        public enum Headstatus_t : uint
        {
            CONNECTED = 0x001,
            COMM = 0x002,
            TRAY_CONNECTED = 0x004,
            BEAM_PATH = 0x008,
            THERMAL_SW = 0x010,
            INTERLOCK = 0x020,
            SERVO_X_DETECTED = 0x040,
            SERVO_Y_DETECTED = 0x080,
            PAP_DETECTED = 0x100,
        }

        public struct Laser_Status_Record
        {
            public uint Status;
            public uint EventStatus;
            public float Power;
            public string Message;
        }

        public struct Laser_Table_Entry
        {
            public float Velocity;
            public float Frequency;
            public float Power;
            public float PulseWidth;
        }

        public struct Laser_Table_Entry_Bag
        {
            public Laser_Table_Entry[] laser_table_entries;
        }

        public struct Weld_Config_Data
        {
            public float WeldVelocity;
            public float WeldLaserPower;
            public float WeldLaserPowerAlt;
            public float WeldPulseWidth;
            public float WeldPulseFreq;
            public float KeyHoleTime;
        }

        public struct Weld_Point_Config_Data
        {
            public float WeldTime;
            public float WeldLaserPower;
            public float WeldLaserPowerAlt;
            public float WeldPulseWidth;
            public float WeldPulseFreq;
        }

        public struct Scan_Vectors_Config_Data
        {
            public float VelocityInitial;
            public float VelocityMaximum;
            public float Acceleration;
            public float LinkRate;
            public float LinkSettle;
            public float LaserOnAdjust;
            public float LaserOffAdjust;
        }

        public struct Scan_Points_Config_Data
        {
            public float Velocity;
            public float LinkRate;
            public float LinkSettleTc;
            public float LaserOnAdj;
            public float LaserPower;
            public float PulseFreq;
            public float PulseWidth;
            public int PulseCount;
        }

        public struct Marker_Config
        {
            public float Energy;
            public float Pitch;
            public float RelSpeed;
            public float Frequency;
        }

        public struct Coordination_params_type
        {
            public uint Mode;
            public uint Flags;
            public uint WaitInvert;
            public uint WaitEdge;
        }

        public enum LASER_SELECT : uint
        {
            LASER_ALL_OFF = 0,
            LASER_1 = 1,
            GUIDE_LASER = 2,
            FOCUS_LASER = 3,
        }

        public enum COORDINATI0N_MODE : uint
        {
            _2D = 0,
            Track_Move = 1,
            Drive_Pause = 2,
        }

        public enum WAIT_EVENT_TYPES : uint
        {
            WAIT_ON_IDLE = 1,
            WAIT_ON_GROUP_LOADED = 2,
            Wait_For_Event_Timeout = 4,
        }
    }
}
