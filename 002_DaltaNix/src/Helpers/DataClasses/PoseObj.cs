/*
 * Holds a six-part pose as doubles: position X, Y, Z and the angles RX, RY, RZ. An indexer
 * addresses the parts 0 to 5, so the default constructor and the + operator can loop over them
 * using SIZE. The pose converts to RobotPose by copying its values, and to WeldShapePose by
 * passing that copy to KinematicsHelper. Constructors chain from the default zeroing constructor,
 * and each later step overwrites more parts.
 */
using System;
using DaltaNix.Factories;
using DaltaNix.Shapes;

namespace DaltaNix.Helpers.DataClasses
{
    [Serializable]
    public class PoseObj
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double RX { get; set; }
        public double RY { get; set; }
        public double RZ { get; set; }
        public const int SIZE = 6;
        /// <summary>
        /// Index order is 0=X, 1=Y, 2=Z, 3=RX, 4=RY, 5=RZ. Any other index, including a negative
        /// one, throws ArgumentOutOfRangeException on get and on set.
        /// </summary>
        public double this[int index]
        {
            get {
                switch (index) {
                case 0:
                    return X;
                case 1:
                    return Y;
                case 2:
                    return Z;
                case 3:
                    return RX;
                case 4:
                    return RY;
                case 5:
                    return RZ;
                default:
                    throw new ArgumentOutOfRangeException();
                }
            }
            set {
                switch (index) {
                case 0:
                    X = value;
                    break;
                case 1:
                    Y = value;
                    break;
                case 2:
                    Z = value;
                    break;
                case 3:
                    RX = value;
                    break;
                case 4:
                    RY = value;
                    break;
                case 5:
                    RZ = value;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
                }
            }
        }
        /// <summary>
        /// Each read builds a new RobotPose, so changing the returned object leaves this pose
        /// unchanged.
        /// </summary>
        public RobotPose RobotPoseType {
            get { return new RobotPose() { X = X, Y = Y, Z = Z, RX = RX, RY = RY, RZ = RZ }; }
        }
        /// <summary>
        /// Each read first builds a new RobotPose through RobotPoseType and then converts that
        /// copy.
        /// </summary>
        public WeldShapePose WeldShapePoseType {
            get { return KinematicsHelper.ConvertPoseType(RobotPoseType); }
        }
        public PoseObj()
        {
            for (int i = 0; i < SIZE; i++) this[i] = 0;
        }
        public PoseObj(double x, double y, double z)
            : this()
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }
        public PoseObj(double x, double y, double z, double rx, double ry, double rz)
            : this(x, y, z)
        {
            RX = rx;
            RY = ry;
            RZ = rz;
        }
        public PoseObj(RobotPose pose)
            : this(pose.X, pose.Y, pose.Z, pose.RX, pose.RY, pose.RZ)
        {
        }
        /// <summary>
        /// Center supplies X, Y, Z and Rotation supplies RX, RY, RZ.
        /// </summary>
        public PoseObj(WeldShapePose pose) : this(pose.Center.X, pose.Center.Y, pose.Center.Z, pose.Rotation.X, pose.Rotation.Y, pose.Rotation.Z)
        {
        }
        /// <summary>
        /// Copies through a new RobotPose, so the new object and the source share no state.
        /// </summary>
        public PoseObj(PoseObj pose) : this(pose.RobotPoseType)
        {
        }
        public override string ToString()
        {
            return $"(({X},{Y},{Z}),({RX},{RY},{RZ}))";
        }
        /// <summary>
        /// Adds part by part, angles included, and returns a new object without changing either
        /// operand. For example, (1,2,3,0,0,90) + (1,0,0,0,0,10) gives (2,2,3,0,0,100).
        /// </summary>
        public static PoseObj operator +(PoseObj a, PoseObj b) {
            var ret = new PoseObj();
            for (var i = 0; i < PoseObj.SIZE; i++) ret[i] = a[i] + b[i];
            return ret;
         }
    }
}
