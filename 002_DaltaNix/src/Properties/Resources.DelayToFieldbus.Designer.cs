namespace DaltaNix.Properties {
    internal partial class Resources {
        
        internal static string DelayKeyHoleDescription {
            get {
                return ResourceManager.GetString("DelayKeyHoleDescription", resourceCulture);
            }
        }
        
        internal static string DelayWobbleDescription {
            get {
                return ResourceManager.GetString("DelayWobbleDescription", resourceCulture);
            }
        }
        
        internal static string DelayWobblePointsDescription {
            get {
                return ResourceManager.GetString("DelayWobblePointsDescription", resourceCulture);
            }
        }
        
        internal static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        internal static string DeleteJobDescription {
            get {
                return ResourceManager.GetString("DeleteJobDescription", resourceCulture);
            }
        }
        
        internal static string DeleteVDFComplete {
            get {
                return ResourceManager.GetString("DeleteVDFComplete", resourceCulture);
            }
        }
        
        internal static string DeleteWeld {
            get {
                return ResourceManager.GetString("DeleteWeld", resourceCulture);
            }
        }
        
        internal static string DeleteWeldConfirmation {
            get {
                return ResourceManager.GetString("DeleteWeldConfirmation", resourceCulture);
            }
        }
        
        internal static string Deleting {
            get {
                return ResourceManager.GetString("Deleting", resourceCulture);
            }
        }
        
        internal static string DeletingVDFsPlWait {
            get {
                return ResourceManager.GetString("DeletingVDFsPlWait", resourceCulture);
            }
        }
        
        internal static string Delimiter {
            get {
                return ResourceManager.GetString("Delimiter", resourceCulture);
            }
        }
        
        internal static string DelimiterDescription {
            get {
                return ResourceManager.GetString("DelimiterDescription", resourceCulture);
            }
        }
        
        internal static string Depth {
            get {
                return ResourceManager.GetString("Depth", resourceCulture);
            }
        }
        
        internal static string DestinationRegister {
            get {
                return ResourceManager.GetString("DestinationRegister", resourceCulture);
            }
        }
        
        internal static string DestinationRegisterDescription {
            get {
                return ResourceManager.GetString("DestinationRegisterDescription", resourceCulture);
            }
        }
        
        internal static string DetectionTriggerEnum_Edge {
            get {
                return ResourceManager.GetString("DetectionTriggerEnum_Edge", resourceCulture);
            }
        }
        
        internal static string DetectionTriggerEnum_Level {
            get {
                return ResourceManager.GetString("DetectionTriggerEnum_Level", resourceCulture);
            }
        }
        
        internal static string DeviceTypeForConfig {
            get {
                return ResourceManager.GetString("DeviceTypeForConfig", resourceCulture);
            }
        }
        
        internal static string DHCPRequested {
            get {
                return ResourceManager.GetString("DHCPRequested", resourceCulture);
            }
        }
        
        internal static string DigitalGain {
            get {
                return ResourceManager.GetString("DigitalGain", resourceCulture);
            }
        }
        
        internal static string DigitalGainDescription {
            get {
                return ResourceManager.GetString("DigitalGainDescription", resourceCulture);
            }
        }
        
        internal static string DigitalIOStart {
            get {
                return ResourceManager.GetString("DigitalIOStart", resourceCulture);
            }
        }
        
        internal static string DigitalIOStartDescription {
            get {
                return ResourceManager.GetString("DigitalIOStartDescription", resourceCulture);
            }
        }
        
        internal static string DigitalIOStop {
            get {
                return ResourceManager.GetString("DigitalIOStop", resourceCulture);
            }
        }
        
        internal static string DigitalIOStopDescription {
            get {
                return ResourceManager.GetString("DigitalIOStopDescription", resourceCulture);
            }
        }
        
        internal static string Dimension {
            get {
                return ResourceManager.GetString("Dimension", resourceCulture);
            }
        }
        
        internal static string DimensionDescription {
            get {
                return ResourceManager.GetString("DimensionDescription", resourceCulture);
            }
        }
        
        internal static string DirectoryWatcherAction {
            get {
                return ResourceManager.GetString("DirectoryWatcherAction", resourceCulture);
            }
        }
        
        internal static string DirectoryWatcherActionPath {
            get {
                return ResourceManager.GetString("DirectoryWatcherActionPath", resourceCulture);
            }
        }
        
        internal static string DirectoryWatcherActionPathDescription {
            get {
                return ResourceManager.GetString("DirectoryWatcherActionPathDescription", resourceCulture);
            }
        }
        
        internal static string DirtyWindowSensor {
            get {
                return ResourceManager.GetString("DirtyWindowSensor", resourceCulture);
            }
        }
        
        internal static string DirtyWindowSensorAbortEnable {
            get {
                return ResourceManager.GetString("DirtyWindowSensorAbortEnable", resourceCulture);
            }
        }
        
        internal static string DirtyWindowSensorAbortEnableDescription {
            get {
                return ResourceManager.GetString("DirtyWindowSensorAbortEnableDescription", resourceCulture);
            }
        }
        
        internal static string DirtyWindowSensorAbortThreashold {
            get {
                return ResourceManager.GetString("DirtyWindowSensorAbortThreashold", resourceCulture);
            }
        }
        
        internal static string DirtyWindowSensorAbortThreasholdDescription {
            get {
                return ResourceManager.GetString("DirtyWindowSensorAbortThreasholdDescription", resourceCulture);
            }
        }
        
        internal static string DirtyWindowSensorMaxClean {
            get {
                return ResourceManager.GetString("DirtyWindowSensorMaxClean", resourceCulture);
            }
        }
        
        internal static string DirtyWindowSensorMaxCleanDescription {
            get {
                return ResourceManager.GetString("DirtyWindowSensorMaxCleanDescription", resourceCulture);
            }
        }
        
        internal static string DirtyWindowSensorMaxedOutAborting {
            get {
                return ResourceManager.GetString("DirtyWindowSensorMaxedOutAborting", resourceCulture);
            }
        }
        
        internal static string DirtyWindowSensorWarningAlert {
            get {
                return ResourceManager.GetString("DirtyWindowSensorWarningAlert", resourceCulture);
            }
        }
        
        internal static string DirtyWindowSensorWarningAlertDescription {
            get {
                return ResourceManager.GetString("DirtyWindowSensorWarningAlertDescription", resourceCulture);
            }
        }
        
        internal static string DirtyWindowSensorWarningEnable {
            get {
                return ResourceManager.GetString("DirtyWindowSensorWarningEnable", resourceCulture);
            }
        }
        
        internal static string DirtyWindowSensorWarningEnableDescription {
            get {
                return ResourceManager.GetString("DirtyWindowSensorWarningEnableDescription", resourceCulture);
            }
        }
        
        internal static string DirtyWindowSensorWarningThreashold {
            get {
                return ResourceManager.GetString("DirtyWindowSensorWarningThreashold", resourceCulture);
            }
        }
        
        internal static string DirtyWindowSensorWarningThreasholdDescription {
            get {
                return ResourceManager.GetString("DirtyWindowSensorWarningThreasholdDescription", resourceCulture);
            }
        }
        
        internal static string DirtyWindowSensorWarningTriggeredMessage {
            get {
                return ResourceManager.GetString("DirtyWindowSensorWarningTriggeredMessage", resourceCulture);
            }
        }
        
        internal static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }
        
        internal static string DisablePortLogs {
            get {
                return ResourceManager.GetString("DisablePortLogs", resourceCulture);
            }
        }
        
        internal static string DisablePortLogsDescription {
            get {
                return ResourceManager.GetString("DisablePortLogsDescription", resourceCulture);
            }
        }
        
        internal static string DisplayPeakValues {
            get {
                return ResourceManager.GetString("DisplayPeakValues", resourceCulture);
            }
        }
        
        internal static string DisplayPeakValuesDescription {
            get {
                return ResourceManager.GetString("DisplayPeakValuesDescription", resourceCulture);
            }
        }
        
        internal static string Distance {
            get {
                return ResourceManager.GetString("Distance", resourceCulture);
            }
        }
        
        internal static string DistanceDescription {
            get {
                return ResourceManager.GetString("DistanceDescription", resourceCulture);
            }
        }
        
        internal static string DontShowControllerVersionUpgradeAvailableDialogVersionNumber {
            get {
                return ResourceManager.GetString("DontShowControllerVersionUpgradeAvailableDialogVersionNumber", resourceCulture);
            }
        }
        
        internal static string DontShowControllerVersionUpgradeAvailableDialogVersionNumberDescription {
            get {
                return ResourceManager.GetString("DontShowControllerVersionUpgradeAvailableDialogVersionNumberDescription", resourceCulture);
            }
        }
        
        internal static string DoYouWantToRetrain {
            get {
                return ResourceManager.GetString("DoYouWantToRetrain", resourceCulture);
            }
        }
        
        internal static string DoYouWantToSendFilesToScanner {
            get {
                return ResourceManager.GetString("DoYouWantToSendFilesToScanner", resourceCulture);
            }
        }
        
        internal static string DragDropCannotDragJobNode {
            get {
                return ResourceManager.GetString("DragDropCannotDragJobNode", resourceCulture);
            }
        }
        
        internal static string DragDropCannotDragNodesOfMultipleTypes {
            get {
                return ResourceManager.GetString("DragDropCannotDragNodesOfMultipleTypes", resourceCulture);
            }
        }
        
        internal static string DragDropDestinationIsInSelectedNodes {
            get {
                return ResourceManager.GetString("DragDropDestinationIsInSelectedNodes", resourceCulture);
            }
        }
        
        internal static string DragDropError {
            get {
                return ResourceManager.GetString("DragDropError", resourceCulture);
            }
        }
        
        internal static string DragDropGroupNodeOntoWeldNode {
            get {
                return ResourceManager.GetString("DragDropGroupNodeOntoWeldNode", resourceCulture);
            }
        }
        
        internal static string DragDropInvalidDestination {
            get {
                return ResourceManager.GetString("DragDropInvalidDestination", resourceCulture);
            }
        }
        
        internal static string DragDropLockedNodeDestination {
            get {
                return ResourceManager.GetString("DragDropLockedNodeDestination", resourceCulture);
            }
        }
        
        internal static string DragDropLockedNodeSelected {
            get {
                return ResourceManager.GetString("DragDropLockedNodeSelected", resourceCulture);
            }
        }
        
        internal static string DragDropNoDestination {
            get {
                return ResourceManager.GetString("DragDropNoDestination", resourceCulture);
            }
        }
        
        internal static string DragDropNoSelectedNodes {
            get {
                return ResourceManager.GetString("DragDropNoSelectedNodes", resourceCulture);
            }
        }
        
        internal static string DragOnWeldError {
            get {
                return ResourceManager.GetString("DragOnWeldError", resourceCulture);
            }
        }
        
        internal static string duplicateCalibrationDataExceptionMessage {
            get {
                return ResourceManager.GetString("duplicateCalibrationDataExceptionMessage", resourceCulture);
            }
        }
        
        internal static string DuplicateInstanceDetected {
            get {
                return ResourceManager.GetString("DuplicateInstanceDetected", resourceCulture);
            }
        }
        
        internal static string DwsAbortThreshold {
            get {
                return ResourceManager.GetString("DwsAbortThreshold", resourceCulture);
            }
        }
        
        internal static string DwsWarningThreshold {
            get {
                return ResourceManager.GetString("DwsWarningThreshold", resourceCulture);
            }
        }
        
        internal static string DXFData {
            get {
                return ResourceManager.GetString("DXFData", resourceCulture);
            }
        }
        
        internal static string DXFDisplayName {
            get {
                return ResourceManager.GetString("DXFDisplayName", resourceCulture);
            }
        }
        
        internal static string DXFShape {
            get {
                return ResourceManager.GetString("DXFShape", resourceCulture);
            }
        }
        
        internal static string EdgeFinderFailed {
            get {
                return ResourceManager.GetString("EdgeFinderFailed", resourceCulture);
            }
        }
        
        internal static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        internal static string Editing {
            get {
                return ResourceManager.GetString("Editing", resourceCulture);
            }
        }
        
        internal static string EditJobDescription {
            get {
                return ResourceManager.GetString("EditJobDescription", resourceCulture);
            }
        }
        
        internal static string EditMultiShape {
            get {
                return ResourceManager.GetString("EditMultiShape", resourceCulture);
            }
        }
        
        internal static string EditMultiShapeDescription {
            get {
                return ResourceManager.GetString("EditMultiShapeDescription", resourceCulture);
            }
        }
        
        internal static string EditSecuritySettingsDescription {
            get {
                return ResourceManager.GetString("EditSecuritySettingsDescription", resourceCulture);
            }
        }
        
        internal static string EditSettingsDescription {
            get {
                return ResourceManager.GetString("EditSettingsDescription", resourceCulture);
            }
        }
        
        internal static string Eight_eWobbleType {
            get {
                return ResourceManager.GetString("Eight_eWobbleType", resourceCulture);
            }
        }
        
        internal static string ElementWithNullWeldID {
            get {
                return ResourceManager.GetString("ElementWithNullWeldID", resourceCulture);
            }
        }
        
        internal static string Ellipse_eWobbleType {
            get {
                return ResourceManager.GetString("Ellipse_eWobbleType", resourceCulture);
            }
        }
        
        internal static string EmptyStringTextShape {
            get {
                return ResourceManager.GetString("EmptyStringTextShape", resourceCulture);
            }
        }
        
        internal static string EnableAMBLaser {
            get {
                return ResourceManager.GetString("EnableAMBLaser", resourceCulture);
            }
        }
        
        internal static string EnableAMBLaserDescription {
            get {
                return ResourceManager.GetString("EnableAMBLaserDescription", resourceCulture);
            }
        }
        
        internal static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }
        
        internal static string EnableEngineeringUnits {
            get {
                return ResourceManager.GetString("EnableEngineeringUnits", resourceCulture);
            }
        }
        
        internal static string EnableEngineeringUnitsDescription {
            get {
                return ResourceManager.GetString("EnableEngineeringUnitsDescription", resourceCulture);
            }
        }
        
        internal static string EnableLDDInegrationChangedRestart {
            get {
                return ResourceManager.GetString("EnableLDDInegrationChangedRestart", resourceCulture);
            }
        }
        
        internal static string EnableLDDIntegration {
            get {
                return ResourceManager.GetString("EnableLDDIntegration", resourceCulture);
            }
        }
        
        internal static string EnableLDDIntegrationDescription {
            get {
                return ResourceManager.GetString("EnableLDDIntegrationDescription", resourceCulture);
            }
        }
        
        internal static string EnableLowAbortingJob {
            get {
                return ResourceManager.GetString("EnableLowAbortingJob", resourceCulture);
            }
        }
        
        internal static string EnableProcessingWindowAnimations {
            get {
                return ResourceManager.GetString("EnableProcessingWindowAnimations", resourceCulture);
            }
        }
        
        internal static string EnableProcessingWindowAnimationsDescription {
            get {
                return ResourceManager.GetString("EnableProcessingWindowAnimationsDescription", resourceCulture);
            }
        }
        
        internal static string EnablePulseShaping {
            get {
                return ResourceManager.GetString("EnablePulseShaping", resourceCulture);
            }
        }
        
        internal static string EnablePulseShapingDescription {
            get {
                return ResourceManager.GetString("EnablePulseShapingDescription", resourceCulture);
            }
        }
        
        internal static string EnableSavedJobCommands {
            get {
                return ResourceManager.GetString("EnableSavedJobCommands", resourceCulture);
            }
        }
        
        internal static string EnableSavedJobCommandsDescription {
            get {
                return ResourceManager.GetString("EnableSavedJobCommandsDescription", resourceCulture);
            }
        }
        
        internal static string EnableStoredJobsScanController {
            get {
                return ResourceManager.GetString("EnableStoredJobsScanController", resourceCulture);
            }
        }
        
        internal static string EnableStoredJobsScanControllerDescription {
            get {
                return ResourceManager.GetString("EnableStoredJobsScanControllerDescription", resourceCulture);
            }
        }
        
        internal static string EnableWobbleModulation {
            get {
                return ResourceManager.GetString("EnableWobbleModulation", resourceCulture);
            }
        }
        
        internal static string EnableWobbleModulationDescription {
            get {
                return ResourceManager.GetString("EnableWobbleModulationDescription", resourceCulture);
            }
        }
        
        internal static string EnableZSense {
            get {
                return ResourceManager.GetString("EnableZSense", resourceCulture);
            }
        }
        
        internal static string EnableZSenseChangedRestart {
            get {
                return ResourceManager.GetString("EnableZSenseChangedRestart", resourceCulture);
            }
        }
        
        internal static string EnableZSenseDescription {
            get {
                return ResourceManager.GetString("EnableZSenseDescription", resourceCulture);
            }
        }
        
        internal static string EndAngle {
            get {
                return ResourceManager.GetString("EndAngle", resourceCulture);
            }
        }
        
        internal static string EndAngleDescription {
            get {
                return ResourceManager.GetString("EndAngleDescription", resourceCulture);
            }
        }
        
        internal static string Energy {
            get {
                return ResourceManager.GetString("Energy", resourceCulture);
            }
        }
        
        internal static string EnergyOffset {
            get {
                return ResourceManager.GetString("EnergyOffset", resourceCulture);
            }
        }
        
        internal static string EnergyOffsetDescription {
            get {
                return ResourceManager.GetString("EnergyOffsetDescription", resourceCulture);
            }
        }
        
        internal static string EnterAValid {
            get {
                return ResourceManager.GetString("EnterAValid", resourceCulture);
            }
        }
        
        internal static string EnterFloatingPointValue {
            get {
                return ResourceManager.GetString("EnterFloatingPointValue", resourceCulture);
            }
        }
        
        internal static string EntireJob {
            get {
                return ResourceManager.GetString("EntireJob", resourceCulture);
            }
        }
        
        internal static string EntryAction {
            get {
                return ResourceManager.GetString("EntryAction", resourceCulture);
            }
        }
        
        internal static string EntryActionDescription {
            get {
                return ResourceManager.GetString("EntryActionDescription", resourceCulture);
            }
        }
        
        internal static string EntryActionType {
            get {
                return ResourceManager.GetString("EntryActionType", resourceCulture);
            }
        }
        
        internal static string EntryActionTypeDescription {
            get {
                return ResourceManager.GetString("EntryActionTypeDescription", resourceCulture);
            }
        }
        
        internal static string EntryExitControl {
            get {
                return ResourceManager.GetString("EntryExitControl", resourceCulture);
            }
        }
        
        internal static string enumExceptionMessage {
            get {
                return ResourceManager.GetString("enumExceptionMessage", resourceCulture);
            }
        }
        
        internal static string EnumNotSupported {
            get {
                return ResourceManager.GetString("EnumNotSupported", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string Error_24V {
            get {
                return ResourceManager.GetString("Error_24V", resourceCulture);
            }
        }
        
        internal static string Error_ExtIO {
            get {
                return ResourceManager.GetString("Error_ExtIO", resourceCulture);
            }
        }
        
        internal static string Error_Motion {
            get {
                return ResourceManager.GetString("Error_Motion", resourceCulture);
            }
        }
        
        internal static string ErrorCommunicatingWithRobotDisconnecting {
            get {
                return ResourceManager.GetString("ErrorCommunicatingWithRobotDisconnecting", resourceCulture);
            }
        }
        
        internal static string ErrorCreateRecordScannerTable {
            get {
                return ResourceManager.GetString("ErrorCreateRecordScannerTable", resourceCulture);
            }
        }
        
        internal static string ErrorCreatingGroup {
            get {
                return ResourceManager.GetString("ErrorCreatingGroup", resourceCulture);
            }
        }
        
        internal static string ErrorCreatingNewWeld {
            get {
                return ResourceManager.GetString("ErrorCreatingNewWeld", resourceCulture);
            }
        }
        
        internal static string ErrorGettingErrorSignal {
            get {
                return ResourceManager.GetString("ErrorGettingErrorSignal", resourceCulture);
            }
        }
        
        internal static string ErrorNoSTLFound {
            get {
                return ResourceManager.GetString("ErrorNoSTLFound", resourceCulture);
            }
        }
        
        internal static string ErrorReadingProbeDef {
            get {
                return ResourceManager.GetString("ErrorReadingProbeDef", resourceCulture);
            }
        }
        
        internal static string ErrorReadingScanControllerDirectory {
            get {
                return ResourceManager.GetString("ErrorReadingScanControllerDirectory", resourceCulture);
            }
        }
        
        internal static string EthernetAction {
            get {
                return ResourceManager.GetString("EthernetAction", resourceCulture);
            }
        }
        
        internal static string Event {
            get {
                return ResourceManager.GetString("Event", resourceCulture);
            }
        }
        
        internal static string EventDescription {
            get {
                return ResourceManager.GetString("EventDescription", resourceCulture);
            }
        }
        
        internal static string ExceedsMaximumInstances {
            get {
                return ResourceManager.GetString("ExceedsMaximumInstances", resourceCulture);
            }
        }
        
        internal static string ExclusionRadius {
            get {
                return ResourceManager.GetString("ExclusionRadius", resourceCulture);
            }
        }
        
        internal static string ExclusionRadiusDescription {
            get {
                return ResourceManager.GetString("ExclusionRadiusDescription", resourceCulture);
            }
        }
        
        internal static string ExecutingWeldingObject {
            get {
                return ResourceManager.GetString("ExecutingWeldingObject", resourceCulture);
            }
        }
        
        internal static string ExitAction {
            get {
                return ResourceManager.GetString("ExitAction", resourceCulture);
            }
        }
        
        internal static string ExitActionDescription {
            get {
                return ResourceManager.GetString("ExitActionDescription", resourceCulture);
            }
        }
        
        internal static string ExitActionType {
            get {
                return ResourceManager.GetString("ExitActionType", resourceCulture);
            }
        }
        
        internal static string ExitActionTypeDescription {
            get {
                return ResourceManager.GetString("ExitActionTypeDescription", resourceCulture);
            }
        }
        
        internal static string Export {
            get {
                return ResourceManager.GetString("Export", resourceCulture);
            }
        }
        
        internal static string ExporterNotImplemented {
            get {
                return ResourceManager.GetString("ExporterNotImplemented", resourceCulture);
            }
        }
        
        internal static string ExportingMultiShapeToDXF {
            get {
                return ResourceManager.GetString("ExportingMultiShapeToDXF", resourceCulture);
            }
        }
        
        internal static string ExportingXML {
            get {
                return ResourceManager.GetString("ExportingXML", resourceCulture);
            }
        }
        
        internal static string ExposureTime {
            get {
                return ResourceManager.GetString("ExposureTime", resourceCulture);
            }
        }
        
        internal static string ExposureTimeDescription {
            get {
                return ResourceManager.GetString("ExposureTimeDescription", resourceCulture);
            }
        }
        
        internal static string ExternaRequestModeOnlyAllowedForJob {
            get {
                return ResourceManager.GetString("ExternaRequestModeOnlyAllowedForJob", resourceCulture);
            }
        }
        
        internal static string EyeshotSoftwareRendererWarning {
            get {
                return ResourceManager.GetString("EyeshotSoftwareRendererWarning", resourceCulture);
            }
        }
        
        internal static string FailedToConfigureFov {
            get {
                return ResourceManager.GetString("FailedToConfigureFov", resourceCulture);
            }
        }
        
        internal static string FailedToCreateMultiShapeFromSTL {
            get {
                return ResourceManager.GetString("FailedToCreateMultiShapeFromSTL", resourceCulture);
            }
        }
        
        internal static string FanucGetTrajectory {
            get {
                return ResourceManager.GetString("FanucGetTrajectory", resourceCulture);
            }
        }
        
        internal static string FastModeXFormApply {
            get {
                return ResourceManager.GetString("FastModeXFormApply", resourceCulture);
            }
        }
        
        internal static string Fieldbus_ExtIOError_ExtIO {
            get {
                return ResourceManager.GetString("Fieldbus_ExtIOError_ExtIO", resourceCulture);
            }
        }
        
        internal static string Fieldbus_ExtIOPresent_ExtIO {
            get {
                return ResourceManager.GetString("Fieldbus_ExtIOPresent_ExtIO", resourceCulture);
            }
        }
        
        internal static string FieldbusChangeJobProcCtrlWaitForFifoEmpty {
            get {
                return ResourceManager.GetString("FieldbusChangeJobProcCtrlWaitForFifoEmpty", resourceCulture);
            }
        }
        
        internal static string FieldbusControlCategory {
            get {
                return ResourceManager.GetString("FieldbusControlCategory", resourceCulture);
            }
        }
        
        internal static string FieldbusControlMode {
            get {
                return ResourceManager.GetString("FieldbusControlMode", resourceCulture);
            }
        }
        
        internal static string FieldbusControlModeEnabled {
            get {
                return ResourceManager.GetString("FieldbusControlModeEnabled", resourceCulture);
            }
        }
        
        internal static string FieldbusControlOptions {
            get {
                return ResourceManager.GetString("FieldbusControlOptions", resourceCulture);
            }
        }
        
        internal static string FieldbusControlOptionsItem {
            get {
                return ResourceManager.GetString("FieldbusControlOptionsItem", resourceCulture);
            }
        }
        
        internal static string FieldbusDisabled {
            get {
                return ResourceManager.GetString("FieldbusDisabled", resourceCulture);
            }
        }
        
        internal static string FieldbusEnableChangedRestart {
            get {
                return ResourceManager.GetString("FieldbusEnableChangedRestart", resourceCulture);
            }
        }
        
        internal static string FieldbusErrorFailedToSetReady {
            get {
                return ResourceManager.GetString("FieldbusErrorFailedToSetReady", resourceCulture);
            }
        }
        
        internal static string FieldbusErrorOccuredWhileOpeningJob {
            get {
                return ResourceManager.GetString("FieldbusErrorOccuredWhileOpeningJob", resourceCulture);
            }
        }
        
        internal static string FieldbusGidDoesNotExist {
            get {
                return ResourceManager.GetString("FieldbusGidDoesNotExist", resourceCulture);
            }
        }
        
        internal static string FieldbusGidReserved {
            get {
                return ResourceManager.GetString("FieldbusGidReserved", resourceCulture);
            }
        }
        
        internal static string FieldbusImmediateAbort {
            get {
                return ResourceManager.GetString("FieldbusImmediateAbort", resourceCulture);
            }
        }
        
        internal static string FieldbusInvalidProcCtrl {
            get {
                return ResourceManager.GetString("FieldbusInvalidProcCtrl", resourceCulture);
            }
        }
        
        internal static string FieldbusInvalidStatusBitValue {
            get {
                return ResourceManager.GetString("FieldbusInvalidStatusBitValue", resourceCulture);
            }
        }
        
        internal static string FieldbusInvalidStatusCode {
            get {
                return ResourceManager.GetString("FieldbusInvalidStatusCode", resourceCulture);
            }
        }
        
        internal static string FieldbusInvalidStatusType {
            get {
                return ResourceManager.GetString("FieldbusInvalidStatusType", resourceCulture);
            }
        }
        
        internal static string FieldbusJidDoesNotExist {
            get {
                return ResourceManager.GetString("FieldbusJidDoesNotExist", resourceCulture);
            }
        }
        
        internal static string FieldbusJidFileDoesNotExist {
            get {
                return ResourceManager.GetString("FieldbusJidFileDoesNotExist", resourceCulture);
            }
        }
        
        internal static string FieldbusJidLookupDescription {
            get {
                return ResourceManager.GetString("FieldbusJidLookupDescription", resourceCulture);
            }
        }
        
        internal static string FieldbusJidLookupName {
            get {
                return ResourceManager.GetString("FieldbusJidLookupName", resourceCulture);
            }
        }
        
        internal static string FieldbusJidLookupTableFormName {
            get {
                return ResourceManager.GetString("FieldbusJidLookupTableFormName", resourceCulture);
            }
        }
        
        internal static string FieldbusJidLookupTableHelpText {
            get {
                return ResourceManager.GetString("FieldbusJidLookupTableHelpText", resourceCulture);
            }
        }
        
        internal static string FieldbusJidLookupTableIdColumnTitle {
            get {
                return ResourceManager.GetString("FieldbusJidLookupTableIdColumnTitle", resourceCulture);
            }
        }
        
        internal static string FieldbusJidLookupTableJobNameColumnTitle {
            get {
                return ResourceManager.GetString("FieldbusJidLookupTableJobNameColumnTitle", resourceCulture);
            }
        }
        
        internal static string FieldbusJidNotFound {
            get {
                return ResourceManager.GetString("FieldbusJidNotFound", resourceCulture);
            }
        }
        
        internal static string FieldbusJidReserved {
            get {
                return ResourceManager.GetString("FieldbusJidReserved", resourceCulture);
            }
        }
        
        internal static string FieldbusJobFileDoesNotExist {
            get {
                return ResourceManager.GetString("FieldbusJobFileDoesNotExist", resourceCulture);
            }
        }
        
        internal static string FieldbusJobIdsDescription {
            get {
                return ResourceManager.GetString("FieldbusJobIdsDescription", resourceCulture);
            }
        }
        
        internal static string FieldbusJobIdsDisplayName {
            get {
                return ResourceManager.GetString("FieldbusJobIdsDisplayName", resourceCulture);
            }
        }
        
        internal static string FieldbusJobNameDoesNotExist {
            get {
                return ResourceManager.GetString("FieldbusJobNameDoesNotExist", resourceCulture);
            }
        }
        
        internal static string FieldbusMissingXmlTag {
            get {
                return ResourceManager.GetString("FieldbusMissingXmlTag", resourceCulture);
            }
        }
        
        internal static string FieldbusMissingXmlTagForCode {
            get {
                return ResourceManager.GetString("FieldbusMissingXmlTagForCode", resourceCulture);
            }
        }
        
        internal static string FieldbusMonitoringNotEnabled {
            get {
                return ResourceManager.GetString("FieldbusMonitoringNotEnabled", resourceCulture);
            }
        }
        
        internal static string FieldbusOpenJob {
            get {
                return ResourceManager.GetString("FieldbusOpenJob", resourceCulture);
            }
        }
        
        internal static string FieldbusOptionAllowReservedFieldbusGroupIdWarningsDescription {
            get {
                return ResourceManager.GetString("FieldbusOptionAllowReservedFieldbusGroupIdWarningsDescription", resourceCulture);
            }
        }
        
        internal static string FieldbusOptionAllowReservedFieldbusGroupIdWarningsDisplayName {
            get {
                return ResourceManager.GetString("FieldbusOptionAllowReservedFieldbusGroupIdWarningsDisplayName", resourceCulture);
            }
        }
        
        internal static string FieldbusOptionDefinitionIdDescription {
            get {
                return ResourceManager.GetString("FieldbusOptionDefinitionIdDescription", resourceCulture);
            }
        }
        
        internal static string FieldbusOptionDefinitionIdDisplayName {
            get {
                return ResourceManager.GetString("FieldbusOptionDefinitionIdDisplayName", resourceCulture);
            }
        }
        
        internal static string FieldbusOptionEnableFieldbusModeDescription {
            get {
                return ResourceManager.GetString("FieldbusOptionEnableFieldbusModeDescription", resourceCulture);
            }
        }
        
        internal static string FieldbusOptionEnableFieldbusModeDisplayName {
            get {
                return ResourceManager.GetString("FieldbusOptionEnableFieldbusModeDisplayName", resourceCulture);
            }
        }
        
        internal static string FieldbusOptionFbEventCodeLookupTableDescription {
            get {
                return ResourceManager.GetString("FieldbusOptionFbEventCodeLookupTableDescription", resourceCulture);
            }
        }
        
        internal static string FieldbusOptionFbEventCodeLookupTableDisplayName {
            get {
                return ResourceManager.GetString("FieldbusOptionFbEventCodeLookupTableDisplayName", resourceCulture);
            }
        }
        
        internal static string FieldbusOptionFbStatusCodeLookupTableDescription {
            get {
                return ResourceManager.GetString("FieldbusOptionFbStatusCodeLookupTableDescription", resourceCulture);
            }
        }
        
        internal static string FieldbusOptionFbStatusCodeLookupTableDisplayName {
            get {
                return ResourceManager.GetString("FieldbusOptionFbStatusCodeLookupTableDisplayName", resourceCulture);
            }
        }
        
        internal static string FieldbusOptionGid8BitRegistersDescription {
            get {
                return ResourceManager.GetString("FieldbusOptionGid8BitRegistersDescription", resourceCulture);
            }
        }
        
        internal static string FieldbusOptionGid8BitRegistersDisplayName {
            get {
                return ResourceManager.GetString("FieldbusOptionGid8BitRegistersDisplayName", resourceCulture);
            }
        }
    }
}
