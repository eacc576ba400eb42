namespace DaltaNix.Properties {
    internal partial class Resources {
        
        internal static string Off_eWobbleType {
            get {
                return ResourceManager.GetString("Off_eWobbleType", resourceCulture);
            }
        }
        
        internal static string OFFSET_TO_Keyhole_Time {
            get {
                return ResourceManager.GetString("OFFSET_TO_Keyhole_Time", resourceCulture);
            }
        }
        
        internal static string OFFSET_TO_Mark_Energy {
            get {
                return ResourceManager.GetString("OFFSET_TO_Mark_Energy", resourceCulture);
            }
        }
        
        internal static string OFFSET_TO_Mark_Frequency {
            get {
                return ResourceManager.GetString("OFFSET_TO_Mark_Frequency", resourceCulture);
            }
        }
        
        internal static string OFFSET_TO_Mark_Pitch {
            get {
                return ResourceManager.GetString("OFFSET_TO_Mark_Pitch", resourceCulture);
            }
        }
        
        internal static string OFFSET_TO_Mark_RelSpeed {
            get {
                return ResourceManager.GetString("OFFSET_TO_Mark_RelSpeed", resourceCulture);
            }
        }
        
        internal static string OFFSET_TO_Object_Pose_Center_X {
            get {
                return ResourceManager.GetString("OFFSET_TO_Object_Pose_Center_X", resourceCulture);
            }
        }
        
        internal static string OFFSET_TO_Object_Pose_Center_Y {
            get {
                return ResourceManager.GetString("OFFSET_TO_Object_Pose_Center_Y", resourceCulture);
            }
        }
        
        internal static string OFFSET_TO_Object_Pose_Center_Z {
            get {
                return ResourceManager.GetString("OFFSET_TO_Object_Pose_Center_Z", resourceCulture);
            }
        }
        
        internal static string OFFSET_TO_Object_Pose_Rotation_X {
            get {
                return ResourceManager.GetString("OFFSET_TO_Object_Pose_Rotation_X", resourceCulture);
            }
        }
        
        internal static string OFFSET_TO_Object_Pose_Rotation_Y {
            get {
                return ResourceManager.GetString("OFFSET_TO_Object_Pose_Rotation_Y", resourceCulture);
            }
        }
        
        internal static string OFFSET_TO_Object_Pose_Rotation_Z {
            get {
                return ResourceManager.GetString("OFFSET_TO_Object_Pose_Rotation_Z", resourceCulture);
            }
        }
        
        internal static string OFFSET_TO_Object_Scale_X {
            get {
                return ResourceManager.GetString("OFFSET_TO_Object_Scale_X", resourceCulture);
            }
        }
        
        internal static string OFFSET_TO_Object_Scale_Y {
            get {
                return ResourceManager.GetString("OFFSET_TO_Object_Scale_Y", resourceCulture);
            }
        }
        
        internal static string OFFSET_TO_Object_Scale_Z {
            get {
                return ResourceManager.GetString("OFFSET_TO_Object_Scale_Z", resourceCulture);
            }
        }
        
        internal static string OFFSET_TO_Power {
            get {
                return ResourceManager.GetString("OFFSET_TO_Power", resourceCulture);
            }
        }
        
        internal static string OFFSET_TO_Pulse_Frequency {
            get {
                return ResourceManager.GetString("OFFSET_TO_Pulse_Frequency", resourceCulture);
            }
        }
        
        internal static string OFFSET_TO_Pulse_Width {
            get {
                return ResourceManager.GetString("OFFSET_TO_Pulse_Width", resourceCulture);
            }
        }
        
        internal static string OFFSET_TO_RingPower {
            get {
                return ResourceManager.GetString("OFFSET_TO_RingPower", resourceCulture);
            }
        }
        
        internal static string OFFSET_TO_Velocity {
            get {
                return ResourceManager.GetString("OFFSET_TO_Velocity", resourceCulture);
            }
        }
        
        internal static string OffsetRegister_OffsetTo {
            get {
                return ResourceManager.GetString("OffsetRegister_OffsetTo", resourceCulture);
            }
        }
        
        internal static string OffsetRegister_Variable {
            get {
                return ResourceManager.GetString("OffsetRegister_Variable", resourceCulture);
            }
        }
        
        internal static string OffsetRotation {
            get {
                return ResourceManager.GetString("OffsetRotation", resourceCulture);
            }
        }
        
        internal static string OffsetRotationDescriptionWeldShapesBase {
            get {
                return ResourceManager.GetString("OffsetRotationDescriptionWeldShapesBase", resourceCulture);
            }
        }
        
        internal static string OffsetRotationRegister {
            get {
                return ResourceManager.GetString("OffsetRotationRegister", resourceCulture);
            }
        }
        
        internal static string OffsetRotationRegisterDescriptionWeldShapesBase {
            get {
                return ResourceManager.GetString("OffsetRotationRegisterDescriptionWeldShapesBase", resourceCulture);
            }
        }
        
        internal static string Offsets {
            get {
                return ResourceManager.GetString("Offsets", resourceCulture);
            }
        }
        
        internal static string OffsetsDescriptionWeldShapesBase {
            get {
                return ResourceManager.GetString("OffsetsDescriptionWeldShapesBase", resourceCulture);
            }
        }
        
        internal static string OffsetSelector {
            get {
                return ResourceManager.GetString("OffsetSelector", resourceCulture);
            }
        }
        
        internal static string OffsetSelectorDescription {
            get {
                return ResourceManager.GetString("OffsetSelectorDescription", resourceCulture);
            }
        }
        
        internal static string OffsetX {
            get {
                return ResourceManager.GetString("OffsetX", resourceCulture);
            }
        }
        
        internal static string OffsetXDescriptionWeldShapesBase {
            get {
                return ResourceManager.GetString("OffsetXDescriptionWeldShapesBase", resourceCulture);
            }
        }
        
        internal static string OffsetXRegister {
            get {
                return ResourceManager.GetString("OffsetXRegister", resourceCulture);
            }
        }
        
        internal static string OffsetXRegisterDescriptionWeldShapesBase {
            get {
                return ResourceManager.GetString("OffsetXRegisterDescriptionWeldShapesBase", resourceCulture);
            }
        }
        
        internal static string OffsetY {
            get {
                return ResourceManager.GetString("OffsetY", resourceCulture);
            }
        }
        
        internal static string OffsetYDescriptionWeldShapesBase {
            get {
                return ResourceManager.GetString("OffsetYDescriptionWeldShapesBase", resourceCulture);
            }
        }
        
        internal static string OffsetYRegister {
            get {
                return ResourceManager.GetString("OffsetYRegister", resourceCulture);
            }
        }
        
        internal static string OffsetYRegisterDescriptionWeldShapesBase {
            get {
                return ResourceManager.GetString("OffsetYRegisterDescriptionWeldShapesBase", resourceCulture);
            }
        }
        
        internal static string OffsetZ {
            get {
                return ResourceManager.GetString("OffsetZ", resourceCulture);
            }
        }
        
        internal static string OffsetZDescriptionWeldShapesBase {
            get {
                return ResourceManager.GetString("OffsetZDescriptionWeldShapesBase", resourceCulture);
            }
        }
        
        internal static string OffsetZRegister {
            get {
                return ResourceManager.GetString("OffsetZRegister", resourceCulture);
            }
        }
        
        internal static string OffsetZRegisterDescriptionWeldShapesBase {
            get {
                return ResourceManager.GetString("OffsetZRegisterDescriptionWeldShapesBase", resourceCulture);
            }
        }
        
        internal static string OneOrMoreFileUpgradeError {
            get {
                return ResourceManager.GetString("OneOrMoreFileUpgradeError", resourceCulture);
            }
        }
        
        internal static string OneOrMoreInvalideFileType {
            get {
                return ResourceManager.GetString("OneOrMoreInvalideFileType", resourceCulture);
            }
        }
        
        internal static string OneOrMoreTransferFileFail {
            get {
                return ResourceManager.GetString("OneOrMoreTransferFileFail", resourceCulture);
            }
        }
        
        internal static string OpenCloseNudgeWindow {
            get {
                return ResourceManager.GetString("OpenCloseNudgeWindow", resourceCulture);
            }
        }
        
        internal static string OpenFileInvalidWeldingDataUserPrompt {
            get {
                return ResourceManager.GetString("OpenFileInvalidWeldingDataUserPrompt", resourceCulture);
            }
        }
        
        internal static string OpenFileInvalidWeldingDataUserPromptNotAuthorized {
            get {
                return ResourceManager.GetString("OpenFileInvalidWeldingDataUserPromptNotAuthorized", resourceCulture);
            }
        }
        
        internal static string OpeningJob {
            get {
                return ResourceManager.GetString("OpeningJob", resourceCulture);
            }
        }
        
        internal static string OpeningJobFailed {
            get {
                return ResourceManager.GetString("OpeningJobFailed", resourceCulture);
            }
        }
        
        internal static string OpeningPartAlignmentWindow {
            get {
                return ResourceManager.GetString("OpeningPartAlignmentWindow", resourceCulture);
            }
        }
        
        internal static string OpenJobDescription {
            get {
                return ResourceManager.GetString("OpenJobDescription", resourceCulture);
            }
        }
        
        internal static string OpenOptionsToResolveConflictPrompt {
            get {
                return ResourceManager.GetString("OpenOptionsToResolveConflictPrompt", resourceCulture);
            }
        }
        
        internal static string Operand1Register {
            get {
                return ResourceManager.GetString("Operand1Register", resourceCulture);
            }
        }
        
        internal static string Operand1RegisterDescription {
            get {
                return ResourceManager.GetString("Operand1RegisterDescription", resourceCulture);
            }
        }
        
        internal static string Operand2Register {
            get {
                return ResourceManager.GetString("Operand2Register", resourceCulture);
            }
        }
        
        internal static string Operand2RegisterDescription {
            get {
                return ResourceManager.GetString("Operand2RegisterDescription", resourceCulture);
            }
        }
        
        internal static string OperationType_Cleaning {
            get {
                return ResourceManager.GetString("OperationType_Cleaning", resourceCulture);
            }
        }
        
        internal static string OperationType_Marking {
            get {
                return ResourceManager.GetString("OperationType_Marking", resourceCulture);
            }
        }
        
        internal static string OperationType_Welding {
            get {
                return ResourceManager.GetString("OperationType_Welding", resourceCulture);
            }
        }
        
        internal static string OptionsWindowTitleFormat {
            get {
                return ResourceManager.GetString("OptionsWindowTitleFormat", resourceCulture);
            }
        }
        
        internal static string OTFReservedGroupIdLogWarning {
            get {
                return ResourceManager.GetString("OTFReservedGroupIdLogWarning", resourceCulture);
            }
        }
        
        internal static string OtfTriggerDelay {
            get {
                return ResourceManager.GetString("OtfTriggerDelay", resourceCulture);
            }
        }
        
        internal static string OtfTriggerDelayDescription {
            get {
                return ResourceManager.GetString("OtfTriggerDelayDescription", resourceCulture);
            }
        }
        
        internal static string OtfTriggerDelayTooLarge {
            get {
                return ResourceManager.GetString("OtfTriggerDelayTooLarge", resourceCulture);
            }
        }
        
        internal static string OtfTriggerDelayTreeObject {
            get {
                return ResourceManager.GetString("OtfTriggerDelayTreeObject", resourceCulture);
            }
        }
        
        internal static string Outputs {
            get {
                return ResourceManager.GetString("Outputs", resourceCulture);
            }
        }
        
        internal static string OutputTransform {
            get {
                return ResourceManager.GetString("OutputTransform", resourceCulture);
            }
        }
        
        internal static string OutputTransformDescription {
            get {
                return ResourceManager.GetString("OutputTransformDescription", resourceCulture);
            }
        }
        
        internal static string OverheadCalculatorGroupsNotFound {
            get {
                return ResourceManager.GetString("OverheadCalculatorGroupsNotFound", resourceCulture);
            }
        }
        
        internal static string OverheadConsecutiveGroup {
            get {
                return ResourceManager.GetString("OverheadConsecutiveGroup", resourceCulture);
            }
        }
        
        internal static string OverheadErrorTitle {
            get {
                return ResourceManager.GetString("OverheadErrorTitle", resourceCulture);
            }
        }
        
        internal static string OverheadFailedProbeBackup {
            get {
                return ResourceManager.GetString("OverheadFailedProbeBackup", resourceCulture);
            }
        }
        
        internal static string OverheadFailedProbeConfiguration {
            get {
                return ResourceManager.GetString("OverheadFailedProbeConfiguration", resourceCulture);
            }
        }
        
        internal static string OverheadFailedToConnectToTcpPort {
            get {
                return ResourceManager.GetString("OverheadFailedToConnectToTcpPort", resourceCulture);
            }
        }
        
        internal static string OverheadFailedToOpenProcessingWindow {
            get {
                return ResourceManager.GetString("OverheadFailedToOpenProcessingWindow", resourceCulture);
            }
        }
        
        internal static string OverheadFailedToSetProbeTrigger {
            get {
                return ResourceManager.GetString("OverheadFailedToSetProbeTrigger", resourceCulture);
            }
        }
        
        internal static string OverheadJobExecutionIncomplete {
            get {
                return ResourceManager.GetString("OverheadJobExecutionIncomplete", resourceCulture);
            }
        }
        
        internal static string OverheadLogMsgProbeDataCouldNotBeRestored {
            get {
                return ResourceManager.GetString("OverheadLogMsgProbeDataCouldNotBeRestored", resourceCulture);
            }
        }
        
        internal static string OverheadMissingProbeChannels {
            get {
                return ResourceManager.GetString("OverheadMissingProbeChannels", resourceCulture);
            }
        }
        
        internal static string OverheadProbeCaptureFailed {
            get {
                return ResourceManager.GetString("OverheadProbeCaptureFailed", resourceCulture);
            }
        }
        
        internal static string OverheadTcpStreamClosedEarly {
            get {
                return ResourceManager.GetString("OverheadTcpStreamClosedEarly", resourceCulture);
            }
        }
        
        internal static string OverheadTimeoutWaitingForProbeData {
            get {
                return ResourceManager.GetString("OverheadTimeoutWaitingForProbeData", resourceCulture);
            }
        }
        
        internal static string OverheadTimeSuffix {
            get {
                return ResourceManager.GetString("OverheadTimeSuffix", resourceCulture);
            }
        }
        
        internal static string Parity {
            get {
                return ResourceManager.GetString("Parity", resourceCulture);
            }
        }
        
        internal static string ParityDescription {
            get {
                return ResourceManager.GetString("ParityDescription", resourceCulture);
            }
        }
        
        internal static string ParkAtAction {
            get {
                return ResourceManager.GetString("ParkAtAction", resourceCulture);
            }
        }
        
        internal static string ParkAtParkAtAction {
            get {
                return ResourceManager.GetString("ParkAtParkAtAction", resourceCulture);
            }
        }
        
        internal static string ParkAtParkAtActionDescription {
            get {
                return ResourceManager.GetString("ParkAtParkAtActionDescription", resourceCulture);
            }
        }
        
        internal static string ParkAtWaitForCompletion {
            get {
                return ResourceManager.GetString("ParkAtWaitForCompletion", resourceCulture);
            }
        }
        
        internal static string ParkAtWaitForCompletionDescription {
            get {
                return ResourceManager.GetString("ParkAtWaitForCompletionDescription", resourceCulture);
            }
        }
        
        internal static string ParkAtXRegister {
            get {
                return ResourceManager.GetString("ParkAtXRegister", resourceCulture);
            }
        }
        
        internal static string ParkAtXRegisterDescription {
            get {
                return ResourceManager.GetString("ParkAtXRegisterDescription", resourceCulture);
            }
        }
        
        internal static string ParkAtYRegister {
            get {
                return ResourceManager.GetString("ParkAtYRegister", resourceCulture);
            }
        }
        
        internal static string ParkAtYRegisterDescription {
            get {
                return ResourceManager.GetString("ParkAtYRegisterDescription", resourceCulture);
            }
        }
        
        internal static string ParkAtZRegister {
            get {
                return ResourceManager.GetString("ParkAtZRegister", resourceCulture);
            }
        }
        
        internal static string ParkAtZRegisterDescription {
            get {
                return ResourceManager.GetString("ParkAtZRegisterDescription", resourceCulture);
            }
        }
        
        internal static string PartAlignmentNotPossible {
            get {
                return ResourceManager.GetString("PartAlignmentNotPossible", resourceCulture);
            }
        }
        
        internal static string PasetFailedNotGroup {
            get {
                return ResourceManager.GetString("PasetFailedNotGroup", resourceCulture);
            }
        }
        
        internal static string PastedWeld {
            get {
                return ResourceManager.GetString("PastedWeld", resourceCulture);
            }
        }
        
        internal static string PauseProcessDescription {
            get {
                return ResourceManager.GetString("PauseProcessDescription", resourceCulture);
            }
        }
        
        internal static string PauseSavedJobsDescription {
            get {
                return ResourceManager.GetString("PauseSavedJobsDescription", resourceCulture);
            }
        }
        
        internal static string Pitch {
            get {
                return ResourceManager.GetString("Pitch", resourceCulture);
            }
        }
        
        internal static string PixelFormat {
            get {
                return ResourceManager.GetString("PixelFormat", resourceCulture);
            }
        }
        
        internal static string PixelFormat_Mono12 {
            get {
                return ResourceManager.GetString("PixelFormat_Mono12", resourceCulture);
            }
        }
        
        internal static string PixelFormat_Mono8 {
            get {
                return ResourceManager.GetString("PixelFormat_Mono8", resourceCulture);
            }
        }
        
        internal static string PixelFormatDescription {
            get {
                return ResourceManager.GetString("PixelFormatDescription", resourceCulture);
            }
        }
        
        internal static string PLC {
            get {
                return ResourceManager.GetString("PLC", resourceCulture);
            }
        }
        
        internal static string PLC1 {
            get {
                return ResourceManager.GetString("PLC1", resourceCulture);
            }
        }
        
        internal static string PLC2 {
            get {
                return ResourceManager.GetString("PLC2", resourceCulture);
            }
        }
        
        internal static string PLC3 {
            get {
                return ResourceManager.GetString("PLC3", resourceCulture);
            }
        }
        
        internal static string PLC4 {
            get {
                return ResourceManager.GetString("PLC4", resourceCulture);
            }
        }
        
        internal static string PLC5 {
            get {
                return ResourceManager.GetString("PLC5", resourceCulture);
            }
        }
        
        internal static string PLCConnecting {
            get {
                return ResourceManager.GetString("PLCConnecting", resourceCulture);
            }
        }
        
        internal static string PLCDescription {
            get {
                return ResourceManager.GetString("PLCDescription", resourceCulture);
            }
        }
        
        internal static string PLCIndex {
            get {
                return ResourceManager.GetString("PLCIndex", resourceCulture);
            }
        }
        
        internal static string PLCIndexDescription {
            get {
                return ResourceManager.GetString("PLCIndexDescription", resourceCulture);
            }
        }
        
        internal static string PLCNotConfigured {
            get {
                return ResourceManager.GetString("PLCNotConfigured", resourceCulture);
            }
        }
        
        internal static string PLCNotConnected {
            get {
                return ResourceManager.GetString("PLCNotConnected", resourceCulture);
            }
        }
        
        internal static string PLCSettings {
            get {
                return ResourceManager.GetString("PLCSettings", resourceCulture);
            }
        }
        
        internal static string PLCSettingsChangedRestart {
            get {
                return ResourceManager.GetString("PLCSettingsChangedRestart", resourceCulture);
            }
        }
        
        internal static string PLCSettingsDescription {
            get {
                return ResourceManager.GetString("PLCSettingsDescription", resourceCulture);
            }
        }
        
        internal static string PLCSettingsLabel {
            get {
                return ResourceManager.GetString("PLCSettingsLabel", resourceCulture);
            }
        }
        
        internal static string PLCType {
            get {
                return ResourceManager.GetString("PLCType", resourceCulture);
            }
        }
        
        internal static string PLCType1 {
            get {
                return ResourceManager.GetString("PLCType1", resourceCulture);
            }
        }
        
        internal static string PLCType2 {
            get {
                return ResourceManager.GetString("PLCType2", resourceCulture);
            }
        }
        
        internal static string PLCType3 {
            get {
                return ResourceManager.GetString("PLCType3", resourceCulture);
            }
        }
        
        internal static string PLCType4 {
            get {
                return ResourceManager.GetString("PLCType4", resourceCulture);
            }
        }
        
        internal static string PLCType5 {
            get {
                return ResourceManager.GetString("PLCType5", resourceCulture);
            }
        }
        
        internal static string PLCTypeDescription {
            get {
                return ResourceManager.GetString("PLCTypeDescription", resourceCulture);
            }
        }
        
        internal static string PleaseWait {
            get {
                return ResourceManager.GetString("PleaseWait", resourceCulture);
            }
        }
        
        internal static string PointAndShootDefaults {
            get {
                return ResourceManager.GetString("PointAndShootDefaults", resourceCulture);
            }
        }
        
        internal static string PointArray {
            get {
                return ResourceManager.GetString("PointArray", resourceCulture);
            }
        }
        
        internal static string PointArrayDirection {
            get {
                return ResourceManager.GetString("PointArrayDirection", resourceCulture);
            }
        }
        
        internal static string PointArrayDirectionDescription {
            get {
                return ResourceManager.GetString("PointArrayDirectionDescription", resourceCulture);
            }
        }
        
        internal static string PointArrayDisplayName {
            get {
                return ResourceManager.GetString("PointArrayDisplayName", resourceCulture);
            }
        }
        
        internal static string PointArrayProjection {
            get {
                return ResourceManager.GetString("PointArrayProjection", resourceCulture);
            }
        }
        
        internal static string PointArrayProjectionDescription {
            get {
                return ResourceManager.GetString("PointArrayProjectionDescription", resourceCulture);
            }
        }
        
        internal static string PointDisplayName {
            get {
                return ResourceManager.GetString("PointDisplayName", resourceCulture);
            }
        }
        
        internal static string PointEnergyTable {
            get {
                return ResourceManager.GetString("PointEnergyTable", resourceCulture);
            }
        }
        
        internal static string PointEnergyTableCount {
            get {
                return ResourceManager.GetString("PointEnergyTableCount", resourceCulture);
            }
        }
        
        internal static string PointEnergyTableCountDescription {
            get {
                return ResourceManager.GetString("PointEnergyTableCountDescription", resourceCulture);
            }
        }
        
        internal static string PointEnergyTableDescription {
            get {
                return ResourceManager.GetString("PointEnergyTableDescription", resourceCulture);
            }
        }
        
        internal static string PointRingEnergyTable {
            get {
                return ResourceManager.GetString("PointRingEnergyTable", resourceCulture);
            }
        }
        
        internal static string PointRingEnergyTableDescription {
            get {
                return ResourceManager.GetString("PointRingEnergyTableDescription", resourceCulture);
            }
        }
        
        internal static string Points {
            get {
                return ResourceManager.GetString("Points", resourceCulture);
            }
        }
        
        internal static string PointsAlignment {
            get {
                return ResourceManager.GetString("PointsAlignment", resourceCulture);
            }
        }
        
        internal static string PointsAlignmentDisplayName {
            get {
                return ResourceManager.GetString("PointsAlignmentDisplayName", resourceCulture);
            }
        }
        
        internal static string PointsAlignmentPoints {
            get {
                return ResourceManager.GetString("PointsAlignmentPoints", resourceCulture);
            }
        }
        
        internal static string PointsAlignmentPointsDescription {
            get {
                return ResourceManager.GetString("PointsAlignmentPointsDescription", resourceCulture);
            }
        }
        
        internal static string PointsCleaning {
            get {
                return ResourceManager.GetString("PointsCleaning", resourceCulture);
            }
        }
        
        internal static string PointsCleaningDescription {
            get {
                return ResourceManager.GetString("PointsCleaningDescription", resourceCulture);
            }
        }
        
        internal static string PointsDescription {
            get {
                return ResourceManager.GetString("PointsDescription", resourceCulture);
            }
        }
        
        internal static string PointsDisplayName {
            get {
                return ResourceManager.GetString("PointsDisplayName", resourceCulture);
            }
        }
        
        internal static string PointsPerRev {
            get {
                return ResourceManager.GetString("PointsPerRev", resourceCulture);
            }
        }
        
        internal static string PointsPerRevDescription {
            get {
                return ResourceManager.GetString("PointsPerRevDescription", resourceCulture);
            }
        }
        
        internal static string PointsShape {
            get {
                return ResourceManager.GetString("PointsShape", resourceCulture);
            }
        }
        
        internal static string PointsWeldingData {
            get {
                return ResourceManager.GetString("PointsWeldingData", resourceCulture);
            }
        }
        
        internal static string Port {
            get {
                return ResourceManager.GetString("Port", resourceCulture);
            }
        }
        
        internal static string PortA {
            get {
                return ResourceManager.GetString("PortA", resourceCulture);
            }
        }
        
        internal static string PortABit {
            get {
                return ResourceManager.GetString("PortABit", resourceCulture);
            }
        }
        
        internal static string PortABitDescription {
            get {
                return ResourceManager.GetString("PortABitDescription", resourceCulture);
            }
        }
        
        internal static string PortC {
            get {
                return ResourceManager.GetString("PortC", resourceCulture);
            }
        }
        
        internal static string PortCBitConflictTitle {
            get {
                return ResourceManager.GetString("PortCBitConflictTitle", resourceCulture);
            }
        }
        
        internal static string PortDescription {
            get {
                return ResourceManager.GetString("PortDescription", resourceCulture);
            }
        }
        
        internal static string PortName {
            get {
                return ResourceManager.GetString("PortName", resourceCulture);
            }
        }
        
        internal static string PortNameDescription {
            get {
                return ResourceManager.GetString("PortNameDescription", resourceCulture);
            }
        }
        
        internal static string PortNumberOutOfRange {
            get {
                return ResourceManager.GetString("PortNumberOutOfRange", resourceCulture);
            }
        }
        
        internal static string PortS {
            get {
                return ResourceManager.GetString("PortS", resourceCulture);
            }
        }
        
        internal static string Power {
            get {
                return ResourceManager.GetString("Power", resourceCulture);
            }
        }
        
        internal static string PowerScalingUpdated {
            get {
                return ResourceManager.GetString("PowerScalingUpdated", resourceCulture);
            }
        }
        
        internal static string PowerWeldPointsDescription {
            get {
                return ResourceManager.GetString("PowerWeldPointsDescription", resourceCulture);
            }
        }
        
        internal static string PreparingLaserMonitoringFailed {
            get {
                return ResourceManager.GetString("PreparingLaserMonitoringFailed", resourceCulture);
            }
        }
        
        internal static string PrevButtonClickBit {
            get {
                return ResourceManager.GetString("PrevButtonClickBit", resourceCulture);
            }
        }
        
        internal static string PrevButtonClickBitDescription {
            get {
                return ResourceManager.GetString("PrevButtonClickBitDescription", resourceCulture);
            }
        }
        
        internal static string PrimaryTriggerDelay {
            get {
                return ResourceManager.GetString("PrimaryTriggerDelay", resourceCulture);
            }
        }
        
        internal static string PrimaryTriggerDelayDescription {
            get {
                return ResourceManager.GetString("PrimaryTriggerDelayDescription", resourceCulture);
            }
        }
        
        internal static string ProbeDataCapture0AnalogChannels {
            get {
                return ResourceManager.GetString("ProbeDataCapture0AnalogChannels", resourceCulture);
            }
        }
        
        internal static string ProbeRearmDelaySecInvalid {
            get {
                return ResourceManager.GetString("ProbeRearmDelaySecInvalid", resourceCulture);
            }
        }
        
        internal static string ProbeSampleCountInvalid {
            get {
                return ResourceManager.GetString("ProbeSampleCountInvalid", resourceCulture);
            }
        }
        
        internal static string ProbeSamplingPeriodNsInvalid {
            get {
                return ResourceManager.GetString("ProbeSamplingPeriodNsInvalid", resourceCulture);
            }
        }
        
        internal static string ProbeTriggerType_TriggerOnNextFrame {
            get {
                return ResourceManager.GetString("ProbeTriggerType_TriggerOnNextFrame", resourceCulture);
            }
        }
        
        internal static string ProbeTriggerType_TriggerOnNextObject {
            get {
                return ResourceManager.GetString("ProbeTriggerType_TriggerOnNextObject", resourceCulture);
            }
        }
        
        internal static string ProbeTriggerTypeNotSelected {
            get {
                return ResourceManager.GetString("ProbeTriggerTypeNotSelected", resourceCulture);
            }
        }
        
        internal static string ProcessinceParameterCopied {
            get {
                return ResourceManager.GetString("ProcessinceParameterCopied", resourceCulture);
            }
        }
        
        internal static string ProcessingParameterAlreadyExists {
            get {
                return ResourceManager.GetString("ProcessingParameterAlreadyExists", resourceCulture);
            }
        }
        
        internal static string ProcessingWindowOpacityRemote {
            get {
                return ResourceManager.GetString("ProcessingWindowOpacityRemote", resourceCulture);
            }
        }
        
        internal static string ProcessingWindowOpacityRemoteDescription {
            get {
                return ResourceManager.GetString("ProcessingWindowOpacityRemoteDescription", resourceCulture);
            }
        }
        
        internal static string ProcessOptionDescription {
            get {
                return ResourceManager.GetString("ProcessOptionDescription", resourceCulture);
            }
        }
        
        internal static string ProjectToSTLInProcessWait {
            get {
                return ResourceManager.GetString("ProjectToSTLInProcessWait", resourceCulture);
            }
        }
        
        internal static string Prompt {
            get {
                return ResourceManager.GetString("Prompt", resourceCulture);
            }
        }
        
        internal static string PromptDescription {
            get {
                return ResourceManager.GetString("PromptDescription", resourceCulture);
            }
        }
        
        internal static string PromptToEnterPointName {
            get {
                return ResourceManager.GetString("PromptToEnterPointName", resourceCulture);
            }
        }
        
        internal static string PromptUserIdOnCreate {
            get {
                return ResourceManager.GetString("PromptUserIdOnCreate", resourceCulture);
            }
        }
        
        internal static string PromptUserIdOnCreateDescription {
            get {
                return ResourceManager.GetString("PromptUserIdOnCreateDescription", resourceCulture);
            }
        }
        
        internal static string PropertyValueNotValid {
            get {
                return ResourceManager.GetString("PropertyValueNotValid", resourceCulture);
            }
        }
        
        internal static string PulseFallTime {
            get {
                return ResourceManager.GetString("PulseFallTime", resourceCulture);
            }
        }
        
        internal static string PulseFallTimeChangeDescription {
            get {
                return ResourceManager.GetString("PulseFallTimeChangeDescription", resourceCulture);
            }
        }
        
        internal static string PulseFallTimeWarningAlertDescription {
            get {
                return ResourceManager.GetString("PulseFallTimeWarningAlertDescription", resourceCulture);
            }
        }
        
        internal static string PulseFallTimeWeldPointsDescription {
            get {
                return ResourceManager.GetString("PulseFallTimeWeldPointsDescription", resourceCulture);
            }
        }
        
        internal static string PulseFallTimeWeldVectorsDescription {
            get {
                return ResourceManager.GetString("PulseFallTimeWeldVectorsDescription", resourceCulture);
            }
        }
        
        internal static string PulseFrequency {
            get {
                return ResourceManager.GetString("PulseFrequency", resourceCulture);
            }
        }
        
        internal static string PulseFrequencyKeyHoleDescription {
            get {
                return ResourceManager.GetString("PulseFrequencyKeyHoleDescription", resourceCulture);
            }
        }
        
        internal static string PulseFrequencyWeldPointsDescription {
            get {
                return ResourceManager.GetString("PulseFrequencyWeldPointsDescription", resourceCulture);
            }
        }
        
        internal static string PulseFrequencyWeldVectorsDescription {
            get {
                return ResourceManager.GetString("PulseFrequencyWeldVectorsDescription", resourceCulture);
            }
        }
        
        internal static string PulseRiseTime {
            get {
                return ResourceManager.GetString("PulseRiseTime", resourceCulture);
            }
        }
        
        internal static string PulseRiseTimeWeldPointsDescription {
            get {
                return ResourceManager.GetString("PulseRiseTimeWeldPointsDescription", resourceCulture);
            }
        }
        
        internal static string PulseRiseTimeWeldVectorsDescription {
            get {
                return ResourceManager.GetString("PulseRiseTimeWeldVectorsDescription", resourceCulture);
            }
        }
        
        internal static string PulseShapingProperties {
            get {
                return ResourceManager.GetString("PulseShapingProperties", resourceCulture);
            }
        }
        
        internal static string PulseShapingPropertiesDescription {
            get {
                return ResourceManager.GetString("PulseShapingPropertiesDescription", resourceCulture);
            }
        }
        
        internal static string PulseShapingPropertiesWeldPointsDescription {
            get {
                return ResourceManager.GetString("PulseShapingPropertiesWeldPointsDescription", resourceCulture);
            }
        }
    }
}
