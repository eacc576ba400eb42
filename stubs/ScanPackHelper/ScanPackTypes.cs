// Stand-in for the scanner controller library's data types (return codes, transforms, points,
// parameter records). Only the members the program uses are here.
using System;

namespace ScanPackHelper
{
    /// <summary>Library return codes. OK (0) is success; other values are failures.</summary>
    public enum SPK_RC : uint
    {
        OK = 0,
        ERROR = 1,
        SPK_RC_SCANPACK_NOT_CONNECTED = 2,
        SPK_RC_INVALID_STAGE = 3,
        SPK_INVALID_POSITION = 4,
        SPK_ROBOT_TIMEOUT = 5,
        SPK_INVALID_INVIEW = 6,
        SPK_ROBOT_MISSING_TRAJ = 7,
        SPK_SOFTWARE_ABORT = 8,
        SPK_STOPPED_CALLER_REQUEST = 9,
        err_cant_parse_output_file = 10,
    }

    public enum CopyDirection : uint
    {
        /// <summary>From the PC to the controller.</summary>
        PUT = 0,
        /// <summary>From the controller to the PC.</summary>
        GET = 1,
    }

    public enum CONNECTION_STATUS : uint
    {
        LN_DISCONNECTED = 0,
        LN_CONNECTED = 1,
    }

    public enum UserUnits : uint
    {
        mm = 0,
        Micron = 1,
        Inches = 2,
        Meter = 3,
        Mils = 4,
        METRIC_CM = 5,
        IMPERIAL_FOOT = 6,
    }

    /// <summary>
    /// Affine transform: X, Y, Z are the images of the unit axes (columns) and D the translation,
    /// so a point p maps to Xx*p.x + Yx*p.y + Zx*p.z + Dx (and likewise for y, z).
    /// </summary>
    [Serializable]
    public struct Xform_3d_type
    {
        public float Xx, Xy, Xz;
        public float Yx, Yy, Yz;
        public float Zx, Zy, Zz;
        public float Dx, Dy, Dz;
    }

    [Serializable]
    public struct Point_3d_type
    {
        public float x, y, z;
    }

    [Serializable]
    public struct Linesegment_type
    {
        public Point_3d_type Start;
        public Point_3d_type End;
    }

    [Serializable]
    public class Point_3D
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }

        public Point_3D() { }

        public Point_3D(float x, float y, float z)
        {
            X = x; Y = y; Z = z;
        }
    }

    [Serializable]
    public class LineSegment
    {
        public Point_3D Start { get; set; } = new Point_3D();
        public Point_3D End { get; set; } = new Point_3D();
        public object Tag { get; set; }

        public LineSegment() { }

        public LineSegment(Point_3D start, Point_3D end)
        {
            Start = start; End = end;
        }

        public LineSegment(float x1, float y1, float z1, float x2, float y2, float z2)
            : this(new Point_3D(x1, y1, z1), new Point_3D(x2, y2, z2)) { }

        /// <summary>A copy running from End to Start.</summary>
        public LineSegment Reverse() => new LineSegment(End.X, End.Y, End.Z, Start.X, Start.Y, Start.Z) { Tag = Tag };

        public float Length
        {
            get
            {
                float dx = End.X - Start.X, dy = End.Y - Start.Y, dz = End.Z - Start.Z;
                return (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
            }
        }
    }

    public struct Pulse_laser_entry_type
    {
        public float Power;
        public float PowerAlt;
        public float Dwell;
        public float Width;
        public int Count;
    }

    public struct Vector_laser_entry_type
    {
        public float Power;
        public float PowerAlt;
        public float PWMWidth;
        public float PWMFrequency;
        public float Velocity;
    }

    public struct Vector_params_type
    {
        public float JumpSpeed;
        public float MarkSpeed;
        /// <summary>Velocity of the scan in mid-field, m/s.</summary>
        public float MidVelocity;
    }

    public struct Point_params_type
    {
        public float LinkRate;
        public float LinkSettleTc;
    }

    public struct SystemParams
    {
        public float timePeriod;
    }

    public struct Stage_status_type
    {
        public int Count;
        public uint Status;
    }

    public struct Wobble_params_type
    {
        public int Type;
        public float Amplitude;
        public float AmplitudeY;
        public float Frequency;
        public float LaserEdgeAdj;
        public float LaserForwardAdj;
        public float LaserOffsetAdj;
        public float TimeDelay;
        public float Offset;
    }

    public struct Laser_params_type
    {
        public float OutRiseTime;
        public float OutFallTime;
        public float OutRiseAltTime;
        public float OutFallAltTime;
    }

    public struct Head_Config_type
    {
        public uint FocusType;
        public uint Stages;
    }

    public struct Rotary_Config_type
    {
        /// <summary>1 = rotary axis on, 0 = off.</summary>
        public uint Enable;
        public float Radius;
        public float Width;
    }

    public struct HEAD_HW_INFO
    {
        public string SerialNumber;
        public string Model;
        /// <summary>Head type code (255 = 2D, 0 = 3D high power, ...) and status word.</summary>
        public uint Type;
        public uint Status;
    }

    public struct SCANNER_HW_INFO
    {
        public string SerialNumber;
        public string Model;
    }

    /// <summary>The working volume of the head: the full field and the in-view window.</summary>
    public struct SCANNER_SPACE
    {
        public Linesegment_type Canvas;
        public Linesegment_type InView;
    }

    public struct VersionInfo
    {
        public string description;
        public string version_number;
    }

    public struct VersionInfoBag
    {
        public VersionInfo[] v_info;
    }

    public struct LaserDescription
    {
        public string Model;
        public string SN;
        public float MaxPower;
        public float MinPower;
        public float MinRingPower;
        public float MaxRingPower;
        public float MaxFreq;
        public float MinFreq;
        public uint Control;
    }
}
