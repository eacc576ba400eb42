using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using DaltaNix.Helpers;

namespace DaltaNix
{
    static class Program
    {
        /// <summary>
        /// DaltaNix.exe [-job name] [-scanner name|bypassconnect] [-autostart] [-mode Welding|Cleaning|Marking]
        ///              [-port n] [-actionsport n] [-selfdestruct]
        /// The job is opened from the jobs folder (and welded with -autostart), the scanner is connected,
        /// -mode replaces the default operation for this session, the ports replace the command and actions
        /// ports, and -selfdestruct lets a remote client end the program. The first running instance is the
        /// primary one.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string jobName = "", scannerName = "";
            bool autoStart = false, updateOperationMode = false, allowSelfDestruct = false;
            OperationType operationMode = OperationType.NotSet;
            int port = -1, actionsPort = -1;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i].ToLowerInvariant())
                {
                    case "-job": jobName = args[++i]; break;
                    case "-scanner": scannerName = args[++i]; break;
                    case "-autostart": autoStart = true; break;
                    case "-mode": operationMode = (OperationType)Enum.Parse(typeof(OperationType), args[++i], true); updateOperationMode = true; break;
                    case "-port": port = int.Parse(args[++i]); break;
                    case "-actionsport": actionsPort = int.Parse(args[++i]); break;
                    case "-selfdestruct": allowSelfDestruct = true; break;
                    default: throw new ArgumentException("Unknown argument: " + args[i]);
                }
            }
            bool primaryInstance = Process.GetProcessesByName(Assembly.GetExecutingAssembly().GetName().Name).Length <= 1;

            Application.EnableVisualStyles();
            Splasher.Show();
            var mainForm = new MainForm(jobName, scannerName, autoStart, updateOperationMode, operationMode, primaryInstance, port, actionsPort, allowSelfDestruct);
            // Shown, not handed to Application.Run: Mono does not pass Enabled on to the window of the form that
            // Application.Run runs, so the window that access control disabled before sign-in stayed disabled.
            mainForm.FormClosed += (sender, e) => Application.ExitThread();
            mainForm.Show();
            Application.Run();
        }
    }
}
