namespace DaltaNix.Properties {
    internal partial class Resources {
        
        internal static string FieldbusOptionJobLimitDisplayName {
            get {
                return ResourceManager.GetString("FieldbusOptionJobLimitDisplayName", resourceCulture);
            }
        }
        
        internal static string FieldbusOptionJobLimitDescription
        {
            get
            {
                return ResourceManager.GetString("FieldbusOptionJobLimitDescription", resourceCulture);
            }
        }

        internal static string FieldbusQueuedAbort {
            get {
                return ResourceManager.GetString("FieldbusQueuedAbort", resourceCulture);
            }
        }
        
        internal static string FieldbusReservedGroupIdLogWarning {
            get {
                return ResourceManager.GetString("FieldbusReservedGroupIdLogWarning", resourceCulture);
            }
        }
        
        internal static string FieldbusReservedGroupIdLogWarningGroupName {
            get {
                return ResourceManager.GetString("FieldbusReservedGroupIdLogWarningGroupName", resourceCulture);
            }
        }
        
        internal static string FieldbusRunGroup {
            get {
                return ResourceManager.GetString("FieldbusRunGroup", resourceCulture);
            }
        }
        
        internal static string FieldbusRunJob {
            get {
                return ResourceManager.GetString("FieldbusRunJob", resourceCulture);
            }
        }

        internal static string FieldbusRunJobGroup
        {
            get
            {
                return ResourceManager.GetString("FieldbusRunJobGroup", resourceCulture);
            }
        }

