/*
 * Turns the name of a CameraType member into a new camera device object. GetInstance hands out one
 * shared factory, created on its first call and reused afterwards, and Construct parses the name
 * and switches on the resulting value to pick the camera class. Unlike the PLC, robot and weld
 * action factories, a None or unlisted value gives null instead of an exception.
 */
using System;
using DaltaNix.Devices.Camera;

namespace DaltaNix.Factories
{
    /// <summary>
    /// Camera factory to create the different types of Camera instances
    /// </summary>
    public class CameraFactory : BaseFactory<CameraType>
    {
        #region Private Fields

        private static CameraFactory m_Obj;

        #endregion Private Fields

        #region Constructors

        private CameraFactory() { }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Get Instance of the front end factory class
        /// </summary>
        public static CameraFactory GetInstance()
        {
            if (m_Obj == null)
            {
                m_Obj = new CameraFactory();
            }
            return m_Obj;
        }

        public override object Construct(string szType, params object[] param)
        {
            // Enum.Parse is case-sensitive here and throws for a name that is not a CameraType
            // member, so a bad string never reaches the switch.
            CameraType type = (CameraType)Enum.Parse(typeof(CameraType), szType);
            object cam = null;

            switch (type)
            {
                case CameraType.BelriTro:
                    cam = new BelriTro();
                    break;
                case CameraType.SenTech_GigE:
                    cam = new SenTechGigE();
                    break;
                case CameraType.Lucid_Vision:
                    // Only this camera reads the params array, so calling Construct for it with no
                    // extra arguments throws IndexOutOfRangeException.
                    cam = new LucidVisionCamera(param[0]);
                    break;
                case CameraType.IDS_Imaging:
                    cam = new IDSImagingCamera();
                    break;
                case CameraType.StaticImage:
                    cam = new StaticImageCamera();
                    break;
                case CameraType.None:
                default:
                    cam = null;
                    break;
            }
            return cam;
        }

        #endregion Methods
    }
}
