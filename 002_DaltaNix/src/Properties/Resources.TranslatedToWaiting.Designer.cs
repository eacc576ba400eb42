namespace DaltaNix.Properties {
    using System;
    
    
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Technician.
        /// </summary>
        internal static string TranslatedUserRoleTechnician {
            get {
                return ResourceManager.GetString("TranslatedUserRoleTechnician", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string TranslatedUserRoleUnknown {
            get {
                return ResourceManager.GetString("TranslatedUserRoleUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transparency.
        /// </summary>
        internal static string Transparency {
            get {
                return ResourceManager.GetString("Transparency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The percentage of the drawn job layout. Disable this to render the job layout without it being semi-transparent..
        /// </summary>
        internal static string TransparencyDescription {
            get {
                return ResourceManager.GetString("TransparencyDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  Marking Immediately.
        /// </summary>
        internal static string TriggerType_Continuous {
            get {
                return ResourceManager.GetString("TriggerType_Continuous", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External Trigger (GPIO_0 IRQ).
        /// </summary>
        internal static string TriggerType_GPIO_0_IRQ {
            get {
                return ResourceManager.GetString("TriggerType_GPIO_0_IRQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External Trigger (GPIO_1 IRQ).
        /// </summary>
        internal static string TriggerType_GPIO_1_IRQ {
            get {
                return ResourceManager.GetString("TriggerType_GPIO_1_IRQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manual Trigger.
        /// </summary>
        internal static string TriggerType_Manual {
            get {
                return ResourceManager.GetString("TriggerType_Manual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal Trigger (Timing IRQ).
        /// </summary>
        internal static string TriggerType_TimingIRQ {
            get {
                return ResourceManager.GetString("TriggerType_TimingIRQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2D.
        /// </summary>
        internal static string TwoD {
            get {
                return ResourceManager.GetString("TwoD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2D Extended Link Polygon.
        /// </summary>
        internal static string TwoDExtendedLinkPolygon {
            get {
                return ResourceManager.GetString("TwoDExtendedLinkPolygon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2D High Power Extended Link.
        /// </summary>
        internal static string TwoDHighPowerExtendedLink {
            get {
                return ResourceManager.GetString("TwoDHighPowerExtendedLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        internal static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wobble Type is how the Spinner applicator will oscillate..
        /// </summary>
        internal static string TypeWobbleDescription {
            get {
                return ResourceManager.GetString("TypeWobbleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UDP is not available.
        /// </summary>
        internal static string UDPNotAvailable {
            get {
                return ResourceManager.GetString("UDPNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Unable to check the disk space on the controller.
        /// </summary>
        internal static string UnableToCheckDiskSpaceOnController {
            get {
                return ResourceManager.GetString("UnableToCheckDiskSpaceOnController", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File download failed, spkError = {0}.
        /// </summary>
        internal static string UnableToCheckDiskSpaceOnControllerSpkError {
            get {
                return ResourceManager.GetString("UnableToCheckDiskSpaceOnControllerSpkError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to start the group, {0}.
        /// </summary>
        internal static string UnableToStartGroupWithError {
            get {
                return ResourceManager.GetString("UnableToStartGroupWithError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to start processing, error at {0}.
        /// </summary>
        internal static string UnableToStartProcessingWithError {
            get {
                return ResourceManager.GetString("UnableToStartProcessingWithError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to start processing, the laser configuration was not enabled..
        /// </summary>
        internal static string UnableToStartProcessingWithoutEnable {
            get {
                return ResourceManager.GetString("UnableToStartProcessingWithoutEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unhandled.
        /// </summary>
        internal static string Unhandled {
            get {
                return ResourceManager.GetString("Unhandled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An unhandled exception has occurred while attempting to access the scan controller, the scan controller has been unlocked so that the application can continue to run, however not all resources may have been successfully disposed and the application will have to be restarted..
        /// </summary>
        internal static string UnhandledExceptionOccuredUnlockScanController {
            get {
                return ResourceManager.GetString("UnhandledExceptionOccuredUnlockScanController", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The unit type has changed, please restart the software immediately..
        /// </summary>
        internal static string UnitChangedMessage {
            get {
                return ResourceManager.GetString("UnitChangedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Units.
        /// </summary>
        internal static string Units {
            get {
                return ResourceManager.GetString("Units", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Untitled.
        /// </summary>
        internal static string UntitledJob {
            get {
                return ResourceManager.GetString("UntitledJob", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Untrained.
        /// </summary>
        internal static string Untrained {
            get {
                return ResourceManager.GetString("Untrained", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload Firmware Version.
        /// </summary>
        internal static string UpdateCameraFirmwareVersion {
            get {
                return ResourceManager.GetString("UpdateCameraFirmwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download Firmware Version from Fieldbus.
        /// </summary>
        internal static string UpdateCameraFirmwareVersionDownload {
            get {
                return ResourceManager.GetString("UpdateCameraFirmwareVersionDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Install Uploaded Firmware Version.
        /// </summary>
        internal static string UpdateCameraFirmwareVersionInstall {
            get {
                return ResourceManager.GetString("UpdateCameraFirmwareVersionInstall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The associated group has been changed..
        /// </summary>
        internal static string UpdatedGroupToSimulatedPointsAssociation {
            get {
                return ResourceManager.GetString("UpdatedGroupToSimulatedPointsAssociation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All available calibration lens limi files for the next version have been generated and registered in the ACE software..
        /// </summary>
        internal static string UpdatedLimiFiles {
            get {
                return ResourceManager.GetString("UpdatedLimiFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pressing update firmware will restart all controllers connected to this PC..
        /// </summary>
        internal static string UpdateFirmwareDescription {
            get {
                return ResourceManager.GetString("UpdateFirmwareDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Register.
        /// </summary>
        internal static string UpdateRegisterAction {
            get {
                return ResourceManager.GetString("UpdateRegisterAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Robot Position during Processing.
        /// </summary>
        internal static string UpdateRobotPositionDuringProcess {
            get {
                return ResourceManager.GetString("UpdateRobotPositionDuringProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable the Robot to update its actual position during processing..
        /// </summary>
        internal static string UpdateRobotPositionDuringProcessDescription {
            get {
                return ResourceManager.GetString("UpdateRobotPositionDuringProcessDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error has occurred while updating the galvanometer position..
        /// </summary>
        internal static string UpdatingGalvoPositionError {
            get {
                return ResourceManager.GetString("UpdatingGalvoPositionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating Job Monitor Files....
        /// </summary>
        internal static string UpdatingJobMonitorFiles {
            get {
                return ResourceManager.GetString("UpdatingJobMonitorFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating job monitor files completed..
        /// </summary>
        internal static string UpdatingJobMonitorFilesCompleted {
            get {
                return ResourceManager.GetString("UpdatingJobMonitorFilesCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating checksums of objects, please wait....
        /// </summary>
        internal static string UpdatingObjectsPleaseWait {
            get {
                return ResourceManager.GetString("UpdatingObjectsPleaseWait", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updating Rotary Configuration....
        /// </summary>
        internal static string UpdatingRotaryConfiguration {
            get {
                return ResourceManager.GetString("UpdatingRotaryConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap upload {
            get {
                object obj = ResourceManager.GetObject("upload", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uploading the training files, please wait....
        /// </summary>
        internal static string UploadingTrainingFilesToScanner {
            get {
                return ResourceManager.GetString("UploadingTrainingFilesToScanner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Action.
        /// </summary>
        internal static string UserAction {
            get {
                return ResourceManager.GetString("UserAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please position the robot over the pointing device and record the position..
        /// </summary>
        internal static string UserFrameSetupRecordPoint {
            get {
                return ResourceManager.GetString("UserFrameSetupRecordPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Starting User Frame setup...
        /// </summary>
        internal static string UserFrameSetupStarting {
            get {
                return ResourceManager.GetString("UserFrameSetupStarting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user name should not be left blank..
        /// </summary>
        internal static string UserNameEmpty {
            get {
                return ResourceManager.GetString("UserNameEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User name can&apos;t contain characters &apos;;&apos;, &apos;=&apos;, &apos;ASCII 0&apos; to &apos;ASCII 255&apos;. This user can&apos;t be added to the new user group..
        /// </summary>
        internal static string UserNameNotValidForGroups {
            get {
                return ResourceManager.GetString("UserNameNotValidForGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no roles currently defined. You need to add at least one role to enable user list, user group list and firmware pin feature..
        /// </summary>
        internal static string UsersHaveNotBeenDefinedText {
            get {
                return ResourceManager.GetString("UsersHaveNotBeenDefinedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No user roles default and System.
        /// </summary>
        internal static string UsersHaveNotBeenDefinedTitle {
            get {
                return ResourceManager.GetString("UsersHaveNotBeenDefinedTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User Units.
        /// </summary>
        internal static string UserUnits {
            get {
                return ResourceManager.GetString("UserUnits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defines current units with which to display object properties.
        ///
        ///~Mm
        ///~Metric
        ///~Inch
        ///~Imperial
        ///~Mils
        ///~Thousanths.
        /// </summary>
        internal static string UserUnitsDescription {
            get {
                return ResourceManager.GetString("UserUnitsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Using Variables....
        /// </summary>
        internal static string UsingVariables {
            get {
                return ResourceManager.GetString("UsingVariables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use variables in the fields.
        /// </summary>
        internal static string UsingVariablesDescription {
            get {
                return ResourceManager.GetString("UsingVariablesDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validating marking processing data....
        /// </summary>
        internal static string ValidatingMarkingProcessingData {
            get {
                return ResourceManager.GetString("ValidatingMarkingProcessingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        internal static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The value cannot be left blank.
        /// </summary>
        internal static string ValueCannotBeBlank {
            get {
                return ResourceManager.GetString("ValueCannotBeBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable Output.
        /// </summary>
        internal static string VariableOutput {
            get {
                return ResourceManager.GetString("VariableOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Register the variable output of the group..
        /// </summary>
        internal static string VariableOutputDescription {
            get {
                return ResourceManager.GetString("VariableOutputDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Register.
        /// </summary>
        internal static string VariableOutputTypes_Register {
            get {
                return ResourceManager.GetString("VariableOutputTypes_Register", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transform.
        /// </summary>
        internal static string VariableOutputTypes_Transform {
            get {
                return ResourceManager.GetString("VariableOutputTypes_Transform", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variables.
        /// </summary>
        internal static string Variables {
            get {
                return ResourceManager.GetString("Variables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable Type.
        /// </summary>
        internal static string VariableType {
            get {
                return ResourceManager.GetString("VariableType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the preferred decimal format of the algorithm output variables.
        /// </summary>
        internal static string VariableTypeDescription {
            get {
                return ResourceManager.GetString("VariableTypeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable vector cleaning operation to be performed after welding operation..
        /// </summary>
        internal static string VectorCleaningDescription {
            get {
                return ResourceManager.GetString("VectorCleaningDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vector Optimization.
        /// </summary>
        internal static string VectorOptimization {
            get {
                return ResourceManager.GetString("VectorOptimization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets if the welding vectors would be optimized to fill a whole number of passes for the requested weld area. This property has no effect on weldspirals..
        /// </summary>
        internal static string VectorOptimizationDescription {
            get {
                return ResourceManager.GetString("VectorOptimizationDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The vector output of the group was aborted..
        /// </summary>
        internal static string VectorOutputAborted {
            get {
                return ResourceManager.GetString("VectorOutputAborted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The vector output of the group was completed..
        /// </summary>
        internal static string VectorOutputCompleted {
            get {
                return ResourceManager.GetString("VectorOutputCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The vector output of the group was halted..
        /// </summary>
        internal static string VectorOutputHalted {
            get {
                return ResourceManager.GetString("VectorOutputHalted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The vector output was halted, plase check the CADData object..
        /// </summary>
        internal static string VectorOutputHaltedException {
            get {
                return ResourceManager.GetString("VectorOutputHaltedException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vectors.
        /// </summary>
        internal static string Vectors {
            get {
                return ResourceManager.GetString("Vectors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vectors Cleaning.
        /// </summary>
        internal static string VectorsCleaning {
            get {
                return ResourceManager.GetString("VectorsCleaning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vectors Cleaning Weld Data.
        /// </summary>
        internal static string VectorsCleaningWeldingData {
            get {
                return ResourceManager.GetString("VectorsCleaningWeldingData", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Weld(Cleaning) Data.
        /// </summary>
        internal static string VectorsCleaningWeldingDataDescription {
            get {
                return ResourceManager.GetString("VectorsCleaningWeldingDataDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Vectors Weld Data.
        /// </summary>
        internal static string VectorsWeldingData {
            get {
                return ResourceManager.GetString("VectorsWeldingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weld(Vectors) Data.
        /// </summary>
        internal static string VectorsWeldingDataDescription {
            get {
                return ResourceManager.GetString("VectorsWeldingDataDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weld Vectors.
        /// </summary>
        internal static string VectorsWelding {
            get {
                return ResourceManager.GetString("VectorsWelding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vectors.
        /// </summary>
        internal static string VectorsDescription {
            get {
                return ResourceManager.GetString("VectorsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable welding vector operation to be performed..
        /// </summary>
        internal static string VectorsWeldingDescription {
            get {
                return ResourceManager.GetString("VectorsWeldingDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Velocity.
        /// </summary>
        internal static string Velocity {
            get {
                return ResourceManager.GetString("Velocity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Velocity Initial.
        /// </summary>
        internal static string VelocityInitial {
            get {
                return ResourceManager.GetString("VelocityInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the velocity of the start coordinates of the welding vectors..
        /// </summary>
        internal static string VelocityInitialDescription {
            get {
                return ResourceManager.GetString("VelocityInitialDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Velocity Maximum.
        /// </summary>
        internal static string VelocityMaximum {
            get {
                return ResourceManager.GetString("VelocityMaximum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the initial velocity of the welding vectors. This property has no effect on vector cleaning..
        /// </summary>
        internal static string VelocityMaximumDescription {
            get {
                return ResourceManager.GetString("VelocityMaximumDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The scanner velocity of the weld vectors..
        /// </summary>
        internal static string VelocityWeldVectorsDescription {
            get {
                return ResourceManager.GetString("VelocityWeldVectorsDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Viewport.
        /// </summary>
        internal static string Viewport {
            get {
                return ResourceManager.GetString("Viewport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Axis Icon.
        /// </summary>
        internal static string ViewportAxisIcon {
            get {
                return ResourceManager.GetString("ViewportAxisIcon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable the Axis Icon to be visible in the viewport..
        /// </summary>
        internal static string ViewportAxisIconDescription {
            get {
                return ResourceManager.GetString("ViewportAxisIconDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid.
        /// </summary>
        internal static string ViewportGrid {
            get {
                return ResourceManager.GetString("ViewportGrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable the Grid to be visible in the viewport..
        /// </summary>
        internal static string ViewportGridDescription {
            get {
                return ResourceManager.GetString("ViewportGridDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid Size.
        /// </summary>
        internal static string ViewportGridSize {
            get {
                return ResourceManager.GetString("ViewportGridSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the size of the Grid visible in the viewport..
        /// </summary>
        internal static string ViewportGridSizeDescription {
            get {
                return ResourceManager.GetString("ViewportGridSizeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid Step.
        /// </summary>
        internal static string ViewportGridStep {
            get {
                return ResourceManager.GetString("ViewportGridStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the spacing between the grid lines in the viewport..
        /// </summary>
        internal static string ViewportGridStepDescription {
            get {
                return ResourceManager.GetString("ViewportGridStepDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initial View.
        /// </summary>
        internal static string ViewportInitialView {
            get {
                return ResourceManager.GetString("ViewportInitialView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the initial camera view for the viewport..
        /// </summary>
        internal static string ViewportInitialViewDescription {
            get {
                return ResourceManager.GetString("ViewportInitialViewDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Origin.
        /// </summary>
        internal static string ViewportOrigin {
            get {
                return ResourceManager.GetString("ViewportOrigin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable the origin axis to be visible in the viewport..
        /// </summary>
        internal static string ViewportOriginDescription {
            get {
                return ResourceManager.GetString("ViewportOriginDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ruler.
        /// </summary>
        internal static string ViewportRuler {
            get {
                return ResourceManager.GetString("ViewportRuler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable the rulers to be visible in the viewport..
        /// </summary>
        internal static string ViewportRulerDescription {
            get {
                return ResourceManager.GetString("ViewportRulerDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toolbar Location.
        /// </summary>
        internal static string ViewportToolbarLocation {
            get {
                return ResourceManager.GetString("ViewportToolbarLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change the location of the viewport&apos;s main toolbar from top/left/bottom/right..
        /// </summary>
        internal static string ViewportToolbarLocationDescription {
            get {
                return ResourceManager.GetString("ViewportToolbarLocationDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Cube.
        /// </summary>
        internal static string ViewportViewCubeIcon {
            get {
                return ResourceManager.GetString("ViewportViewCubeIcon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable the View Cube to be visible in the viewport..
        /// </summary>
        internal static string ViewportViewCubeIconDescription {
            get {
                return ResourceManager.GetString("ViewportViewCubeIconDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Cube.
        /// </summary>
        internal static string ViewportViewCubeIconSize {
            get {
                return ResourceManager.GetString("ViewportViewCubeIconSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sets the size of the View Cube in the viewport..
        /// </summary>
        internal static string ViewportViewCubeIconSizeDescription {
            get {
                return ResourceManager.GetString("ViewportViewCubeIconSizeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vision angle exceeded in the current scanner orientation.
        /// </summary>
        internal static string VISION_ANGLE_EXCEEDED {
            get {
                return ResourceManager.GetString("VISION_ANGLE_EXCEEDED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t allocate memory to run vision.
        /// </summary>
        internal static string VISION_CANT_ALLOCATE_MEMORY {
            get {
                return ResourceManager.GetString("VISION_CANT_ALLOCATE_MEMORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The detected peak within the correlation surface is too small..
        /// </summary>
        internal static string VISION_CORRELATION_PEAK_NOT_FOUND {
            get {
                return ResourceManager.GetString("VISION_CORRELATION_PEAK_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole center is out of Area Of Interest.
        /// </summary>
        internal static string VISION_HOLE_CENTER_OUT_OFF_AOI {
            get {
                return ResourceManager.GetString("VISION_HOLE_CENTER_OUT_OFF_AOI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole center is out of the scanning field of view.
        /// </summary>
        internal static string VISION_HOLE_CENTER_OUT_OFF_FOV {
            get {
                return ResourceManager.GetString("VISION_HOLE_CENTER_OUT_OFF_FOV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No hole geometry was found..
        /// </summary>
        internal static string VISION_HOLE_NOT_FOUND {
            get {
                return ResourceManager.GetString("VISION_HOLE_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole is too big.
        /// </summary>
        internal static string VISION_HOLE_TOO_BIG {
            get {
                return ResourceManager.GetString("VISION_HOLE_TOO_BIG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole is too small.
        /// </summary>
        internal static string VISION_HOLE_TOO_SMALL {
            get {
                return ResourceManager.GetString("VISION_HOLE_TOO_SMALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expected angle is invalid, please an angle within [-90.0, 90.0]. Angle is in the opposite direction of the setup angle..
        /// </summary>
        internal static string VISION_INVALID_ANGLE {
            get {
                return ResourceManager.GetString("VISION_INVALID_ANGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid area of interest.
        /// </summary>
        internal static string VISION_INVALID_AOI {
            get {
                return ResourceManager.GetString("VISION_INVALID_AOI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expected radius value is invalid, please a hole inner radius less than hole outer radius and outer radius less than or equal to 90% of the camera FOV..
        /// </summary>
        internal static string VISION_INVALID_RADIUS {
            get {
                return ResourceManager.GetString("VISION_INVALID_RADIUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line Squared Error is out of its configured range.
        /// </summary>
        internal static string VISION_LSE_TOO_HIGH {
            get {
                return ResourceManager.GetString("VISION_LSE_TOO_HIGH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing Math.dll setup.
        /// </summary>
        internal static string VISION_MATH_DLL_NOT_FOUND {
            get {
                return ResourceManager.GetString("VISION_MATH_DLL_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to More than one hole has its center in the Area Of Interest.
        /// </summary>
        internal static string VISION_MORE_THAN_ONE_HOLE_IN_AOI {
            get {
                return ResourceManager.GetString("VISION_MORE_THAN_ONE_HOLE_IN_AOI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No image available to find holes.
        /// </summary>
        internal static string VISION_NO_IMAGE {
            get {
                return ResourceManager.GetString("VISION_NO_IMAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        internal static string VISION_OK {
            get {
                return ResourceManager.GetString("VISION_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Less then 1% of image is white. Increase threshold or brigthness values.
        /// </summary>
        internal static string VISION_THRESHOLD_EXCEEDED {
            get {
                return ResourceManager.GetString("VISION_THRESHOLD_EXCEEDED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detected peak is small. Please check if target is inside AOI.
        /// </summary>
        internal static string VISION_TOO_FEW_FITTING_POINTS {
            get {
                return ResourceManager.GetString("VISION_TOO_FEW_FITTING_POINTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detected peak is too big. Please check if target is inside AOI.
        /// </summary>
        internal static string VISION_TOO_MANY_FITTING_POINTS {
            get {
                return ResourceManager.GetString("VISION_TOO_MANY_FITTING_POINTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to More than one hole was found..
        /// </summary>
        internal static string VISION_TOO_MANY_HOLES_FOUND {
            get {
                return ResourceManager.GetString("VISION_TOO_MANY_HOLES_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detected edges are too noisy. Please check if target is inside AOI.
        /// </summary>
        internal static string VISION_TOO_MANY_PEAKS_FOUND {
            get {
                return ResourceManager.GetString("VISION_TOO_MANY_PEAKS_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The seam found along X is not within the required offset defined by the user..
        /// </summary>
        internal static string VISION_X_OFFSET_EXCEEDED {
            get {
                return ResourceManager.GetString("VISION_X_OFFSET_EXCEEDED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The seam found along Y is not within the required offset defined by the user..
        /// </summary>
        internal static string VISION_Y_OFFSET_EXCEEDED {
            get {
                return ResourceManager.GetString("VISION_Y_OFFSET_EXCEEDED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Brightness.
        /// </summary>
        internal static string VisionBrightness {
            get {
                return ResourceManager.GetString("VisionBrightness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates brightness value applicable to ACE Vision..
        /// </summary>
        internal static string VisionBrightnessDescription {
            get {
                return ResourceManager.GetString("VisionBrightnessDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vision Detection Type.
        /// </summary>
        internal static string VisionDetectionType {
            get {
                return ResourceManager.GetString("VisionDetectionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Box Corner.
        /// </summary>
        internal static string VisionDetectionType_Box {
            get {
                return ResourceManager.GetString("VisionDetectionType_Box", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Surface Step.
        /// </summary>
        internal static string VisionDetectionType_Edge {
            get {
                return ResourceManager.GetString("VisionDetectionType_Edge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole.
        /// </summary>
        internal static string VisionDetectionType_Hole {
            get {
                return ResourceManager.GetString("VisionDetectionType_Hole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ring.
        /// </summary>
        internal static string VisionDetectionType_Ring {
            get {
                return ResourceManager.GetString("VisionDetectionType_Ring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weld Seam.
        /// </summary>
        internal static string VisionDetectionType_Seam {
            get {
                return ResourceManager.GetString("VisionDetectionType_Seam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates detection type applicable to ACE Vision..
        /// </summary>
        internal static string VisionDetectionTypeDescription {
            get {
                return ResourceManager.GetString("VisionDetectionTypeDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expected angle.
        /// </summary>
        internal static string VisionExpectedAngle {
            get {
                return ResourceManager.GetString("VisionExpectedAngle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The angle of the box side to be marked or the line angle of the seam..
        /// </summary>
        internal static string VisionExpectedAngleDescription {
            get {
                return ResourceManager.GetString("VisionExpectedAngleDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expected Height.
        /// </summary>
        internal static string VisionExpectedHeight {
            get {
                return ResourceManager.GetString("VisionExpectedHeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates depth of the engraving..
        /// </summary>
        internal static string VisionExpectedHeightDescription {
            get {
                return ResourceManager.GetString("VisionExpectedHeightDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expected Inner Radius.
        /// </summary>
        internal static string VisionExpectedInnerRadiusRegister {
            get {
                return ResourceManager.GetString("VisionExpectedInnerRadiusRegister", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inner radius of the target.
        /// </summary>
        internal static string VisionExpectedInnerRadiusRegisterDescription {
            get {
                return ResourceManager.GetString("VisionExpectedInnerRadiusRegisterDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expected Outer Radius.
        /// </summary>
        internal static string VisionExpectedOuterRadiusRegister {
            get {
                return ResourceManager.GetString("VisionExpectedOuterRadiusRegister", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outer radius of the target.
        /// </summary>
        internal static string VisionExpectedOuterRadiusRegisterDescription {
            get {
                return ResourceManager.GetString("VisionExpectedOuterRadiusRegisterDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expected Radius.
        /// </summary>
        internal static string VisionExpectedRadiusRegister {
            get {
                return ResourceManager.GetString("VisionExpectedRadiusRegister", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radius of the target.
        /// </summary>
        internal static string VisionExpectedRadiusRegisterDescription {
            get {
                return ResourceManager.GetString("VisionExpectedRadiusRegisterDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expected Width.
        /// </summary>
        internal static string VisionExpectedWidth {
            get {
                return ResourceManager.GetString("VisionExpectedWidth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measured Angle.
        /// </summary>
        internal static string VisionMeasuredAngleRegister {
            get {
                return ResourceManager.GetString("VisionMeasuredAngleRegister", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Register to which Vision will write the vision found angle..
        /// </summary>
        internal static string VisionMeasuredAngleRegisterDescription {
            get {
                return ResourceManager.GetString("VisionMeasuredAngleRegisterDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measured Distance.
        /// </summary>
        internal static string VisionMeasuredDistanceRegister {
            get {
                return ResourceManager.GetString("VisionMeasuredDistanceRegister", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Register to which Vision will write the vision found X/Y distance..
        /// </summary>
        internal static string VisionMeasuredDistanceRegisterDescription {
            get {
                return ResourceManager.GetString("VisionMeasuredDistanceRegisterDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measured Distance X-Offset.
        /// </summary>
        internal static string VisionMeasuredDistanceXRegister {
            get {
                return ResourceManager.GetString("VisionMeasuredDistanceXRegister", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calculated x measured offset of the seam on the side..
        /// </summary>
        internal static string VisionMeasuredDistanceXRegisterDescription {
            get {
                return ResourceManager.GetString("VisionMeasuredDistanceXRegisterDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measured Distance Y-Offset.
        /// </summary>
        internal static string VisionMeasuredDistanceYRegister {
            get {
                return ResourceManager.GetString("VisionMeasuredDistanceYRegister", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calculated y measured offset of the seam on the side..
        /// </summary>
        internal static string VisionMeasuredDistanceYRegisterDescription {
            get {
                return ResourceManager.GetString("VisionMeasuredDistanceYRegisterDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Measured Radius.
        /// </summary>
        internal static string VisionMeasuredRadiusRegister {
            get {
                return ResourceManager.GetString("VisionMeasuredRadiusRegister", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Register to which Vision will write the found radius..
        /// </summary>
        internal static string VisionMeasuredRadiusRegisterDescription {
            get {
                return ResourceManager.GetString("VisionMeasuredRadiusRegisterDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Image.
        /// </summary>
        internal static string VisionSaveImage {
            get {
                return ResourceManager.GetString("VisionSaveImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates whether to save the image applicable to ACE Vision..
        /// </summary>
        internal static string VisionSaveImageDescription {
            get {
                return ResourceManager.GetString("VisionSaveImageDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Threshold.
        /// </summary>
        internal static string VisionThreshold {
            get {
                return ResourceManager.GetString("VisionThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates Threshold value applicable to ACE Vision and cannot be negative..
        /// </summary>
        internal static string VisionThresholdDescription {
            get {
                return ResourceManager.GetString("VisionThresholdDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wait.
        /// </summary>
        internal static string WaitAction {
            get {
                return ResourceManager.GetString("WaitAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wait for done A event.
        /// </summary>
        internal static string WaitEvents_DoneIndexA {
            get {
                return ResourceManager.GetString("WaitEvents_DoneIndexA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wait for done B event.
        /// </summary>
        internal static string WaitEvents_DoneIndexB {
            get {
                return ResourceManager.GetString("WaitEvents_DoneIndexB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wait for done C event.
        /// </summary>
        internal static string WaitEvents_DoneIndexC {
            get {
                return ResourceManager.GetString("WaitEvents_DoneIndexC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wait for IRQ.
        /// </summary>
        internal static string WaitEvents_GPIO0 {
            get {
                return ResourceManager.GetString("WaitEvents_GPIO0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wait for signal.
        /// </summary>
        internal static string WaitEvents_GPIO1 {
            get {
                return ResourceManager.GetString("WaitEvents_GPIO1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wait for IR illumination.
        /// </summary>
        internal static string WaitEvents_GPIO2 {
            get {
                return ResourceManager.GetString("WaitEvents_GPIO2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wait for frame strobe.
        /// </summary>
        internal static string WaitEvents_GPIO3 {
            get {
                return ResourceManager.GetString("WaitEvents_GPIO3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wait for group loaded event.
        /// </summary>
        internal static string WaitEvents_GroupLoaded {
            get {
                return ResourceManager.GetString("WaitEvents_GroupLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wait for start event.
        /// </summary>
        internal static string WaitEvents_Start {
            get {
                return ResourceManager.GetString("WaitEvents_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wait For.
        /// </summary>
        internal static string WaitFor {
            get {
                return ResourceManager.GetString("WaitFor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select what type of action event shoud signal the continuation of the process..
        /// </summary>
        internal static string WaitForDescription {
            get {
                return ResourceManager.GetString("WaitForDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WaitForDone.
        /// </summary>
        internal static string WaitForDone {
            get {
                return ResourceManager.GetString("WaitForDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WaitForGroupLoaded.
        /// </summary>
        internal static string WaitForGroupLoaded {
            get {
                return ResourceManager.GetString("WaitForGroupLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates if scan controller will wait for the Done signal of the assigned sequence before continuing with the next operation..
        /// </summary>
        internal static string WaitForGroupLoadedDescription {
            get {
                return ResourceManager.GetString("WaitForGroupLoadedDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wait For.
        /// </summary>
        internal static string WaitForMethod {
            get {
                return ResourceManager.GetString("WaitForMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select what trigger event should cause the scan controller to set the done flag of a job and continue with the next one..
        /// </summary>
        internal static string WaitForMethodDescription {
            get {
                return ResourceManager.GetString("WaitForMethodDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wait For.
        /// </summary>
        internal static string WaitForMethodTypes {
            get {
                return ResourceManager.GetString("WaitForMethodTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strobe.
        /// </summary>
        internal static string WaitForMethodTypes_PortABitAction {
            get {
                return ResourceManager.GetString("WaitForMethodTypes_PortABitAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strobe.
        /// </summary>
        internal static string WaitForMethodTypes_StrobeAction {
            get {
                return ResourceManager.GetString("WaitForMethodTypes_StrobeAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WaitForDone.
        /// </summary>
        internal static string WaitForMethodTypes_WaitForDone {
            get {
                return ResourceManager.GetString("WaitForMethodTypes_WaitForDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WaitForLDD.
        /// </summary>
        internal static string WaitForMethodTypes_WaitForLDD {
            get {
                return ResourceManager.GetString("WaitForMethodTypes_WaitForLDD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates how the scan controller should communicate with the Robot to start the next job and eventually confirm when the current job has finished..
        /// </summary>
        internal static string WaitForMethodTypesDescription {
            get {
                return ResourceManager.GetString("WaitForMethodTypesDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wait For PortABit.
        /// </summary>
        internal static string WaitForPortABit {
            get {
                return ResourceManager.GetString("WaitForPortABit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WaitForPortABit.
        /// </summary>
        internal static string WaitForPortABitAction {
            get {
                return ResourceManager.GetString("WaitForPortABitAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WaitForStrobe.
        /// </summary>
        internal static string WaitForStrobe_DetectionTrigger {
            get {
                return ResourceManager.GetString("WaitForStrobe_DetectionTrigger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates if scan controller will wait for the strobe signal before continuing with the next operation..
        /// </summary>
        internal static string WaitForStrobe_DetectionTriggerDescription {
            get {
                return ResourceManager.GetString("WaitForStrobe_DetectionTriggerDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wait For Strobe Edge Feedback Signal.
        /// </summary>
        internal static string WaitForStrobeEdgeFeedbackSignal {
            get {
                return ResourceManager.GetString("WaitForStrobeEdgeFeedbackSignal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indicates if scan controller will wait for the strobe edge feedback signal before continuing with the next operation..
        /// </summary>
        internal static string WaitForStrobeEdgeFeedbackSignalDescription {
            get {
                return ResourceManager.GetString("WaitForStrobeEdgeFeedbackSignalDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for Coordination Done..
        /// </summary>
        internal static string WaitingForCoordination_Done {
            get {
                return ResourceManager.GetString("WaitingForCoordination Done", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for Enable..
        /// </summary>
        internal static string WaitingForEnable {
            get {
                return ResourceManager.GetString("WaitingForEnable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for ENC-X/Y Reset Complete..
        /// </summary>
        internal static string WaitingForENCReset {
            get {
                return ResourceManager.GetString("WaitingForENCReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for the firmware update to install before shutting down the system..
        /// </summary>
        internal static string WaitingforInstall {
            get {
                return ResourceManager.GetString("WaitingforInstall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for interlock OK..
        /// </summary>
        internal static string WaitingForInterlockOK {
            get {
                return ResourceManager.GetString("WaitingForInterlockOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting For Target in View.
        /// </summary>
        internal static string WaitingForInView {
            get {
                return ResourceManager.GetString("WaitingForInView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for laser OK..
        /// </summary>
        internal static string WaitingForLaserOK {
            get {
                return ResourceManager.GetString("WaitingForLaserOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for Axis Move Complete..
        /// </summary>
        internal static string WaitingForMoveDone {
            get {
                return ResourceManager.GetString("WaitingForMoveDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for the executable program of the firmware update file to signal the process is complete..
        /// </summary>
        internal static string WaitingForSoftware {
            get {
                return ResourceManager.GetString("WaitingForSoftware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for &quot;Done&quot; Output..
        /// </summary>
        internal static string WaitingForStart {
            get {
                return ResourceManager.GetString("WaitingForStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for Strobe..
        /// </summary>
        internal static string WaitingForStrobe {
            get {
                return ResourceManager.GetString("WaitingForStrobe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for Timer..
        /// </summary>
        internal static string WaitingForTimer {
            get {
                return ResourceManager.GetString("WaitingForTimer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting for XY Axis Positioning Complete..
        /// </summary>
        internal static string WaitingForXYPoisition {
            get {
                return ResourceManager.GetString("WaitingForXYPoisition", resourceCulture);
            }
        }
    }
}
