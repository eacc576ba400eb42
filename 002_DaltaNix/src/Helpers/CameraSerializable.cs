using System;
using devDept.Eyeshot;
using devDept.Graphics;
using devDept.Geometry;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// The view of a viewport camera in a form the job file and the configuration can store.
    /// </summary>
    [Serializable]
    public class CameraSerializable
    {
        public double TargetX { get; set; }
        public double TargetY { get; set; }
        public double TargetZ { get; set; }
        public double Distance { get; set; }
        public projectionType ProjectionMode { get; set; }

        public CameraSerializable()
        {
            Reset();
        }

        public CameraSerializable(Camera camera)
        {
            TargetX = camera.Target.X;
            TargetY = camera.Target.Y;
            TargetZ = camera.Target.Z;
            Distance = camera.Distance;
            ProjectionMode = camera.ProjectionMode;
        }

        /// <summary>
        /// Back to the view a new camera has.
        /// </summary>
        public void Reset()
        {
            Camera camera = new Camera();
            TargetX = camera.Target.X;
            TargetY = camera.Target.Y;
            TargetZ = camera.Target.Z;
            Distance = camera.Distance;
            ProjectionMode = camera.ProjectionMode;
        }

        public Camera GetCamera()
        {
            return new Camera { Target = new Point3D(TargetX, TargetY, TargetZ), Distance = Distance, ProjectionMode = ProjectionMode };
        }
    }
}
