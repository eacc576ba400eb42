/*
 * Holds a function-to-role security configuration as a serializable object, alongside a fixed
 * static table that assigns each function to a category. The instance only wraps the dictionary it
 * is given; the category table is shared by all instances and is built once when the class is
 * first used.
 */
using System;
using System.Collections.Generic;
namespace DaltaNix.Security
{
    [Serializable]
    public class SecuritySettings
    {
        /// <summary>
        /// Assigned only by the constructor. The dictionary passed in is stored as is, and it is
        /// what gets serialized with the object.
        /// </summary>
        public Dictionary<Function, UserRole> Configuration { get; private set; }
        public SecuritySettings( Dictionary<Function, UserRole> config )
        {
            Configuration = config;
        }
        /// <summary>
        /// Static, so it is not part of an instance's serialized data. Functions absent from the
        /// table, such as None, Pause_Process, Resume_Process and Reset, have no category, and
        /// indexing them throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<Function, FunctionCategories> FunctionCategoryMap { get; private set; } = new Dictionary<Function, FunctionCategories>()
        {
            { Function.Abort_Process, FunctionCategories.Process },
            { Function.Stop_Process, FunctionCategories.Process },
            { Function.Start_Process, FunctionCategories.Process },
            { Function.Add_Job, FunctionCategories.Process },
            { Function.Delete_Job, FunctionCategories.Process },
            { Function.Edit_Job, FunctionCategories.Process },
            { Function.Open_Job, FunctionCategories.Process },
            { Function.Close_Job, FunctionCategories.Process },
            { Function.Software_Exit , FunctionCategories.Process },
            {Function.Allow_Projection_To_Multishape_STL, FunctionCategories.Process },
            { Function.Scanner_Initialize, FunctionCategories.Scanner },
            { Function.Update_Firmware, FunctionCategories.Scanner },
            {Function.Maintenance, FunctionCategories.Scanner },
            { Function.Reset_Scanner_Feedback,FunctionCategories.Scanner },
            { Function.Reset_Layout, FunctionCategories.UI },
            {Function.Robot_Calibration,FunctionCategories.Robots },
            {Function.Robot_Connect,FunctionCategories.Robots },
            {Function.Robot_Tracking,FunctionCategories.Robots },
            {Function.Simulated_Robot_Trajectory_Modify,FunctionCategories.Robots },
            {Function.Robot_Trajectory_Load,FunctionCategories.Robots },
            {Function.Edit_Settings,FunctionCategories.Settings },
            {Function.Edit_Security_Settings,FunctionCategories.Settings },
            {Function.Change_Processing_Parameters,FunctionCategories.Settings },
            {Function.Change_Point_And_Shoot_Defaults,FunctionCategories.Settings },
            {Function.Process_Options,FunctionCategories.Settings },
            {Function.Clear_Alarms,FunctionCategories.Alarms },
            {Function.Manage_Alarms,FunctionCategories.Alarms },
            {Function.Configure_Emulator,FunctionCategories.Emulator },
            {Function.Stop_Saved_Jobs,FunctionCategories.SavedJobs },
            {Function.Start_Saved_Jobs,FunctionCategories.SavedJobs },
            {Function.Pause_Saved_Jobs,FunctionCategories.SavedJobs },
            {Function.Manage_Saved_Jobs,FunctionCategories.SavedJobs },
            {Function.Lock_Unlock_Scanner,FunctionCategories.Scanner },
            {Function.Clear_Logs, FunctionCategories.UI }
        };
    }
}