        internal static string FieldbusStatus38MigratedToError {
            get {
                return ResourceManager.GetString("FieldbusStatus38MigratedToError", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusActiveLog {
            get {
                return ResourceManager.GetString("FieldbusStatusActiveLog", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusAlignmentObjectFailed {
            get {
                return ResourceManager.GetString("FieldbusStatusAlignmentObjectFailed", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusBitCleared {
            get {
                return ResourceManager.GetString("FieldbusStatusBitCleared", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusBitUsedMultipleTimes {
            get {
                return ResourceManager.GetString("FieldbusStatusBitUsedMultipleTimes", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusClearedLog {
            get {
                return ResourceManager.GetString("FieldbusStatusClearedLog", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusCodeCodeColumnName {
            get {
                return ResourceManager.GetString("FieldbusStatusCodeCodeColumnName", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusCodeErrorTypeColumnName {
            get {
                return ResourceManager.GetString("FieldbusStatusCodeErrorTypeColumnName", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusCodeErrorTypeImmediate {
            get {
                return ResourceManager.GetString("FieldbusStatusCodeErrorTypeImmediate", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusCodeErrorTypeNone {
            get {
                return ResourceManager.GetString("FieldbusStatusCodeErrorTypeNone", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusCodeErrorTypeQueued {
            get {
                return ResourceManager.GetString("FieldbusStatusCodeErrorTypeQueued", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusCodeNameColumnName {
            get {
                return ResourceManager.GetString("FieldbusStatusCodeNameColumnName", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusCodeNotDefined {
            get {
                return ResourceManager.GetString("FieldbusStatusCodeNotDefined", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusCodeNotInList {
            get {
                return ResourceManager.GetString("FieldbusStatusCodeNotInList", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusCodeSoftwareResponseAbortJob {
            get {
                return ResourceManager.GetString("FieldbusStatusCodeSoftwareResponseAbortJob", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusCodeSoftwareResponseExitGroup {
            get {
                return ResourceManager.GetString("FieldbusStatusCodeSoftwareResponseExitGroup", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusCodeSoftwareResponseNone {
            get {
                return ResourceManager.GetString("FieldbusStatusCodeSoftwareResponseNone", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusCodeStatusBitColumnName {
            get {
                return ResourceManager.GetString("FieldbusStatusCodeStatusBitColumnName", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusCodeStatusTypeColumnName {
            get {
                return ResourceManager.GetString("FieldbusStatusCodeStatusTypeColumnName", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusCodeStoredJobsSupportColumnName {
            get {
                return ResourceManager.GetString("FieldbusStatusCodeStoredJobsSupportColumnName", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusCognexDetectorNotLicensed {
            get {
                return ResourceManager.GetString("FieldbusStatusCognexDetectorNotLicensed", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusConfigHelpText {
            get {
                return ResourceManager.GetString("FieldbusStatusConfigHelpText", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusControllerNotInitialized {
            get {
                return ResourceManager.GetString("FieldbusStatusControllerNotInitialized", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusDwsAbortExceeded {
            get {
                return ResourceManager.GetString("FieldbusStatusDwsAbortExceeded", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusDwsWarningExceeded {
            get {
                return ResourceManager.GetString("FieldbusStatusDwsWarningExceeded", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusEntriesErrorHeader {
            get {
                return ResourceManager.GetString("FieldbusStatusEntriesErrorHeader", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusFileError {
            get {
                return ResourceManager.GetString("FieldbusStatusFileError", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusFormFixError {
            get {
                return ResourceManager.GetString("FieldbusStatusFormFixError", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusGroupIdOutOfRange {
            get {
                return ResourceManager.GetString("FieldbusStatusGroupIdOutOfRange", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusInvalidAlert {
            get {
                return ResourceManager.GetString("FieldbusStatusInvalidAlert", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusInvalidDataDaltaNixRegister {
            get {
                return ResourceManager.GetString("FieldbusStatusInvalidDataDaltaNixRegister", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusInvalidInview {
            get {
                return ResourceManager.GetString("FieldbusStatusInvalidInview", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusInvalidPosition {
            get {
                return ResourceManager.GetString("FieldbusStatusInvalidPosition", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusInvalidProcessingData {
            get {
                return ResourceManager.GetString("FieldbusStatusInvalidProcessingData", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusJobCloseError {
            get {
                return ResourceManager.GetString("FieldbusStatusJobCloseError", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusJobOpenError {
            get {
                return ResourceManager.GetString("FieldbusStatusJobOpenError", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusLDDCommError {
            get {
                return ResourceManager.GetString("FieldbusStatusLDDCommError", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusLDDDuplicateSequenceFound {
            get {
                return ResourceManager.GetString("FieldbusStatusLDDDuplicateSequenceFound", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusLDDRecording {
            get {
                return ResourceManager.GetString("FieldbusStatusLDDRecording", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusLDDStartSequenceMissing {
            get {
                return ResourceManager.GetString("FieldbusStatusLDDStartSequenceMissing", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusNoObjectSelected {
            get {
                return ResourceManager.GetString("FieldbusStatusNoObjectSelected", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusNoStatus {
            get {
                return ResourceManager.GetString("FieldbusStatusNoStatus", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusPreviousErrorNotCleared {
            get {
                return ResourceManager.GetString("FieldbusStatusPreviousErrorNotCleared", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusProcessingWindowOpen {
            get {
                return ResourceManager.GetString("FieldbusStatusProcessingWindowOpen", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusRemoteModeAlertOpen {
            get {
                return ResourceManager.GetString("FieldbusStatusRemoteModeAlertOpen", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusRobotMissingTraj {
            get {
                return ResourceManager.GetString("FieldbusStatusRobotMissingTraj", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusRobotTimeout {
            get {
                return ResourceManager.GetString("FieldbusStatusRobotTimeout", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusSelectedObjectsNotTrained {
            get {
                return ResourceManager.GetString("FieldbusStatusSelectedObjectsNotTrained", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusSerialCommunicationError {
            get {
                return ResourceManager.GetString("FieldbusStatusSerialCommunicationError", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusSignalMonitor0
        {
            get
            {
                return ResourceManager.GetString("FieldbusStatusSignalMonitor0", resourceCulture);
            }
        }

        internal static string FieldbusStatusSignalMonitor1
        {
            get
            {
                return ResourceManager.GetString("FieldbusStatusSignalMonitor1", resourceCulture);
            }
        }

        internal static string FieldbusStatusSignalMonitor2
        {
            get
            {
                return ResourceManager.GetString("FieldbusStatusSignalMonitor2", resourceCulture);
            }
        }

        internal static string FieldbusStatusSignalMonitor3
        {
            get
            {
                return ResourceManager.GetString("FieldbusStatusSignalMonitor3", resourceCulture);
            }
        }

        internal static string FieldbusStatusSignalMonitorSetupIssue {
            get {
                return ResourceManager.GetString("FieldbusStatusSignalMonitorSetupIssue", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusSoftwareAbort {
            get {
                return ResourceManager.GetString("FieldbusStatusSoftwareAbort", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusSoftwareException {
            get {
                return ResourceManager.GetString("FieldbusStatusSoftwareException", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusStoredJobsMode {
            get {
                return ResourceManager.GetString("FieldbusStatusStoredJobsMode", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusTcpIpError {
            get {
                return ResourceManager.GetString("FieldbusStatusTcpIpError", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusTypeEnum_Error {
            get {
                return ResourceManager.GetString("FieldbusStatusTypeEnum_Error", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusTypeEnum_Status {
            get {
                return ResourceManager.GetString("FieldbusStatusTypeEnum_Status", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusTypeEnum_Warning {
            get {
                return ResourceManager.GetString("FieldbusStatusTypeEnum_Warning", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusTypeNotAllowed {
            get {
                return ResourceManager.GetString("FieldbusStatusTypeNotAllowed", resourceCulture);
            }
        }
        
        internal static string FieldbusStatusTypeReset {
            get {
                return ResourceManager.GetString("FieldbusStatusTypeReset", resourceCulture);
            }
        }
        
        internal static string FieldbustStatusConfigurationRemovedElement {
            get {
                return ResourceManager.GetString("FieldbustStatusConfigurationRemovedElement", resourceCulture);
            }
        }
        
        internal static string File {
            get {
                return ResourceManager.GetString("File", resourceCulture);
            }
        }
        
        internal static string FileCouldNotBeSaved {
            get {
                return ResourceManager.GetString("FileCouldNotBeSaved", resourceCulture);
            }
        }
        
        internal static string FileDoesNotExists {
            get {
                return ResourceManager.GetString("FileDoesNotExists", resourceCulture);
            }
        }
        
        internal static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        internal static string FileOverrideWarning {
            get {
                return ResourceManager.GetString("FileOverrideWarning", resourceCulture);
            }
        }
        
        internal static string FileSaveConfirmation {
            get {
                return ResourceManager.GetString("FileSaveConfirmation", resourceCulture);
            }
        }
        
        internal static string FilesFailedToReachScanner {
            get {
                return ResourceManager.GetString("FilesFailedToReachScanner", resourceCulture);
            }
        }
        
        internal static string FileUpgradeError {
            get {
                return ResourceManager.GetString("FileUpgradeError", resourceCulture);
            }
        }
        
        internal static string Fill {
            get {
                return ResourceManager.GetString("Fill", resourceCulture);
            }
        }
        
        internal static string FillAngle {
            get {
                return ResourceManager.GetString("FillAngle", resourceCulture);
            }
        }
        
        internal static string FillAngleDescription {
            get {
                return ResourceManager.GetString("FillAngleDescription", resourceCulture);
            }
        }
        
        internal static string FillAngleTextDescription {
            get {
                return ResourceManager.GetString("FillAngleTextDescription", resourceCulture);
            }
        }

        internal static string FillDescription {
            get {
                return ResourceManager.GetString("FillDescription", resourceCulture);
            }
        }

        internal static string FillDirection {
            get {
                return ResourceManager.GetString("FillDirection", resourceCulture);
            }
        }

        internal static string FillDirectionDescription {
            get {
                return ResourceManager.GetString("FillDirectionDescription", resourceCulture);
            }
        }

        internal static string FillOptions {
            get {
                return ResourceManager.GetString("FillOptions", resourceCulture);
            }
        }

        internal static string FillOptionsDescription {
            get {
                return ResourceManager.GetString("FillOptionsDescription", resourceCulture);
            }
        }

        internal static string FillOutline {
            get {
                return ResourceManager.GetString("FillOutline", resourceCulture);
            }
        }

        internal static string FillOutlineDescription {
            get {
                return ResourceManager.GetString("FillOutlineDescription", resourceCulture);
            }
        }

        internal static string FillPitch {
            get {
                return ResourceManager.GetString("FillPitch", resourceCulture);
            }
        }

        internal static string FillPitchDescription {
            get {
                return ResourceManager.GetString("FillPitchDescription", resourceCulture);
            }
        }

        internal static string FillPitchTextDescription {
            get {
                return ResourceManager.GetString("FillPitchTextDescription", resourceCulture);
            }
        }

        internal static string FillShapesTextDescription {
            get {
                return ResourceManager.GetString("FillShapesTextDescription", resourceCulture);
            }
        }

        internal static string FillType {
            get {
                return ResourceManager.GetString("FillType", resourceCulture);
            }
        }

        internal static string FillTypeDescription {
            get {
                return ResourceManager.GetString("FillTypeDescription", resourceCulture);
            }
        }

        internal static string FillTypeTextDescription {
            get {
                return ResourceManager.GetString("FillTypeTextDescription", resourceCulture);
            }
        }

        internal static string FindFocusExpectedBeamSize {
            get {
                return ResourceManager.GetString("FindFocusExpectedBeamSize", resourceCulture);
            }
        }

        internal static string FindFocusExpectedBeamSizeDescription {
            get {
                return ResourceManager.GetString("FindFocusExpectedBeamSizeDescription", resourceCulture);
            }
        }

        internal static string FindFocusForPointsFailed {
            get {
                return ResourceManager.GetString("FindFocusForPointsFailed", resourceCulture);
            }
        }

        internal static string FindFocusSignalToNoiseRatio {
            get {
                return ResourceManager.GetString("FindFocusSignalToNoiseRatio", resourceCulture);
            }
        }

        internal static string FindFocusSignalToNoiseRatioDescription {
            get {
                return ResourceManager.GetString("FindFocusSignalToNoiseRatioDescription", resourceCulture);
            }
        }

        internal static string FindingFocusForPoints {
            get {
                return ResourceManager.GetString("FindingFocusForPoints", resourceCulture);
            }
        }

        internal static string FirstResponse {
            get {
                return ResourceManager.GetString("FirstResponse", resourceCulture);
            }
        }

        internal static string FirstResponseDescription {
            get {
                return ResourceManager.GetString("FirstResponseDescription", resourceCulture);
            }
        }

        internal static string Flagable {
            get {
                return ResourceManager.GetString("Flagable", resourceCulture);
            }
        }

        internal static string FlipHorizontal {
            get {
                return ResourceManager.GetString("FlipHorizontal", resourceCulture);
            }
        }

        internal static string FlipHorizontalDescription {
            get {
                return ResourceManager.GetString("FlipHorizontalDescription", resourceCulture);
            }
        }

        internal static string FlipVertical {
            get {
                return ResourceManager.GetString("FlipVertical", resourceCulture);
            }
        }

        internal static string FlipVerticalDescription {
            get {
                return ResourceManager.GetString("FlipVerticalDescription", resourceCulture);
            }
        }

        internal static string FlowControl {
            get {
                return ResourceManager.GetString("FlowControl", resourceCulture);
            }
        }

        internal static string FlowControlDescription {
            get {
                return ResourceManager.GetString("FlowControlDescription", resourceCulture);
            }
        }

        internal static string FocusAssistDirectionalSupport
        {
            get
            {
                return ResourceManager.GetString("FocusAssistDirectionalSupport", resourceCulture);
            }
        }

        internal static string FocusAssistIslandNeighborCount
        {
            get
            {
                return ResourceManager.GetString("FocusAssistIslandNeighborCount", resourceCulture);
            }
        }

        internal static string FocusAssistLocalContrast
        {
            get
            {
                return ResourceManager.GetString("FocusAssistLocalContrast", resourceCulture);
            }
        }

        internal static string FocusAssistMinimumBrightness
        {
            get
            {
                return ResourceManager.GetString("FocusAssistMinimumBrightness", resourceCulture);
            }
        }

        internal static string FocusAssistNoiseSuppressionLimit
        {
            get
            {
                return ResourceManager.GetString("FocusAssistNoiseSuppressionLimit", resourceCulture);
            }
        }

        internal static string FocusAssistNoiseSuppressionMultiplier
        {
            get
            {
                return ResourceManager.GetString("FocusAssistNoiseSuppressionMultiplier", resourceCulture);
            }
        }

        internal static string FocusAssistPeakingSettings
        {
            get
            {
                return ResourceManager.GetString("FocusAssistPeakingSettings", resourceCulture);
            }
        }

        internal static string FocusAssistPeakingThreshold
        {
            get
            {
                return ResourceManager.GetString("FocusAssistPeakingThreshold", resourceCulture);
            }
        }

        internal static string FocusAssistResetDefaults
        {
            get
            {
                return ResourceManager.GetString("FocusAssistResetDefaults", resourceCulture);
            }
        }

        internal static string FocusAssistScoreSmoothing
        {
            get
            {
                return ResourceManager.GetString("FocusAssistScoreSmoothing", resourceCulture);
            }
        }

        internal static string FocusAssistSobelGate
        {
            get
            {
                return ResourceManager.GetString("FocusAssistSobelGate", resourceCulture);
            }
        }

        internal static string FocusLaserShutdown
        {
            get
            {
                return ResourceManager.GetString("FocusLaserShutdown", resourceCulture);
            }
        }

        internal static string FocusLAserStarted
        {
            get
            {
                return ResourceManager.GetString("FocusLAserStarted", resourceCulture);
            }
        }

        internal static string FocusOff
        {
            get
            {
                return ResourceManager.GetString("FocusOff", resourceCulture);
            }
        }

        internal static string FocusOffset
        {
            get
            {
                return ResourceManager.GetString("FocusOffset", resourceCulture);
            }
        }

        internal static string FocusOffsetDescription
        {
            get
            {
                return ResourceManager.GetString("FocusOffsetDescription", resourceCulture);
            }
        }

        internal static string FocusOn
        {
            get
            {
                return ResourceManager.GetString("FocusOn", resourceCulture);
            }
        }

        internal static string Font {
            get {
                return ResourceManager.GetString("Font", resourceCulture);
            }
        }

        internal static string FontNameTextDescription {
            get {
                return ResourceManager.GetString("FontNameTextDescription", resourceCulture);
            }
        }

        internal static string FontStyleTextDescription {
            get {
                return ResourceManager.GetString("FontStyleTextDescription", resourceCulture);
            }
        }

        internal static string FormatCouldntRestoreFileAfterFirmwareUpgrade
        {
            get
            {
                return ResourceManager.GetString("FormatCouldntRestoreFileAfterFirmwareUpgrade", resourceCulture);
            }
        }

        internal static string FormatErrorReadingCalibration_1FileWhenTryingToLoadTheScannerModelName
        {
            get
            {
                return ResourceManager.GetString("FormatErrorReadingCalibration_1FileWhenTryingToLoadTheScannerModelName", resourceCulture);
            }
        }

        internal static string FormatExceptionCaughtSavingUserSettings
        {
            get
            {
                return ResourceManager.GetString("FormatExceptionCaughtSavingUserSettings", resourceCulture);
            }
        }

        internal static string FormatFirmwarePayloadInstallationCompletedRestoreAcquisitionFailed
        {
            get
            {
                return ResourceManager.GetString("FormatFirmwarePayloadInstallationCompletedRestoreAcquisitionFailed", resourceCulture);
            }
        }

        internal static string FormatFirmwarePayloadInstallationCompletedRestoreTimedOut
        {
            get
            {
                return ResourceManager.GetString("FormatFirmwarePayloadInstallationCompletedRestoreTimedOut", resourceCulture);
            }
        }

        internal static string FormatMicrosoftManagementConsoleDefineUsersButtonPressed
        {
            get
            {
                return ResourceManager.GetString("FormatMicrosoftManagementConsoleDefineUsersButtonPressed", resourceCulture);
            }
        }

        internal static string FormatMicrosoftManagementConsoleFoundTimeSpentWaitingForOriginalMMC
        {
            get
            {
                return ResourceManager.GetString("FormatMicrosoftManagementConsoleFoundTimeSpentWaitingForOriginalMMC", resourceCulture);
            }
        }

        internal static string FormatMicrosoftManagementConsoleProcessesFoundWaitingForExit
        {
            get
            {
                return ResourceManager.GetString("FormatMicrosoftManagementConsoleProcessesFoundWaitingForExit", resourceCulture);
            }
        }

        internal static string FormatMicrosoftManagementConsoleProcessExited
        {
            get
            {
                return ResourceManager.GetString("FormatMicrosoftManagementConsoleProcessExited", resourceCulture);
            }
        }

        internal static string FormatMicrosoftManagementConsoleWaitingForProcessExit
        {
            get
            {
                return ResourceManager.GetString("FormatMicrosoftManagementConsoleWaitingForProcessExit", resourceCulture);
            }
        }

        internal static string FormatMonitoringScanner
        {
            get
            {
                return ResourceManager.GetString("FormatMonitoringScanner", resourceCulture);
            }
        }

        internal static string FormatOperatorInputDialogUpgradeFirmwareToLatestVersionEngineering
        {
            get
            {
                return ResourceManager.GetString("FormatOperatorInputDialogUpgradeFirmwareToLatestVersionEngineering", resourceCulture);
            }
        }

        internal static string FormatOperatorInputDialogUpgradeFirmwareToLatestVersionNonEngineering
        {
            get
            {
                return ResourceManager.GetString("FormatOperatorInputDialogUpgradeFirmwareToLatestVersionNonEngineering", resourceCulture);
            }
        }

        internal static string FormatPostUpdateRestoreAcquisition
        {
            get
            {
                return ResourceManager.GetString("FormatPostUpdateRestoreAcquisition", resourceCulture);
            }
        }

        internal static string FormatReadingFromHeartbeatConfigurationFileFailed
        {
            get
            {
                return ResourceManager.GetString("FormatReadingFromHeartbeatConfigurationFileFailed", resourceCulture);
            }
        }

        internal static string FormatRestoredFileAfterFirmwareUpgrade
        {
            get
            {
                return ResourceManager.GetString("FormatRestoredFileAfterFirmwareUpgrade", resourceCulture);
            }
        }

        internal static string FormatRestoringFilesAfterFirmwareUpgradeFromDirectory
        {
            get
            {
                return ResourceManager.GetString("FormatRestoringFilesAfterFirmwareUpgradeFromDirectory", resourceCulture);
            }
        }

        internal static string FormatScannerMaintenanceNoBackupFoldersExistForScannerExceptionText {
            get {
                return ResourceManager.GetString("FormatScannerMaintenanceNoBackupFoldersExistForScannerExceptionText", resourceCulture);
            }
        }

        internal static string FormatScannerMaintenanceTitle
        {
            get
            {
                return ResourceManager.GetString("FormatScannerMaintenanceTitle", resourceCulture);
            }
        }

        internal static string FormatStoredJobScannerNameNotSet
        {
            get
            {
                return ResourceManager.GetString("FormatStoredJobScannerNameNotSet", resourceCulture);
            }
        }

        internal static string FormatStoredJobScannerNameSet
        {
            get
            {
                return ResourceManager.GetString("FormatStoredJobScannerNameSet", resourceCulture);
            }
        }

        internal static string FormatToolStripStatusLabelVersion
        {
            get
            {
                return ResourceManager.GetString("FormatToolStripStatusLabelVersion", resourceCulture);
            }
        }

        internal static string Frequency
        {
            get
            {
                return ResourceManager.GetString("Frequency", resourceCulture);
            }
        }

        internal static string FrequencyWobbleDescription
        {
            get
            {
                return ResourceManager.GetString("FrequencyWobbleDescription", resourceCulture);
            }
        }

        internal static string FrequencyWobblePointsDescription
        {
            get
            {
                return ResourceManager.GetString("FrequencyWobblePointsDescription", resourceCulture);
            }
        }

        internal static string FunctionCall
        {
            get
            {
                return ResourceManager.GetString("FunctionCall", resourceCulture);
            }
        }

        internal static string FunctionCallDescription
        {
            get
            {
                return ResourceManager.GetString("FunctionCallDescription", resourceCulture);
            }
        }

        internal static string FunctionParameter
        {
            get
            {
                return ResourceManager.GetString("FunctionParameter", resourceCulture);
            }
        }

        internal static string FunctionParameterDescription
        {
            get
            {
                return ResourceManager.GetString("FunctionParameterDescription", resourceCulture);
            }
        }

        internal static string Gen2BarcodeTypeCode128
        {
            get
            {
                return ResourceManager.GetString("Gen2BarcodeTypeCode128", resourceCulture);
            }
        }

        internal static string Gen2BarcodeTypeCode39
        {
            get
            {
                return ResourceManager.GetString("Gen2BarcodeTypeCode39", resourceCulture);
            }
        }

        internal static string Gen2BarcodeTypeDataMatrix
        {
            get
            {
                return ResourceManager.GetString("Gen2BarcodeTypeDataMatrix", resourceCulture);
            }
        }

        internal static string Gen2BarcodeTypeQRCode
        {
            get
            {
                return ResourceManager.GetString("Gen2BarcodeTypeQRCode", resourceCulture);
            }
        }

        internal static string GeneralException {
            get {
                return ResourceManager.GetString("GeneralException", resourceCulture);
            }
        }

        internal static string GeneratingVectorsCompleted
        {
            get
            {
                return ResourceManager.GetString("GeneratingVectorsCompleted", resourceCulture);
            }
        }

        internal static string GeneratingVectorsStarted
        {
            get
            {
                return ResourceManager.GetString("GeneratingVectorsStarted", resourceCulture);
            }
        }

        internal static string GetAdapterTransform
        {
            get
            {
                return ResourceManager.GetString("GetAdapterTransform", resourceCulture);
            }
        }

        internal static string GetCancasSize
        {
            get
            {
                return ResourceManager.GetString("GetCancasSize", resourceCulture);
            }
        }

        internal static string GetCanvasSizeFailed
        {
            get
            {
                return ResourceManager.GetString("GetCanvasSizeFailed", resourceCulture);
            }
        }

        internal static string GetEnableFailed
        {
            get
            {
                return ResourceManager.GetString("GetEnableFailed", resourceCulture);
            }
        }

        internal static string GetExpGainFromCamera
        {
            get
            {
                return ResourceManager.GetString("GetExpGainFromCamera", resourceCulture);
            }
        }

        internal static string GetFocusFailed
        {
            get
            {
                return ResourceManager.GetString("GetFocusFailed", resourceCulture);
            }
        }

        internal static string GetHeartbeatConfigurationFromScannerExceptionCaughtFormat
        {
            get
            {
                return ResourceManager.GetString("GetHeartbeatConfigurationFromScannerExceptionCaughtFormat", resourceCulture);
            }
        }

        internal static string GetHeartbeatConfigurationFromScannerFailed
        {
            get
            {
                return ResourceManager.GetString("GetHeartbeatConfigurationFromScannerFailed", resourceCulture);
            }
        }

        internal static string GetHeartbeatConfigurationFromScannerSuccess
        {
            get
            {
                return ResourceManager.GetString("GetHeartbeatConfigurationFromScannerSuccess", resourceCulture);
            }
        }

        internal static string GetMagnitudeForZFocus
        {
            get
            {
                return ResourceManager.GetString("GetMagnitudeForZFocus", resourceCulture);
            }
        }

        internal static string GetOverheadButtonTooltip
        {
            get
            {
                return ResourceManager.GetString("GetOverheadButtonTooltip", resourceCulture);
            }
        }

        internal static string GetOverheadInProgressBanner
        {
            get
            {
                return ResourceManager.GetString("GetOverheadInProgressBanner", resourceCulture);
            }
        }

        internal static string GetPortAFailed
        {
            get
            {
                return ResourceManager.GetString("GetPortAFailed", resourceCulture);
            }
        }

        internal static string GetScannerConnectedStatusFailed
        {
            get
            {
                return ResourceManager.GetString("GetScannerConnectedStatusFailed", resourceCulture);
            }
        }

        internal static string GettingTrajectory
        {
            get
            {
                return ResourceManager.GetString("GettingTrajectory", resourceCulture);
            }
        }

        internal static string GetTrajAbortBtn
        {
            get
            {
                return ResourceManager.GetString("GetTrajAbortBtn", resourceCulture);
            }
        }

        internal static string GetTrajectory
        {
            get
            {
                return ResourceManager.GetString("GetTrajectory", resourceCulture);
            }
        }

        internal static string GetTrajPrepareBtn
        {
            get
            {
                return ResourceManager.GetString("GetTrajPrepareBtn", resourceCulture);
            }
        }

        internal static string GetTrajStartBtn
        {
            get
            {
                return ResourceManager.GetString("GetTrajStartBtn", resourceCulture);
            }
        }

        internal static string GlobalPose
        {
            get
            {
                return ResourceManager.GetString("GlobalPose", resourceCulture);
            }
        }

        internal static string GlobalPoseDescription
        {
            get
            {
                return ResourceManager.GetString("GlobalPoseDescription", resourceCulture);
            }
        }

        internal static string GoToGroup
        {
            get
            {
                return ResourceManager.GetString("GoToGroup", resourceCulture);
            }
        }

        internal static string GoToGroupAction
        {
            get
            {
                return ResourceManager.GetString("GoToGroupAction", resourceCulture);
            }
        }

        internal static string GoToGroupAt
        {
            get
            {
                return ResourceManager.GetString("GoToGroupAt", resourceCulture);
            }
        }

        internal static string GoToGroupAtAction
        {
            get
            {
                return ResourceManager.GetString("GoToGroupAtAction", resourceCulture);
            }
        }
    }
}
