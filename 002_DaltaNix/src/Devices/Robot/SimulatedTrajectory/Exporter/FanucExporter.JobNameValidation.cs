using System.Linq;

namespace DaltaNix.Devices.Robot.SimulatedTrajectory.Exporter
{
    internal partial class FanucExporter
    {
        /* the program name is the file name: it may hold none of PROGRAM_NAME_INVALID_CHARACTERS
         * and no spaces; otherwise the operator is told and picks another name.
        */
        protected override bool ValidateJobName(string jobName)
        {
            if (!string.IsNullOrEmpty(jobName) && jobName.IndexOfAny(PROGRAM_NAME_INVALID_CHARACTERS) < 0 && !jobName.Any(char.IsWhiteSpace))
            {
                return true;
            }

            OperatorInputDialog.ShowOperatorInputDialog(System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, string.Format(Properties.Resources.InvalidValue, Properties.Resources.JobName));
            return false;
        }
    }
}
