/*
 * Turns the name of a PLCType member into a new PLC device object, using one shared factory that
 * GetInstance creates on its first call. Only the Siemens and AllenBradley members produce an
 * object, and the params array is ignored.
 */
using System;
using DaltaNix.Devices.PLC;

namespace DaltaNix.Factories
{
    /// <summary>
    /// PLC factory to create the different types of PLC instances
    /// </summary>
    public class PLCFactory : BaseFactory<PLCType>
    {
        #region Private Fields

        private static PLCFactory m_Obj;

        #endregion Private Fields

        #region Constructors

        private PLCFactory() { }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Get Instance of the front end factory class
        /// </summary>
        public static PLCFactory GetInstance()
        {
            if (m_Obj == null)
            {
                m_Obj = new PLCFactory();
            }
            return m_Obj;
        }

        public override object Construct(string szType, params object[] param)
        {
            PLCType type = (PLCType)Enum.Parse(typeof(PLCType), szType);
            object plc = null;

            switch (type)
            {
                case PLCType.Siemens:
                    plc = new SiemensPLC();
                    break;

                case PLCType.AllenBradley:
                    plc = new AllenBradleyPLC();
                    break;

                default:
                    // Any PLCType member not listed above ends here with a plain Exception that
                    // carries no message.
                    throw new Exception();
            }
            return plc;
        }

        #endregion Methods
    }
}
