using System;
using System.ComponentModel;
 
namespace DaltaNix.Security
{
    /// <summary>
    /// Identifies the privilege level a user must have to access a specific feature.
    /// </summary>
    [Serializable]
    public enum UserRole
    {
        /// <summary>
        /// This value is not intended for public consumption.
        /// </summary>
        [Browsable(false)]
        None = 0,
        /// <summary>
        /// The operator has the ability to move robot home, 
        /// start/stop pre-made scans, and close/open the casement door.
        /// </summary>
        Operator = 1,
        /// <summary>
        /// The technician has the ability to move the robot, open tabs, and switch profiles.
        /// This can also cycle the RGI. Everything below this has already been given. 
        /// </summary>
        Technician = 2,
        /// <summary>
        /// The supervisor has the ability to start/stop scanning. They are not allowed to modify parameters.
        /// This protects things such as the key seat setting and the input history.
        /// </summary>
        Supervisor = 3,
        /// <summary>
        /// The ability to scan, as well as modify parameters is given to the engineer. 
        /// They can also perform calibrations and one-look.
        /// </summary>
        Engineer = 4
    }
}
