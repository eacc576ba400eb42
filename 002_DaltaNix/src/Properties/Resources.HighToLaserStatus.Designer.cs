namespace DaltaNix.Properties {
    using System;
    
    
    internal partial class Resources {

        /// <summary>
        ///   Looks up a localized string similar to The &apos;High Performance&apos; GPU preference setting is recommended to optimize the display and prevent spurious errors during rendering..
        /// </summary>
        internal static string HighPerformanceGpuPreferenceWarning {
            get {
                return ResourceManager.GetString("HighPerformanceGpuPreferenceWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole Finder Failed..
        /// </summary>
        internal static string HoleFinderFailed {
            get {
                return ResourceManager.GetString("HoleFinderFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Black On White.
        /// </summary>
        internal static string HoleType_Black_On_White {
            get {
                return ResourceManager.GetString("HoleType_Black_On_White", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to White On Black.
        /// </summary>
        internal static string HoleType_White_On_Black {
            get {
                return ResourceManager.GetString("HoleType_White_On_Black", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Homing X-Axis Of Motion Stage.
        /// </summary>
        internal static string HomeXStageMotionAction {
            get {
                return ResourceManager.GetString("HomeXStageMotionAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The X axis of the stage on the motion board will be homed at the start of the job..
        /// </summary>
        internal static string HomeXStageMotionActionDescription {
            get {
                return ResourceManager.GetString("HomeXStageMotionActionDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Homing Y-Axis Of Motion Stage.
        /// </summary>
        internal static string HomeYStageMotionAction {
            get {
                return ResourceManager.GetString("HomeYStageMotionAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Y axis of the stage on the motion board will be homed at the start of the job..
        /// </summary>
        internal static string HomeYStageMotionActionDescription {
            get {
                return ResourceManager.GetString("HomeYStageMotionActionDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Homing Z-Axis Of Motion Stage.
        /// </summary>
        internal static string HomeZStageMotionAction {
            get {
                return ResourceManager.GetString("HomeZStageMotionAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Z axis of the stage on the motion board will be homed at the start of the job..
        /// </summary>
        internal static string HomeZStageMotionActionDescription {
            get {
                return ResourceManager.GetString("HomeZStageMotionActionDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Process Objects Of Deleting Groups.
        /// </summary>
        internal static string HowToHandleProcessObjectsOfDeletingGroup {
            get {
                return ResourceManager.GetString("HowToHandleProcessObjectsOfDeletingGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hershey Font.
        /// </summary>
        internal static string HrsheyTextShape {
            get {
                return ResourceManager.GetString("HrsheyTextShape", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to H Text.
        /// </summary>
        internal static string HTextDisplayName {
            get {
                return ResourceManager.GetString("HTextDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Idle.
        /// </summary>
        internal static string Idle {
            get {
                return ResourceManager.GetString("Idle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image.
        /// </summary>
        internal static string ImageDisplayName {
            get {
                return ResourceManager.GetString("ImageDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image Format.
        /// </summary>
        internal static string ImageFormat {
            get {
                return ResourceManager.GetString("ImageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image format of the bitmap one of Binary, Grayscale, RGB.
        /// </summary>
        internal static string ImageFormatDescription {
            get {
                return ResourceManager.GetString("ImageFormatDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image.
        /// </summary>
        internal static string ImageShape {
            get {
                return ResourceManager.GetString("ImageShape", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image Spacing.
        /// </summary>
        internal static string ImageSpacing {
            get {
                return ResourceManager.GetString("ImageSpacing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The spacing value has been adjusted to be a multiple of the field of view (multiple of {0}).
        /// </summary>
        internal static string ImageSpacingAdjusted {
            get {
                return ResourceManager.GetString("ImageSpacingAdjusted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance between image pixels; must be equal or greater than minimum spacing..
        /// </summary>
        internal static string ImageSpacingDescription {
            get {
                return ResourceManager.GetString("ImageSpacingDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incremental Serializer.
        /// </summary>
        internal static string IncrementalSerializer {
            get {
                return ResourceManager.GetString("IncrementalSerializer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Increment By.
        /// </summary>
        internal static string IncrementBy {
            get {
                return ResourceManager.GetString("IncrementBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value to increment the angle by on each iteration of the loop..
        /// </summary>
        internal static string IncrementByDescription {
            get {
                return ResourceManager.GetString("IncrementByDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Infinity.
        /// </summary>
        internal static string Infinity_eWobbleType {
            get {
                return ResourceManager.GetString("Infinity_eWobbleType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initializing camera.
        /// </summary>
        internal static string InitializingCamera {
            get {
                return ResourceManager.GetString("InitializingCamera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initializing laser library.
        /// </summary>
        internal static string InitializingLaserLib {
            get {
                return ResourceManager.GetString("InitializingLaserLib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initializing PLC.
        /// </summary>
        internal static string InitializingPLC {
            get {
                return ResourceManager.GetString("InitializingPLC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initializing robot.
        /// </summary>
        internal static string InitializingRobot {
            get {
                return ResourceManager.GetString("InitializingRobot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initializing scanner.
        /// </summary>
        internal static string InitializingScanner {
            get {
                return ResourceManager.GetString("InitializingScanner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Would you like to run the jobsite configuration now?.
        /// </summary>
        internal static string InitScannerPrompt {
            get {
                return ResourceManager.GetString("InitScannerPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Init Scanner Prompt On Startup.
        /// </summary>
        internal static string InitScannerPromptOnStartup {
            get {
                return ResourceManager.GetString("InitScannerPromptOnStartup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The jobsite configuration wizard can help setup the scanner and the jobsite by querying it&apos;s position, this will also download the scanner specific calibration files..
        /// </summary>
        internal static string InitScannerPromptOnStartupDescription {
            get {
                return ResourceManager.GetString("InitScannerPromptOnStartupDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error has occurred during initialization, some features may be unavailable: {0}.
        /// </summary>
        internal static string InitScanPackError {
            get {
                return ResourceManager.GetString("InitScanPackError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert.
        /// </summary>
        internal static string Insert {
            get {
                return ResourceManager.GetString("Insert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Install complete.
        /// </summary>
        internal static string InstallComplete {
            get {
                return ResourceManager.GetString("InstallComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instant Data.
        /// </summary>
        internal static string InstantDataAction {
            get {
                return ResourceManager.GetString("InstantDataAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select at least 4 points on the seam line..
        /// </summary>
        internal static string InsufficientPointsConfigured {
            get {
                return ResourceManager.GetString("InsufficientPointsConfigured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 24V Board.
        /// </summary>
        internal static string InterfaceBoard {
            get {
                return ResourceManager.GetString("InterfaceBoard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select interface board installed to the evraRia-Scan. Note the 24V boards are only for single head evraRia-Scans..
        /// </summary>
        internal static string InterfaceBoardDescription {
            get {
                return ResourceManager.GetString("InterfaceBoardDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 24V Board.
        /// </summary>
        internal static string InterfaceBoards_24V {
            get {
                return ResourceManager.GetString("InterfaceBoards_24V", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extended I/O.
        /// </summary>
        internal static string InterfaceBoards_ExtendedIO {
            get {
                return ResourceManager.GetString("InterfaceBoards_ExtendedIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Field Bus.
        /// </summary>
        internal static string InterfaceBoards_FieldBus {
            get {
                return ResourceManager.GetString("InterfaceBoards_FieldBus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Motion.
        /// </summary>
        internal static string InterfaceBoards_Motion {
            get {
                return ResourceManager.GetString("InterfaceBoards_Motion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        internal static string InterfaceBoards_None {
            get {
                return ResourceManager.GetString("InterfaceBoards_None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal TCP Server.
        /// </summary>
        internal static string InternalTcpServer {
            get {
                return ResourceManager.GetString("InternalTcpServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The desired power cannot be adjusted to the desired power..
        /// </summary>
        internal static string InvalidAdjustedPower {
            get {
                return ResourceManager.GetString("InvalidAdjustedPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error: invalid camera firmware version..
        /// </summary>
        internal static string InvalidCameraFirmwareVersion {
            get {
                return ResourceManager.GetString("InvalidCameraFirmwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid field of view..
        /// </summary>
        internal static string InvalidCameraFOV {
            get {
                return ResourceManager.GetString("InvalidCameraFOV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Desired power cannot be set..
        /// </summary>
        internal static string InvalidDesiredPower {
            get {
                return ResourceManager.GetString("InvalidDesiredPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid entry in node {0}, node {1}. Heartbeat period must be greater than zero..
        /// </summary>
        internal static string InvalidEntryInHeartbeatPeriod {
            get {
                return ResourceManager.GetString("InvalidEntryInHeartbeatPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The setup of fieldbus status for node {0} is invalid because {1}. Please check the fieldbus settings XML file before starting the job..
        /// </summary>
        internal static string InvalidFieldbusStatusConfiguration {
            get {
                return ResourceManager.GetString("InvalidFieldbusStatusConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid file type or path, please select a valid evraRiaChip Flash File..
        /// </summary>
        internal static string InvalidFileType {
            get {
                return ResourceManager.GetString("InvalidFileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid heartbeat output, node {0}, heartbeat period: {1}..
        /// </summary>
        internal static string InvalidHeartbeatOutput {
            get {
                return ResourceManager.GetString("InvalidHeartbeatOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid input..
        /// </summary>
        internal static string InvalidInput {
            get {
                return ResourceManager.GetString("InvalidInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid IP address..
        /// </summary>
        internal static string InvalidIPAddress {
            get {
                return ResourceManager.GetString("InvalidIPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The scanner is currently in a saved, but invalid state..
        /// </summary>
        internal static string InvalidJobLookupTableJidsWarning {
            get {
                return ResourceManager.GetString("InvalidJobLookupTableJidsWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid network mask..
        /// </summary>
        internal static string InvalidNetMask {
            get {
                return ResourceManager.GetString("InvalidNetMask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid power entry found in file..
        /// </summary>
        internal static string InvalidPower {
            get {
                return ResourceManager.GetString("InvalidPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid register value..
        /// </summary>
        internal static string InvalidRegisterValue {
            get {
                return ResourceManager.GetString("InvalidRegisterValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The setup of signal monitors for node {0} is invalid because {1}. Please check the fieldbus settings XML file before starting the job..
        /// </summary>
        internal static string InvalidSignalMonitorConfiguration {
            get {
                return ResourceManager.GetString("InvalidSignalMonitorConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error generating simulated trajectory..
        /// </summary>
        internal static string InvalidSimulatedTrajectory {
            get {
                return ResourceManager.GetString("InvalidSimulatedTrajectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid SNR..
        /// </summary>
        internal static string InvalidSNR {
            get {
                return ResourceManager.GetString("InvalidSNR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid unsigned value..
        /// </summary>
        internal static string InvalidUint {
            get {
                return ResourceManager.GetString("InvalidUint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid value..
        /// </summary>
        internal static string InvalidValue {
            get {
                return ResourceManager.GetString("InvalidValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is not a valid value to use as a feedback GPO..
        /// </summary>
        internal static string InvalidWaitForStrobeEdgeFeedbackGPO {
            get {
                return ResourceManager.GetString("InvalidWaitForStrobeEdgeFeedbackGPO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invert Color.
        /// </summary>
        internal static string InvertColor {
            get {
                return ResourceManager.GetString("InvertColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to True for black points on white background, false for white points on black background..
        /// </summary>
        internal static string InvertColorDescription {
            get {
                return ResourceManager.GetString("InvertColorDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detection area changed.
        /// </summary>
        internal static string InViewChangedAlert {
            get {
                return ResourceManager.GetString("InViewChangedAlert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In View Color Level.
        /// </summary>
        internal static string InViewColorLevel {
            get {
                return ResourceManager.GetString("InViewColorLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum value of the greyscale pixel to consider when looking for bubbles, a higher value increases contrast..
        /// </summary>
        internal static string InViewColorLevelDescription {
            get {
                return ResourceManager.GetString("InViewColorLevelDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In View XEnd.
        /// </summary>
        internal static string InViewXEnd {
            get {
                return ResourceManager.GetString("InViewXEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bubble in view portion x end offset from camera FOV..
        /// </summary>
        internal static string InViewXEndDescription {
            get {
                return ResourceManager.GetString("InViewXEndDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In View XStart.
        /// </summary>
        internal static string InViewXStart {
            get {
                return ResourceManager.GetString("InViewXStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bubble in view portion x start offset from camera FOV..
        /// </summary>
        internal static string InViewXStartDescription {
            get {
                return ResourceManager.GetString("InViewXStartDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In View YEnd.
        /// </summary>
        internal static string InViewYEnd {
            get {
                return ResourceManager.GetString("InViewYEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bubble in view portion y end offset from camera FOV..
        /// </summary>
        internal static string InViewYEndDescription {
            get {
                return ResourceManager.GetString("InViewYEndDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In View YStart.
        /// </summary>
        internal static string InViewYStart {
            get {
                return ResourceManager.GetString("InViewYStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bubble in view portion y start offset from camera FOV..
        /// </summary>
        internal static string InViewYStartDescription {
            get {
                return ResourceManager.GetString("InViewYStartDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In View ZEnd.
        /// </summary>
        internal static string InViewZEnd {
            get {
                return ResourceManager.GetString("InViewZEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bubble in view portion z end offset from camera FOV..
        /// </summary>
        internal static string InViewZEndDescription {
            get {
                return ResourceManager.GetString("InViewZEndDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In View ZStart.
        /// </summary>
        internal static string InViewZStart {
            get {
                return ResourceManager.GetString("InViewZStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bubble in view portion z start offset from camera FOV..
        /// </summary>
        internal static string InViewZStartDescription {
            get {
                return ResourceManager.GetString("InViewZStartDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP Address.
        /// </summary>
        internal static string IPAddress {
            get {
                return ResourceManager.GetString("IPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP Address of the scanner to connect to; automatically set when a scanner is selected from the configuration list..
        /// </summary>
        internal static string IPAddressDescription {
            get {
                return ResourceManager.GetString("IPAddressDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP G-Scan(s) Online.
        /// </summary>
        internal static string IPGPScannersOnline {
            get {
                return ResourceManager.GetString("IPGPScannersOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DaltaNix calibration files do not exist in the current Calibrations directory, This message will be shown one time.
        /// </summary>
        internal static string DaltaNixCalFilesDoNotExist {
            get {
                return ResourceManager.GetString("DaltaNixCalFilesDoNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calibration Files Not Found.
        /// </summary>
        internal static string DaltaNixCalFilesDoNotExistCaption {
            get {
                return ResourceManager.GetString("DaltaNixCalFilesDoNotExistCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scanner has previously been initialized with missing calibration files. Please initialize again after files are populated..
        /// </summary>
        internal static string DaltaNixCalIncomplete {
            get {
                return ResourceManager.GetString("DaltaNixCalIncomplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock EVRARIA-Scan.
        /// </summary>
        internal static string DaltaNixCommandLockDaltaNix {
            get {
                return ResourceManager.GetString("DaltaNixCommandLockDaltaNix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set bubble recording off.
        /// </summary>
        internal static string DaltaNixCommandSetLDDRecordingOff {
            get {
                return ResourceManager.GetString("DaltaNixCommandSetLDDRecordingOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set bubble recording on.
        /// </summary>
        internal static string DaltaNixCommandSetLDDRecordingOn {
            get {
                return ResourceManager.GetString("DaltaNixCommandSetLDDRecordingOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set bubble recording on in dry run mode with screenshot from position.
        /// </summary>
        internal static string DaltaNixCommandSetLDDRecordingOnDryRun {
            get {
                return ResourceManager.GetString("DaltaNixCommandSetLDDRecordingOnDryRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle FA.
        /// </summary>
        internal static string DaltaNixCommandToggleFocusAssist {
            get {
                return ResourceManager.GetString("DaltaNixCommandToggleFocusAssist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toggle guide.
        /// </summary>
        internal static string DaltaNixCommandToggleGuide {
            get {
                return ResourceManager.GetString("DaltaNixCommandToggleGuide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turn off FA light.
        /// </summary>
        internal static string DaltaNixCommandTurnOffFocusAssist {
            get {
                return ResourceManager.GetString("DaltaNixCommandTurnOffFocusAssist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turn off guide light.
        /// </summary>
        internal static string DaltaNixCommandTurnOffGuide {
            get {
                return ResourceManager.GetString("DaltaNixCommandTurnOffGuide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turn on FA light.
        /// </summary>
        internal static string DaltaNixCommandTurnOnFocusAssist {
            get {
                return ResourceManager.GetString("DaltaNixCommandTurnOnFocusAssist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turn on guide light.
        /// </summary>
        internal static string DaltaNixCommandTurnOnGuide {
            get {
                return ResourceManager.GetString("DaltaNixCommandTurnOnGuide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unlock EVRARIA-Scan.
        /// </summary>
        internal static string DaltaNixCommandUnlockDaltaNix {
            get {
                return ResourceManager.GetString("DaltaNixCommandUnlockDaltaNix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is not a valid entry for {0}..
        /// </summary>
        internal static string IsNotAValidEntryFor {
            get {
                return ResourceManager.GetString("IsNotAValidEntryFor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jid Not Found.
        /// </summary>
        internal static string JidNotFound {
            get {
                return ResourceManager.GetString("JidNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marking Action.
        /// </summary>
        internal static string JobAction {
            get {
                return ResourceManager.GetString("JobAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alignment job completed..
        /// </summary>
        internal static string JobAlignmentCompleted {
            get {
                return ResourceManager.GetString("JobAlignmentCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alignment job failed.
        /// </summary>
        internal static string JobAlignmentFailed {
            get {
                return ResourceManager.GetString("JobAlignmentFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alignment job started..
        /// </summary>
        internal static string JobAlignmentStarted {
            get {
                return ResourceManager.GetString("JobAlignmentStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marking jobs cannot be ran in world view, select a different job and switch to job view..
        /// </summary>
        internal static string JobCantBeOTFDuringWorldview {
            get {
                return ResourceManager.GetString("JobCantBeOTFDuringWorldview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marking job completed..
        /// </summary>
        internal static string JobCompleted {
            get {
                return ResourceManager.GetString("JobCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marking Job.
        /// </summary>
        internal static string JobData {
            get {
                return ResourceManager.GetString("JobData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marking job data cannot be changed while the scanner is world view..
        /// </summary>
        internal static string JobDataCantBeChangedInWordlView {
            get {
                return ResourceManager.GetString("JobDataCantBeChangedInWordlView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use Job Data Processing Handshake.
        /// </summary>
        internal static string JobDataProcessingDataHandshake {
            get {
                return ResourceManager.GetString("JobDataProcessingDataHandshake", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to enable the use of the job data processing handshake system. This will verify that the job processing was completed without error..
        /// </summary>
        internal static string JobDataProcessingDataHandshakeDescription {
            get {
                return ResourceManager.GetString("JobDataProcessingDataHandshakeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Data Processing Handshake IP Address.
        /// </summary>
        internal static string JobDataProcessingDataHandshakeIPAddress {
            get {
                return ResourceManager.GetString("JobDataProcessingDataHandshakeIPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP Address of Job Data Processing Handshake IP Address..
        /// </summary>
        internal static string JobDataProcessingDataHandshakeIPAddressDescription {
            get {
                return ResourceManager.GetString("JobDataProcessingDataHandshakeIPAddressDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Data Processing Handshake Port.
        /// </summary>
        internal static string JobDataProcessingDataHandshakePort {
            get {
                return ResourceManager.GetString("JobDataProcessingDataHandshakePort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TCP port of Job Data Processing Handshake IP Address..
        /// </summary>
        internal static string JobDataProcessingDataHandshakePortDescription {
            get {
                return ResourceManager.GetString("JobDataProcessingDataHandshakePortDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job definition modification failed..
        /// </summary>
        internal static string JobDefModificationFailed {
            get {
                return ResourceManager.GetString("JobDefModificationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP-G Scan End Action.
        /// </summary>
        internal static string JobEndAction {
            get {
                return ResourceManager.GetString("JobEndAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to During the marking process there are end of job actions that may be required, some examples are turning off a gas, recording end time, or sending a signal back to the robot..
        /// </summary>
        internal static string JobEndActionDescription {
            get {
                return ResourceManager.GetString("JobEndActionDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Action To Perform.
        /// </summary>
        internal static string JobEndActionType {
            get {
                return ResourceManager.GetString("JobEndActionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The type of action to perform..
        /// </summary>
        internal static string JobEndActionTypeDescription {
            get {
                return ResourceManager.GetString("JobEndActionTypeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marking job Failed..
        /// </summary>
        internal static string JobFailed {
            get {
                return ResourceManager.GetString("JobFailed", resourceCulture);
            }
        }
        
        internal static string JobFieldbusLoopGroupActions {
            get {
                return ResourceManager.GetString("JobFieldbusLoopGroupActions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to During a fieldbus loop while job is being ran specific actions can be ran, an example is to assert or check if a gas on signal is still on..
        /// </summary>
        internal static string JobFieldbusLoopGroupActionsDescription {
            get {
                return ResourceManager.GetString("JobFieldbusLoopGroupActionsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Folder.
        /// </summary>
        internal static string JobFolder {
            get {
                return ResourceManager.GetString("JobFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scans from this folder and subfolders will be shown in the lists in the application, showing all scans found..
        /// </summary>
        internal static string JobFolderDescription {
            get {
                return ResourceManager.GetString("JobFolderDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select a job folder first, used to list the jobs available these jobs are shown per loops./Groups to process in this job..
        /// </summary>
        internal static string JobFolderNotSet {
            get {
                return ResourceManager.GetString("JobFolderNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Get Job Id Action.
        /// </summary>
        internal static string JobGetIdAction {
            get {
                return ResourceManager.GetString("JobGetIdAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Causes the scanner to send the job id before marking the selected loop group..
        /// </summary>
        internal static string JobGetIdActionDescription {
            get {
                return ResourceManager.GetString("JobGetIdActionDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mode the scanner uses to request the job ID from the robot, the job ID needs to be sent before the selected loop group processed..
        /// </summary>
        internal static string JobGetIdActionType {
            get {
                return ResourceManager.GetString("JobGetIdActionType", resourceCulture);
            }
        }
        
        internal static string JobGetIdActionTypeDescription {
            get {
                return ResourceManager.GetString("JobGetIdActionTypeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Info Unit.
        /// </summary>
        internal static string JobInfoUnit {
            get {
                return ResourceManager.GetString("JobInfoUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This value is sent in the header of any bubbles recorded..
        /// </summary>
        internal static string JobInfoUnitDescription {
            get {
                return ResourceManager.GetString("JobInfoUnitDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Init Point and Shoot Actions.
        /// </summary>
        internal static string JobInitPointAndShootActions {
            get {
                return ResourceManager.GetString("JobInitPointAndShootActions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to point and shoot jobs have different actions then on the fly jobs, these are the actions during the initialization of the point and shoot job..
        /// </summary>
        internal static string JobInitPointAndShootActionsDescription {
            get {
                return ResourceManager.GetString("JobInitPointAndShootActionsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marking Job In Progress.
        /// </summary>
        internal static string JobInProgress {
            get {
                return ResourceManager.GetString("JobInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job is not in the jobs folder..
        /// </summary>
        internal static string JobIsNotInJobsFolder {
            get {
                return ResourceManager.GetString("JobIsNotInJobsFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loop group not trainable, group does not contain vectors to be processed..
        /// </summary>
        internal static string JobIsNotTrainable {
            get {
                return ResourceManager.GetString("JobIsNotTrainable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Laser Optimization.
        /// </summary>
        internal static string JobLaserOptimization {
            get {
                return ResourceManager.GetString("JobLaserOptimization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The sensitivity of the sliding window used to filter glitch/transition-point in high frequency operation..
        /// </summary>
        internal static string JobLaserOptimizationDescription {
            get {
                return ResourceManager.GetString("JobLaserOptimizationDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marking Loop Group Actions.
        /// </summary>
        internal static string JobLoopGroupActions {
            get {
                return ResourceManager.GetString("JobLoopGroupActions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to During a marking loop while job is being ran specific actions can be ran..
        /// </summary>
        internal static string JobLoopGroupActionsDescription {
            get {
                return ResourceManager.GetString("JobLoopGroupActionsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Name.
        /// </summary>
        internal static string JobName {
            get {
                return ResourceManager.GetString("JobName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Name With Path.
        /// </summary>
        internal static string JobNameWithPath {
            get {
                return ResourceManager.GetString("JobNameWithPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Note.
        /// </summary>
        internal static string JobNote {
            get {
                return ResourceManager.GetString("JobNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to job not found on scanner, please select a different job..
        /// </summary>
        internal static string JobNotFound {
            get {
                return ResourceManager.GetString("JobNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marking job not found in job lookup table, selecting a job for run on the fly to force update of the scanner position..
        /// </summary>
        internal static string JobNotFoundInJobLookupTable {
            get {
                return ResourceManager.GetString("JobNotFoundInJobLookupTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job not set up for monitoring..
        /// </summary>
        internal static string JobNotSetupForMonitoring {
            get {
                return ResourceManager.GetString("JobNotSetupForMonitoring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Operation.
        /// </summary>
        internal static string JobOperation {
            get {
                return ResourceManager.GetString("JobOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type of evraRia-Scan operation.
        /// </summary>
        internal static string JobOperationDescription {
            get {
                return ResourceManager.GetString("JobOperationDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please select a job folder first, to access the jobs folder switch to jobs view. Path used to store data: {0}.
        /// </summary>
        internal static string JobPathDoesNotExist {
            get {
                return ResourceManager.GetString("JobPathDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP-G Scan Post Process Actions.
        /// </summary>
        internal static string JobPostProcessActions {
            get {
                return ResourceManager.GetString("JobPostProcessActions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to once the bubble array data is up loaded from the scanner to the system the post process actions are ran, an example is to run a hole finder..
        /// </summary>
        internal static string JobPostProcessActionsDescription {
            get {
                return ResourceManager.GetString("JobPostProcessActionsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP-G Scan Pre Process Actions.
        /// </summary>
        internal static string JobPreProcessActions {
            get {
                return ResourceManager.GetString("JobPreProcessActions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pre process actions are ran before bubble array data is uploaded from the scanner, an example is calling the mips hole finder on the data..
        /// </summary>
        internal static string JobPreProcessActionsDescription {
            get {
                return ResourceManager.GetString("JobPreProcessActionsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Rotary Override.
        /// </summary>
        internal static string JobRotaryOverride {
            get {
                return ResourceManager.GetString("JobRotaryOverride", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enables/Disables checking the rotary values send from the robot before marking a job..
        /// </summary>
        internal static string JobRotaryOverrideDescription {
            get {
                return ResourceManager.GetString("JobRotaryOverrideDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Rotary Radius.
        /// </summary>
        internal static string JobRotaryRadius {
            get {
                return ResourceManager.GetString("JobRotaryRadius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotary radius used for distance per revolution calculations..
        /// </summary>
        internal static string JobRotaryRadiusDescription {
            get {
                return ResourceManager.GetString("JobRotaryRadiusDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Rotary Width.
        /// </summary>
        internal static string JobRotaryWidth {
            get {
                return ResourceManager.GetString("JobRotaryWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotary pipe width. Used for distance per revolution calculations. Set to 0 for constant distance per revolution..
        /// </summary>
        internal static string JobRotaryWidthDescription {
            get {
                return ResourceManager.GetString("JobRotaryWidthDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Scanner Graphic Color.
        /// </summary>
        internal static string JobScannerGraphicColor {
            get {
                return ResourceManager.GetString("JobScannerGraphicColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Color of the scanner graphic model, alpha is used for transparency..
        /// </summary>
        internal static string JobScannerGraphicColorDescription {
            get {
                return ResourceManager.GetString("JobScannerGraphicColorDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Scanner Graphic Visibility.
        /// </summary>
        internal static string JobScannerGraphicVisibility {
            get {
                return ResourceManager.GetString("JobScannerGraphicVisibility", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visibility of the scanner graphic model, used to verify calibration between seam and scanner when looking at a seam, the transparency level can also be adjusted..
        /// </summary>
        internal static string JobScannerGraphicVisibilityDescription {
            get {
                return ResourceManager.GetString("JobScannerGraphicVisibilityDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Settings.
        /// </summary>
        internal static string JobSettings {
            get {
                return ResourceManager.GetString("JobSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show Scanner Graphic In Job View.
        /// </summary>
        internal static string JobShowScannerGraphic {
            get {
                return ResourceManager.GetString("JobShowScannerGraphic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show a 3D solid scanner in the job graphical view used to verify calibration between seam and scanner when looking at a seam..
        /// </summary>
        internal static string JobShowScannerGraphicDescription {
            get {
                return ResourceManager.GetString("JobShowScannerGraphicDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP-G Scan Start Action.
        /// </summary>
        internal static string JobStartAction {
            get {
                return ResourceManager.GetString("JobStartAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marking jobs may have additional optional actions such as turning on a gas, recording a start time, or sending a signal to the robot..
        /// </summary>
        internal static string JobStartActionDescription {
            get {
                return ResourceManager.GetString("JobStartActionDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Action To Perform.
        /// </summary>
        internal static string JobStartActionType {
            get {
                return ResourceManager.GetString("JobStartActionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The type of action to perform..
        /// </summary>
        internal static string JobStartActionTypeDescription {
            get {
                return ResourceManager.GetString("JobStartActionTypeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marking job started..
        /// </summary>
        internal static string JobStarted {
            get {
                return ResourceManager.GetString("JobStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job To Send Group Id.
        /// </summary>
        internal static string JobToSendGroupId {
            get {
                return ResourceManager.GetString("JobToSendGroupId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to By Id.
        /// </summary>
        internal static string JobToSendGroupName {
            get {
                return ResourceManager.GetString("JobToSendGroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Job Name.
        /// </summary>
        internal static string JobToSendSelected {
            get {
                return ResourceManager.GetString("JobToSendSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Type.
        /// </summary>
        internal static string JobType {
            get {
                return ResourceManager.GetString("JobType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string JobType_Default {
            get {
                return ResourceManager.GetString("JobType_Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On The Fly.
        /// </summary>
        internal static string JobType_OnTheFly {
            get {
                return ResourceManager.GetString("JobType_OnTheFly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Point And Shoot.
        /// </summary>
        internal static string JobType_PointAndShoot {
            get {
                return ResourceManager.GetString("JobType_PointAndShoot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Given job type is incompatible with the currently selected SIF, processing of the first vector in the Group will now be skipped..
        /// </summary>
        internal static string JobTypeChangedStoppingRobotTracking {
            get {
                return ResourceManager.GetString("JobTypeChangedStoppingRobotTracking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EVRARIA-Scan Job Type; Marking, Laser Alignment, etc..
        /// </summary>
        internal static string JobTypeDescription {
            get {
                return ResourceManager.GetString("JobTypeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job units will not be saved at this time, save the job to apply the unit changed..
        /// </summary>
        internal static string JobUnitChangeWasNotSaved {
            get {
                return ResourceManager.GetString("JobUnitChangeWasNotSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keyhole.
        /// </summary>
        internal static string KeyHole {
            get {
                return ResourceManager.GetString("KeyHole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Used to indicate that the cross-section of the weld bead is a keyhole instead of a conduction weld..
        /// </summary>
        internal static string KeyHoleDescription {
            get {
                return ResourceManager.GetString("KeyHoleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keyhole On.
        /// </summary>
        internal static string KeyHoleOn {
            get {
                return ResourceManager.GetString("KeyHoleOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Used with hatching vectors to indicate that the keyholing process is starting/ending while the weld crosses a vector. Can only be used with vectors in Hatching layer. Used for hatching weld vectors only..
        /// </summary>
        internal static string KeyHoleOnDescription {
            get {
                return ResourceManager.GetString("KeyHoleOnDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to KUKA Get Trajectory.
        /// </summary>
        internal static string KUKAGetTrajectory {
            get {
                return ResourceManager.GetString("KUKAGetTrajectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edge Wobble.
        /// </summary>
        internal static string LaserEdgeWobble {
            get {
                return ResourceManager.GetString("LaserEdgeWobble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Laser wobble on the edge of the seam, related to x axis..
        /// </summary>
        internal static string LaserEdgeWobbleDescription {
            get {
                return ResourceManager.GetString("LaserEdgeWobbleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forward Wobble.
        /// </summary>
        internal static string LaserForwardWobble {
            get {
                return ResourceManager.GetString("LaserForwardWobble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Forward wobble value for the amount to wobble forward when in eInfinity wobble mode. Negative values can be used to wobble in the reverse direction..
        /// </summary>
        internal static string LaserForwardWobbleDescription {
            get {
                return ResourceManager.GetString("LaserForwardWobbleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Laser library initialization failed.
        /// </summary>
        internal static string LaserLibInitFailed {
            get {
                return ResourceManager.GetString("LaserLibInitFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Laser library initialized.
        /// </summary>
        internal static string LaserLibInitialized {
            get {
                return ResourceManager.GetString("LaserLibInitialized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Laser is not ready. Check the laser diagnostics and the EVRARIA Laser Control GUI on the server side..
        /// </summary>
        internal static string LaserNotReady {
            get {
                return ResourceManager.GetString("LaserNotReady", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Laser Off Adjust.
        /// </summary>
        internal static string LaserOffAdjust {
            get {
                return ResourceManager.GetString("LaserOffAdjust", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An adjustment in percentage points used to fine tune the power of the laser when the laser is off, such as during LaserOff motion..
        /// </summary>
        internal static string LaserOffAdjustDescription {
            get {
                return ResourceManager.GetString("LaserOffAdjustDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offset Wobble.
        /// </summary>
        internal static string LaserOffsetWobble {
            get {
                return ResourceManager.GetString("LaserOffsetWobble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offset in mm of the laser wobble from the edges of the specimen..
        /// </summary>
        internal static string LaserOffsetWobbleDescription {
            get {
                return ResourceManager.GetString("LaserOffsetWobbleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Laser On Adjust.
        /// </summary>
        internal static string LaserOnAdjust {
            get {
                return ResourceManager.GetString("LaserOnAdjust", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An adjustment in percentage points used to fine tune the power of the laser when the laser is on, such as during LaserOn motion..
        /// </summary>
        internal static string LaserOnAdjustDescription {
            get {
                return ResourceManager.GetString("LaserOnAdjustDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Laser.
        /// </summary>
        internal static string LaserOnParameterLaser {
            get {
                return ResourceManager.GetString("LaserOnParameterLaser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Laser to use.
        /// </summary>
        internal static string LaserOnParameterLaserDescription {
            get {
                return ResourceManager.GetString("LaserOnParameterLaserDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power.
        /// </summary>
        internal static string LaserOnParameterPower {
            get {
                return ResourceManager.GetString("LaserOnParameterPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The percentage of power to use when laser is on..
        /// </summary>
        internal static string LaserOnParameterPowerDescription {
            get {
                return ResourceManager.GetString("LaserOnParameterPowerDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power.
        /// </summary>
        internal static string LaserPower {
            get {
                return ResourceManager.GetString("LaserPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The percentage of power to use when in the KeyHole portion of the weld..
        /// </summary>
        internal static string LaserPowerKeyHoleDescription {
            get {
                return ResourceManager.GetString("LaserPowerKeyHoleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The percentage of power to use when in the Conduction portion of the weld..
        /// </summary>
        internal static string LaserPowerWeldVectorsDescription {
            get {
                return ResourceManager.GetString("LaserPowerWeldVectorsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Local / Remote.
        /// </summary>
        internal static string LaserStatusControl {
            get {
                return ResourceManager.GetString("LaserStatusControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Freq.
        /// </summary>
        internal static string LaserStatusMaxFreq {
            get {
                return ResourceManager.GetString("LaserStatusMaxFreq", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Power.
        /// </summary>
        internal static string LaserStatusMaxPower {
            get {
                return ResourceManager.GetString("LaserStatusMaxPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message.
        /// </summary>
        internal static string LaserStatusMessage {
            get {
                return ResourceManager.GetString("LaserStatusMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min Freq.
        /// </summary>
        internal static string LaserStatusMinFreq {
            get {
                return ResourceManager.GetString("LaserStatusMinFreq", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min Power.
        /// </summary>
        internal static string LaserStatusMinPower {
            get {
                return ResourceManager.GetString("LaserStatusMinPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model.
        /// </summary>
        internal static string LaserStatusModel {
            get {
                return ResourceManager.GetString("LaserStatusModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poll Rate ms.
        /// </summary>
        internal static string LaserStatusPollingRate {
            get {
                return ResourceManager.GetString("LaserStatusPollingRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The rate in milliseconds that the system will check the laser status..
        /// </summary>
        internal static string LaserStatusPollingRateDescription {
            get {
                return ResourceManager.GetString("LaserStatusPollingRateDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Power.
        /// </summary>
        internal static string LaserStatusPower {
            get {
                return ResourceManager.GetString("LaserStatusPower", resourceCulture);
            }
        }
    }
}
