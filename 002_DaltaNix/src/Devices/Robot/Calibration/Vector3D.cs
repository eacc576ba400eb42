/*
 * A mutable three-component float vector for the calibration classes. Normalize, Negate, Cross,
 * subtraction and MakeOrthogonal all return new instances and leave the receiver unchanged. Equals
 * treats vectors as equal when every component is within 0.005, which the calibration checks use
 * for duplicate and handedness tests. CreateXform packs three axis vectors into an Xform_3d_type
 * with zero translation.
 */
using devDept.Geometry;
using System;
using ScanPackHelper;

namespace DaltaNix.Devices.Robot.Calibration
{
    class Vector3D
    {
        /// <summary>
        /// Absolute per-component tolerance: (1,0,0) equals (1.004,0,0) but not (1.006,0,0).
        /// </summary>
        private static readonly float precision = 0.005f;

        public float x;
        public float y;
        public float z;

        public Vector3D(float x_, float y_, float z_)
        {
            x = x_;
            y = y_;
            z = z_;
        }

        public Vector3D()
        {
            x = 0.0f;
            y = 0.0f;
            z = 0.0f;
        }

        public Vector3D(Vector3D input)
        {
            x = input.x;
            y = input.y;
            z = input.z;
        }

        public Vector3D(Point3D point)
        {
            x = (float)point.X;
            y = (float)point.Y;
            z = (float)point.Z;
        }

        /// <summary>
        /// A zero-length vector gives NaN components, since float 0/0 is NaN.
        /// </summary>
        public Vector3D Normalize()
        {
            Vector3D unitVector = new Vector3D();
            float distance = GetDistance();
            unitVector.x = x / distance;
            unitVector.y = y / distance;
            unitVector.z = z / distance;
            return unitVector;
        }

        public Vector3D Negate()
        {
            Vector3D vector = new Vector3D();
            vector.x = -1 * x;
            vector.y = -1 * y;
            vector.z = -1 * z;
            return vector;
        }

        private float GetDistance()
        {
            return (float)Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2) + Math.Pow(z, 2));
        }

        /// <summary>
        /// Inputs are normalized first, so the result's length is the sine of the angle between
        /// them. Example: (2,0,0) and (0,3,0) give (0,0,1).
        /// </summary>
        public static Vector3D Cross(Vector3D alpha, Vector3D beta)
        {
            alpha = alpha.Normalize();
            beta = beta.Normalize();
            float cx = alpha.y * beta.z - alpha.z * beta.y;
            float cy = alpha.z * beta.x - alpha.x * beta.z;
            float cz = alpha.x * beta.y - alpha.y * beta.x;
            return new Vector3D(cx, cy, cz);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(Object obj)
        {
            // Null or non-Vector3D arguments return false.
            if (obj is Vector3D && Math.Abs(x - ((Vector3D)obj).x) <= precision && Math.Abs(y - ((Vector3D)obj).y) <= precision && Math.Abs(z - ((Vector3D)obj).z) <= precision)
            {
                return true;
            }
            return false;
        }

        public static Vector3D operator -(Vector3D first, Vector3D second)
        {
            Vector3D result = new Vector3D();
            result.x = first.x - second.x;
            result.y = first.y - second.y;
            result.z = first.z - second.z;
            return result;
        }

        /// <summary>
        /// x's components fill Xx, Yx and Zx; y's fill Xy, Yy and Zy; z's fill Xz, Yz and Zz.
        /// </summary>
        public static Xform_3d_type CreateXform(Vector3D x, Vector3D y, Vector3D z)
        {
            Xform_3d_type result = new Xform_3d_type();
            result.Dx = 0.0f;
            result.Dy = 0.0f;
            result.Dz = 0.0f;
            result.Xx = x.x;
            result.Yx = x.y;
            result.Zx = x.z;
            result.Xy = y.x;
            result.Yy = y.y;
            result.Zy = y.z;
            result.Xz = z.x;
            result.Yz = z.y;
            result.Zz = z.z;
            return result;
        }

        /// <summary>
        /// Snaps to the signed principal axis of the largest absolute component. Example:
        /// (0.2,-0.9,0.1) gives (0,-1,0). When neither x nor y is strictly largest, the z branch is
        /// taken: (0.7,0.7,0) gives (0,0,-1) because z is not positive.
        /// </summary>
        public Vector3D MakeOrthogonal()
        {
            Vector3D absolute = new Vector3D(this);
            absolute.x = Math.Abs(absolute.x);
            absolute.y = Math.Abs(absolute.y);
            absolute.z = Math.Abs(absolute.z);
            // Normalizing keeps the ordering of components; signs come from the original x, y and
            // z because the copy holds absolute values.
            absolute = absolute.Normalize();
            if (absolute.x > absolute.y && absolute.x > absolute.z)
            {
                if (x > 0)
                {
                    absolute.x = 1;
                }
                else
                {
                    absolute.x = -1;
                }
                absolute.y = 0;
                absolute.z = 0;
            }
            else if (absolute.y > absolute.x && absolute.y > absolute.z)
            {
                absolute.x = 0;
                if (y > 0)
                {
                    absolute.y = 1;
                }
                else
                {
                    absolute.y = -1;
                }
                absolute.z = 0;
            }
            else
            {
                absolute.x = 0;
                absolute.y = 0;
                if (z > 0)
                {
                    absolute.z = 1;
                }
                else
                {
                    absolute.z = -1;
                }
            }
            return absolute;
        }
    }
}
