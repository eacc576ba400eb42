namespace DaltaNix.Properties {
    internal partial class Resources {
        
        internal static string CameraFOVHeightDescription {
            get {
                return ResourceManager.GetString("CameraFOVHeightDescription", resourceCulture);
            }
        }
        
        internal static string CameraFOVWidth {
            get {
                return ResourceManager.GetString("CameraFOVWidth", resourceCulture);
            }
        }
        
        internal static string CameraFOVWidthDescription {
            get {
                return ResourceManager.GetString("CameraFOVWidthDescription", resourceCulture);
            }
        }
        
        internal static string CameraImageCaptureFailed {
            get {
                return ResourceManager.GetString("CameraImageCaptureFailed", resourceCulture);
            }
        }
        
        internal static string CameraInUseException {
            get {
                return ResourceManager.GetString("CameraInUseException", resourceCulture);
            }
        }
        
        internal static string CameraIsNotInitialized {
            get {
                return ResourceManager.GetString("CameraIsNotInitialized", resourceCulture);
            }
        }
        
        internal static string CameraIsNotSetup {
            get {
                return ResourceManager.GetString("CameraIsNotSetup", resourceCulture);
            }
        }
        
        internal static string CameraLiveViewStoppedForOperation {
            get {
                return ResourceManager.GetString("CameraLiveViewStoppedForOperation", resourceCulture);
            }
        }
        
        internal static string CameraNotCalibratedError {
            get {
                return ResourceManager.GetString("CameraNotCalibratedError", resourceCulture);
            }
        }
        
        internal static string CameraNotConnectedError {
            get {
                return ResourceManager.GetString("CameraNotConnectedError", resourceCulture);
            }
        }
        
        internal static string CameraNotPresentError {
            get {
                return ResourceManager.GetString("CameraNotPresentError", resourceCulture);
            }
        }
        
        internal static string CameraOffsetCalibrationFailed {
            get {
                return ResourceManager.GetString("CameraOffsetCalibrationFailed", resourceCulture);
            }
        }
        
        internal static string CameraOperationAlignmentObject {
            get {
                return ResourceManager.GetString("CameraOperationAlignmentObject", resourceCulture);
            }
        }
        
        internal static string CameraOperationCanvasScan {
            get {
                return ResourceManager.GetString("CameraOperationCanvasScan", resourceCulture);
            }
        }
        
        internal static string CameraOperationConnecting {
            get {
                return ResourceManager.GetString("CameraOperationConnecting", resourceCulture);
            }
        }
        
        internal static string CameraOperationFovCalibration {
            get {
                return ResourceManager.GetString("CameraOperationFovCalibration", resourceCulture);
            }
        }
        
        internal static string CameraOperationLiveView {
            get {
                return ResourceManager.GetString("CameraOperationLiveView", resourceCulture);
            }
        }
        
        internal static string CameraOperationReconfiguring {
            get {
                return ResourceManager.GetString("CameraOperationReconfiguring", resourceCulture);
            }
        }
        
        internal static string CameraOperationRotationAssist {
            get {
                return ResourceManager.GetString("CameraOperationRotationAssist", resourceCulture);
            }
        }
        
        internal static string CameraOperationSetFov {
            get {
                return ResourceManager.GetString("CameraOperationSetFov", resourceCulture);
            }
        }
        
        internal static string CameraOperationUnknown {
            get {
                return ResourceManager.GetString("CameraOperationUnknown", resourceCulture);
            }
        }
        
        internal static string CameraReconnectFailed {
            get {
                return ResourceManager.GetString("CameraReconnectFailed", resourceCulture);
            }
        }
        
        internal static string CameraReconnecting {
            get {
                return ResourceManager.GetString("CameraReconnecting", resourceCulture);
            }
        }
        
        internal static string CameraRotataion {
            get {
                return ResourceManager.GetString("CameraRotataion", resourceCulture);
            }
        }
        
        internal static string CameraRotataionDescription {
            get {
                return ResourceManager.GetString("CameraRotataionDescription", resourceCulture);
            }
        }
        
        internal static string CameraScanCompleted {
            get {
                return ResourceManager.GetString("CameraScanCompleted", resourceCulture);
            }
        }
        
        internal static string CameraScanStarted {
            get {
                return ResourceManager.GetString("CameraScanStarted", resourceCulture);
            }
        }
        
        internal static string CameraSettingFindFocus {
            get {
                return ResourceManager.GetString("CameraSettingFindFocus", resourceCulture);
            }
        }
        
        internal static string CameraSettingsClassCameraType {
            get {
                return ResourceManager.GetString("CameraSettingsClassCameraType", resourceCulture);
            }
        }
        
        internal static string CameraSettingsClassCameraTypeDescription {
            get {
                return ResourceManager.GetString("CameraSettingsClassCameraTypeDescription", resourceCulture);
            }
        }
        
        internal static string CameraSettingsScan {
            get {
                return ResourceManager.GetString("CameraSettingsScan", resourceCulture);
            }
        }
        
        internal static string CameraSetToNoneCantProcessAlignmentObject {
            get {
                return ResourceManager.GetString("CameraSetToNoneCantProcessAlignmentObject", resourceCulture);
            }
        }
        
        internal static string CameraStartFailed {
            get {
                return ResourceManager.GetString("CameraStartFailed", resourceCulture);
            }
        }
        
        internal static string CameraTriggerDelayChangedRestart {
            get {
                return ResourceManager.GetString("CameraTriggerDelayChangedRestart", resourceCulture);
            }
        }
        
        internal static string CameraTypeChangedRestart {
            get {
                return ResourceManager.GetString("CameraTypeChangedRestart", resourceCulture);
            }
        }
        
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        internal static string CannotBeNegative {
            get {
                return ResourceManager.GetString("CannotBeNegative", resourceCulture);
            }
        }
        
        internal static string CannotConcatenateJob {
            get {
                return ResourceManager.GetString("CannotConcatenateJob", resourceCulture);
            }
        }
        
        internal static string CantCloseJobRobotTracking {
            get {
                return ResourceManager.GetString("CantCloseJobRobotTracking", resourceCulture);
            }
        }
        
        internal static string CantCloseJobStageTracking {
            get {
                return ResourceManager.GetString("CantCloseJobStageTracking", resourceCulture);
            }
        }
        
        internal static string CantDeleteGroupContainsLockedProcessObject {
            get {
                return ResourceManager.GetString("CantDeleteGroupContainsLockedProcessObject", resourceCulture);
            }
        }
        
        internal static string CantFindDestinationGroup {
            get {
                return ResourceManager.GetString("CantFindDestinationGroup", resourceCulture);
            }
        }
        
        internal static string CantFindSourceGroup {
            get {
                return ResourceManager.GetString("CantFindSourceGroup", resourceCulture);
            }
        }
        
        internal static string CantOverrideRotaryCheckJobSettings {
            get {
                return ResourceManager.GetString("CantOverrideRotaryCheckJobSettings", resourceCulture);
            }
        }
        
        internal static string CantOverrideRotaryCheckScannerConfiguration {
            get {
                return ResourceManager.GetString("CantOverrideRotaryCheckScannerConfiguration", resourceCulture);
            }
        }
        
        internal static string CantPasteProcessingParametersWrongOperatingMode {
            get {
                return ResourceManager.GetString("CantPasteProcessingParametersWrongOperatingMode", resourceCulture);
            }
        }
        
        internal static string CantPerformThisActionWhileInWorldView {
            get {
                return ResourceManager.GetString("CantPerformThisActionWhileInWorldView", resourceCulture);
            }
        }
        
        internal static string CantReorderShapeIsLocked {
            get {
                return ResourceManager.GetString("CantReorderShapeIsLocked", resourceCulture);
            }
        }
        
        internal static string CantSnapToViewport {
            get {
                return ResourceManager.GetString("CantSnapToViewport", resourceCulture);
            }
        }
        
        internal static string CantStartWithNumber {
            get {
                return ResourceManager.GetString("CantStartWithNumber", resourceCulture);
            }
        }
        
        internal static string CantTrainLaserOnMonitorWhenUsingGuide {
            get {
                return ResourceManager.GetString("CantTrainLaserOnMonitorWhenUsingGuide", resourceCulture);
            }
        }
        
        internal static string CantTrainLaserOptimizationIsOn {
            get {
                return ResourceManager.GetString("CantTrainLaserOptimizationIsOn", resourceCulture);
            }
        }
        
        internal static string CanvasSize {
            get {
                return ResourceManager.GetString("CanvasSize", resourceCulture);
            }
        }
        
        internal static string CanvasSizeFixed {
            get {
                return ResourceManager.GetString("CanvasSizeFixed", resourceCulture);
            }
        }
        
        internal static string CasePreservingTCPIPComm {
            get {
                return ResourceManager.GetString("CasePreservingTCPIPComm", resourceCulture);
            }
        }
        
        internal static string CasePreservingTCPIPCommDescription {
            get {
                return ResourceManager.GetString("CasePreservingTCPIPCommDescription", resourceCulture);
            }
        }
        
        internal static string CategoryAlarmsDescription {
            get {
                return ResourceManager.GetString("CategoryAlarmsDescription", resourceCulture);
            }
        }
        
        internal static string CategoryEmulatorDescription {
            get {
                return ResourceManager.GetString("CategoryEmulatorDescription", resourceCulture);
            }
        }
        
        internal static string CategoryMaintenanceDescription {
            get {
                return ResourceManager.GetString("CategoryMaintenanceDescription", resourceCulture);
            }
        }
        
        internal static string CategoryProcessDescription {
            get {
                return ResourceManager.GetString("CategoryProcessDescription", resourceCulture);
            }
        }
        
        internal static string CategoryRobotsDescription {
            get {
                return ResourceManager.GetString("CategoryRobotsDescription", resourceCulture);
            }
        }
        
        internal static string CategorySavedJobsDescription {
            get {
                return ResourceManager.GetString("CategorySavedJobsDescription", resourceCulture);
            }
        }
        
        internal static string CategoryScannerDescription {
            get {
                return ResourceManager.GetString("CategoryScannerDescription", resourceCulture);
            }
        }
        
        internal static string CategorySettingsDescription {
            get {
                return ResourceManager.GetString("CategorySettingsDescription", resourceCulture);
            }
        }
        
        internal static string CategoryTimelineDescription {
            get {
                return ResourceManager.GetString("CategoryTimelineDescription", resourceCulture);
            }
        }
        
        internal static string CategoryUIDescription {
            get {
                return ResourceManager.GetString("CategoryUIDescription", resourceCulture);
            }
        }
        
        internal static string CategoryUncategorizedDescription {
            get {
                return ResourceManager.GetString("CategoryUncategorizedDescription", resourceCulture);
            }
        }
        
        internal static string Center {
            get {
                return ResourceManager.GetString("Center", resourceCulture);
            }
        }
        
        internal static string CenterDescriptionWeldShapesBase {
            get {
                return ResourceManager.GetString("CenterDescriptionWeldShapesBase", resourceCulture);
            }
        }
        
        internal static string ChangePointAndShootDefaultsDescription {
            get {
                return ResourceManager.GetString("ChangePointAndShootDefaultsDescription", resourceCulture);
            }
        }
        
        internal static string ChangeProcessingParametersDescription {
            get {
                return ResourceManager.GetString("ChangeProcessingParametersDescription", resourceCulture);
            }
        }
        
        internal static string CheckUserGroupsFailed {
            get {
                return ResourceManager.GetString("CheckUserGroupsFailed", resourceCulture);
            }
        }
        
        internal static string Circle {
            get {
                return ResourceManager.GetString("Circle", resourceCulture);
            }
        }
        
        internal static string Circle_eWobbleType {
            get {
                return ResourceManager.GetString("Circle_eWobbleType", resourceCulture);
            }
        }
        
        internal static string CircleDisplayName {
            get {
                return ResourceManager.GetString("CircleDisplayName", resourceCulture);
            }
        }
        
        internal static string Cleaning {
            get {
                return ResourceManager.GetString("Cleaning", resourceCulture);
            }
        }
        
        internal static string CleaningUpPleaseWait {
            get {
                return ResourceManager.GetString("CleaningUpPleaseWait", resourceCulture);
            }
        }
        
        internal static string CleanPointsLaserOnAdj {
            get {
                return ResourceManager.GetString("CleanPointsLaserOnAdj", resourceCulture);
            }
        }
        
        internal static string CleanPointsLaserOnAdjDescription {
            get {
                return ResourceManager.GetString("CleanPointsLaserOnAdjDescription", resourceCulture);
            }
        }
        
        internal static string CleanPointsLaserPower {
            get {
                return ResourceManager.GetString("CleanPointsLaserPower", resourceCulture);
            }
        }
        
        internal static string CleanPointsLaserPowerDescription {
            get {
                return ResourceManager.GetString("CleanPointsLaserPowerDescription", resourceCulture);
            }
        }
        
        internal static string CleanPointsLinkRate {
            get {
                return ResourceManager.GetString("CleanPointsLinkRate", resourceCulture);
            }
        }
        
        internal static string CleanPointsLinkRateDescription {
            get {
                return ResourceManager.GetString("CleanPointsLinkRateDescription", resourceCulture);
            }
        }
        
        internal static string CleanPointsLinkSettleTc {
            get {
                return ResourceManager.GetString("CleanPointsLinkSettleTc", resourceCulture);
            }
        }
        
        internal static string CleanPointsLinkSettleTcDescription {
            get {
                return ResourceManager.GetString("CleanPointsLinkSettleTcDescription", resourceCulture);
            }
        }
        
        internal static string CleanPointsPulseCount {
            get {
                return ResourceManager.GetString("CleanPointsPulseCount", resourceCulture);
            }
        }
        
        internal static string CleanPointsPulseCountDescription {
            get {
                return ResourceManager.GetString("CleanPointsPulseCountDescription", resourceCulture);
            }
        }
        
        internal static string CleanPointsPulseFreq {
            get {
                return ResourceManager.GetString("CleanPointsPulseFreq", resourceCulture);
            }
        }
        
        internal static string CleanPointsPulseFreqDescription {
            get {
                return ResourceManager.GetString("CleanPointsPulseFreqDescription", resourceCulture);
            }
        }
        
        internal static string CleanPointsPulseWidth {
            get {
                return ResourceManager.GetString("CleanPointsPulseWidth", resourceCulture);
            }
        }
        
        internal static string CleanPointsPulseWidthDescription {
            get {
                return ResourceManager.GetString("CleanPointsPulseWidthDescription", resourceCulture);
            }
        }
        
        internal static string CleanPointsVelocity {
            get {
                return ResourceManager.GetString("CleanPointsVelocity", resourceCulture);
            }
        }
        
        internal static string CleanPointsVelocityDescription {
            get {
                return ResourceManager.GetString("CleanPointsVelocityDescription", resourceCulture);
            }
        }
        
        internal static string ClearAlarmsDescription {
            get {
                return ResourceManager.GetString("ClearAlarmsDescription", resourceCulture);
            }
        }
        
        internal static string ClearedRecentFiles {
            get {
                return ResourceManager.GetString("ClearedRecentFiles", resourceCulture);
            }
        }
        
        internal static string ClearLogsDescription {
            get {
                return ResourceManager.GetString("ClearLogsDescription", resourceCulture);
            }
        }
        
        internal static string ClearStageParameterX {
            get {
                return ResourceManager.GetString("ClearStageParameterX", resourceCulture);
            }
        }
        
        internal static string ClearStageParameterXDescription {
            get {
                return ResourceManager.GetString("ClearStageParameterXDescription", resourceCulture);
            }
        }
        
        internal static string ClearStageParameterY {
            get {
                return ResourceManager.GetString("ClearStageParameterY", resourceCulture);
            }
        }
        
        internal static string ClearStageParameterYDescription {
            get {
                return ResourceManager.GetString("ClearStageParameterYDescription", resourceCulture);
            }
        }
        
        internal static string ClearStageParameterZ {
            get {
                return ResourceManager.GetString("ClearStageParameterZ", resourceCulture);
            }
        }
        
        internal static string ClearStageParameterZDescription {
            get {
                return ResourceManager.GetString("ClearStageParameterZDescription", resourceCulture);
            }
        }
        
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        internal static string CloseJobDescription {
            get {
                return ResourceManager.GetString("CloseJobDescription", resourceCulture);
            }
        }
        
        internal static string CloseJobFailed {
            get {
                return ResourceManager.GetString("CloseJobFailed", resourceCulture);
            }
        }
        
        internal static string Colors {
            get {
                return ResourceManager.GetString("Colors", resourceCulture);
            }
        }
        
        internal static string Columns {
            get {
                return ResourceManager.GetString("Columns", resourceCulture);
            }
        }
        
        internal static string ColumnsDescription {
            get {
                return ResourceManager.GetString("ColumnsDescription", resourceCulture);
            }
        }
        
        internal static string Command {
            get {
                return ResourceManager.GetString("Command", resourceCulture);
            }
        }
        
        internal static string CommandDescription {
            get {
                return ResourceManager.GetString("CommandDescription", resourceCulture);
            }
        }
        
        internal static string CommandTcpServer {
            get {
                return ResourceManager.GetString("CommandTcpServer", resourceCulture);
            }
        }
        
        internal static string ComPortSettings {
            get {
                return ResourceManager.GetString("ComPortSettings", resourceCulture);
            }
        }
        
        internal static string ComPortSettingsDescription {
            get {
                return ResourceManager.GetString("ComPortSettingsDescription", resourceCulture);
            }
        }
        
        internal static string ConcatenateRegisterAction {
            get {
                return ResourceManager.GetString("ConcatenateRegisterAction", resourceCulture);
            }
        }
        
        internal static string ConfigurationFileCouldNotBeLoaded {
            get {
                return ResourceManager.GetString("ConfigurationFileCouldNotBeLoaded", resourceCulture);
            }
        }
        
        internal static string ConfigureEmulatorDescription {
            get {
                return ResourceManager.GetString("ConfigureEmulatorDescription", resourceCulture);
            }
        }
        
        internal static string ConfigVectorFailed {
            get {
                return ResourceManager.GetString("ConfigVectorFailed", resourceCulture);
            }
        }
        
        internal static string ConnectLastConnectedPrompt {
            get {
                return ResourceManager.GetString("ConnectLastConnectedPrompt", resourceCulture);
            }
        }
        
        internal static string ConstantValue {
            get {
                return ResourceManager.GetString("ConstantValue", resourceCulture);
            }
        }
        
        internal static string ConstantValueDescription {
            get {
                return ResourceManager.GetString("ConstantValueDescription", resourceCulture);
            }
        }
        
        internal static string ContainsInvalidCharacter {
            get {
                return ResourceManager.GetString("ContainsInvalidCharacter", resourceCulture);
            }
        }
        
        internal static string ConvertingSelectedToMultiPoints {
            get {
                return ResourceManager.GetString("ConvertingSelectedToMultiPoints", resourceCulture);
            }
        }
        
        internal static string ConvertingSelectedToMultiShape {
            get {
                return ResourceManager.GetString("ConvertingSelectedToMultiShape", resourceCulture);
            }
        }
        
        internal static string ConvertNodeToScalarAssignmentDelegateIsNotSet {
            get {
                return ResourceManager.GetString("ConvertNodeToScalarAssignmentDelegateIsNotSet", resourceCulture);
            }
        }
        
        internal static string ConvertNodeToScalarConversionDelegateIsNotSet {
            get {
                return ResourceManager.GetString("ConvertNodeToScalarConversionDelegateIsNotSet", resourceCulture);
            }
        }
        
        internal static string ConvertNodeToScalarTagIsNotSet {
            get {
                return ResourceManager.GetString("ConvertNodeToScalarTagIsNotSet", resourceCulture);
            }
        }
        
        internal static string ConvertNodeToScalarXMLRootNotFound {
            get {
                return ResourceManager.GetString("ConvertNodeToScalarXMLRootNotFound", resourceCulture);
            }
        }
        
        internal static string ConvertNodeValueNotificationFormat {
            get {
                return ResourceManager.GetString("ConvertNodeValueNotificationFormat", resourceCulture);
            }
        }
        
        internal static string CoordinationFlags {
            get {
                return ResourceManager.GetString("CoordinationFlags", resourceCulture);
            }
        }
        
        internal static string CoordinationFlagsDescription {
            get {
                return ResourceManager.GetString("CoordinationFlagsDescription", resourceCulture);
            }
        }
        
        internal static string CoordinationMode {
            get {
                return ResourceManager.GetString("CoordinationMode", resourceCulture);
            }
        }
        
        internal static string CoordinationModeDescription {
            get {
                return ResourceManager.GetString("CoordinationModeDescription", resourceCulture);
            }
        }
        
        internal static string CopiedWeld {
            get {
                return ResourceManager.GetString("CopiedWeld", resourceCulture);
            }
        }
        
        internal static string CopyFailedNotWeld {
            get {
                return ResourceManager.GetString("CopyFailedNotWeld", resourceCulture);
            }
        }
        
        internal static string CopyingScannerFilesToBackup {
            get {
                return ResourceManager.GetString("CopyingScannerFilesToBackup", resourceCulture);
            }
        }
        
        internal static string CornerRadius {
            get {
                return ResourceManager.GetString("CornerRadius", resourceCulture);
            }
        }
        
        internal static string CornerRadiusDescription {
            get {
                return ResourceManager.GetString("CornerRadiusDescription", resourceCulture);
            }
        }
        
        internal static string CorruptedFileErrorMessage {
            get {
                return ResourceManager.GetString("CorruptedFileErrorMessage", resourceCulture);
            }
        }
        
        internal static string CouldNotClearScannerHardwareErrors {
            get {
                return ResourceManager.GetString("CouldNotClearScannerHardwareErrors", resourceCulture);
            }
        }
        
        internal static string CouldNotClearTrainingException {
            get {
                return ResourceManager.GetString("CouldNotClearTrainingException", resourceCulture);
            }
        }
        
        internal static string CouldNotConnectToTcpServer {
            get {
                return ResourceManager.GetString("CouldNotConnectToTcpServer", resourceCulture);
            }
        }
        
        internal static string CouldNotDetectFocusBeam {
            get {
                return ResourceManager.GetString("CouldNotDetectFocusBeam", resourceCulture);
            }
        }
        
        internal static string CouldNotDetectGuideBeam {
            get {
                return ResourceManager.GetString("CouldNotDetectGuideBeam", resourceCulture);
            }
        }
        
        internal static string CouldNotFindGroupName {
            get {
                return ResourceManager.GetString("CouldNotFindGroupName", resourceCulture);
            }
        }
        
        internal static string CouldNotFindRobot {
            get {
                return ResourceManager.GetString("CouldNotFindRobot", resourceCulture);
            }
        }
        
        internal static string CouldNotParseWaitForStrobeEdgeFeedbackSignal {
            get {
                return ResourceManager.GetString("CouldNotParseWaitForStrobeEdgeFeedbackSignal", resourceCulture);
            }
        }
        
        internal static string CouldNotStopLaserMonitoring {
            get {
                return ResourceManager.GetString("CouldNotStopLaserMonitoring", resourceCulture);
            }
        }
        
        internal static string CouldntCopyFileToBackup {
            get {
                return ResourceManager.GetString("CouldntCopyFileToBackup", resourceCulture);
            }
        }
        
        internal static string CouldntStartProblemReporterFormat {
            get {
                return ResourceManager.GetString("CouldntStartProblemReporterFormat", resourceCulture);
            }
        }
        
        internal static string CouldntStartProblemReporterFormatNullPathReplacement {
            get {
                return ResourceManager.GetString("CouldntStartProblemReporterFormatNullPathReplacement", resourceCulture);
            }
        }
        
        internal static string CpuType {
            get {
                return ResourceManager.GetString("CpuType", resourceCulture);
            }
        }
        
        internal static string CpuTypeDescription {
            get {
                return ResourceManager.GetString("CpuTypeDescription", resourceCulture);
            }
        }
        
        internal static string CreateNewFileError {
            get {
                return ResourceManager.GetString("CreateNewFileError", resourceCulture);
            }
        }
        
        internal static string CreatingMultiShapeFromSTLInProcessWait {
            get {
                return ResourceManager.GetString("CreatingMultiShapeFromSTLInProcessWait", resourceCulture);
            }
        }
        
        internal static string CreatingShapesPleaseWait {
            get {
                return ResourceManager.GetString("CreatingShapesPleaseWait", resourceCulture);
            }
        }
        
        internal static string CrossHair {
            get {
                return ResourceManager.GetString("CrossHair", resourceCulture);
            }
        }
        
        internal static string CrossHairColor {
            get {
                return ResourceManager.GetString("CrossHairColor", resourceCulture);
            }
        }
        
        internal static string CrossHairColorDescription {
            get {
                return ResourceManager.GetString("CrossHairColorDescription", resourceCulture);
            }
        }
        
        internal static string CrossHairDescription {
            get {
                return ResourceManager.GetString("CrossHairDescription", resourceCulture);
            }
        }
        
        internal static string CShape {
            get {
                return ResourceManager.GetString("CShape", resourceCulture);
            }
        }
        
        internal static string CShapeDisplayName {
            get {
                return ResourceManager.GetString("CShapeDisplayName", resourceCulture);
            }
        }
        
        internal static string ctionControl {
            get {
                return ResourceManager.GetString("ctionControl", resourceCulture);
            }
        }
        
        internal static string CustomDateTimeFormat {
            get {
                return ResourceManager.GetString("CustomDateTimeFormat", resourceCulture);
            }
        }
        
        internal static string CustomDateTimeFormatDescription {
            get {
                return ResourceManager.GetString("CustomDateTimeFormatDescription", resourceCulture);
            }
        }
        
        internal static string DataBits {
            get {
                return ResourceManager.GetString("DataBits", resourceCulture);
            }
        }
        
        internal static string DataBitsDescription {
            get {
                return ResourceManager.GetString("DataBitsDescription", resourceCulture);
            }
        }
        
        internal static string DataBlockID {
            get {
                return ResourceManager.GetString("DataBlockID", resourceCulture);
            }
        }
        
        internal static string DataBlockIDDescription {
            get {
                return ResourceManager.GetString("DataBlockIDDescription", resourceCulture);
            }
        }
        
        internal static string Dataformultipleobjects {
            get {
                return ResourceManager.GetString("Dataformultipleobjects", resourceCulture);
            }
        }
        
        internal static string DataGridViewException {
            get {
                return ResourceManager.GetString("DataGridViewException", resourceCulture);
            }
        }
        
        internal static string DataPortStringHelp {
            get {
                return ResourceManager.GetString("DataPortStringHelp", resourceCulture);
            }
        }
        
        internal static string DataReceivedAfterDelimiter {
            get {
                return ResourceManager.GetString("DataReceivedAfterDelimiter", resourceCulture);
            }
        }
        
        internal static string DataType {
            get {
                return ResourceManager.GetString("DataType", resourceCulture);
            }
        }
        
        internal static string DataTypeDescription {
            get {
                return ResourceManager.GetString("DataTypeDescription", resourceCulture);
            }
        }
        
        internal static string DataWindowProcessingOnly {
            get {
                return ResourceManager.GetString("DataWindowProcessingOnly", resourceCulture);
            }
        }
        
        internal static string DateTypes_DayOfYear {
            get {
                return ResourceManager.GetString("DateTypes_DayOfYear", resourceCulture);
            }
        }
        
        internal static string DateTypes_Default {
            get {
                return ResourceManager.GetString("DateTypes_Default", resourceCulture);
            }
        }
        
        internal static string DateTypes_Formatted {
            get {
                return ResourceManager.GetString("DateTypes_Formatted", resourceCulture);
            }
        }
        
        internal static string Default {
            get {
                return ResourceManager.GetString("Default", resourceCulture);
            }
        }
        
        internal static string DefaultCircleRadius {
            get {
                return ResourceManager.GetString("DefaultCircleRadius", resourceCulture);
            }
        }
        
        internal static string DefaultCircleRadiusDescription {
            get {
                return ResourceManager.GetString("DefaultCircleRadiusDescription", resourceCulture);
            }
        }
        
        internal static string DefaultColumns {
            get {
                return ResourceManager.GetString("DefaultColumns", resourceCulture);
            }
        }
        
        internal static string DefaultColumnsDescription {
            get {
                return ResourceManager.GetString("DefaultColumnsDescription", resourceCulture);
            }
        }
        
        internal static string DefaultCurveRadius {
            get {
                return ResourceManager.GetString("DefaultCurveRadius", resourceCulture);
            }
        }
        
        internal static string DefaultCurveRadiusDescription {
            get {
                return ResourceManager.GetString("DefaultCurveRadiusDescription", resourceCulture);
            }
        }
        
        internal static string DefaultHeight {
            get {
                return ResourceManager.GetString("DefaultHeight", resourceCulture);
            }
        }
        
        internal static string DefaultHeightDescription {
            get {
                return ResourceManager.GetString("DefaultHeightDescription", resourceCulture);
            }
        }
        
        internal static string DefaultJobFailedRobotTracking {
            get {
                return ResourceManager.GetString("DefaultJobFailedRobotTracking", resourceCulture);
            }
        }
        
        internal static string DefaultLength {
            get {
                return ResourceManager.GetString("DefaultLength", resourceCulture);
            }
        }
        
        internal static string DefaultLengthDescription {
            get {
                return ResourceManager.GetString("DefaultLengthDescription", resourceCulture);
            }
        }
        
        internal static string DefaultOperation {
            get {
                return ResourceManager.GetString("DefaultOperation", resourceCulture);
            }
        }
        
        internal static string DefaultOperationDescription {
            get {
                return ResourceManager.GetString("DefaultOperationDescription", resourceCulture);
            }
        }
        
        internal static string DefaultPointArrayDistance {
            get {
                return ResourceManager.GetString("DefaultPointArrayDistance", resourceCulture);
            }
        }
        
        internal static string DefaultPointArrayDistanceDescription {
            get {
                return ResourceManager.GetString("DefaultPointArrayDistanceDescription", resourceCulture);
            }
        }
        
        internal static string DefaultRotation {
            get {
                return ResourceManager.GetString("DefaultRotation", resourceCulture);
            }
        }
        
        internal static string DefaultRotationDescription {
            get {
                return ResourceManager.GetString("DefaultRotationDescription", resourceCulture);
            }
        }
        
        internal static string DefaultRows {
            get {
                return ResourceManager.GetString("DefaultRows", resourceCulture);
            }
        }
        
        internal static string DefaultRowsDescription {
            get {
                return ResourceManager.GetString("DefaultRowsDescription", resourceCulture);
            }
        }
        
        internal static string Defaults {
            get {
                return ResourceManager.GetString("Defaults", resourceCulture);
            }
        }
        
        internal static string DefaultSegmentLegnth {
            get {
                return ResourceManager.GetString("DefaultSegmentLegnth", resourceCulture);
            }
        }
        
        internal static string DefaultSegmentLegnthDescription {
            get {
                return ResourceManager.GetString("DefaultSegmentLegnthDescription", resourceCulture);
            }
        }
        
        internal static string DefaultSettings {
            get {
                return ResourceManager.GetString("DefaultSettings", resourceCulture);
            }
        }
        
        internal static string DefaultSineWaveCycles {
            get {
                return ResourceManager.GetString("DefaultSineWaveCycles", resourceCulture);
            }
        }
        
        internal static string DefaultSineWaveCyclesDescription {
            get {
                return ResourceManager.GetString("DefaultSineWaveCyclesDescription", resourceCulture);
            }
        }
        
        internal static string DefaultSpiralRevolutions {
            get {
                return ResourceManager.GetString("DefaultSpiralRevolutions", resourceCulture);
            }
        }
        
        internal static string DefaultSpiralRevolutionsDescription {
            get {
                return ResourceManager.GetString("DefaultSpiralRevolutionsDescription", resourceCulture);
            }
        }
        
        internal static string DefaultWidth {
            get {
                return ResourceManager.GetString("DefaultWidth", resourceCulture);
            }
        }
        
        internal static string DefaultWidthDescription {
            get {
                return ResourceManager.GetString("DefaultWidthDescription", resourceCulture);
            }
        }
        
        internal static string Defocus {
            get {
                return ResourceManager.GetString("Defocus", resourceCulture);
            }
        }
        
        internal static string DefocusDescription {
            get {
                return ResourceManager.GetString("DefocusDescription", resourceCulture);
            }
        }
        
        internal static string Delay {
            get {
                return ResourceManager.GetString("Delay", resourceCulture);
            }
        }
        
        internal static string DelayAbsoulute {
            get {
                return ResourceManager.GetString("DelayAbsoulute", resourceCulture);
            }
        }
        
        internal static string DelayAbsouluteDescription {
            get {
                return ResourceManager.GetString("DelayAbsouluteDescription", resourceCulture);
            }
        }
        
        internal static string DelayAction {
            get {
                return ResourceManager.GetString("DelayAction", resourceCulture);
            }
        }
        
        internal static string DelayDescription {
            get {
                return ResourceManager.GetString("DelayDescription", resourceCulture);
            }
        }
    }
}
