/*
 * Holds one stored jobs configuration as typed values, plus string forms of them. It covers three
 * file names, two float thresholds, the interface board, fieldbus mode, the stored jobs type and
 * four uint bit masks. All values are set once in the constructor and have private setters. The
 * static parse helpers work the other way for the two enum fields, reusing the base class's
 * decimal enum parsing, while the masks' "0x" hex strings can be read back with the inherited
 * HexStringToUint.
 */
using DaltaNix.Helpers;

namespace DaltaNix.StoredJobs
{
    internal class StoredJobsXmlConfiguration : StoredJobsControllerFile
    {
        #region Properties
        internal string InitFileName { get; private set; }
        internal string ResetFedbackFileName { get; private set; }
        internal string InvalidCommandFeedbackFileName { get; private set; }
        internal float DwsWarning { get; private set; }
        internal float DwsAbort { get; private set; }
        internal InterfaceBoards InterfaceBoard { get; private set; }
        internal bool FieldbusMode { get; private set; }
        internal DaltaNix.Helpers.StoredJobsType SavedJobsType { get; private set; }
        internal uint SelectPaBits { get; private set; }
        internal uint GroupIdMask { get; private set; }
        internal uint JobIdMask { get; private set; }
        internal uint ProcessControlMask { get; private set; }
        /// <summary>
        /// Uses float.ToString with the current culture, so the decimal separator depends on the
        /// machine's settings.
        /// </summary>
        internal string DwsWarningStr
        {
            get
            {
                return DwsWarning.ToString();
            }
        }
        internal string DwsAbortStr
        {
            get
            {
                return DwsAbort.ToString();
            }
        }
        /// <summary>
        /// Written as the enum's integer value, which is the form ParseStrToInterfaceBoardsEnum
        /// reads back.
        /// </summary>
        internal string InterfaceBoardStr
        {
            get
            {
                return ((int)InterfaceBoard).ToString();
            }
        }
        /// <summary>
        /// True gives "1" and false gives "0".
        /// </summary>
        internal string FieldbusModeStr
        {
            get
            {
                return FieldbusMode == false ? "0" : "1";
            }
        }
        /// <summary>
        /// Each mask is shown as upper-case hex with the 0x prefix, so a mask of 65280 shows as
        /// "0xFF00".
        /// </summary>
        internal string SelectPaBitsStr
        {
            get
            {
                return UintToHexString(SelectPaBits);
            }
        }
        internal string GroupIdMaskStr
        {
            get
            {
                return UintToHexString(GroupIdMask);
            }
        }
        internal string JobIdMaskStr
        {
            get
            {
                return UintToHexString(JobIdMask);
            }
        }
        internal string ProcessControlMaskStr
        {
            get
            {
                return UintToHexString(ProcessControlMask);
            }
        }
        #endregion Properties

        #region Constructors
        public StoredJobsXmlConfiguration
            (
            string initFileName,
            string resetFedbackFileName,
            string invalidCommandFeedbackFileName,
            float dwsWarning,
            float dwsAbort,
            InterfaceBoards interfaceBoard,
            bool fieldbusMode,
            DaltaNix.Helpers.StoredJobsType savedJobsType,
            uint selectPaBits,
            uint groupIdMask,
            uint jobIdMask,
            uint processControlMask
            )
        {
            // Empty strings are rejected as well as null, and both throw ArgumentNullException;
            // the float, enum and mask arguments are stored without checks.
            if (string.IsNullOrEmpty(initFileName))
            {
                throw new System.ArgumentNullException($"{nameof(initFileName)} is null.");
            }
            if (string.IsNullOrEmpty(resetFedbackFileName))
            {
                throw new System.ArgumentNullException($"{nameof(resetFedbackFileName)} is null.");
            }
            if (string.IsNullOrEmpty(invalidCommandFeedbackFileName))
            {
                throw new System.ArgumentNullException($"{nameof(invalidCommandFeedbackFileName)} is null.");
            }

            InitFileName = initFileName;
            ResetFedbackFileName = resetFedbackFileName;
            InvalidCommandFeedbackFileName = invalidCommandFeedbackFileName;
            DwsWarning = dwsWarning;
            DwsAbort = dwsAbort;
            InterfaceBoard = interfaceBoard;
            FieldbusMode = fieldbusMode;
            SavedJobsType = savedJobsType;
            SelectPaBits = selectPaBits;
            GroupIdMask = groupIdMask;
            JobIdMask = jobIdMask;
            ProcessControlMask = processControlMask;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Only decimal text equal to a defined member succeeds, such as the text InterfaceBoardStr
        /// produces; member names fail.
        /// </summary>
        internal static bool ParseStrToInterfaceBoardsEnum(string interfaceBoardString, out InterfaceBoards interfaceBoardsEnum)
        {
            return ParseStrToEnum(interfaceBoardString, out interfaceBoardsEnum);
        }

        /// <summary>
        /// Same decimal-only rule for the stored jobs type: "1" succeeds only if 1 is a defined
        /// member, while a name such as "Sequential" fails.
        /// </summary>
        internal static bool ParseStrToSavedJobsTypeEnum(string savedJobsString, out DaltaNix.Helpers.StoredJobsType savedJobsEnum)
        {
            return ParseStrToEnum(savedJobsString, out savedJobsEnum);
        }
        #endregion Methods
    }
}
