using System;

namespace DaltaNix.Security
{
    /// <summary>
    /// The guarded functions of the program. DaltaNixSecurity maps each to the lowest user role that may use it,
    /// and the security configuration file stores that map by these names.
    /// </summary>
    [Serializable]
    public enum Function
    {
        None = 0,
        Start_Process,
        Stop_Process,
        Abort_Process,
        Pause_Process,
        Resume_Process,
        Reset,
        Add_Job,
        Delete_Job,
        Edit_Job,
        Open_Job,
        Close_Job,
        Software_Exit,
        Allow_Projection_To_Multishape_STL,
        Scanner_Initialize,
        Update_Firmware,
        Maintenance,
        Reset_Scanner_Feedback,
        Lock_Unlock_Scanner,
        Reset_Layout,
        Clear_Logs,
        Robot_Calibration,
        Robot_Connect,
        Robot_Tracking,
        Robot_Trajectory_Load,
        Simulated_Robot_Trajectory_Modify,
        Edit_Settings,
        Edit_Security_Settings,
        Change_Processing_Parameters,
        Change_Point_And_Shoot_Defaults,
        Process_Options,
        Clear_Alarms,
        Manage_Alarms,
        Configure_Emulator,
        Start_Saved_Jobs,
        Stop_Saved_Jobs,
        Pause_Saved_Jobs,
        Manage_Saved_Jobs
    }
}
