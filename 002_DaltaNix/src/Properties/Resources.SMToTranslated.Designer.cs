namespace DaltaNix.Properties {
    
	internal partial class Resources {

        /// <summary>
        ///   Looks up a localized string similar to SM - Tolerence.
        /// </summary>
        internal static string SMTolerence {
            get {
                return ResourceManager.GetString("SMTolerence", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Selects tolerence, 0.0 to 20.0 inclusive.
        /// </summary>
        internal static string SMTolerenceDescription {
            get {
                return ResourceManager.GetString("SMTolerenceDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Snap all axes to orthogonal quaternion after transforming.
        /// </summary>
        internal static string SnapAllToOrthogonal {
            get {
                return ResourceManager.GetString("SnapAllToOrthogonal", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wobble Type.
        /// </summary>
        internal static string Snowman_eWobbleType {
            get {
                return ResourceManager.GetString("Snowman_eWobbleType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Snowman - Offset/Wobble.
        /// </summary>
        internal static string SnowmanOffsetWobble {
            get {
                return ResourceManager.GetString("SnowmanOffsetWobble", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Type of wobble. Select Wobble or Offset..
        /// </summary>
        internal static string SnowmanOffsetWobbleDescription {
            get {
                return ResourceManager.GetString("SnowmanOffsetWobbleDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Exits software..
        /// </summary>
        internal static string SoftwareExitDescription {
            get {
                return ResourceManager.GetString("SoftwareExitDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sort.
        /// </summary>
        internal static string Sort {
            get {
                return ResourceManager.GetString("Sort", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sort traverse primitives..
        /// </summary>
        internal static string SortDescription {
            get {
                return ResourceManager.GetString("SortDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sort Type.
        /// </summary>
        internal static string SortType {
            get {
                return ResourceManager.GetString("SortType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to How the primitives in the job are sorted, according to their orientation..
        /// </summary>
        internal static string SortTypeDescription {
            get {
                return ResourceManager.GetString("SortTypeDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Source Register.
        /// </summary>
        internal static string SourceRegister {
            get {
                return ResourceManager.GetString("SourceRegister", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Address where new position uploads to..
        /// </summary>
        internal static string SourceRegisterDescription {
            get {
                return ResourceManager.GetString("SourceRegisterDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Speed.
        /// </summary>
        internal static string Speed {
            get {
                return ResourceManager.GetString("Speed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Spiral.
        /// </summary>
        internal static string Spiral {
            get {
                return ResourceManager.GetString("Spiral", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Spiral.
        /// </summary>
        internal static string SpiralDisplayName {
            get {
                return ResourceManager.GetString("SpiralDisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adding Shapes.
        /// </summary>
        internal static string SplashAddingShapes {
            get {
                return ResourceManager.GetString("SplashAddingShapes", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connecting to scanner....
        /// </summary>
        internal static string SplashConnectingToScanner {
            get {
                return ResourceManager.GetString("SplashConnectingToScanner", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Generating Screens.
        /// </summary>
        internal static string SplashGeneratingScreens {
            get {
                return ResourceManager.GetString("SplashGeneratingScreens", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Initialization Complete.
        /// </summary>
        internal static string SplashInitComplete {
            get {
                return ResourceManager.GetString("SplashInitComplete", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Intializing TCP/IP.
        /// </summary>
        internal static string SplashInitTCPIP {
            get {
                return ResourceManager.GetString("SplashInitTCPIP", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Intializing Logger.
        /// </summary>
        internal static string SplashIntializingLogger {
            get {
                return ResourceManager.GetString("SplashIntializingLogger", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Loading Configuration...
        /// </summary>
        internal static string SplashLoadingConfiguration {
            get {
                return ResourceManager.GetString("SplashLoadingConfiguration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Initializing. Loading screen layout....
        /// </summary>
        internal static string SplashLoadingScreenLayout {
            get {
                return ResourceManager.GetString("SplashLoadingScreenLayout", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Loading Weld Parameters.
        /// </summary>
        internal static string SplashLoadingWeldParameters {
            get {
                return ResourceManager.GetString("SplashLoadingWeldParameters", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Opening Job!.
        /// </summary>
        internal static string SplashOpeningJob {
            get {
                return ResourceManager.GetString("SplashOpeningJob", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Preparing Screen Layout.
        /// </summary>
        internal static string SplashPreparingScreenLayout {
            get {
                return ResourceManager.GetString("SplashPreparingScreenLayout", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to S-Shape.
        /// </summary>
        internal static string SShape {
            get {
                return ResourceManager.GetString("SShape", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to S-Shape.
        /// </summary>
        internal static string SShapeDisplayName {
            get {
                return ResourceManager.GetString("SShapeDisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Stage Motion Action.
        /// </summary>
        internal static string StageMotionAction {
            get {
                return ResourceManager.GetString("StageMotionAction", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        internal static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start Angle.
        /// </summary>
        internal static string StartAngle {
            get {
                return ResourceManager.GetString("StartAngle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Angle in degrees of where the spiral begins. Counter-clockwise from the X axis..
        /// </summary>
        internal static string StartAngleDescription {
            get {
                return ResourceManager.GetString("StartAngleDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start Byte Address.
        /// </summary>
        internal static string StartByteAddress {
            get {
                return ResourceManager.GetString("StartByteAddress", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The Fieldbus start byte address of the fieldbus action..
        /// </summary>
        internal static string StartByteAddressDescription {
            get {
                return ResourceManager.GetString("StartByteAddressDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to STARTING FOCUS LASER.
        /// </summary>
        internal static string StartingFocusLaser {
            get {
                return ResourceManager.GetString("StartingFocusLaser", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to STARTING GUIDE LASER.
        /// </summary>
        internal static string StartingGuideLaser {
            get {
                return ResourceManager.GetString("StartingGuideLaser", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Starting the IP Address update process.
        /// </summary>
        internal static string StartingIPAddressChange {
            get {
                return ResourceManager.GetString("StartingIPAddressChange", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to STARTING MAIN LASER.
        /// </summary>
        internal static string StartingMainLaser {
            get {
                return ResourceManager.GetString("StartingMainLaser", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Starting the update procedure on the host.
        /// </summary>
        internal static string StartingUpdateProcedureOnHost {
            get {
                return ResourceManager.GetString("StartingUpdateProcedureOnHost", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Trying to start laser while in stage tracking.
        /// </summary>
        internal static string StartLaserFailedException {
            get {
                return ResourceManager.GetString("StartLaserFailedException", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Indicates if entity will listen to external process command requests..
        /// </summary>
        internal static string StartProcessDescription {
            get {
                return ResourceManager.GetString("StartProcessDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sequence ID.
        /// </summary>
        internal static string StartRecordingSequenceSequenceId {
            get {
                return ResourceManager.GetString("StartRecordingSequenceSequenceId", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ID of the new sequence..
        /// </summary>
        internal static string StartRecordingSequenceSequenceIdDescription {
            get {
                return ResourceManager.GetString("StartRecordingSequenceSequenceIdDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string StartRecordingSequenceSequenceName {
            get {
                return ResourceManager.GetString("StartRecordingSequenceSequenceName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name of the new sequence..
        /// </summary>
        internal static string StartRecordingSequenceSequenceNameDescription {
            get {
                return ResourceManager.GetString("StartRecordingSequenceSequenceNameDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start Robot Tracking.
        /// </summary>
        internal static string StartRobotTracking {
            get {
                return ResourceManager.GetString("StartRobotTracking", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Initializes a job from the formats stored on the Scanner..
        /// </summary>
        internal static string StartSavedJobsDescription {
            get {
                return ResourceManager.GetString("StartSavedJobsDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start Stage Tracking.
        /// </summary>
        internal static string StartStageTracking {
            get {
                return ResourceManager.GetString("StartStageTracking", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start/Stop Button Bit.
        /// </summary>
        internal static string StartStopButtonClickBit {
            get {
                return ResourceManager.GetString("StartStopButtonClickBit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Address of Start/Stop button bit..
        /// </summary>
        internal static string StartStopButtonClickBitDescription {
            get {
                return ResourceManager.GetString("StartStopButtonClickBitDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Static Group Not Selected.
        /// </summary>
        internal static string StaticGroupNotSelectedError {
            get {
                return ResourceManager.GetString("StaticGroupNotSelectedError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Color.
        /// </summary>
        internal static string STEPColor {
            get {
                return ResourceManager.GetString("STEPColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sets what color all imported STEP parts will be set to on import..
        /// </summary>
        internal static string STEPColorDescription {
            get {
                return ResourceManager.GetString("STEPColorDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to STEP.
        /// </summary>
        internal static string STEPDisplayName {
            get {
                return ResourceManager.GetString("STEPDisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to STEP.
        /// </summary>
        internal static string STEPShape {
            get {
                return ResourceManager.GetString("STEPShape", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Align the whole group or just this STL file?.
        /// </summary>
        internal static string STLALignmentSTLOrGroupQuestion {
            get {
                return ResourceManager.GetString("STLALignmentSTLOrGroupQuestion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Color.
        /// </summary>
        internal static string STLColor {
            get {
                return ResourceManager.GetString("STLColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sets what color all imported STL parts will be set to on import..
        /// </summary>
        internal static string STLColorDescription {
            get {
                return ResourceManager.GetString("STLColorDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to STL.
        /// </summary>
        internal static string STLDisplayName {
            get {
                return ResourceManager.GetString("STLDisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to STL.
        /// </summary>
        internal static string STLShape {
            get {
                return ResourceManager.GetString("STLShape", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Stop.
        /// </summary>
        internal static string Stop {
            get {
                return ResourceManager.GetString("Stop", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to *** Stop Alignment Object Test! Re-mark the job to test other part(s).***.
        /// </summary>
        internal static string StopAlignmentObjectsTest {
            get {
                return ResourceManager.GetString("StopAlignmentObjectsTest", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Stop Bit(s).
        /// </summary>
        internal static string StopBits {
            get {
                return ResourceManager.GetString("StopBits", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The number of stop bits transmitted with each data byte..
        /// </summary>
        internal static string StopBitsDescription {
            get {
                return ResourceManager.GetString("StopBitsDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Stop job when counter reaches max. Uncheck to loop forever..
        /// </summary>
        internal static string StopJobOnMax {
            get {
                return ResourceManager.GetString("StopJobOnMax", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Indicates if entity will listen to external process stop requests..
        /// </summary>
        internal static string StopProcessDescription {
            get {
                return ResourceManager.GetString("StopProcessDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Stop Robot Tracking.
        /// </summary>
        internal static string StopRobotTracking {
            get {
                return ResourceManager.GetString("StopRobotTracking", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Stops the executeTask procedure above..
        /// </summary>
        internal static string StopSavedJobsDescription {
            get {
                return ResourceManager.GetString("StopSavedJobsDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Stop Stage Tracking.
        /// </summary>
        internal static string StopStageTracking {
            get {
                return ResourceManager.GetString("StopStageTracking", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static global::System.Drawing.Bitmap stopwatch_icon_32_thin {
            get {
                object obj = ResourceManager.GetObject("stopwatch_icon_32_thin", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsAddFileSize {
            get {
                return ResourceManager.GetString("StoredJobsAddFileSize", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsAvailableFileSize {
            get {
                return ResourceManager.GetString("StoredJobsAvailableFileSize", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsCommandAbortFailed {
            get {
                return ResourceManager.GetString("StoredJobsCommandAbortFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsCommandCheckOwnerFailed {
            get {
                return ResourceManager.GetString("StoredJobsCommandCheckOwnerFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsCommandDifferentScannerLocked {
            get {
                return ResourceManager.GetString("StoredJobsCommandDifferentScannerLocked", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsCommandFailed {
            get {
                return ResourceManager.GetString("StoredJobsCommandFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsCommandFifoCheckFailed {
            get {
                return ResourceManager.GetString("StoredJobsCommandFifoCheckFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsCommandFifoEmptyTimeout {
            get {
                return ResourceManager.GetString("StoredJobsCommandFifoEmptyTimeout", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsCommandLockedByAnotherComputer {
            get {
                return ResourceManager.GetString("StoredJobsCommandLockedByAnotherComputer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsCommandLockedByAnotherUser {
            get {
                return ResourceManager.GetString("StoredJobsCommandLockedByAnotherUser", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsCommandLockFailed {
            get {
                return ResourceManager.GetString("StoredJobsCommandLockFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsCommandSucceeded {
            get {
                return ResourceManager.GetString("StoredJobsCommandSucceeded", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsCommandUnknown {
            get {
                return ResourceManager.GetString("StoredJobsCommandUnknown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsCommandUnlockFailed {
            get {
                return ResourceManager.GetString("StoredJobsCommandUnlockFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsCommandUpdateJobDefFailed {
            get {
                return ResourceManager.GetString("StoredJobsCommandUpdateJobDefFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsConfiguration {
            get {
                return ResourceManager.GetString("StoredJobsConfiguration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsConfigurationChanged {
            get {
                return ResourceManager.GetString("StoredJobsConfigurationChanged", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsConfigurationMustChooseEntireJobGroupId {
            get {
                return ResourceManager.GetString("StoredJobsConfigurationMustChooseEntireJobGroupId", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsConfigurationMustChooseFocusAssist {
            get {
                return ResourceManager.GetString("StoredJobsConfigurationMustChooseFocusAssist", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsConfigurationMustChooseGuideBeam {
            get {
                return ResourceManager.GetString("StoredJobsConfigurationMustChooseGuideBeam", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsConfigurationMustChooseMode {
            get {
                return ResourceManager.GetString("StoredJobsConfigurationMustChooseMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsConfigurationMustChooseProcessControl {
            get {
                return ResourceManager.GetString("StoredJobsConfigurationMustChooseProcessControl", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsConfigurationMustChooseProcessingEntity {
            get {
                return ResourceManager.GetString("StoredJobsConfigurationMustChooseProcessingEntity", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsConfigurationUntrainedSignalMonitorEntities {
            get {
                return ResourceManager.GetString("StoredJobsConfigurationUntrainedSignalMonitorEntities", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsContinueUploading {
            get {
                return ResourceManager.GetString("StoredJobsContinueUploading", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsControllerRunMode {
            get {
                return ResourceManager.GetString("StoredJobsControllerRunMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsCreatingFocusFiles {
            get {
                return ResourceManager.GetString("StoredJobsCreatingFocusFiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsCreatingFullJobFiles {
            get {
                return ResourceManager.GetString("StoredJobsCreatingFullJobFiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsCreatingGroupFiles {
            get {
                return ResourceManager.GetString("StoredJobsCreatingGroupFiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsCreatingGuideFiles {
            get {
                return ResourceManager.GetString("StoredJobsCreatingGuideFiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsCreatingInitFile {
            get {
                return ResourceManager.GetString("StoredJobsCreatingInitFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsErrorWhileUpdatingFile {
            get {
                return ResourceManager.GetString("StoredJobsErrorWhileUpdatingFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsExecutionMode {
            get {
                return ResourceManager.GetString("StoredJobsExecutionMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsExecutionMode_LoopAllGroups {
            get {
                return ResourceManager.GetString("StoredJobsExecutionMode_LoopAllGroups", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsExecutionMode_Selectable {
            get {
                return ResourceManager.GetString("StoredJobsExecutionMode_Selectable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsProcessControl_GuideBeamOverride {
            get {
                return ResourceManager.GetString("StoredJobsProcessControl_GuideBeamOverride", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsProcessControl_NormalOperation {
            get {
                return ResourceManager.GetString("StoredJobsProcessControl_NormalOperation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsProcessControl_SignalMonitoring {
            get {
                return ResourceManager.GetString("StoredJobsProcessControl_SignalMonitoring", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsProcessControl_ValueWithTerm {
            get {
                return ResourceManager.GetString("StoredJobsProcessControl_ValueWithTerm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsFailedToCreateFiles {
            get {
                return ResourceManager.GetString("StoredJobsFailedToCreateFiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsFailedToLockScanner {
            get {
                return ResourceManager.GetString("StoredJobsFailedToLockScanner", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsFailedToUnlockScanner {
            get {
                return ResourceManager.GetString("StoredJobsFailedToUnlockScanner", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsFieldbusModeMismatchTurnOff {
            get {
                return ResourceManager.GetString("StoredJobsFieldbusModeMismatchTurnOff", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsFieldbusModeMismatchTurnOn {
            get {
                return ResourceManager.GetString("StoredJobsFieldbusModeMismatchTurnOn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsGroupIdConflict {
            get {
                return ResourceManager.GetString("StoredJobsGroupIdConflict", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsHideHelp {
            get {
                return ResourceManager.GetString("StoredJobsHideHelp", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsJobCopiedToScanner {
            get {
                return ResourceManager.GetString("StoredJobsJobCopiedToScanner", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsJobDeleteFromScanner {
            get {
                return ResourceManager.GetString("StoredJobsJobDeleteFromScanner", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsJobDownloadedFromScanner {
            get {
                return ResourceManager.GetString("StoredJobsJobDownloadedFromScanner", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsMeasuringFiles {
            get {
                return ResourceManager.GetString("StoredJobsMeasuringFiles", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsNoFieldbusJobId {
            get {
                return ResourceManager.GetString("StoredJobsNoFieldbusJobId", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsNoFileSizeChange {
            get {
                return ResourceManager.GetString("StoredJobsNoFileSizeChange", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsNoScanpackOutput {
            get {
                return ResourceManager.GetString("StoredJobsNoScanpackOutput", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsNotEnoughDiskSpace {
            get {
                return ResourceManager.GetString("StoredJobsNotEnoughDiskSpace", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsRemoveFileSize {
            get {
                return ResourceManager.GetString("StoredJobsRemoveFileSize", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsScanControllerNotConnected {
            get {
                return ResourceManager.GetString("StoredJobsScanControllerNotConnected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsScannerMayResumeWarning {
            get {
                return ResourceManager.GetString("StoredJobsScannerMayResumeWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsSelectedConfigurationSize {
            get {
                return ResourceManager.GetString("StoredJobsSelectedConfigurationSize", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsSendingFilesToScanner {
            get {
                return ResourceManager.GetString("StoredJobsSendingFilesToScanner", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsSendingFilesToScannerSuccess {
            get {
                return ResourceManager.GetString("StoredJobsSendingFilesToScannerSuccess", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsShowHelp {
            get {
                return ResourceManager.GetString("StoredJobsShowHelp", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsStartFailedToLockScanner {
            get {
                return ResourceManager.GetString("StoredJobsStartFailedToLockScanner", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsState {
            get {
                return ResourceManager.GetString("StoredJobsState", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsState_Paused {
            get {
                return ResourceManager.GetString("StoredJobsState_Paused", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsState_Stopped {
            get {
                return ResourceManager.GetString("StoredJobsState_Stopped", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsStopConnectedToDifferentScanner {
            get {
                return ResourceManager.GetString("StoredJobsStopConnectedToDifferentScanner", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsStopFailedInvalidArguments {
            get {
                return ResourceManager.GetString("StoredJobsStopFailedInvalidArguments", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsStopFailedScanPack {
            get {
                return ResourceManager.GetString("StoredJobsStopFailedScanPack", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsStopFailedToLockScanner {
            get {
                return ResourceManager.GetString("StoredJobsStopFailedToLockScanner", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsStopFailedToUpdateJobDef {
            get {
                return ResourceManager.GetString("StoredJobsStopFailedToUpdateJobDef", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsStopJobDefInvalidXml {
            get {
                return ResourceManager.GetString("StoredJobsStopJobDefInvalidXml", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsStopScannerDidNotUnlock {
            get {
                return ResourceManager.GetString("StoredJobsStopScannerDidNotUnlock", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsStopScannerLockedByAnotherOwner {
            get {
                return ResourceManager.GetString("StoredJobsStopScannerLockedByAnotherOwner", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobStatusGuide {
            get {
                return ResourceManager.GetString("StoredJobStatusGuide", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobStatusSignalMonitor {
            get {
                return ResourceManager.GetString("StoredJobStatusSignalMonitor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsUnableToCheckDiskSpace {
            get {
                return ResourceManager.GetString("StoredJobsUnableToCheckDiskSpace", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string StoredJobsUnableToCheckDiskSpaceSpkError {
            get {
                return ResourceManager.GetString("StoredJobsUnableToCheckDiskSpaceSpkError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string Strobe {
            get {
                return ResourceManager.GetString("Strobe", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string SuperUserName {
            get {
                return ResourceManager.GetString("SuperUserName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string SuperUserRole {
            get {
                return ResourceManager.GetString("SuperUserRole", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string SVGDisplayName {
            get {
                return ResourceManager.GetString("SVGDisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string SVGImportError {
            get {
                return ResourceManager.GetString("SVGImportError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string SVGShape {
            get {
                return ResourceManager.GetString("SVGShape", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string SyncDomainError {
            get {
                return ResourceManager.GetString("SyncDomainError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        internal static string SyncDomainLockError {
            get {
                return ResourceManager.GetString("SyncDomainLockError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to System;.
        /// </summary>
        internal static string System {
            get {
                return ResourceManager.GetString("System", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to System Commands.
        /// </summary>
        internal static string SystemCommands {
            get {
                return ResourceManager.GetString("SystemCommands", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TCP/IP Client Connected.
        /// </summary>
        internal static string TcpClientConnected {
            get {
                return ResourceManager.GetString("TcpClientConnected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TCP/IP Client Disconnected.
        /// </summary>
        internal static string TcpClientDisconnected {
            get {
                return ResourceManager.GetString("TcpClientDisconnected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Client not connected. Could not write to stream..
        /// </summary>
        internal static string TcpClientNotConnectedCouldNotWrite {
            get {
                return ResourceManager.GetString("TcpClientNotConnectedCouldNotWrite", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TCP\IP Data Received ===&amp;gt;.
        /// </summary>
        internal static string TcpDataReceived {
            get {
                return ResourceManager.GetString("TcpDataReceived", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TCP/IP.
        /// </summary>
        internal static string TCPIP {
            get {
                return ResourceManager.GetString("TCPIP", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TCP/IP Ready Message.
        /// </summary>
        internal static string TCPReadyMessage {
            get {
                return ResourceManager.GetString("TCPReadyMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Message to be sent when the socket is ready..
        /// </summary>
        internal static string TCPReadyMessageDescription {
            get {
                return ResourceManager.GetString("TCPReadyMessageDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TcpServerInit Failed: Server=[{0}] Port=[{1}] Reason=[{2}].
        /// </summary>
        internal static string TcpServerInitFailed {
            get {
                return ResourceManager.GetString("TcpServerInitFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TCP/IP Server Settings In Use.
        /// </summary>
        internal static string TcpServerSettingsInUse {
            get {
                return ResourceManager.GetString("TcpServerSettingsInUse", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Text.
        /// </summary>
        internal static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Specifies the X coordinate of the text..
        /// </summary>
        internal static string TextCoordXDescription {
            get {
                return ResourceManager.GetString("TextCoordXDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Specifies the Y coordinate of the text..
        /// </summary>
        internal static string TextCoordYDescription {
            get {
                return ResourceManager.GetString("TextCoordYDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Text.
        /// </summary>
        internal static string TextDisplayName {
            get {
                return ResourceManager.GetString("TextDisplayName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Text.
        /// </summary>
        internal static string TextEncoding {
            get {
                return ResourceManager.GetString("TextEncoding", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to If the input is a non-Unicode format, this sets the encoding that will be used for translation..
        /// </summary>
        internal static string TextEncodingDescription {
            get {
                return ResourceManager.GetString("TextEncodingDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Text Properties.
        /// </summary>
        internal static string TextProperties {
            get {
                return ResourceManager.GetString("TextProperties", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Allows the text to be custom formatted..
        /// </summary>
        internal static string TextPropertiesDescription {
            get {
                return ResourceManager.GetString("TextPropertiesDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Text.
        /// </summary>
        internal static string TextShape {
            get {
                return ResourceManager.GetString("TextShape", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 3D HIGH POWER EXT. Polygon.
        /// </summary>
        internal static string ThreedDHighPowerExtendedLink {
            get {
                return ResourceManager.GetString("ThreedDHighPowerExtendedLink", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 3D EXTENDED LINK POLYGON.
        /// </summary>
        internal static string ThreeDExtendedLinkPolygon {
            get {
                return ResourceManager.GetString("ThreeDExtendedLinkPolygon", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 3D HIGH POWER.
        /// </summary>
        internal static string ThreeDHighPower {
            get {
                return ResourceManager.GetString("ThreeDHighPower", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to 3D LOW POWER.
        /// </summary>
        internal static string ThreeDLowPower {
            get {
                return ResourceManager.GetString("ThreeDLowPower", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Time.
        /// </summary>
        internal static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Defines the amount of time in milliseconds the command will wait before continuing on..
        /// </summary>
        internal static string TimeKeyHoleDescription {
            get {
                return ResourceManager.GetString("TimeKeyHoleDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Set the amount of time from the start of the previous segment at which this segment should start. Value in milliseconds.
        ///
        ///Example: Two segments are x seconds long each. You want the second to overlap the first by .5 seconds. Set Start Time of second segment to x-.5..
        /// </summary>
        internal static string TimeLine3Help {
            get {
                return ResourceManager.GetString("TimeLine3Help", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delay.
        /// </summary>
        internal static string TimelineDelay {
            get {
                return ResourceManager.GetString("TimelineDelay", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Duration.
        /// </summary>
        internal static string TimelineDuration {
            get {
                return ResourceManager.GetString("TimelineDuration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to End Time.
        /// </summary>
        internal static string TimelineEndTime {
            get {
                return ResourceManager.GetString("TimelineEndTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Groups.
        /// </summary>
        internal static string TimelineGroups {
            get {
                return ResourceManager.GetString("TimelineGroups", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Laser Power.
        /// </summary>
        internal static string TimelineLaserPower {
            get {
                return ResourceManager.GetString("TimelineLaserPower", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Objects.
        /// </summary>
        internal static string TimelineObjects {
            get {
                return ResourceManager.GetString("TimelineObjects", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start Time.
        /// </summary>
        internal static string TimelineStartTime {
            get {
                return ResourceManager.GetString("TimelineStartTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Velocity.
        /// </summary>
        internal static string TimelineWeldVelocity {
            get {
                return ResourceManager.GetString("TimelineWeldVelocity", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Time Out.
        /// </summary>
        internal static string TimeOut {
            get {
                return ResourceManager.GetString("TimeOut", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Time in seconds to wait for a response before declaring a communications timeout..
        /// </summary>
        internal static string TimeOutDescription {
            get {
                return ResourceManager.GetString("TimeOutDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Defines the amount of time in milliseconds the command will wait before continuing on..
        /// </summary>
        internal static string TimeWeldPointsDescription {
            get {
                return ResourceManager.GetString("TimeWeldPointsDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Trained.
        /// </summary>
        internal static string Trained {
            get {
                return ResourceManager.GetString("Trained", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sequence uploaded successfully.
        /// </summary>
        internal static string TrainedSuccessfully {
            get {
                return ResourceManager.GetString("TrainedSuccessfully", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Upload Sequence failed. Please check scanner health..
        /// </summary>
        internal static string TransferFileFail {
            get {
                return ResourceManager.GetString("TransferFileFail", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Transfer file to DaltaNix completed successfully..
        /// </summary>
        internal static string TransferFileSuccess {
            get {
                return ResourceManager.GetString("TransferFileSuccess", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Transformed Shape Color.
        /// </summary>
        internal static string TransformedShapeColor {
            get {
                return ResourceManager.GetString("TransformedShapeColor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sets the marking color of the transformed object..
        /// </summary>
        internal static string TransformedShapeColorDescription {
            get {
                return ResourceManager.GetString("TransformedShapeColorDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Transformed Shape Thickness.
        /// </summary>
        internal static string TransformedShapeThickness {
            get {
                return ResourceManager.GetString("TransformedShapeThickness", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sets the thickness of the shape once transformed, in millimeters..
        /// </summary>
        internal static string TransformedShapeThicknessDescription {
            get {
                return ResourceManager.GetString("TransformedShapeThicknessDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Transform Group Not Ready.
        /// </summary>
        internal static string TransformNotReady {
            get {
                return ResourceManager.GetString("TransformNotReady", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Transforms.
        /// </summary>
        internal static string Transforms {
            get {
                return ResourceManager.GetString("Transforms", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to transform Unavailable.
        /// </summary>
        internal static string TransformUnavailable {
            get {
                return ResourceManager.GetString("TransformUnavailable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Engineer.
        /// </summary>
        internal static string TranslatedUserRoleEngineer {
            get {
                return ResourceManager.GetString("TranslatedUserRoleEngineer", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        internal static string TranslatedUserRoleNone {
            get {
                return ResourceManager.GetString("TranslatedUserRoleNone", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Operator.
        /// </summary>
        internal static string TranslatedUserRoleOperator {
            get {
                return ResourceManager.GetString("TranslatedUserRoleOperator", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Supervisor.
        /// </summary>
        internal static string TranslatedUserRoleSupervisor {
            get {
                return ResourceManager.GetString("TranslatedUserRoleSupervisor", resourceCulture);
            }
        }
	}
}
