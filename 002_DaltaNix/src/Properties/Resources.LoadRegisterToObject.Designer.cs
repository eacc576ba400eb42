namespace DaltaNix.Properties {
    internal partial class Resources {
        
        internal static string LoadRegisterFromTypes_Math {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_Math", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_Offset {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_Offset", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_PortA {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_PortA", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_RegEx {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_RegEx", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_Script {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_Script", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_SerialPort {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_SerialPort", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_SiemensPLC {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_SiemensPLC", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_TCPClient {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_TCPClient", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_Time {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_Time", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_Timer {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_Timer", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_User {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_User", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_Vision {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_Vision", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypesTimerAction {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypesTimerAction", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypesTimerAction_Reset {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypesTimerAction_Reset", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypesTimerAction_Start {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypesTimerAction_Start", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypesTimerAction_Stop {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypesTimerAction_Stop", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypesTimerActionDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypesTimerActionDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypesTimerWaitForDoneOnStop {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypesTimerWaitForDoneOnStop", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypesTimerWaitForDoneOnStopDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypesTimerWaitForDoneOnStopDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromVisionEdgeDetectionType {
            get {
                return ResourceManager.GetString("LoadRegisterFromVisionEdgeDetectionType", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromVisionEdgeDetectionTypeDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromVisionEdgeDetectionTypeDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromVisionHoleDetectionType {
            get {
                return ResourceManager.GetString("LoadRegisterFromVisionHoleDetectionType", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromVisionHoleDetectionTypeDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromVisionHoleDetectionTypeDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromVisionHoleType {
            get {
                return ResourceManager.GetString("LoadRegisterFromVisionHoleType", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromVisionHoleTypeDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromVisionHoleTypeDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromVisionLocation {
            get {
                return ResourceManager.GetString("LoadRegisterFromVisionLocation", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromVisionLocationDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromVisionLocationDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromVisionSeamDetectionType {
            get {
                return ResourceManager.GetString("LoadRegisterFromVisionSeamDetectionType", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromVisionSeamDetectionTypeDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromVisionSeamDetectionTypeDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterIDAttribute {
            get {
                return ResourceManager.GetString("LoadRegisterIDAttribute", resourceCulture);
            }
        }
        
        internal static string LoadRegisterIDAttributeDescription {
            get {
                return ResourceManager.GetString("LoadRegisterIDAttributeDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterIDValue {
            get {
                return ResourceManager.GetString("LoadRegisterIDValue", resourceCulture);
            }
        }
        
        internal static string LoadRegisterIDValueDescription {
            get {
                return ResourceManager.GetString("LoadRegisterIDValueDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterMethod {
            get {
                return ResourceManager.GetString("LoadRegisterMethod", resourceCulture);
            }
        }
        
        internal static string LoadRegisterMethodDescription {
            get {
                return ResourceManager.GetString("LoadRegisterMethodDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterOffsetBitSizeInt16 {
            get {
                return ResourceManager.GetString("LoadRegisterOffsetBitSizeInt16", resourceCulture);
            }
        }
        
        internal static string LoadRegisterOffsetBitSizeInt32 {
            get {
                return ResourceManager.GetString("LoadRegisterOffsetBitSizeInt32", resourceCulture);
            }
        }
        
        internal static string LoadRegisterOffsetBitSizeInt8 {
            get {
                return ResourceManager.GetString("LoadRegisterOffsetBitSizeInt8", resourceCulture);
            }
        }
        
        internal static string LoadRegisterOffsetSourceRotationOffset {
            get {
                return ResourceManager.GetString("LoadRegisterOffsetSourceRotationOffset", resourceCulture);
            }
        }
        
        internal static string LoadRegisterOffsetSourceXOffset {
            get {
                return ResourceManager.GetString("LoadRegisterOffsetSourceXOffset", resourceCulture);
            }
        }
        
        internal static string LoadRegisterOffsetSourceYOffset {
            get {
                return ResourceManager.GetString("LoadRegisterOffsetSourceYOffset", resourceCulture);
            }
        }
        
        internal static string LoadRegisterUsingFindFocusFailed {
            get {
                return ResourceManager.GetString("LoadRegisterUsingFindFocusFailed", resourceCulture);
            }
        }
        
        internal static string LoadRegisterUsingType {
            get {
                return ResourceManager.GetString("LoadRegisterUsingType", resourceCulture);
            }
        }
        
        internal static string LoadRegisterUsingTypeDescription {
            get {
                return ResourceManager.GetString("LoadRegisterUsingTypeDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterUsingVisionFailed {
            get {
                return ResourceManager.GetString("LoadRegisterUsingVisionFailed", resourceCulture);
            }
        }
        
        internal static string LoadRegisterValueAttribute {
            get {
                return ResourceManager.GetString("LoadRegisterValueAttribute", resourceCulture);
            }
        }
        
        internal static string LoadRegisterValueAttributeDescription {
            get {
                return ResourceManager.GetString("LoadRegisterValueAttributeDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterXMLPathRegister {
            get {
                return ResourceManager.GetString("LoadRegisterXMLPathRegister", resourceCulture);
            }
        }
        
        internal static string LoadRegisterXMLPathRegisterDescription {
            get {
                return ResourceManager.GetString("LoadRegisterXMLPathRegisterDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterXPath {
            get {
                return ResourceManager.GetString("LoadRegisterXPath", resourceCulture);
            }
        }
        
        internal static string LoadRegisterXPathDescription {
            get {
                return ResourceManager.GetString("LoadRegisterXPathDescription", resourceCulture);
            }
        }
        
        internal static string LocalRotation {
            get {
                return ResourceManager.GetString("LocalRotation", resourceCulture);
            }
        }
        
        internal static string LocalRotationDescriptionWeldShapesBase {
            get {
                return ResourceManager.GetString("LocalRotationDescriptionWeldShapesBase", resourceCulture);
            }
        }
        
        internal static string Location {
            get {
                return ResourceManager.GetString("Location", resourceCulture);
            }
        }
        
        internal static string LocationRegister {
            get {
                return ResourceManager.GetString("LocationRegister", resourceCulture);
            }
        }
        
        internal static string LocationUsingVariables {
            get {
                return ResourceManager.GetString("LocationUsingVariables", resourceCulture);
            }
        }
        
        internal static string LocationUsingVariablesDescription {
            get {
                return ResourceManager.GetString("LocationUsingVariablesDescription", resourceCulture);
            }
        }
        
        internal static string LocationXRegister {
            get {
                return ResourceManager.GetString("LocationXRegister", resourceCulture);
            }
        }
        
        internal static string LocationXRegisterDescription {
            get {
                return ResourceManager.GetString("LocationXRegisterDescription", resourceCulture);
            }
        }
        
        internal static string LocationYRegister {
            get {
                return ResourceManager.GetString("LocationYRegister", resourceCulture);
            }
        }
        
        internal static string LocationYRegisterDescription {
            get {
                return ResourceManager.GetString("LocationYRegisterDescription", resourceCulture);
            }
        }
        
        internal static string LocationZRegister {
            get {
                return ResourceManager.GetString("LocationZRegister", resourceCulture);
            }
        }
        
        internal static string LocationZRegisterDescription {
            get {
                return ResourceManager.GetString("LocationZRegisterDescription", resourceCulture);
            }
        }
        
        internal static string Locked {
            get {
                return ResourceManager.GetString("Locked", resourceCulture);
            }
        }
        
        internal static string LockedDescriptionWeldShapesBase {
            get {
                return ResourceManager.GetString("LockedDescriptionWeldShapesBase", resourceCulture);
            }
        }
        
        internal static string LockUnlockScannerDescription {
            get {
                return ResourceManager.GetString("LockUnlockScannerDescription", resourceCulture);
            }
        }
        
        internal static string LogLevel {
            get {
                return ResourceManager.GetString("LogLevel", resourceCulture);
            }
        }
        
        internal static string LogLevelDescription {
            get {
                return ResourceManager.GetString("LogLevelDescription", resourceCulture);
            }
        }
        
        internal static string LogsSavedToFile {
            get {
                return ResourceManager.GetString("LogsSavedToFile", resourceCulture);
            }
        }
        
        internal static string Loop {
            get {
                return ResourceManager.GetString("Loop", resourceCulture);
            }
        }
        
        internal static string LoopDescription {
            get {
                return ResourceManager.GetString("LoopDescription", resourceCulture);
            }
        }
        
        internal static string LRFromLDDSamplesNotEnough {
            get {
                return ResourceManager.GetString("LRFromLDDSamplesNotEnough", resourceCulture);
            }
        }
        
        internal static string LucidCamSelectorIpAddress {
            get {
                return ResourceManager.GetString("LucidCamSelectorIpAddress", resourceCulture);
            }
        }
        
        internal static string LucidCamSelectorMacAddress {
            get {
                return ResourceManager.GetString("LucidCamSelectorMacAddress", resourceCulture);
            }
        }
        
        internal static string LucidCamSelectorModelName {
            get {
                return ResourceManager.GetString("LucidCamSelectorModelName", resourceCulture);
            }
        }
        
        internal static string LucidCamSelectorSerialNumber {
            get {
                return ResourceManager.GetString("LucidCamSelectorSerialNumber", resourceCulture);
            }
        }
        
        internal static string LucidVisionDriverNotInstalled {
            get {
                return ResourceManager.GetString("LucidVisionDriverNotInstalled", resourceCulture);
            }
        }
        
        internal static string MACAddress {
            get {
                return ResourceManager.GetString("MACAddress", resourceCulture);
            }
        }
        
        internal static string MACAddressDescription {
            get {
                return ResourceManager.GetString("MACAddressDescription", resourceCulture);
            }
        }
        
        internal static string MagnitudeForZFocus {
            get {
                return ResourceManager.GetString("MagnitudeForZFocus", resourceCulture);
            }
        }
        
        internal static string MagnitudeForZFocusDescription {
            get {
                return ResourceManager.GetString("MagnitudeForZFocusDescription", resourceCulture);
            }
        }
        
        internal static string MainFormPleaseSelectAJobFirstFormat {
            get {
                return ResourceManager.GetString("MainFormPleaseSelectAJobFirstFormat", resourceCulture);
            }
        }
        
        internal static string MainFormReasonToSelectAJobAligning {
            get {
                return ResourceManager.GetString("MainFormReasonToSelectAJobAligning", resourceCulture);
            }
        }
        
        internal static string MainFormReasonToSelectAJobProcessing {
            get {
                return ResourceManager.GetString("MainFormReasonToSelectAJobProcessing", resourceCulture);
            }
        }
        
        internal static string MainLaserShutdown {
            get {
                return ResourceManager.GetString("MainLaserShutdown", resourceCulture);
            }
        }
        
        internal static string MainLaserStarted {
            get {
                return ResourceManager.GetString("MainLaserStarted", resourceCulture);
            }
        }
        
        internal static string MaintenanceDescription {
            get {
                return ResourceManager.GetString("MaintenanceDescription", resourceCulture);
            }
        }
        
        internal static string ManageAlarmsDescription {
            get {
                return ResourceManager.GetString("ManageAlarmsDescription", resourceCulture);
            }
        }
        
        internal static string ManageSavedJobsDescription {
            get {
                return ResourceManager.GetString("ManageSavedJobsDescription", resourceCulture);
            }
        }
        
        internal static string ManualDraw {
            get {
                return ResourceManager.GetString("ManualDraw", resourceCulture);
            }
        }
        
        internal static string Marking {
            get {
                return ResourceManager.GetString("Marking", resourceCulture);
            }
        }
        
        internal static string MarkingData {
            get {
                return ResourceManager.GetString("MarkingData", resourceCulture);
            }
        }
        
        internal static string MarkingDataDescription {
            get {
                return ResourceManager.GetString("MarkingDataDescription", resourceCulture);
            }
        }
        
        internal static string MarkingPropertiesEnergy {
            get {
                return ResourceManager.GetString("MarkingPropertiesEnergy", resourceCulture);
            }
        }
        
        internal static string MarkingPropertiesEnergyDescription {
            get {
                return ResourceManager.GetString("MarkingPropertiesEnergyDescription", resourceCulture);
            }
        }
        
        internal static string MarkingPropertiesFrequency {
            get {
                return ResourceManager.GetString("MarkingPropertiesFrequency", resourceCulture);
            }
        }
        
        internal static string MarkingPropertiesFrequencyDescription {
            get {
                return ResourceManager.GetString("MarkingPropertiesFrequencyDescription", resourceCulture);
            }
        }
        
        internal static string MarkingPropertiesPitch {
            get {
                return ResourceManager.GetString("MarkingPropertiesPitch", resourceCulture);
            }
        }
        
        internal static string MarkingPropertiesPitchDescription {
            get {
                return ResourceManager.GetString("MarkingPropertiesPitchDescription", resourceCulture);
            }
        }
        
        internal static string MarkingPropertiesRelSpeed {
            get {
                return ResourceManager.GetString("MarkingPropertiesRelSpeed", resourceCulture);
            }
        }
        
        internal static string MarkingPropertiesRelSpeedDescription {
            get {
                return ResourceManager.GetString("MarkingPropertiesRelSpeedDescription", resourceCulture);
            }
        }
        
        internal static string MarkingWeldingData {
            get {
                return ResourceManager.GetString("MarkingWeldingData", resourceCulture);
            }
        }
        
        internal static string MarkingWeldingDataDescription {
            get {
                return ResourceManager.GetString("MarkingWeldingDataDescription", resourceCulture);
            }
        }
        
        internal static string Mask {
            get {
                return ResourceManager.GetString("Mask", resourceCulture);
            }
        }
        
        internal static string MaskDescription {
            get {
                return ResourceManager.GetString("MaskDescription", resourceCulture);
            }
        }
        
        internal static string MathOperator {
            get {
                return ResourceManager.GetString("MathOperator", resourceCulture);
            }
        }
        
        internal static string MathOperator_Addition {
            get {
                return ResourceManager.GetString("MathOperator_Addition", resourceCulture);
            }
        }
        
        internal static string MathOperator_atan2 {
            get {
                return ResourceManager.GetString("MathOperator_atan2", resourceCulture);
            }
        }
        
        internal static string MathOperator_Average {
            get {
                return ResourceManager.GetString("MathOperator_Average", resourceCulture);
            }
        }
        
        internal static string MathOperator_Cosine {
            get {
                return ResourceManager.GetString("MathOperator_Cosine", resourceCulture);
            }
        }
        
        internal static string MathOperator_Division {
            get {
                return ResourceManager.GetString("MathOperator_Division", resourceCulture);
            }
        }
        
        internal static string MathOperator_Multiplication {
            get {
                return ResourceManager.GetString("MathOperator_Multiplication", resourceCulture);
            }
        }
        
        internal static string MathOperator_Sine {
            get {
                return ResourceManager.GetString("MathOperator_Sine", resourceCulture);
            }
        }
        
        internal static string MathOperator_Sqrt {
            get {
                return ResourceManager.GetString("MathOperator_Sqrt", resourceCulture);
            }
        }
        
        internal static string MathOperator_Subtraction {
            get {
                return ResourceManager.GetString("MathOperator_Subtraction", resourceCulture);
            }
        }
        
        internal static string MathOperator_Tangent {
            get {
                return ResourceManager.GetString("MathOperator_Tangent", resourceCulture);
            }
        }
        
        internal static string MathOperatorDescription {
            get {
                return ResourceManager.GetString("MathOperatorDescription", resourceCulture);
            }
        }
        
        internal static string Max {
            get {
                return ResourceManager.GetString("Max", resourceCulture);
            }
        }
        
        internal static string MaxLength {
            get {
                return ResourceManager.GetString("MaxLength", resourceCulture);
            }
        }
        
        internal static string MaxLengthDescriptionWeldShapesBase {
            get {
                return ResourceManager.GetString("MaxLengthDescriptionWeldShapesBase", resourceCulture);
            }
        }
        
        internal static string MeasuredHeight {
            get {
                return ResourceManager.GetString("MeasuredHeight", resourceCulture);
            }
        }
        
        internal static string MeasuredHeightDescription {
            get {
                return ResourceManager.GetString("MeasuredHeightDescription", resourceCulture);
            }
        }
        
        internal static string MeasuredPositionX {
            get {
                return ResourceManager.GetString("MeasuredPositionX", resourceCulture);
            }
        }
        
        internal static string MeasuredPositionXDescription {
            get {
                return ResourceManager.GetString("MeasuredPositionXDescription", resourceCulture);
            }
        }
        
        internal static string MeasuredPositionY {
            get {
                return ResourceManager.GetString("MeasuredPositionY", resourceCulture);
            }
        }
        
        internal static string MeasuredPositionYDescription {
            get {
                return ResourceManager.GetString("MeasuredPositionYDescription", resourceCulture);
            }
        }
        
        internal static string MeasuredPositionZ {
            get {
                return ResourceManager.GetString("MeasuredPositionZ", resourceCulture);
            }
        }
        
        internal static string MeasuredPositionZDescription {
            get {
                return ResourceManager.GetString("MeasuredPositionZDescription", resourceCulture);
            }
        }
        
        internal static string MeasuredRotationX {
            get {
                return ResourceManager.GetString("MeasuredRotationX", resourceCulture);
            }
        }
        
        internal static string MeasuredRotationXDescription {
            get {
                return ResourceManager.GetString("MeasuredRotationXDescription", resourceCulture);
            }
        }
        
        internal static string MeasuredRotationY {
            get {
                return ResourceManager.GetString("MeasuredRotationY", resourceCulture);
            }
        }
        
        internal static string MeasuredRotationYDescription {
            get {
                return ResourceManager.GetString("MeasuredRotationYDescription", resourceCulture);
            }
        }
        
        internal static string MeasuredRotationZ {
            get {
                return ResourceManager.GetString("MeasuredRotationZ", resourceCulture);
            }
        }
        
        internal static string MeasuredRotationZDescription {
            get {
                return ResourceManager.GetString("MeasuredRotationZDescription", resourceCulture);
            }
        }
        
        internal static string MeasuredXForm {
            get {
                return ResourceManager.GetString("MeasuredXForm", resourceCulture);
            }
        }
        
        internal static string MeasuredXFormDescription {
            get {
                return ResourceManager.GetString("MeasuredXFormDescription", resourceCulture);
            }
        }
        
        internal static string MeasureShapeIsMissing {
            get {
                return ResourceManager.GetString("MeasureShapeIsMissing", resourceCulture);
            }
        }
        
        internal static string MeasureUsingLDD {
            get {
                return ResourceManager.GetString("MeasureUsingLDD", resourceCulture);
            }
        }
        
        internal static string MeasureUsingLDDDescription {
            get {
                return ResourceManager.GetString("MeasureUsingLDDDescription", resourceCulture);
            }
        }
        
        internal static string MeasureUsingVision {
            get {
                return ResourceManager.GetString("MeasureUsingVision", resourceCulture);
            }
        }
        
        internal static string MeasureUsingVisionDescription {
            get {
                return ResourceManager.GetString("MeasureUsingVisionDescription", resourceCulture);
            }
        }
        
        internal static string MicrosoftManagementConsolePleaseContactITDepartment {
            get {
                return ResourceManager.GetString("MicrosoftManagementConsolePleaseContactITDepartment", resourceCulture);
            }
        }
        
        internal static string MicrosoftManagementConsolePleaseLogInOrExit {
            get {
                return ResourceManager.GetString("MicrosoftManagementConsolePleaseLogInOrExit", resourceCulture);
            }
        }
        
        internal static string MicrosoftManagementConsoleSoughtRetriesExceeded {
            get {
                return ResourceManager.GetString("MicrosoftManagementConsoleSoughtRetriesExceeded", resourceCulture);
            }
        }
        
        internal static string MissingFieldbusStatusesFile {
            get {
                return ResourceManager.GetString("MissingFieldbusStatusesFile", resourceCulture);
            }
        }
        
        internal static string MissingSignalDataFiles {
            get {
                return ResourceManager.GetString("MissingSignalDataFiles", resourceCulture);
            }
        }
        
        internal static string ModeDataDescription {
            get {
                return ResourceManager.GetString("ModeDataDescription", resourceCulture);
            }
        }
        
        internal static string ModeDescription {
            get {
                return ResourceManager.GetString("ModeDescription", resourceCulture);
            }
        }
        
        internal static string ModifyCalibrationFile {
            get {
                return ResourceManager.GetString("ModifyCalibrationFile", resourceCulture);
            }
        }
        
        internal static string Monitor {
            get {
                return ResourceManager.GetString("Monitor", resourceCulture);
            }
        }
        
        internal static string MonitorConnectFailed {
            get {
                return ResourceManager.GetString("MonitorConnectFailed", resourceCulture);
            }
        }
        
        internal static string MonitorDataReceiveFailed {
            get {
                return ResourceManager.GetString("MonitorDataReceiveFailed", resourceCulture);
            }
        }
        
        internal static string MonitorDataReceiveTruncated {
            get {
                return ResourceManager.GetString("MonitorDataReceiveTruncated", resourceCulture);
            }
        }
        
        internal static string MonitorEnableChangedRestart {
            get {
                return ResourceManager.GetString("MonitorEnableChangedRestart", resourceCulture);
            }
        }
        
        internal static string MonitorEnableScanController {
            get {
                return ResourceManager.GetString("MonitorEnableScanController", resourceCulture);
            }
        }
        
        internal static string MonitorEnableScanControllerDescription {
            get {
                return ResourceManager.GetString("MonitorEnableScanControllerDescription", resourceCulture);
            }
        }
        
        internal static string MonitoringAlertAbortingJob {
            get {
                return ResourceManager.GetString("MonitoringAlertAbortingJob", resourceCulture);
            }
        }
        
        internal static string MonitoringOptions {
            get {
                return ResourceManager.GetString("MonitoringOptions", resourceCulture);
            }
        }
        
        internal static string MonitorInvalidHeaderSize {
            get {
                return ResourceManager.GetString("MonitorInvalidHeaderSize", resourceCulture);
            }
        }
        
        internal static string MonitorTogglePointMarkers {
            get {
                return ResourceManager.GetString("MonitorTogglePointMarkers", resourceCulture);
            }
        }
        
        internal static string MonitorXTitle {
            get {
                return ResourceManager.GetString("MonitorXTitle", resourceCulture);
            }
        }
        
        internal static string MonitorYTitle {
            get {
                return ResourceManager.GetString("MonitorYTitle", resourceCulture);
            }
        }
        
        internal static string MonitorZoomToAllDataPoints {
            get {
                return ResourceManager.GetString("MonitorZoomToAllDataPoints", resourceCulture);
            }
        }
        
        internal static string MoreFills {
            get {
                return ResourceManager.GetString("MoreFills", resourceCulture);
            }
        }
        
        internal static string MoreFillsDescriptionWeldShapesBase {
            get {
                return ResourceManager.GetString("MoreFillsDescriptionWeldShapesBase", resourceCulture);
            }
        }
        
        internal static string MotomanGetTrajectory {
            get {
                return ResourceManager.GetString("MotomanGetTrajectory", resourceCulture);
            }
        }
        
        internal static string MotomanGetTrajectoryExceptionRestart {
            get {
                return ResourceManager.GetString("MotomanGetTrajectoryExceptionRestart", resourceCulture);
            }
        }
        
        internal static string Move {
            get {
                return ResourceManager.GetString("Move", resourceCulture);
            }
        }
        
        internal static string MoveToStageMotionAction {
            get {
                return ResourceManager.GetString("MoveToStageMotionAction", resourceCulture);
            }
        }
        
        internal static string MoveToStageMotionActionDescription {
            get {
                return ResourceManager.GetString("MoveToStageMotionActionDescription", resourceCulture);
            }
        }
        
        internal static string MultiCreateHint {
            get {
                return ResourceManager.GetString("MultiCreateHint", resourceCulture);
            }
        }
        
        internal static string MultiDisplayName {
            get {
                return ResourceManager.GetString("MultiDisplayName", resourceCulture);
            }
        }
        
        internal static string MultiShape {
            get {
                return ResourceManager.GetString("MultiShape", resourceCulture);
            }
        }
        
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        internal static string NETMask {
            get {
                return ResourceManager.GetString("NETMask", resourceCulture);
            }
        }
        
        internal static string NextButtonClickBit {
            get {
                return ResourceManager.GetString("NextButtonClickBit", resourceCulture);
            }
        }
        
        internal static string NextButtonClickBitDescription {
            get {
                return ResourceManager.GetString("NextButtonClickBitDescription", resourceCulture);
            }
        }
        
        internal static string NoAction {
            get {
                return ResourceManager.GetString("NoAction", resourceCulture);
            }
        }
        
        internal static string NoAlignmentObjectsToTest {
            get {
                return ResourceManager.GetString("NoAlignmentObjectsToTest", resourceCulture);
            }
        }
        
        internal static string NoCameraFound {
            get {
                return ResourceManager.GetString("NoCameraFound", resourceCulture);
            }
        }
        
        internal static string Node_Label_Edit_Blank_Node {
            get {
                return ResourceManager.GetString("Node_Label_Edit_Blank_Node", resourceCulture);
            }
        }
        
        internal static string Node_Label_Edit_Duplicate_Node {
            get {
                return ResourceManager.GetString("Node_Label_Edit_Duplicate_Node", resourceCulture);
            }
        }
        
        internal static string Node_Label_Edit_Invalid_Characters {
            get {
                return ResourceManager.GetString("Node_Label_Edit_Invalid_Characters", resourceCulture);
            }
        }
        
        internal static string NoneDescription {
            get {
                return ResourceManager.GetString("NoneDescription", resourceCulture);
            }
        }
        
        internal static string NoRecordedTrajectoryFileName {
            get {
                return ResourceManager.GetString("NoRecordedTrajectoryFileName", resourceCulture);
            }
        }
        
        internal static string NoRobotTrajectoryFileName {
            get {
                return ResourceManager.GetString("NoRobotTrajectoryFileName", resourceCulture);
            }
        }
        
        internal static string NotAPrimaryInstance {
            get {
                return ResourceManager.GetString("NotAPrimaryInstance", resourceCulture);
            }
        }
        
        internal static string NotEnoughDiskSpaceOnController {
            get {
                return ResourceManager.GetString("NotEnoughDiskSpaceOnController", resourceCulture);
            }
        }
        
        internal static string NothingToImportDXF {
            get {
                return ResourceManager.GetString("NothingToImportDXF", resourceCulture);
            }
        }
        
        internal static string NotificationDelay {
            get {
                return ResourceManager.GetString("NotificationDelay", resourceCulture);
            }
        }
        
        internal static string NotificationDelayDescription {
            get {
                return ResourceManager.GetString("NotificationDelayDescription", resourceCulture);
            }
        }
        
        internal static string NotTrainedCantMonitor {
            get {
                return ResourceManager.GetString("NotTrainedCantMonitor", resourceCulture);
            }
        }
        
        internal static string NoWeldShapeIsSelectedForWelding {
            get {
                return ResourceManager.GetString("NoWeldShapeIsSelectedForWelding", resourceCulture);
            }
        }
        
        internal static string nullCalibrationDataExceptionMessage {
            get {
                return ResourceManager.GetString("nullCalibrationDataExceptionMessage", resourceCulture);
            }
        }
        
        internal static string NumberOfGroups {
            get {
                return ResourceManager.GetString("NumberOfGroups", resourceCulture);
            }
        }
        
        internal static string NumberOfGroupsDescription {
            get {
                return ResourceManager.GetString("NumberOfGroupsDescription", resourceCulture);
            }
        }
        
        internal static string NumberOfProbesExceededLimit {
            get {
                return ResourceManager.GetString("NumberOfProbesExceededLimit", resourceCulture);
            }
        }
        
        internal static string NumberOfWelds {
            get {
                return ResourceManager.GetString("NumberOfWelds", resourceCulture);
            }
        }
        
        internal static string NumberOfWeldsDescription {
            get {
                return ResourceManager.GetString("NumberOfWeldsDescription", resourceCulture);
            }
        }
        
        internal static string ObjectCannotBeCopyPasted {
            get {
                return ResourceManager.GetString("ObjectCannotBeCopyPasted", resourceCulture);
            }
        }
        
        internal static string ObjectOffsets {
            get {
                return ResourceManager.GetString("ObjectOffsets", resourceCulture);
            }
        }
        
        internal static string ObjectPose {
            get {
                return ResourceManager.GetString("ObjectPose", resourceCulture);
            }
        }
        
        internal static string ObjectPoseDescription {
            get {
                return ResourceManager.GetString("ObjectPoseDescription", resourceCulture);
            }
        }
        
        internal static string Objects {
            get {
                return ResourceManager.GetString("Objects", resourceCulture);
            }
        }
        
        internal static string ObjectSnapToRobotPrompt {
            get {
                return ResourceManager.GetString("ObjectSnapToRobotPrompt", resourceCulture);
            }
        }
    }
}
