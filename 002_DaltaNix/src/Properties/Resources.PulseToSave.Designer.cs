namespace DaltaNix.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Pulse Terminal Laser Power.
        /// </summary>
        internal static string PulseTerminalLaserPower {
            get {
                return ResourceManager.GetString("PulseTerminalLaserPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the laser power at the terminal location of weld path..
        /// </summary>
        internal static string PulseTerminalLaserPowerDescription {
            get {
                return ResourceManager.GetString("PulseTerminalLaserPowerDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pulse Width.
        /// </summary>
        internal static string PulseWidth {
            get {
                return ResourceManager.GetString("PulseWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set the amount of time (seconds) that metal is molten during the key hole..
        /// </summary>
        internal static string PulseWidthKeyHoleDescription {
            get {
                return ResourceManager.GetString("PulseWidthKeyHoleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the amount of time (seconds) the laser is applied to each weld spot..
        /// </summary>
        internal static string PulseWidthWeldPointsDescription {
            get {
                return ResourceManager.GetString("PulseWidthWeldPointsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the amount of time (seconds) the laser is continuously applied..
        /// </summary>
        internal static string PulseWidthWeldVectorsDescription {
            get {
                return ResourceManager.GetString("PulseWidthWeldVectorsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rack.
        /// </summary>
        internal static string Rack {
            get {
                return ResourceManager.GetString("Rack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radius.
        /// </summary>
        internal static string Radius {
            get {
                return ResourceManager.GetString("Radius", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the radius of circular jobs..
        /// </summary>
        internal static string RadiusDescription {
            get {
                return ResourceManager.GetString("RadiusDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ready 24V.
        /// </summary>
        internal static string Ready_24V {
            get {
                return ResourceManager.GetString("Ready_24V", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ready External IO.
        /// </summary>
        internal static string Ready_ExtIO {
            get {
                return ResourceManager.GetString("Ready_ExtIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ready Motion.
        /// </summary>
        internal static string Ready_Motion {
            get {
                return ResourceManager.GetString("Ready_Motion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Receive String.
        /// </summary>
        internal static string ReceiveString {
            get {
                return ResourceManager.GetString("ReceiveString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waits for a serial data command and stores received data in a selected register..
        /// </summary>
        internal static string ReceiveStringDescription {
            get {
                return ResourceManager.GetString("ReceiveStringDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file selected does not exist..
        /// </summary>
        internal static string RecentFileDoesntExist {
            get {
                return ResourceManager.GetString("RecentFileDoesntExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording Signal Data.
        /// </summary>
        internal static string RecordingSignalData {
            get {
                return ResourceManager.GetString("RecordingSignalData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rectangle.
        /// </summary>
        internal static string Rectangle {
            get {
                return ResourceManager.GetString("Rectangle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rectangle.
        /// </summary>
        internal static string RectangleDisplayName {
            get {
                return ResourceManager.GetString("RectangleDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reflex Mirror Is In Error.
        /// </summary>
        internal static string ReflexMirrorIsInError {
            get {
                return ResourceManager.GetString("ReflexMirrorIsInError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reflow.
        /// </summary>
        internal static string Reflow {
            get {
                return ResourceManager.GetString("Reflow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the internal Reflow Weld Mode.
        /// </summary>
        internal static string ReflowDescriptionWeldShapesBase {
            get {
                return ResourceManager.GetString("ReflowDescriptionWeldShapesBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reflow Energy Offset.
        /// </summary>
        internal static string ReflowEnergyOffset {
            get {
                return ResourceManager.GetString("ReflowEnergyOffset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set a percentage increase or decrease in the Reflow Energy Per Weld Spot value..
        /// </summary>
        internal static string ReflowEnergyOffsetDescription {
            get {
                return ResourceManager.GetString("ReflowEnergyOffsetDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset Reflow Energy Per Weld Spot Offset.
        /// </summary>
        internal static string ReflowEngergyOffsetReset {
            get {
                return ResourceManager.GetString("ReflowEngergyOffsetReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reflow Length.
        /// </summary>
        internal static string ReflowLength {
            get {
                return ResourceManager.GetString("ReflowLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set the Reflow size (vector welding) or diameter (Ring welding)..
        /// </summary>
        internal static string ReflowLengthDescriptionWeldShapesBase {
            get {
                return ResourceManager.GetString("ReflowLengthDescriptionWeldShapesBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reflow Power.
        /// </summary>
        internal static string ReflowPower {
            get {
                return ResourceManager.GetString("ReflowPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the laser power for the reflow pass..
        /// </summary>
        internal static string ReflowPowerDescriptionWeldShapesBase {
            get {
                return ResourceManager.GetString("ReflowPowerDescriptionWeldShapesBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reflow Process Data.
        /// </summary>
        internal static string ReflowWeldingData {
            get {
                return ResourceManager.GetString("ReflowWeldingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Reflow welding data for model 2030 with firmware version of 46.X or higher.
        /// </summary>
        internal static string ReflowWeldingDataDescription {
            get {
                return ResourceManager.GetString("ReflowWeldingDataDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reflow Wobble Amplitude.
        /// </summary>
        internal static string ReflowWobbleAmplitude {
            get {
                return ResourceManager.GetString("ReflowWobbleAmplitude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set the reflow wobble amplitude..
        /// </summary>
        internal static string ReflowWobbleAmplitudeDescriptionWeldShapesBase {
            get {
                return ResourceManager.GetString("ReflowWobbleAmplitudeDescriptionWeldShapesBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reflow Z.
        /// </summary>
        internal static string ReflowZ {
            get {
                return ResourceManager.GetString("ReflowZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the motion stage Z location when taking the first reflow pass..
        /// </summary>
        internal static string ReflowZDescriptionWeldShapesBase {
            get {
                return ResourceManager.GetString("ReflowZDescriptionWeldShapesBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RegEx Pattern.
        /// </summary>
        internal static string RegExPattern {
            get {
                return ResourceManager.GetString("RegExPattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extracts a value from string data using RegEx Pattern.
        /// </summary>
        internal static string RegExPatternDescription {
            get {
                return ResourceManager.GetString("RegExPatternDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RegEx Source Register.
        /// </summary>
        internal static string RegExSourceRegister {
            get {
                return ResourceManager.GetString("RegExSourceRegister", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Source data for RegEx Pattern.
        /// </summary>
        internal static string RegExSourceRegisterDescription {
            get {
                return ResourceManager.GetString("RegExSourceRegisterDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RegisterID.
        /// </summary>
        internal static string RegisterID {
            get {
                return ResourceManager.GetString("RegisterID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the register to write values to..
        /// </summary>
        internal static string RegisterIDDescription {
            get {
                return ResourceManager.GetString("RegisterIDDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Register Value is not able to convert to assigned data type.
        /// </summary>
        internal static string RegisterValueContainWrongDataType {
            get {
                return ResourceManager.GetString("RegisterValueContainWrongDataType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial String Command.
        /// </summary>
        internal static string RegisterVariables_Variable_1 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial String Data.
        /// </summary>
        internal static string RegisterVariables_Variable_10 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable Galvo.
        /// </summary>
        internal static string RegisterVariables_Variable_11 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset Scanner Feedback.
        /// </summary>
        internal static string RegisterVariables_Variable_12 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status Done Bit.
        /// </summary>
        internal static string RegisterVariables_Variable_13 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Port Identifier.
        /// </summary>
        internal static string RegisterVariables_Variable_14 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to String Length.
        /// </summary>
        internal static string RegisterVariables_Variable_15 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to String Terminator.
        /// </summary>
        internal static string RegisterVariables_Variable_16 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RegEx Pattern.
        /// </summary>
        internal static string RegisterVariables_Variable_17 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RegEx Source Register.
        /// </summary>
        internal static string RegisterVariables_Variable_18 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RegEx Result Register.
        /// </summary>
        internal static string RegisterVariables_Variable_19 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Selection.
        /// </summary>
        internal static string RegisterVariables_Variable_2 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Voltage Flag.
        /// </summary>
        internal static string RegisterVariables_Variable_20 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Scale Factor.
        /// </summary>
        internal static string RegisterVariables_Variable_21 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Maximum Power.
        /// </summary>
        internal static string RegisterVariables_Variable_22 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Scanan Delay.
        /// </summary>
        internal static string RegisterVariables_Variable_23 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Job Number.
        /// </summary>
        internal static string RegisterVariables_Variable_24 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Master Laser Power.
        /// </summary>
        internal static string RegisterVariables_Variable_3 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Distance (rotary).
        /// </summary>
        internal static string RegisterVariables_Variable_4 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Master Start.
        /// </summary>
        internal static string RegisterVariables_Variable_5 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set Process Defaults.
        /// </summary>
        internal static string RegisterVariables_Variable_6 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Force move Z to 0.
        /// </summary>
        internal static string RegisterVariables_Variable_7 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3D Scan Enable.
        /// </summary>
        internal static string RegisterVariables_Variable_8 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial String Command.
        /// </summary>
        internal static string RegisterVariables_Variable_9 {
            get {
                return ResourceManager.GetString("RegisterVariables_Variable_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RegEx Match Index.
        /// </summary>
        internal static string RegXMatchIndex {
            get {
                return ResourceManager.GetString("RegXMatchIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selects a RegEx Match from extracted string for writing into the RegEx Result Register..
        /// </summary>
        internal static string RegXMatchIndexDescription {
            get {
                return ResourceManager.GetString("RegXMatchIndexDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation Speed.
        /// </summary>
        internal static string RelativeSpeed {
            get {
                return ResourceManager.GetString("RelativeSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Release notes not available..
        /// </summary>
        internal static string ReleaseNotesNotAvailable {
            get {
                return ResourceManager.GetString("ReleaseNotesNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote API.
        /// </summary>
        internal static string RemoteApi {
            get {
                return ResourceManager.GetString("RemoteApi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote Mode Alert.
        /// </summary>
        internal static string RemoteModeAlert {
            get {
                return ResourceManager.GetString("RemoteModeAlert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Displays an alert when the application is operated in remote mode..
        /// </summary>
        internal static string RemoteModeAlertDescription {
            get {
                return ResourceManager.GetString("RemoteModeAlertDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration folder is not found! Close other programs and try again.
        /// </summary>
        internal static string RequiredConfigurationFolderNotFound {
            get {
                return ResourceManager.GetString("RequiredConfigurationFolderNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Removal Blocked For Embedded Jobs
        ///
        ///{0}.
        /// </summary>
        internal static string EmbeddedJobsProtectedFileDeletionBlocked {
            get {
                return ResourceManager.GetString("EmbeddedJobsProtectedFileDeletionBlocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset sets all process parameters back to factory defaults..
        /// </summary>
        internal static string ResetDescription {
            get {
                return ResourceManager.GetString("ResetDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset Layout.
        /// </summary>
        internal static string ResetLayoutDescription {
            get {
                return ResourceManager.GetString("ResetLayoutDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Any parameter changes that have not been applied or saved in the running job will be lost, would you like to continue?.
        /// </summary>
        internal static string ResetProcessDescription {
            get {
                return ResourceManager.GetString("ResetProcessDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset Scanner Feedback Edge.
        /// </summary>
        internal static string ResetScannerFeedbackDescription {
            get {
                return ResourceManager.GetString("ResetScannerFeedbackDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset Part Alignment.
        /// </summary>
        internal static string ResettingPartAlignment {
            get {
                return ResourceManager.GetString("ResettingPartAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resets the tracking system to zero..
        /// </summary>
        internal static string ResetTrackingAction {
            get {
                return ResourceManager.GetString("ResetTrackingAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restoring Scanner Files.
        /// </summary>
        internal static string RestoringScannerFiles {
            get {
                return ResourceManager.GetString("RestoringScannerFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All Scanner Files Have Been Restored..
        /// </summary>
        internal static string RestoringScannerFilesComplete {
            get {
                return ResourceManager.GetString("RestoringScannerFilesComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Any parameter changes that have not been applied or saved in the running job will be lost, would you like to continue?.
        /// </summary>
        internal static string ResumeProcessDescription {
            get {
                return ResourceManager.GetString("ResumeProcessDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retry.
        /// </summary>
        internal static string Retry {
            get {
                return ResourceManager.GetString("Retry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retrying Vision Detection.
        /// </summary>
        internal static string RetryingVisionDetection {
            get {
                return ResourceManager.GetString("RetryingVisionDetection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Return Value.
        /// </summary>
        internal static string ReturnCommand {
            get {
                return ResourceManager.GetString("ReturnCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can be used to return a value..
        /// </summary>
        internal static string ReturnCommandDescription {
            get {
                return ResourceManager.GetString("ReturnCommandDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reverses the direction of weld.
        /// </summary>
        internal static string RevereseDescription {
            get {
                return ResourceManager.GetString("RevereseDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reverse.
        /// </summary>
        internal static string Reverse {
            get {
                return ResourceManager.GetString("Reverse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan Revolutions.
        /// </summary>
        internal static string Revolutions {
            get {
                return ResourceManager.GetString("Revolutions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the number of times the scan head repeats the same path when doing a surface treatment..
        /// </summary>
        internal static string RevolutionsDescription {
            get {
                return ResourceManager.GetString("RevolutionsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ring Energy Offset.
        /// </summary>
        internal static string RingEnergyOffset {
            get {
                return ResourceManager.GetString("RingEnergyOffset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set a percentage increase or decrease in the Ring Energy Per Weld Spot value..
        /// </summary>
        internal static string RingEnergyOffsetDescription {
            get {
                return ResourceManager.GetString("RingEnergyOffsetDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ring Finder Failed.
        /// </summary>
        internal static string RingFinderFailed {
            get {
                return ResourceManager.GetString("RingFinderFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ring Power.
        /// </summary>
        internal static string RingPowerWeldVectors {
            get {
                return ResourceManager.GetString("RingPowerWeldVectors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the laser power for the primary pass..
        /// </summary>
        internal static string RingPowerWeldVectorsDescription {
            get {
                return ResourceManager.GetString("RingPowerWeldVectorsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ring Pulse Terminal Laser Power.
        /// </summary>
        internal static string RingPulseTerminalLaserPower {
            get {
                return ResourceManager.GetString("RingPulseTerminalLaserPower", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the laser power at the terminal location of weld path..
        /// </summary>
        internal static string RingPulseTerminalLaserPowerDescription {
            get {
                return ResourceManager.GetString("RingPulseTerminalLaserPowerDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adjust and sync the RoboR reference mark used for tracking.
        /// </summary>
        internal static string RoborReferenceMarkTooltip {
            get {
                return ResourceManager.GetString("RoborReferenceMarkTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot.
        /// </summary>
        internal static string Robot {
            get {
                return ResourceManager.GetString("Robot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot Reported Invalid Start Flag.
        /// </summary>
        internal static string RobotAllStartAndFlagSignalsInvalid {
            get {
                return ResourceManager.GetString("RobotAllStartAndFlagSignalsInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot Tracking Setup.
        /// </summary>
        internal static string RobotCalibrationActivity {
            get {
                return ResourceManager.GetString("RobotCalibrationActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All positions have not been recorded.  Please record a position for each of the Rows.
        /// </summary>
        internal static string RobotCalibrationAllDataNotSet {
            get {
                return ResourceManager.GetString("RobotCalibrationAllDataNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All positions have not been recorded.  Stop the robot before clicking next..
        /// </summary>
        internal static string RobotCalibrationAllPointsNotSet {
            get {
                return ResourceManager.GetString("RobotCalibrationAllPointsNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back.
        /// </summary>
        internal static string RobotCalibrationBack {
            get {
                return ResourceManager.GetString("RobotCalibrationBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string RobotCalibrationCancel {
            get {
                return ResourceManager.GetString("RobotCalibrationCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jogging robot in {0} direction.
        /// </summary>
        internal static string RobotCalibrationCommandJogInDirection {
            get {
                return ResourceManager.GetString("RobotCalibrationCommandJogInDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Robot Tracking Setup utility establishes robot tracking operation for EVRARIA scan applications..
        /// </summary>
        internal static string RobotCalibrationDescription {
            get {
                return ResourceManager.GetString("RobotCalibrationDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot Jog Direction.
        /// </summary>
        internal static string RobotCalibrationDirection {
            get {
                return ResourceManager.GetString("RobotCalibrationDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot Direction Polarity is not set.  Please click a jog direction for each of the Rows..
        /// </summary>
        internal static string RobotCalibrationDirectionPolarityNotSet {
            get {
                return ResourceManager.GetString("RobotCalibrationDirectionPolarityNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X-.
        /// </summary>
        internal static string RobotCalibrationDirectionXN {
            get {
                return ResourceManager.GetString("RobotCalibrationDirectionXN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X+.
        /// </summary>
        internal static string RobotCalibrationDirectionXP {
            get {
                return ResourceManager.GetString("RobotCalibrationDirectionXP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y-.
        /// </summary>
        internal static string RobotCalibrationDirectionYN {
            get {
                return ResourceManager.GetString("RobotCalibrationDirectionYN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y+.
        /// </summary>
        internal static string RobotCalibrationDirectionYP {
            get {
                return ResourceManager.GetString("RobotCalibrationDirectionYP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z-.
        /// </summary>
        internal static string RobotCalibrationDirectionZN {
            get {
                return ResourceManager.GetString("RobotCalibrationDirectionZN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z+.
        /// </summary>
        internal static string RobotCalibrationDirectionZP {
            get {
                return ResourceManager.GetString("RobotCalibrationDirectionZP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Done.
        /// </summary>
        internal static string RobotCalibrationFinish {
            get {
                return ResourceManager.GetString("RobotCalibrationFinish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized first line of the logo text.
        /// </summary>
        internal static string RobotCalibrationEVRARIALogo1 {
            get {
                return ResourceManager.GetString("RobotCalibrationEVRARIALogo1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized second line of the logo text.
        /// </summary>
        internal static string RobotCalibrationEVRARIALogo2 {
            get {
                return ResourceManager.GetString("RobotCalibrationEVRARIALogo2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EVRARIA Scan.
        /// </summary>
        internal static string RobotCalibrationDaltaNix {
            get {
                return ResourceManager.GetString("RobotCalibrationDaltaNix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coordinate System is Left Handed.
        /// </summary>
        internal static string RobotCalibrationLeftHandCoordinateSystem {
            get {
                return ResourceManager.GetString("RobotCalibrationLeftHandCoordinateSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logo Placement Direction.
        /// </summary>
        internal static string RobotCalibrationLogoDirection {
            get {
                return ResourceManager.GetString("RobotCalibrationLogoDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back.
        /// </summary>
        internal static string RobotCalibrationLogoDirectionBack {
            get {
                return ResourceManager.GetString("RobotCalibrationLogoDirectionBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Down.
        /// </summary>
        internal static string RobotCalibrationLogoDirectionDown {
            get {
                return ResourceManager.GetString("RobotCalibrationLogoDirectionDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Front.
        /// </summary>
        internal static string RobotCalibrationLogoDirectionFront {
            get {
                return ResourceManager.GetString("RobotCalibrationLogoDirectionFront", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left.
        /// </summary>
        internal static string RobotCalibrationLogoDirectionLeft {
            get {
                return ResourceManager.GetString("RobotCalibrationLogoDirectionLeft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Right.
        /// </summary>
        internal static string RobotCalibrationLogoDirectionRight {
            get {
                return ResourceManager.GetString("RobotCalibrationLogoDirectionRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Up.
        /// </summary>
        internal static string RobotCalibrationLogoDirectionUp {
            get {
                return ResourceManager.GetString("RobotCalibrationLogoDirectionUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Next.
        /// </summary>
        internal static string RobotCalibrationNext {
            get {
                return ResourceManager.GetString("RobotCalibrationNext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click &apos;Start&apos; then &apos;Record&apos;..
        /// </summary>
        internal static string RobotCalibrationNotRecorded {
            get {
                return ResourceManager.GetString("RobotCalibrationNotRecorded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1.
        /// </summary>
        internal static string RobotCalibrationNumber1 {
            get {
                return ResourceManager.GetString("RobotCalibrationNumber1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2.
        /// </summary>
        internal static string RobotCalibrationNumber2 {
            get {
                return ResourceManager.GetString("RobotCalibrationNumber2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 3.
        /// </summary>
        internal static string RobotCalibrationNumber3 {
            get {
                return ResourceManager.GetString("RobotCalibrationNumber3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4.
        /// </summary>
        internal static string RobotCalibrationNumber4 {
            get {
                return ResourceManager.GetString("RobotCalibrationNumber4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 5.
        /// </summary>
        internal static string RobotCalibrationNumber5 {
            get {
                return ResourceManager.GetString("RobotCalibrationNumber5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Origin Point.
        /// </summary>
        internal static string RobotCalibrationOrigin {
            get {
                return ResourceManager.GetString("RobotCalibrationOrigin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select &apos;Return&apos; to return the robot to the origin point, or &apos;Next&apos; to continue..
        /// </summary>
        internal static string RobotCalibrationOriginInstruction {
            get {
                return ResourceManager.GetString("RobotCalibrationOriginInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record.
        /// </summary>
        internal static string RobotCalibrationRecord {
            get {
                return ResourceManager.GetString("RobotCalibrationRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recorded.
        /// </summary>
        internal static string RobotCalibrationRecorded {
            get {
                return ResourceManager.GetString("RobotCalibrationRecorded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Return.
        /// </summary>
        internal static string RobotCalibrationReturnToOrigin {
            get {
                return ResourceManager.GetString("RobotCalibrationReturnToOrigin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adjust the Tool&apos;s Position by Pressing the Jog Buttons and Recording for Each Number 1 through 5..
        /// </summary>
        internal static string RobotCalibrationStatus {
            get {
                return ResourceManager.GetString("RobotCalibrationStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Store.
        /// </summary>
        internal static string RobotCalibrationStoreOrigin {
            get {
                return ResourceManager.GetString("RobotCalibrationStoreOrigin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 6-DOF Robot Tool Tip Direction.
        /// </summary>
        internal static string RobotCalibrationToolDirection {
            get {
                return ResourceManager.GetString("RobotCalibrationToolDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X.
        /// </summary>
        internal static string RobotCalibrationX {
            get {
                return ResourceManager.GetString("RobotCalibrationX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y.
        /// </summary>
        internal static string RobotCalibrationY {
            get {
                return ResourceManager.GetString("RobotCalibrationY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Z.
        /// </summary>
        internal static string RobotCalibrationZ {
            get {
                return ResourceManager.GetString("RobotCalibrationZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connects to the robot..
        /// </summary>
        internal static string RobotConnectDescription {
            get {
                return ResourceManager.GetString("RobotConnectDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connecting To the Robot.
        /// </summary>
        internal static string RobotConnecting {
            get {
                return ResourceManager.GetString("RobotConnecting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot Connection Failed.  Check And Correct the Robot IP Address Then Retry connecting..
        /// </summary>
        internal static string RobotConnectionFailed {
            get {
                return ResourceManager.GetString("RobotConnectionFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot.
        /// </summary>
        internal static string RobotDescription {
            get {
                return ResourceManager.GetString("RobotDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot Flags.
        /// </summary>
        internal static string RobotFlags {
            get {
                return ResourceManager.GetString("RobotFlags", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configures the flags for which the robot will track..
        /// </summary>
        internal static string RobotFlagsDescription {
            get {
                return ResourceManager.GetString("RobotFlagsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start the robot to enable the calibration tools.
        ///
        ///At the origin position, the tip should point towards the ground.  If it does not follow the below steps:
        ///
        ///1. Left click on one of the corresponding axes
        ///2. Jog in the corresponding direction..
        /// </summary>
        internal static string RobotHelpCalibration {
            get {
                return ResourceManager.GetString("RobotHelpCalibration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start the robot to enable the calibration tools.
        ///
        ///At the origin position, the tip should point towards the ground.  If it does not follow the below steps:
        ///
        ///1. Left click on one of the corresponding axes
        ///2. Jog in the corresponding direction..
        /// </summary>
        internal static string RobotHelpCalibration1 {
            get {
                return ResourceManager.GetString("RobotHelpCalibration1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This adjusts the values to the left.  If the values to the left are 1, then the tip was below the context menu when before right clicking..
        /// </summary>
        internal static string RobotHelpCalibration2 {
            get {
                return ResourceManager.GetString("RobotHelpCalibration2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coordinate Frame Definition.
        /// </summary>
        internal static string RobotHelpCoordFrame {
            get {
                return ResourceManager.GetString("RobotHelpCoordFrame", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start tool calibration to enable these context menus.  These buttons move the tip in the corresponding axes directions on the saved coordinate frame..
        /// </summary>
        internal static string RobotHelpCoordFrame1 {
            get {
                return ResourceManager.GetString("RobotHelpCoordFrame1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start the robot to jog to the origin point.  At the origin point, the logo should be normal to the ground.  If it is not:
        ///
        ///1. Left click on one of the logo faces
        ///2. Press begin to spin the tool in that direction.  When done, select stop..
        /// </summary>
        internal static string RobotHelpCoordFrame2 {
            get {
                return ResourceManager.GetString("RobotHelpCoordFrame2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is to show the direction which you would like the logo to be placed on your tip/cup/nozzle. (One of the Logo Files).
        ///
        ///Direction selected affects where the origin of the logo file will be placed relative to your tip..
        /// </summary>
        internal static string RobotHelpCoordFrame3 {
            get {
                return ResourceManager.GetString("RobotHelpCoordFrame3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is to help setup your robot for use with a Roboscan system.
        ///
        ///A tool must first be calibrated.  Then an origin point must be set for the robot.  After this is completed the robot will be ready for processing..
        /// </summary>
        internal static string RobotHelpIntro {
            get {
                return ResourceManager.GetString("RobotHelpIntro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EVRARIA Scan Has Reported An Invalid Start Flag.
        /// </summary>
        internal static string RobotInvalidStartSignal {
            get {
                return ResourceManager.GetString("RobotInvalidStartSignal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot IP Address.
        /// </summary>
        internal static string RobotIPAddress {
            get {
                return ResourceManager.GetString("RobotIPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The robot&apos;s ip address is required for initializing communication between the robot and EVRARIA Scan..
        /// </summary>
        internal static string RobotIPAddressDescription {
            get {
                return ResourceManager.GetString("RobotIPAddressDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot Latency.
        /// </summary>
        internal static string RobotLatency {
            get {
                return ResourceManager.GetString("RobotLatency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accounts for program/vision response delays through a faster (shorter) or slower (longer) response time. The recommended latency value is 200ms..
        /// </summary>
        internal static string RobotLatencyDescription {
            get {
                return ResourceManager.GetString("RobotLatencyDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot Port.
        /// </summary>
        internal static string RobotPort {
            get {
                return ResourceManager.GetString("RobotPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The robot&apos;s port on which EVRARIA Scan will attempt communication..
        /// </summary>
        internal static string RobotPortDescription {
            get {
                return ResourceManager.GetString("RobotPortDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Port Is Reserved For Robot Communication.
        /// </summary>
        internal static string RobotPortReserved {
            get {
                return ResourceManager.GetString("RobotPortReserved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TP Program has been saved and cycled back on..
        /// </summary>
        internal static string RobotProgramSaved {
            get {
                return ResourceManager.GetString("RobotProgramSaved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference Marks Change, Restart The Driver.
        /// </summary>
        internal static string RobotReferenceMarksChanged {
            get {
                return ResourceManager.GetString("RobotReferenceMarksChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot has received unconfigured flags. Select Yes to remove them from the robot flags..
        /// </summary>
        internal static string RobotRemovedFlagsPrompt {
            get {
                return ResourceManager.GetString("RobotRemovedFlagsPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adjusts the logo vectors used to position EVRARIA Scan&apos;s galvo trajectory onto the robotic tool. This logo is printed elsewhere and provides a frame of reference when attaching the robot tool to the robot arm. Any incremental changes made during the adjusting process remain in effect until they are reset, either through the Reset button or by returning to the default orientation..
        /// </summary>
        internal static string RobotsEVRARIALogoDescription {
            get {
                return ResourceManager.GetString("RobotsEVRARIALogoDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incorrect Robot Start IO Address.
        /// </summary>
        internal static string RobotStartIOInvalid {
            get {
                return ResourceManager.GetString("RobotStartIOInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot Operation Has Timed Out.
        /// </summary>
        internal static string RobotTimeout {
            get {
                return ResourceManager.GetString("RobotTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tracking provides a way for the processing software to communicate with a robot. It supplies the robot with flag states and positional information about the galvo trajectory. Providing engineering details with the $VERSION and $TOOLS/TOOLS.TOOLNAME[] variables allows the processing software to report the robot actions taken during tracking through error messages and log files..
        /// </summary>
        internal static string RobotTrackingDescription {
            get {
                return ResourceManager.GetString("RobotTrackingDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized name of the robot trajectory color setting.
        /// </summary>
        internal static string RobotTrajectoryColor {
            get {
                return ResourceManager.GetString("RobotTrajectoryColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adjusts the color of the robot&apos;s workpiece travel trajectory path. The trajectory vectors provide a visual reference to the path that the robot will track during operation. Any incremental changes made during the adjusting process remain in effect until they are reset, either through the Reset button or by returning to the default color..
        /// </summary>
        internal static string RobotTrajectoryColorDescription {
            get {
                return ResourceManager.GetString("RobotTrajectoryColorDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot Trajectory Operation failed. EVRARIA Scan will start with the flags set to false. Repeated failures must be reported to customer service..
        /// </summary>
        internal static string RobotTrajectoryFailed {
            get {
                return ResourceManager.GetString("RobotTrajectoryFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot Trajectory File.
        /// </summary>
        internal static string RobotTrajectoryFileName {
            get {
                return ResourceManager.GetString("RobotTrajectoryFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Insert a List Motion command or Linear Motion command with Timed Trajectory=True into a job and store the memory index values of the group of motion command to be saved to a robot trajectory file before starting a job..
        /// </summary>
        internal static string RobotTrajectoryFileNameDescription {
            get {
                return ResourceManager.GetString("RobotTrajectoryFileNameDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Trajectory data is not available for this job. Please see your Open-guide.pdf file for additional instructions..
        /// </summary>
        internal static string RobotTrajectoryIsMissing {
            get {
                return ResourceManager.GetString("RobotTrajectoryIsMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load Azimuth, Pitch, and Timestamp values from the specified file into graphics panel..
        /// </summary>
        internal static string RobotTrajectoryLoadDescription {
            get {
                return ResourceManager.GetString("RobotTrajectoryLoadDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot Trajectory File Is Being Processed.
        /// </summary>
        internal static string RobotTrajectoryProcessing {
            get {
                return ResourceManager.GetString("RobotTrajectoryProcessing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot Trajectory Data Recording Interrupted.
        /// </summary>
        internal static string RobotTrajectoryRecordingInterrupted {
            get {
                return ResourceManager.GetString("RobotTrajectoryRecordingInterrupted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Azimuth, Pitch, and Timestamp Values Stored In {0}.
        /// </summary>
        internal static string RobotTrajectoryStored {
            get {
                return ResourceManager.GetString("RobotTrajectoryStored", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot Type Changed, Restart The Driver.
        /// </summary>
        internal static string RobotTypeChangedRestart {
            get {
                return ResourceManager.GetString("RobotTypeChangedRestart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Robot Version Can Not Be Identified.
        /// </summary>
        internal static string RobotVersionNumber {
            get {
                return ResourceManager.GetString("RobotVersionNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ROI Height Fraction.
        /// </summary>
        internal static string ROIHeightFraction {
            get {
                return ResourceManager.GetString("ROIHeightFraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the height fracion of the ROI area when capturing images for 2D vision processing. Range: (0.001-1.0).
        /// </summary>
        internal static string ROIHeightFractionDescription {
            get {
                return ResourceManager.GetString("ROIHeightFractionDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ROI Width Fraction.
        /// </summary>
        internal static string ROIWidthFraction {
            get {
                return ResourceManager.GetString("ROIWidthFraction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the width fracion of the ROI area when capturing images for 2D vision processing. Range: (0.001-1.0).
        /// </summary>
        internal static string ROIWidthFractionDescription {
            get {
                return ResourceManager.GetString("ROIWidthFractionDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotate.
        /// </summary>
        internal static string Rotate {
            get {
                return ResourceManager.GetString("Rotate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation.
        /// </summary>
        internal static string Rotation {
            get {
                return ResourceManager.GetString("Rotation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation Assist Capture Failed.
        /// </summary>
        internal static string RotationAssistCaptureFailed {
            get {
                return ResourceManager.GetString("RotationAssistCaptureFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation Assist Needs A Captured Image Before This Can Be Used..
        /// </summary>
        internal static string RotationAssistCaptureNoImage {
            get {
                return ResourceManager.GetString("RotationAssistCaptureNoImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0:F0} {1}.
        /// </summary>
        internal static string RotationAssistDegreesFormat {
            get {
                return ResourceManager.GetString("RotationAssistDegreesFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation Assist Offset Image.
        /// </summary>
        internal static string RotationAssistOffsetCaptureName {
            get {
                return ResourceManager.GetString("RotationAssistOffsetCaptureName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation Assist Origin Image.
        /// </summary>
        internal static string RotationAssistOriginCaptureName {
            get {
                return ResourceManager.GetString("RotationAssistOriginCaptureName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Testing Rotation Assist..
        /// </summary>
        internal static string RotationAssistRunning {
            get {
                return ResourceManager.GetString("RotationAssistRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation Assist Failed To Start.
        /// </summary>
        internal static string RotationAssistStartFailed {
            get {
                return ResourceManager.GetString("RotationAssistStartFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Testing Rotation Assist..
        /// </summary>
        internal static string RotationAssistStarting {
            get {
                return ResourceManager.GetString("RotationAssistStarting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotation Assist Stopped.
        /// </summary>
        internal static string RotationAssistStopped {
            get {
                return ResourceManager.GetString("RotationAssistStopped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the angle of the weld relative to zero degrees on the Z-axis in the coordinate frame..
        /// </summary>
        internal static string RotationDescriptionWeldShapesBase {
            get {
                return ResourceManager.GetString("RotationDescriptionWeldShapesBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the angle of the shape relative to zero degrees on the Z-axis in the coordinate frame..
        /// </summary>
        internal static string RotationTextDescription {
            get {
                return ResourceManager.GetString("RotationTextDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rows.
        /// </summary>
        internal static string Rows {
            get {
                return ResourceManager.GetString("Rows", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the number of weld spots tall for the Rectangle or Elliptical shape..
        /// </summary>
        internal static string RowsDescription {
            get {
                return ResourceManager.GetString("RowsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job Run Failed.
        /// </summary>
        internal static string RunJobFailed {
            get {
                return ResourceManager.GetString("RunJobFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized label for RX.
        /// </summary>
        internal static string RX {
            get {
                return ResourceManager.GetString("RX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized label for RY.
        /// </summary>
        internal static string RY {
            get {
                return ResourceManager.GetString("RY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up the localized label for RZ.
        /// </summary>
        internal static string RZ {
            get {
                return ResourceManager.GetString("RZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Button Click Bit.
        /// </summary>
        internal static string SaveButtonClickBit {
            get {
                return ResourceManager.GetString("SaveButtonClickBit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If enabled, the button clicked action halts external IO control until the save has finished. If another external IO command has already waited for this process, it will report error: Another thread is currently waiting for save operation to complete.
        ///
        ///1.Insert Set Register command select Register Save Prior To Using This Register
        ///2.Clear Save Prior To Using This Register.
        /// </summary>
        internal static string SaveButtonClickBitDescription {
            get {
                return ResourceManager.GetString("SaveButtonClickBitDescription", resourceCulture);
            }
        }
    }
}
