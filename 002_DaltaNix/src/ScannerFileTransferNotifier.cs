using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DaltaNix
{
    /// <summary>
    /// Tells the operator which files of a stored-job transfer are not on the scan controller.
    /// </summary>
    public static class ScannerFileTransferNotifier
    {
        public static void NotifyFilesNotPresentOnController(List<string> filesNotOnController)
        {
            if (filesNotOnController == null || filesNotOnController.Count == 0)
                return;

            OperatorInputDialog.ShowOperatorInputDialog(false, MessageBoxButtons.OK, MessageBoxIcon.Error,
                Properties.Resources.FileNotFound + ":" + Environment.NewLine + string.Join(Environment.NewLine, filesNotOnController));
        }
    }
}
