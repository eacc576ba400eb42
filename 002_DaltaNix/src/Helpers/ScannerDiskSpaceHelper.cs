using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ScanPackHelper;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// Measures files that are to go to the scan controller and the free space the controller has for
    /// them, so an upload that would not fit can be stopped before anything on the controller is changed.
    /// </summary>
    internal static class ScannerDiskSpaceHelper
    {
        /// <summary>Result of the whole check.</summary>
        internal enum AvailableDiskSpaceCheckReturnEnum
        {
            EnoughDiskSpace,
            NotEnoughDiskSpace,
            ScanPackError,
            Fail
        }

        /// <summary>Result of one step of the check.</summary>
        internal enum AvailableDiskSpaceInternalProcessReturnEnum
        {
            Pass,
            Fail,
            ScanPackError
        }

        private const double BYTES_PER_MEGABYTE = 1024.0 * 1024.0;

        internal static SPK_RC GetAvailableDiskSpaceOfScanner(ScanPack scanPack, out long availableBytes, out long totalBytes)
        {
            ulong available = 0;
            ulong total = 0;
            SPK_RC rc = (SPK_RC)ScanPackLib.spk_get_disk_space(scanPack.Sdh, ref available, ref total);
            availableBytes = (long)available;
            totalBytes = (long)total;
            return rc;
        }

        internal static double BytesToMegaBytes(long bytes)
        {
            return bytes / BYTES_PER_MEGABYTE;
        }

        /// <summary>Sum of the sizes of the local files; names that are empty or do not exist count 0.</summary>
        internal static long MeasureAllFiles(List<string> filePaths)
        {
            return filePaths.Where(f => !string.IsNullOrEmpty(f) && File.Exists(f)).Sum(f => new FileInfo(f).Length);
        }

        /// <summary>
        /// Copies the named controller files, each into its own temporary folder; the local paths are
        /// returned in localLocations (see DeleteAllDirectories).
        /// </summary>
        internal static AvailableDiskSpaceInternalProcessReturnEnum CopyControllerFilesLocally(List<string> controllerFileNames, ScanPack scanPack, out List<string> localLocations, out SPK_RC spkRc)
        {
            spkRc = SPK_RC.OK;
            localLocations = new List<string>();
            foreach (string fileName in controllerFileNames)
            {
                spkRc = scanPack.CopyFileFromScanner(fileName, out string localFilePath);
                if (spkRc != SPK_RC.OK)
                {
                    DeleteAllDirectories(localLocations);
                    localLocations.Clear();
                    return AvailableDiskSpaceInternalProcessReturnEnum.ScanPackError;
                }

                localLocations.Add(localFilePath);
            }

            return AvailableDiskSpaceInternalProcessReturnEnum.Pass;
        }

        /// <summary>Deletes the temporary folder of each local copy made by CopyControllerFilesLocally.</summary>
        internal static void DeleteAllDirectories(List<string> localLocations)
        {
            foreach (string folder in localLocations.Select(Path.GetDirectoryName).Distinct())
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        /// <summary>
        /// Size the controller frees when the local files are sent: the current size of the files of the
        /// same names already on the controller.
        /// </summary>
        internal static AvailableDiskSpaceInternalProcessReturnEnum MeasureAllFilesBeingReplaced(List<string> localFiles, ScanPack scanPack, out long sizeOfFilesBeingReplacedBytes, out SPK_RC spkRc)
        {
            sizeOfFilesBeingReplacedBytes = 0;
            List<string> filesBeingReplaced = localFiles.Where(f => !string.IsNullOrEmpty(f))
                                                        .Select(Path.GetFileName)
                                                        .Where(scanPack.IsFileExistsOnScanner)
                                                        .ToList();

            AvailableDiskSpaceInternalProcessReturnEnum status = CopyControllerFilesLocally(filesBeingReplaced, scanPack, out List<string> localLocations, out spkRc);
            if (status != AvailableDiskSpaceInternalProcessReturnEnum.Pass)
                return status;

            sizeOfFilesBeingReplacedBytes = MeasureAllFiles(localLocations);
            DeleteAllDirectories(localLocations);
            return AvailableDiskSpaceInternalProcessReturnEnum.Pass;
        }

        /// <summary>
        /// True when the step passed and the check goes on; otherwise false with the step's failure as the
        /// result of the check.
        /// </summary>
        internal static bool ConvertAvailableDiskSpaceInternalProcessReturnEnumFailuresToAvailableDiskSpaceCheckReturn(AvailableDiskSpaceInternalProcessReturnEnum processReturn, out AvailableDiskSpaceCheckReturnEnum checkReturn)
        {
            switch (processReturn)
            {
                case AvailableDiskSpaceInternalProcessReturnEnum.Pass:
                    checkReturn = AvailableDiskSpaceCheckReturnEnum.EnoughDiskSpace;
                    return true;
                case AvailableDiskSpaceInternalProcessReturnEnum.ScanPackError:
                    checkReturn = AvailableDiskSpaceCheckReturnEnum.ScanPackError;
                    return false;
                default:
                    checkReturn = AvailableDiskSpaceCheckReturnEnum.Fail;
                    return false;
            }
        }

        /// <summary>
        /// Goes on at once with enough space. Otherwise the operator is told why and chooses whether to go
        /// on anyway.
        /// </summary>
        internal static bool PromptUserToProceedWithDiskSpaceCheckResult(AvailableDiskSpaceCheckReturnEnum checkResult, SPK_RC spkRc, string notEnoughDiskSpaceMessage, string unableToCheckMessage, string unableToCheckScanPackErrorMessage, Form dialogOwner)
        {
            string message;
            switch (checkResult)
            {
                case AvailableDiskSpaceCheckReturnEnum.EnoughDiskSpace:
                    return true;
                case AvailableDiskSpaceCheckReturnEnum.NotEnoughDiskSpace:
                    message = notEnoughDiskSpaceMessage;
                    break;
                case AvailableDiskSpaceCheckReturnEnum.ScanPackError:
                    message = unableToCheckScanPackErrorMessage + " (" + spkRc + ")";
                    break;
                default:
                    message = unableToCheckMessage;
                    break;
            }

            return OperatorInputDialog.ShowOperatorInputDialog(MessageBoxButtons.YesNo, MessageBoxIcon.Warning, message, dialogOwner) == DialogResult.Yes;
        }
    }
}
