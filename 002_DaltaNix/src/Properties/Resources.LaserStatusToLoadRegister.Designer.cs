namespace DaltaNix.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        internal static string LaserStatusSN {
            get {
                return ResourceManager.GetString("LaserStatusSN", resourceCulture);
            }
        }
        
        internal static string LaserStatusUpdate {
            get {
                return ResourceManager.GetString("LaserStatusUpdate", resourceCulture);
            }
        }
        
        internal static string LaserTable {
            get {
                return ResourceManager.GetString("LaserTable", resourceCulture);
            }
        }
        
        internal static string LaserTableDescription {
            get {
                return ResourceManager.GetString("LaserTableDescription", resourceCulture);
            }
        }
        
        internal static string LaserTableInvalidEntry {
            get {
                return ResourceManager.GetString("LaserTableInvalidEntry", resourceCulture);
            }
        }
        
        internal static string LaserTypeForPulseShapingWarningAlertDescription {
            get {
                return ResourceManager.GetString("LaserTypeForPulseShapingWarningAlertDescription", resourceCulture);
            }
        }
        
        internal static string LasetStatusNoConnection {
            get {
                return ResourceManager.GetString("LasetStatusNoConnection", resourceCulture);
            }
        }
        
        internal static string LastConnectedOnStartupPrompt {
            get {
                return ResourceManager.GetString("LastConnectedOnStartupPrompt", resourceCulture);
            }
        }
        
        internal static string LastConnectedOnStartupPromptDescription {
            get {
                return ResourceManager.GetString("LastConnectedOnStartupPromptDescription", resourceCulture);
            }
        }
        
        internal static string LastConnectedScanController {
            get {
                return ResourceManager.GetString("LastConnectedScanController", resourceCulture);
            }
        }
        
        internal static string LastConnectedScanControllerDescription {
            get {
                return ResourceManager.GetString("LastConnectedScanControllerDescription", resourceCulture);
            }
        }
        
        internal static string LastConnectedUser {
            get {
                return ResourceManager.GetString("LastConnectedUser", resourceCulture);
            }
        }
        
        internal static string LastConnectedUserDescription {
            get {
                return ResourceManager.GetString("LastConnectedUserDescription", resourceCulture);
            }
        }
        
        internal static string LastSequenceStatusFailed {
            get {
                return ResourceManager.GetString("LastSequenceStatusFailed", resourceCulture);
            }
        }
        
        internal static string LastSequenceStatusOK {
            get {
                return ResourceManager.GetString("LastSequenceStatusOK", resourceCulture);
            }
        }
        
        internal static string LayoutCorrupted {
            get {
                return ResourceManager.GetString("LayoutCorrupted", resourceCulture);
            }
        }
        
        internal static string LayoutResetOnRestart {
            get {
                return ResourceManager.GetString("LayoutResetOnRestart", resourceCulture);
            }
        }
        
        internal static string LDD {
            get {
                return ResourceManager.GetString("LDD", resourceCulture);
            }
        }
        
        internal static string LDDAction {
            get {
                return ResourceManager.GetString("LDDAction", resourceCulture);
            }
        }
        
        internal static string LDDAngle {
            get {
                return ResourceManager.GetString("LDDAngle", resourceCulture);
            }
        }
        
        internal static string LDDAngleDescription {
            get {
                return ResourceManager.GetString("LDDAngleDescription", resourceCulture);
            }
        }
        
        internal static string LDDAngleOffset {
            get {
                return ResourceManager.GetString("LDDAngleOffset", resourceCulture);
            }
        }
        
        internal static string LDDAngleOffsetDescription {
            get {
                return ResourceManager.GetString("LDDAngleOffsetDescription", resourceCulture);
            }
        }
        
        internal static string LDDCommandPort {
            get {
                return ResourceManager.GetString("LDDCommandPort", resourceCulture);
            }
        }
        
        internal static string LDDCommandPortDescription {
            get {
                return ResourceManager.GetString("LDDCommandPortDescription", resourceCulture);
            }
        }
        
        internal static string LDDCommError {
            get {
                return ResourceManager.GetString("LDDCommError", resourceCulture);
            }
        }
        
        internal static string LDDDetectionType {
            get {
                return ResourceManager.GetString("LDDDetectionType", resourceCulture);
            }
        }
        
        internal static string LDDDetectionType_Edge {
            get {
                return ResourceManager.GetString("LDDDetectionType_Edge", resourceCulture);
            }
        }
        
        internal static string LDDDetectionType_ZAverage {
            get {
                return ResourceManager.GetString("LDDDetectionType_ZAverage", resourceCulture);
            }
        }
        
        internal static string LDDDetectionTypeDescription {
            get {
                return ResourceManager.GetString("LDDDetectionTypeDescription", resourceCulture);
            }
        }
        
        internal static string LDDGetHeightTypes_Average {
            get {
                return ResourceManager.GetString("LDDGetHeightTypes_Average", resourceCulture);
            }
        }
        
        internal static string LDDGetHeightTypes_HeadAndTail {
            get {
                return ResourceManager.GetString("LDDGetHeightTypes_HeadAndTail", resourceCulture);
            }
        }
        
        internal static string LDDGPIFileSendFailed {
            get {
                return ResourceManager.GetString("LDDGPIFileSendFailed", resourceCulture);
            }
        }
        
        internal static string LDDGPIFileSentSuccessfully {
            get {
                return ResourceManager.GetString("LDDGPIFileSentSuccessfully", resourceCulture);
            }
        }
        
        internal static string LDDGPITransmissionMethod {
            get {
                return ResourceManager.GetString("LDDGPITransmissionMethod", resourceCulture);
            }
        }
        
        internal static string LDDGPITransmissionMethodDescription {
            get {
                return ResourceManager.GetString("LDDGPITransmissionMethodDescription", resourceCulture);
            }
        }
        
        internal static string LDDGPITransmissionMethods_SaveFile {
            get {
                return ResourceManager.GetString("LDDGPITransmissionMethods_SaveFile", resourceCulture);
            }
        }
        
        internal static string LDDGPITransmissionMethods_TCPIP {
            get {
                return ResourceManager.GetString("LDDGPITransmissionMethods_TCPIP", resourceCulture);
            }
        }
        
        internal static string LDDGPITransmissionTimeout {
            get {
                return ResourceManager.GetString("LDDGPITransmissionTimeout", resourceCulture);
            }
        }
        
        internal static string LDDGPITransmissionTimeoutDescription {
            get {
                return ResourceManager.GetString("LDDGPITransmissionTimeoutDescription", resourceCulture);
            }
        }
        
        internal static string LDDIPAddress {
            get {
                return ResourceManager.GetString("LDDIPAddress", resourceCulture);
            }
        }
        
        internal static string LDDIPAddressDescription {
            get {
                return ResourceManager.GetString("LDDIPAddressDescription", resourceCulture);
            }
        }
        
        internal static string LDDLength {
            get {
                return ResourceManager.GetString("LDDLength", resourceCulture);
            }
        }
        
        internal static string LDDLengthDescription {
            get {
                return ResourceManager.GetString("LDDLengthDescription", resourceCulture);
            }
        }
        
        internal static string LDDMethod {
            get {
                return ResourceManager.GetString("LDDMethod", resourceCulture);
            }
        }
        
        internal static string LDDMethodsTypes {
            get {
                return ResourceManager.GetString("LDDMethodsTypes", resourceCulture);
            }
        }
        
        internal static string LDDMethodsTypesDescription {
            get {
                return ResourceManager.GetString("LDDMethodsTypesDescription", resourceCulture);
            }
        }
        
        internal static string LDDMethodTypes_Start_Recording_Sequence {
            get {
                return ResourceManager.GetString("LDDMethodTypes_Start_Recording_Sequence", resourceCulture);
            }
        }
        
        internal static string LDDMethodTypes_Stop_Recording_Sequence {
            get {
                return ResourceManager.GetString("LDDMethodTypes_Stop_Recording_Sequence", resourceCulture);
            }
        }
        
        internal static string LDDOffset {
            get {
                return ResourceManager.GetString("LDDOffset", resourceCulture);
            }
        }
        
        internal static string LDDOffsetDescription {
            get {
                return ResourceManager.GetString("LDDOffsetDescription", resourceCulture);
            }
        }
        
        internal static string LDDPort {
            get {
                return ResourceManager.GetString("LDDPort", resourceCulture);
            }
        }
        
        internal static string LDDPortDescription {
            get {
                return ResourceManager.GetString("LDDPortDescription", resourceCulture);
            }
        }
        
        internal static string LDDRecordingAborted {
            get {
                return ResourceManager.GetString("LDDRecordingAborted", resourceCulture);
            }
        }
        
        internal static string LDDRecordingComplete {
            get {
                return ResourceManager.GetString("LDDRecordingComplete", resourceCulture);
            }
        }
        
        internal static string LDDRecordingComplete1 {
            get {
                return ResourceManager.GetString("LDDRecordingComplete1", resourceCulture);
            }
        }
        
        internal static string LDDRecordingInProgress {
            get {
                return ResourceManager.GetString("LDDRecordingInProgress", resourceCulture);
            }
        }
        
        internal static string LDDRecordingStarted {
            get {
                return ResourceManager.GetString("LDDRecordingStarted", resourceCulture);
            }
        }
        
        internal static string LDDRecordingStartedDryRunMode {
            get {
                return ResourceManager.GetString("LDDRecordingStartedDryRunMode", resourceCulture);
            }
        }
        
        internal static string LDDSettings {
            get {
                return ResourceManager.GetString("LDDSettings", resourceCulture);
            }
        }
        
        internal static string LDDSettingsDescription {
            get {
                return ResourceManager.GetString("LDDSettingsDescription", resourceCulture);
            }
        }
        
        internal static string LDDStartSequenceActionControlIsMissing {
            get {
                return ResourceManager.GetString("LDDStartSequenceActionControlIsMissing", resourceCulture);
            }
        }
        
        internal static string LDDTeachNotEnoughRamLogMessage {
            get {
                return ResourceManager.GetString("LDDTeachNotEnoughRamLogMessage", resourceCulture);
            }
        }
        
        internal static string LDDTeachNotEnoughStorageLogMessage {
            get {
                return ResourceManager.GetString("LDDTeachNotEnoughStorageLogMessage", resourceCulture);
            }
        }
        
        internal static string LDDTeachString {
            get {
                return ResourceManager.GetString("LDDTeachString", resourceCulture);
            }
        }
        
        internal static string LeftHandCoordinateSystem {
            get {
                return ResourceManager.GetString("LeftHandCoordinateSystem", resourceCulture);
            }
        }
        
        internal static string Length {
            get {
                return ResourceManager.GetString("Length", resourceCulture);
            }
        }
        
        internal static string LengthDescription {
            get {
                return ResourceManager.GetString("LengthDescription", resourceCulture);
            }
        }
        
        internal static string LimitAngle {
            get {
                return ResourceManager.GetString("LimitAngle", resourceCulture);
            }
        }
        
        internal static string LimitAngleDescription {
            get {
                return ResourceManager.GetString("LimitAngleDescription", resourceCulture);
            }
        }
        
        internal static string LimitDistanceFromCenter {
            get {
                return ResourceManager.GetString("LimitDistanceFromCenter", resourceCulture);
            }
        }
        
        internal static string LimitDistanceFromCenterDescription {
            get {
                return ResourceManager.GetString("LimitDistanceFromCenterDescription", resourceCulture);
            }
        }
        
        internal static string LimitFilesHaveChangedCantCancel {
            get {
                return ResourceManager.GetString("LimitFilesHaveChangedCantCancel", resourceCulture);
            }
        }
        
        internal static string Limits {
            get {
                return ResourceManager.GetString("Limits", resourceCulture);
            }
        }
        
        internal static string LimitXOffset {
            get {
                return ResourceManager.GetString("LimitXOffset", resourceCulture);
            }
        }
        
        internal static string LimitXOffsetDescription {
            get {
                return ResourceManager.GetString("LimitXOffsetDescription", resourceCulture);
            }
        }
        
        internal static string LimitYOffset {
            get {
                return ResourceManager.GetString("LimitYOffset", resourceCulture);
            }
        }
        
        internal static string LimitYOffsetDescription {
            get {
                return ResourceManager.GetString("LimitYOffsetDescription", resourceCulture);
            }
        }
        
        internal static string LimitZ {
            get {
                return ResourceManager.GetString("LimitZ", resourceCulture);
            }
        }
        
        internal static string LimitZDescription {
            get {
                return ResourceManager.GetString("LimitZDescription", resourceCulture);
            }
        }
        
        internal static string Line {
            get {
                return ResourceManager.GetString("Line", resourceCulture);
            }
        }
        
        internal static string Line_eWobbleType {
            get {
                return ResourceManager.GetString("Line_eWobbleType", resourceCulture);
            }
        }
        
        internal static string LineDisplayName {
            get {
                return ResourceManager.GetString("LineDisplayName", resourceCulture);
            }
        }
        
        internal static string LinesAlignment {
            get {
                return ResourceManager.GetString("LinesAlignment", resourceCulture);
            }
        }
        
        internal static string LinesAlignmentDisplayName {
            get {
                return ResourceManager.GetString("LinesAlignmentDisplayName", resourceCulture);
            }
        }
        
        internal static string LinesAlignmentLines {
            get {
                return ResourceManager.GetString("LinesAlignmentLines", resourceCulture);
            }
        }
        
        internal static string LinesAlignmentLinesDescription {
            get {
                return ResourceManager.GetString("LinesAlignmentLinesDescription", resourceCulture);
            }
        }
        
        internal static string LinesBiDirectional_eFillType {
            get {
                return ResourceManager.GetString("LinesBiDirectional_eFillType", resourceCulture);
            }
        }
        
        internal static string LinesUniDirectional_eFillType {
            get {
                return ResourceManager.GetString("LinesUniDirectional_eFillType", resourceCulture);
            }
        }
        
        internal static string LinkRate {
            get {
                return ResourceManager.GetString("LinkRate", resourceCulture);
            }
        }
        
        internal static string LinkRateDescription {
            get {
                return ResourceManager.GetString("LinkRateDescription", resourceCulture);
            }
        }
        
        internal static string LinkSettle {
            get {
                return ResourceManager.GetString("LinkSettle", resourceCulture);
            }
        }
        
        internal static string LinkSettleDescription {
            get {
                return ResourceManager.GetString("LinkSettleDescription", resourceCulture);
            }
        }
        
        internal static string ListDelimiter {
            get {
                return ResourceManager.GetString("ListDelimiter", resourceCulture);
            }
        }
        
        internal static string LiveCameraFpsFormat {
            get {
                return ResourceManager.GetString("LiveCameraFpsFormat", resourceCulture);
            }
        }
        
        internal static string LiveCameraFpsUnavailable {
            get {
                return ResourceManager.GetString("LiveCameraFpsUnavailable", resourceCulture);
            }
        }
        
        internal static string LiveCameraFpsWindowCaptionFormat {
            get {
                return ResourceManager.GetString("LiveCameraFpsWindowCaptionFormat", resourceCulture);
            }
        }
        
        internal static string LiveCameraReady {
            get {
                return ResourceManager.GetString("LiveCameraReady", resourceCulture);
            }
        }
        
        internal static string LiveCameraRunning {
            get {
                return ResourceManager.GetString("LiveCameraRunning", resourceCulture);
            }
        }
        
        internal static string LiveCameraStartFailed {
            get {
                return ResourceManager.GetString("LiveCameraStartFailed", resourceCulture);
            }
        }
        
        internal static string LiveCameraStarting {
            get {
                return ResourceManager.GetString("LiveCameraStarting", resourceCulture);
            }
        }
        
        internal static string LiveCameraStopped {
            get {
                return ResourceManager.GetString("LiveCameraStopped", resourceCulture);
            }
        }
        
        internal static string LiveStreamTriggerDelay {
            get {
                return ResourceManager.GetString("LiveStreamTriggerDelay", resourceCulture);
            }
        }
        
        internal static string LiveStreamTriggerDelayDescription {
            get {
                return ResourceManager.GetString("LiveStreamTriggerDelayDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterAction {
            get {
                return ResourceManager.GetString("LoadRegisterAction", resourceCulture);
            }
        }
        
        internal static string LoadRegisterByDateDateFormat {
            get {
                return ResourceManager.GetString("LoadRegisterByDateDateFormat", resourceCulture);
            }
        }
        
        internal static string LoadRegisterByDateDateFormatDescription {
            get {
                return ResourceManager.GetString("LoadRegisterByDateDateFormatDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterByDateDateType {
            get {
                return ResourceManager.GetString("LoadRegisterByDateDateType", resourceCulture);
            }
        }
        
        internal static string LoadRegisterByDateDateTypeDescription {
            get {
                return ResourceManager.GetString("LoadRegisterByDateDateTypeDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterByIncrementMinimumDigits {
            get {
                return ResourceManager.GetString("LoadRegisterByIncrementMinimumDigits", resourceCulture);
            }
        }
        
        internal static string LoadRegisterByIncrementMinimumDigitsDescription {
            get {
                return ResourceManager.GetString("LoadRegisterByIncrementMinimumDigitsDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterDestinationRegister {
            get {
                return ResourceManager.GetString("LoadRegisterDestinationRegister", resourceCulture);
            }
        }
        
        internal static string LoadRegisterDestinationRegisterDescription {
            get {
                return ResourceManager.GetString("LoadRegisterDestinationRegisterDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLaserStatus_CodeRegister {
            get {
                return ResourceManager.GetString("LoadRegisterFromLaserStatus_CodeRegister", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLaserStatus_CodeRegisterDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromLaserStatus_CodeRegisterDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLaserStatus_MessageRegister {
            get {
                return ResourceManager.GetString("LoadRegisterFromLaserStatus_MessageRegister", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLaserStatus_MessageRegisterDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromLaserStatus_MessageRegisterDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDAngle {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDAngle", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDAngleDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDAngleDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDAngleOffset {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDAngleOffset", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDAngleOffsetDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDAngleOffsetDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDHeight {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDHeight", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDHeightDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDHeightDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDLength {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDLength", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDLengthDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDLengthDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDMeasureShape {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDMeasureShape", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDMeasureShapeDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDMeasureShapeDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDOffset {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDOffset", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDOffsetDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDOffsetDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDRotation {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDRotation", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDRotationDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDRotationDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDRotationX {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDRotationX", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDRotationXDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDRotationXDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDRotationY {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDRotationY", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDRotationYDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDRotationYDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDSamples {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDSamples", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDSamplesDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDSamplesDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDScale {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDScale", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDScaleDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDScaleDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDType {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDType", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDTypeDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDTypeDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDZOffset {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDZOffset", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromLDDZOffsetDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromLDDZOffsetDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOffsetDataSource {
            get {
                return ResourceManager.GetString("LoadRegisterFromOffsetDataSource", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOffsetDataSourceDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromOffsetDataSourceDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOffsetInt16_0 {
            get {
                return ResourceManager.GetString("LoadRegisterFromOffsetInt16_0", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOffsetInt16_0Description {
            get {
                return ResourceManager.GetString("LoadRegisterFromOffsetInt16_0Description", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOffsetInt16_1 {
            get {
                return ResourceManager.GetString("LoadRegisterFromOffsetInt16_1", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOffsetInt16_1Description {
            get {
                return ResourceManager.GetString("LoadRegisterFromOffsetInt16_1Description", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOffsetInt32_0 {
            get {
                return ResourceManager.GetString("LoadRegisterFromOffsetInt32_0", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOffsetInt32_0Description {
            get {
                return ResourceManager.GetString("LoadRegisterFromOffsetInt32_0Description", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOffsetInt8_0 {
            get {
                return ResourceManager.GetString("LoadRegisterFromOffsetInt8_0", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOffsetInt8_0Description {
            get {
                return ResourceManager.GetString("LoadRegisterFromOffsetInt8_0Description", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOffsetInt8_1 {
            get {
                return ResourceManager.GetString("LoadRegisterFromOffsetInt8_1", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOffsetInt8_1Description {
            get {
                return ResourceManager.GetString("LoadRegisterFromOffsetInt8_1Description", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOffsetInt8_2 {
            get {
                return ResourceManager.GetString("LoadRegisterFromOffsetInt8_2", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOffsetInt8_2Description {
            get {
                return ResourceManager.GetString("LoadRegisterFromOffsetInt8_2Description", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOffsetInt8_3 {
            get {
                return ResourceManager.GetString("LoadRegisterFromOffsetInt8_3", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOffsetInt8_3Description {
            get {
                return ResourceManager.GetString("LoadRegisterFromOffsetInt8_3Description", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOffsetScale {
            get {
                return ResourceManager.GetString("LoadRegisterFromOffsetScale", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOffsetScaleDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromOffsetScaleDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOffsetSize {
            get {
                return ResourceManager.GetString("LoadRegisterFromOffsetSize", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOffsetSizeDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromOffsetSizeDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOfsets_Rotation {
            get {
                return ResourceManager.GetString("LoadRegisterFromOfsets_Rotation", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOfsets_RotationDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromOfsets_RotationDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOfsets_Scale {
            get {
                return ResourceManager.GetString("LoadRegisterFromOfsets_Scale", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOfsets_ScaleDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromOfsets_ScaleDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOfsets_X {
            get {
                return ResourceManager.GetString("LoadRegisterFromOfsets_X", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOfsets_XDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromOfsets_XDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOfsets_Y {
            get {
                return ResourceManager.GetString("LoadRegisterFromOfsets_Y", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromOfsets_YDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromOfsets_YDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromPortAShift {
            get {
                return ResourceManager.GetString("LoadRegisterFromPortAShift", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromPortAShiftDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromPortAShiftDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromPortAWidth {
            get {
                return ResourceManager.GetString("LoadRegisterFromPortAWidth", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromPortAWidthDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromPortAWidthDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromScriptScript {
            get {
                return ResourceManager.GetString("LoadRegisterFromScriptScript", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromScriptScriptDataType {
            get {
                return ResourceManager.GetString("LoadRegisterFromScriptScriptDataType", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromScriptScriptDataTypeDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromScriptScriptDataTypeDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromScriptScriptDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromScriptScriptDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromScriptScriptType {
            get {
                return ResourceManager.GetString("LoadRegisterFromScriptScriptType", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromScriptScriptTypeDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromScriptScriptTypeDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTCPClientPort {
            get {
                return ResourceManager.GetString("LoadRegisterFromTCPClientPort", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTCPClientPortDescription {
            get {
                return ResourceManager.GetString("LoadRegisterFromTCPClientPortDescription", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_Concatenate {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_Concatenate", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_Constant {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_Constant", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_CustomDateTime {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_CustomDateTime", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_Date {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_Date", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_Ethernet {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_Ethernet", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_Fieldbus {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_Fieldbus", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_FieldbusProtocol {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_FieldbusProtocol", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_FindFocus {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_FindFocus", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_FromLDD {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_FromLDD", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_FromXML {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_FromXML", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_Increment {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_Increment", resourceCulture);
            }
        }
        
        internal static string LoadRegisterFromTypes_LaserStatus {
            get {
                return ResourceManager.GetString("LoadRegisterFromTypes_LaserStatus", resourceCulture);
            }
        }
    }
}
