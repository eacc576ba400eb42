/*
 * Holds a six-value pose struct and the factory that turns a RobotType member name into a new
 * robot controller object. GetInstance returns one shared factory created on its first call.
 * Construct creates the matching class for the FANUC, Motoman, KUKA, FANUC KAREL or ABB members
 * and throws for any other member. The params array is not used.
 */
using System;
using DaltaNix.Devices.Robot;
using DaltaNix.Devices.Robot.KUKA;
using DaltaNix.Devices.Robot.FANUC_KAREL;
using DaltaNix.Devices.Robot.ABBRobot;

namespace DaltaNix.Factories
{
    /// <summary>
    /// Three translation values followed by three rotation values, kept as public fields and marked
    /// serializable so formatters can write it.
    /// </summary>
    [Serializable()]
    public struct RobotPose
    {
        public double X;
        public double Y;
        public double Z;
        public double RX;
        public double RY;
        public double RZ;


        public override string ToString()
        {
            // Puts each field on its own line, e.g. "X = 1\nY = 2 ... RZ = 0", with numbers
            // formatted by the current culture.
            return String.Format("X = {0}\nY = {1}\nZ = {2}\nRX = {3}\nRY = {4}\nRZ = {5}", X, Y, Z, RX, RY, RZ);

        }
    }
    /// <summary>
    /// Robot factory to create the different types of Robot instances
    /// </summary>
    public class RobotFactory : BaseFactory<RobotType>
    {
        #region Private Fields

        private static RobotFactory m_Obj;

        #endregion Private Fields

        #region Constructors

        private RobotFactory() { }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Get Instance of the front end factory class
        /// </summary>
        public static RobotFactory GetInstance()
        {
            if (m_Obj == null)
            {
                m_Obj = new RobotFactory();
            }
            return m_Obj;
        }

        public override object Construct(string szType, params object[] param)
        {
            // Throws for names outside RobotType, case-sensitively, before any robot is created.
            RobotType type = (RobotType)Enum.Parse(typeof(RobotType), szType);
            object robot = null;

            switch (type)
            {
                case RobotType.FANUC:
                    robot = new FanucRobot();
                    break;
                case RobotType.Yasakawa_Motoman:
                    robot = new MotomanRobot();
                    break;
                case RobotType.KUKA:
                    robot = new KUKARobot();
                    break;
                case RobotType.FANUC_KAREL:
                    robot = new FanucKarelRobot();
                    break;
                case RobotType.ABB:
                    robot = new ABBRobot();
                    break;
                default:
                    throw new Exception();
            }
            return robot;
        }

        #endregion Methods
    }
}
