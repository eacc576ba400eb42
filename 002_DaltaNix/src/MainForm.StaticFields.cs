/*
 * Holds static state shared by the main form: robot menu item keys grouped into string lists, log
 * line limits, a resource timer that ticks every 1000 milliseconds, and a descriptor pairing a
 * tree node with a scene entity. The one method hands the live camera start to the camera window.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using devDept.Eyeshot.Entities;

using FirmwareUpdateUtilities.Interfaces;

using SCEmuConfig.Interfaces;

namespace DaltaNix
{
    public partial class MainForm : System.Windows.Forms.Form, ILoggingWindow, IScanControllers, ILoggingWindowsConfigurationSet, IEmulatorConfigurationLogger, IScannerMaintenance
    {
        private static readonly List<object> ROBOT_MENU_POINT_AND_SHOOT_ENABLED_ITEMS = new List<object>() { "robot menu", "simulated trajectory dropdown", "simulated trajectory edit", "head view" };

        /// <summary>
        /// Copies the point-and-shoot list into a separate List, so adding to one doesn't change
        /// the other; static fields initialize in text order, so the source is already filled here.
        /// </summary>
        private static readonly List<object> ROBOT_MENU_ON_THE_FLY_ALWAYS_ENABLED_ITEMS = new List<object>(ROBOT_MENU_POINT_AND_SHOOT_ENABLED_ITEMS);

        private static readonly List<object> ROBOT_MENU_ON_THE_FLY_CONTROLLER_CONNECTED_ENABLED_ITEMS = new List<object>() { "load trajectory" };

        private static readonly List<object> ROBOT_MENU_ON_THE_FLY_ROBOT_TYPE_SELECTED_ENABLED_ITEMS = new List<object>() { "get trajectory", "connect", "disconnect", "simulated trajectory save to robot file" };

        private static readonly List<object> ROBOT_MENU_ON_THE_FLY_ROBOT_AND_CONTROLLER_SETUP_ENABLED_ITEMS = new List<object>() { "robot tracking", "robot calibration" };

        // max number of lines, before trimming
        public static int LOG_MAX_LINES = 10000;

        // when max lines is reached, trim to trim_lines size
        public static int LOG_TRIM_LINES = 500;

        /// <summary>
        /// Text is read once in the constructor, so renaming the tree node later doesn't change
        /// NodeText.
        /// </summary>
        public class NodeDesc
        {
            public TreeNode Node { get; private set; }
            public string NodeText { get; private set; }
            public Entity NodeEntity { get; private set; }

            public NodeDesc(TreeNode node, Entity entity)
            {
                Node = node;
                // A null node or null text gives an empty string, so NodeText is never null.
                NodeText = !string.IsNullOrEmpty(node?.Text) ? node.Text : string.Empty;
                NodeEntity = entity;
            }
        }

        // The amount of milliseconds between each resource check
        private static System.Timers.Timer resourceTimer = new System.Timers.Timer(1000.0);

        private void StartLiveCamera()
        {
            cameraWindow.StartLiveCamera();
        }
    }
}
