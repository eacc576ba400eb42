namespace DaltaNix.Properties {
    internal partial class Resources {
        
        internal static string GoToGroupAtDescription {
            get {
                return ResourceManager.GetString("GoToGroupAtDescription", resourceCulture);
            }
        }
        
        internal static string GoToGroupConditionalCondition {
            get {
                return ResourceManager.GetString("GoToGroupConditionalCondition", resourceCulture);
            }
        }
        
        internal static string GoToGroupConditionalConditionDescription {
            get {
                return ResourceManager.GetString("GoToGroupConditionalConditionDescription", resourceCulture);
            }
        }
        
        internal static string GoToGroupConditionalFailGoToGroup {
            get {
                return ResourceManager.GetString("GoToGroupConditionalFailGoToGroup", resourceCulture);
            }
        }
        
        internal static string GoToGroupConditionalFailGoToGroupDescription {
            get {
                return ResourceManager.GetString("GoToGroupConditionalFailGoToGroupDescription", resourceCulture);
            }
        }
        
        internal static string GoToGroupConditionalOperand1 {
            get {
                return ResourceManager.GetString("GoToGroupConditionalOperand1", resourceCulture);
            }
        }
        
        internal static string GoToGroupConditionalOperand1Description {
            get {
                return ResourceManager.GetString("GoToGroupConditionalOperand1Description", resourceCulture);
            }
        }
        
        internal static string GoToGroupConditionalOperand2 {
            get {
                return ResourceManager.GetString("GoToGroupConditionalOperand2", resourceCulture);
            }
        }
        
        internal static string GoToGroupConditionalOperand2Description {
            get {
                return ResourceManager.GetString("GoToGroupConditionalOperand2Description", resourceCulture);
            }
        }
        
        internal static string GoToGroupConditionalPassGoToGroup {
            get {
                return ResourceManager.GetString("GoToGroupConditionalPassGoToGroup", resourceCulture);
            }
        }
        
        internal static string GoToGroupConditionalPassGoToGroupDescription {
            get {
                return ResourceManager.GetString("GoToGroupConditionalPassGoToGroupDescription", resourceCulture);
            }
        }
        
        internal static string GoToGroupConditions_Equals {
            get {
                return ResourceManager.GetString("GoToGroupConditions_Equals", resourceCulture);
            }
        }
        
        internal static string GoToGroupConditions_GreaterThan {
            get {
                return ResourceManager.GetString("GoToGroupConditions_GreaterThan", resourceCulture);
            }
        }
        
        internal static string GoToGroupConditions_LessThan {
            get {
                return ResourceManager.GetString("GoToGroupConditions_LessThan", resourceCulture);
            }
        }
        
        internal static string GoToGroupDescription {
            get {
                return ResourceManager.GetString("GoToGroupDescription", resourceCulture);
            }
        }
        
        internal static string GoToGroupMethod {
            get {
                return ResourceManager.GetString("GoToGroupMethod", resourceCulture);
            }
        }
        
        internal static string GoToGroupMethodDescription {
            get {
                return ResourceManager.GetString("GoToGroupMethodDescription", resourceCulture);
            }
        }
        
        internal static string GoToGroupMethodTypes_Conditional {
            get {
                return ResourceManager.GetString("GoToGroupMethodTypes_Conditional", resourceCulture);
            }
        }
        
        internal static string GoToGroupMethodTypes_Constant {
            get {
                return ResourceManager.GetString("GoToGroupMethodTypes_Constant", resourceCulture);
            }
        }
        
        internal static string GoToGroupMethodTypes_Fieldbus {
            get {
                return ResourceManager.GetString("GoToGroupMethodTypes_Fieldbus", resourceCulture);
            }
        }
        
        internal static string GoToGroupMethodTypes_Register {
            get {
                return ResourceManager.GetString("GoToGroupMethodTypes_Register", resourceCulture);
            }
        }
        
        internal static string GPI0_24V {
            get {
                return ResourceManager.GetString("GPI0_24V", resourceCulture);
            }
        }
        
        internal static string GPI0_ExtIO {
            get {
                return ResourceManager.GetString("GPI0_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPI0_FieldBus {
            get {
                return ResourceManager.GetString("GPI0_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI0_Motion {
            get {
                return ResourceManager.GetString("GPI0_Motion", resourceCulture);
            }
        }
        
        internal static string GPI1_ExtIO {
            get {
                return ResourceManager.GetString("GPI1_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPI1_FieldBus {
            get {
                return ResourceManager.GetString("GPI1_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI1_Motion {
            get {
                return ResourceManager.GetString("GPI1_Motion", resourceCulture);
            }
        }
        
        internal static string GPI10_FieldBus {
            get {
                return ResourceManager.GetString("GPI10_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI11_FieldBus {
            get {
                return ResourceManager.GetString("GPI11_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI16_24V {
            get {
                return ResourceManager.GetString("GPI16_24V", resourceCulture);
            }
        }
        
        internal static string GPI16_ExtIO {
            get {
                return ResourceManager.GetString("GPI16_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPI16_FieldBus {
            get {
                return ResourceManager.GetString("GPI16_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI17_24V {
            get {
                return ResourceManager.GetString("GPI17_24V", resourceCulture);
            }
        }
        
        internal static string GPI17_ExtIO {
            get {
                return ResourceManager.GetString("GPI17_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPI17_FieldBus {
            get {
                return ResourceManager.GetString("GPI17_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI18_24V {
            get {
                return ResourceManager.GetString("GPI18_24V", resourceCulture);
            }
        }
        
        internal static string GPI18_ExtIO {
            get {
                return ResourceManager.GetString("GPI18_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPI18_FieldBus {
            get {
                return ResourceManager.GetString("GPI18_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI19_24V {
            get {
                return ResourceManager.GetString("GPI19_24V", resourceCulture);
            }
        }
        
        internal static string GPI19_ExtIO {
            get {
                return ResourceManager.GetString("GPI19_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPI19_FieldBus {
            get {
                return ResourceManager.GetString("GPI19_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI2_ExtIO {
            get {
                return ResourceManager.GetString("GPI2_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPI2_FieldBus {
            get {
                return ResourceManager.GetString("GPI2_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI20_24V {
            get {
                return ResourceManager.GetString("GPI20_24V", resourceCulture);
            }
        }
        
        internal static string GPI20_ExtIO {
            get {
                return ResourceManager.GetString("GPI20_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPI20_FieldBus {
            get {
                return ResourceManager.GetString("GPI20_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI21_24V {
            get {
                return ResourceManager.GetString("GPI21_24V", resourceCulture);
            }
        }
        
        internal static string GPI21_ExtIO {
            get {
                return ResourceManager.GetString("GPI21_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPI21_FieldBus {
            get {
                return ResourceManager.GetString("GPI21_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI22_24V {
            get {
                return ResourceManager.GetString("GPI22_24V", resourceCulture);
            }
        }
        
        internal static string GPI22_ExtIO {
            get {
                return ResourceManager.GetString("GPI22_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPI22_FieldBus {
            get {
                return ResourceManager.GetString("GPI22_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI23_24V {
            get {
                return ResourceManager.GetString("GPI23_24V", resourceCulture);
            }
        }
        
        internal static string GPI23_ExtIO {
            get {
                return ResourceManager.GetString("GPI23_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPI23_FieldBus {
            get {
                return ResourceManager.GetString("GPI23_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI24_24V {
            get {
                return ResourceManager.GetString("GPI24_24V", resourceCulture);
            }
        }
        
        internal static string GPI24_ExtIO {
            get {
                return ResourceManager.GetString("GPI24_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPI24_FieldBus {
            get {
                return ResourceManager.GetString("GPI24_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI25_FieldBus {
            get {
                return ResourceManager.GetString("GPI25_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI26_FieldBus {
            get {
                return ResourceManager.GetString("GPI26_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI27_FieldBus {
            get {
                return ResourceManager.GetString("GPI27_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI28_FieldBus {
            get {
                return ResourceManager.GetString("GPI28_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI29_FieldBus {
            get {
                return ResourceManager.GetString("GPI29_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI3_ExtIO {
            get {
                return ResourceManager.GetString("GPI3_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPI3_FieldBus {
            get {
                return ResourceManager.GetString("GPI3_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI30_FieldBus {
            get {
                return ResourceManager.GetString("GPI30_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI31_FieldBus {
            get {
                return ResourceManager.GetString("GPI31_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI4_ExtIO {
            get {
                return ResourceManager.GetString("GPI4_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPI4_FieldBus {
            get {
                return ResourceManager.GetString("GPI4_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI5_ExtIO {
            get {
                return ResourceManager.GetString("GPI5_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPI5_FieldBus {
            get {
                return ResourceManager.GetString("GPI5_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI6_ExtIO {
            get {
                return ResourceManager.GetString("GPI6_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPI6_FieldBus {
            get {
                return ResourceManager.GetString("GPI6_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI7_ExtIO {
            get {
                return ResourceManager.GetString("GPI7_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPI7_FieldBus {
            get {
                return ResourceManager.GetString("GPI7_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI8_FieldBus {
            get {
                return ResourceManager.GetString("GPI8_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPI9_FieldBus {
            get {
                return ResourceManager.GetString("GPI9_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPITransmissionTimedOut {
            get {
                return ResourceManager.GetString("GPITransmissionTimedOut", resourceCulture);
            }
        }
        
        internal static string GPO0_ExtIO {
            get {
                return ResourceManager.GetString("GPO0_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPO0_FieldBus {
            get {
                return ResourceManager.GetString("GPO0_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO0_Motion {
            get {
                return ResourceManager.GetString("GPO0_Motion", resourceCulture);
            }
        }
        
        internal static string GPO1_24V {
            get {
                return ResourceManager.GetString("GPO1_24V", resourceCulture);
            }
        }
        
        internal static string GPO1_ExtIO {
            get {
                return ResourceManager.GetString("GPO1_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPO1_FieldBus {
            get {
                return ResourceManager.GetString("GPO1_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO1_Motion {
            get {
                return ResourceManager.GetString("GPO1_Motion", resourceCulture);
            }
        }
        
        internal static string GPO10_FieldBus {
            get {
                return ResourceManager.GetString("GPO10_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO11_FieldBus {
            get {
                return ResourceManager.GetString("GPO11_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO16_ExtIO {
            get {
                return ResourceManager.GetString("GPO16_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPO16_FieldBus {
            get {
                return ResourceManager.GetString("GPO16_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO17_ExtIO {
            get {
                return ResourceManager.GetString("GPO17_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPO17_FieldBus {
            get {
                return ResourceManager.GetString("GPO17_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO18_ExtIO {
            get {
                return ResourceManager.GetString("GPO18_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPO18_FieldBus {
            get {
                return ResourceManager.GetString("GPO18_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO19_ExtIO {
            get {
                return ResourceManager.GetString("GPO19_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPO19_FieldBus {
            get {
                return ResourceManager.GetString("GPO19_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO2_ExtIO {
            get {
                return ResourceManager.GetString("GPO2_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPO2_FieldBus {
            get {
                return ResourceManager.GetString("GPO2_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO20_ExtIO {
            get {
                return ResourceManager.GetString("GPO20_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPO20_FieldBus {
            get {
                return ResourceManager.GetString("GPO20_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO21_ExtIO {
            get {
                return ResourceManager.GetString("GPO21_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPO21_FieldBus {
            get {
                return ResourceManager.GetString("GPO21_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO22_ExtIO {
            get {
                return ResourceManager.GetString("GPO22_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPO22_FieldBus {
            get {
                return ResourceManager.GetString("GPO22_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO23_ExtIO {
            get {
                return ResourceManager.GetString("GPO23_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPO23_FieldBus {
            get {
                return ResourceManager.GetString("GPO23_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO24_ExtIO {
            get {
                return ResourceManager.GetString("GPO24_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPO24_FieldBus {
            get {
                return ResourceManager.GetString("GPO24_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO25_FieldBus {
            get {
                return ResourceManager.GetString("GPO25_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO26_FieldBus {
            get {
                return ResourceManager.GetString("GPO26_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO27_FieldBus {
            get {
                return ResourceManager.GetString("GPO27_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO28_FieldBus {
            get {
                return ResourceManager.GetString("GPO28_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO29_FieldBus {
            get {
                return ResourceManager.GetString("GPO29_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO3_ExtIO {
            get {
                return ResourceManager.GetString("GPO3_ExtIO", resourceCulture);
            }
        }
        
        internal static string GPO3_FieldBus {
            get {
                return ResourceManager.GetString("GPO3_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO30_FieldBus {
            get {
                return ResourceManager.GetString("GPO30_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO31_FieldBus {
            get {
                return ResourceManager.GetString("GPO31_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO4_FieldBus {
            get {
                return ResourceManager.GetString("GPO4_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO5_FieldBus {
            get {
                return ResourceManager.GetString("GPO5_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO6_FieldBus {
            get {
                return ResourceManager.GetString("GPO6_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO7_FieldBus {
            get {
                return ResourceManager.GetString("GPO7_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO8_FieldBus {
            get {
                return ResourceManager.GetString("GPO8_FieldBus", resourceCulture);
            }
        }
        
        internal static string GPO9_FieldBus {
            get {
                return ResourceManager.GetString("GPO9_FieldBus", resourceCulture);
            }
        }
        
        internal static string GpoPrefix {
            get {
                return ResourceManager.GetString("GpoPrefix", resourceCulture);
            }
        }
        
        internal static string GraphicsUpdates {
            get {
                return ResourceManager.GetString("GraphicsUpdates", resourceCulture);
            }
        }
        
        internal static string GraphicsUpdatesDescription {
            get {
                return ResourceManager.GetString("GraphicsUpdatesDescription", resourceCulture);
            }
        }
        
        internal static string GroupAction {
            get {
                return ResourceManager.GetString("GroupAction", resourceCulture);
            }
        }
        
        internal static string GroupActionDescription {
            get {
                return ResourceManager.GetString("GroupActionDescription", resourceCulture);
            }
        }
        
        internal static string GroupActionType {
            get {
                return ResourceManager.GetString("GroupActionType", resourceCulture);
            }
        }
        
        internal static string GroupActionTypeDescription {
            get {
                return ResourceManager.GetString("GroupActionTypeDescription", resourceCulture);
            }
        }
        
        internal static string GroupData {
            get {
                return ResourceManager.GetString("GroupData", resourceCulture);
            }
        }
        
        internal static string GroupId {
            get {
                return ResourceManager.GetString("GroupId", resourceCulture);
            }
        }
        
        internal static string GroupIdDescription {
            get {
                return ResourceManager.GetString("GroupIdDescription", resourceCulture);
            }
        }
        
        internal static string GroupIDEnteredIsNotValid {
            get {
                return ResourceManager.GetString("GroupIDEnteredIsNotValid", resourceCulture);
            }
        }
        
        internal static string GroupIdOutOfRangeEditWarning {
            get {
                return ResourceManager.GetString("GroupIdOutOfRangeEditWarning", resourceCulture);
            }
        }
        
        internal static string GroupIdOutOfRangeLogWarning {
            get {
                return ResourceManager.GetString("GroupIdOutOfRangeLogWarning", resourceCulture);
            }
        }
        
        internal static string GroupIdOutOfRangeProcessingBlocked {
            get {
                return ResourceManager.GetString("GroupIdOutOfRangeProcessingBlocked", resourceCulture);
            }
        }
        
        internal static string GroupIdOutOfRangePrompt {
            get {
                return ResourceManager.GetString("GroupIdOutOfRangePrompt", resourceCulture);
            }
        }
        
        internal static string GroupIdRangeExhausted {
            get {
                return ResourceManager.GetString("GroupIdRangeExhausted", resourceCulture);
            }
        }
        
        internal static string GroupIDUniqueError {
            get {
                return ResourceManager.GetString("GroupIDUniqueError", resourceCulture);
            }
        }
        
        internal static string GroupNameUniqueError {
            get {
                return ResourceManager.GetString("GroupNameUniqueError", resourceCulture);
            }
        }
        
        internal static string GroupNotFound {
            get {
                return ResourceManager.GetString("GroupNotFound", resourceCulture);
            }
        }
        
        internal static string GroupPose {
            get {
                return ResourceManager.GetString("GroupPose", resourceCulture);
            }
        }
        
        internal static string GroupPoseDescription {
            get {
                return ResourceManager.GetString("GroupPoseDescription", resourceCulture);
            }
        }
        
        internal static string Groups {
            get {
                return ResourceManager.GetString("Groups", resourceCulture);
            }
        }
        
        internal static string GroupsAddedToMatchSimulatedTrajectory {
            get {
                return ResourceManager.GetString("GroupsAddedToMatchSimulatedTrajectory", resourceCulture);
            }
        }
        
        internal static string GroupScale {
            get {
                return ResourceManager.GetString("GroupScale", resourceCulture);
            }
        }
        
        internal static string GroupVisible {
            get {
                return ResourceManager.GetString("GroupVisible", resourceCulture);
            }
        }
        
        internal static string GroupVisibleDescription {
            get {
                return ResourceManager.GetString("GroupVisibleDescription", resourceCulture);
            }
        }
        
        internal static string GroupWorldViewPose {
            get {
                return ResourceManager.GetString("GroupWorldViewPose", resourceCulture);
            }
        }
        
        internal static string GroupWorldViewPoseDescription {
            get {
                return ResourceManager.GetString("GroupWorldViewPoseDescription", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_104x104 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_104x104", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_10x10 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_10x10", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_120x120 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_120x120", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_12x12 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_12x12", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_132x132 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_132x132", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_144x144 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_144x144", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_14x14 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_14x14", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_16x16 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_16x16", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_18x18 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_18x18", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_18x8 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_18x8", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_20x20 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_20x20", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_22x22 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_22x22", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_24x24 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_24x24", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_26x12 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_26x12", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_26x26 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_26x26", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_32x32 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_32x32", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_32x8 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_32x8", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_36x12 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_36x12", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_36x16 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_36x16", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_36x36 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_36x36", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_40x40 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_40x40", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_44x44 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_44x44", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_48x16 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_48x16", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_48x48 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_48x48", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_52x52 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_52x52", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_64x64 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_64x64", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_72x72 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_72x72", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_80x80 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_80x80", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_88x88 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_88x88", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_96x96 {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_96x96", resourceCulture);
            }
        }
        
        internal static string GS1BarcodeFormatsDataMatrixFormat_NotSet {
            get {
                return ResourceManager.GetString("GS1BarcodeFormatsDataMatrixFormat_NotSet", resourceCulture);
            }
        }
        
        internal static string GuideLaserShutdown {
            get {
                return ResourceManager.GetString("GuideLaserShutdown", resourceCulture);
            }
        }
        
        internal static string GuideLaserStarted {
            get {
                return ResourceManager.GetString("GuideLaserStarted", resourceCulture);
            }
        }
        
        internal static string GuideOff {
            get {
                return ResourceManager.GetString("GuideOff", resourceCulture);
            }
        }
        
        internal static string GuideOn {
            get {
                return ResourceManager.GetString("GuideOn", resourceCulture);
            }
        }
        
        internal static string HardwareSensor {
            get {
                return ResourceManager.GetString("HardwareSensor", resourceCulture);
            }
        }
        
        internal static string HardwareSensorDescription {
            get {
                return ResourceManager.GetString("HardwareSensorDescription", resourceCulture);
            }
        }
        
        internal static string HardwareSensors_LDD {
            get {
                return ResourceManager.GetString("HardwareSensors_LDD", resourceCulture);
            }
        }
        
        internal static string HardwareSensors_Vision {
            get {
                return ResourceManager.GetString("HardwareSensors_Vision", resourceCulture);
            }
        }
        
        internal static string HardwareSensors_ZSensor {
            get {
                return ResourceManager.GetString("HardwareSensors_ZSensor", resourceCulture);
            }
        }
        
        internal static string HardwareTrigger {
            get {
                return ResourceManager.GetString("HardwareTrigger", resourceCulture);
            }
        }
        
        internal static string HardwareTriggerDescription {
            get {
                return ResourceManager.GetString("HardwareTriggerDescription", resourceCulture);
            }
        }
        
        internal static string HeartbeatPeriodOutOfRange {
            get {
                return ResourceManager.GetString("HeartbeatPeriodOutOfRange", resourceCulture);
            }
        }
        
        internal static string HeartbeatPortCOutputBit {
            get {
                return ResourceManager.GetString("HeartbeatPortCOutputBit", resourceCulture);
            }
        }
        
        internal static string HeartbeatPortCOutputSignal {
            get {
                return ResourceManager.GetString("HeartbeatPortCOutputSignal", resourceCulture);
            }
        }
        
        internal static string HeartbeatSignalMonitorConflict {
            get {
                return ResourceManager.GetString("HeartbeatSignalMonitorConflict", resourceCulture);
            }
        }
        
        internal static string Height {
            get {
                return ResourceManager.GetString("Height", resourceCulture);
            }
        }
        
        internal static string HeightTextDescription {
            get {
                return ResourceManager.GetString("HeightTextDescription", resourceCulture);
            }
        }
        
        internal static string HersheyFont {
            get {
                return ResourceManager.GetString("HersheyFont", resourceCulture);
            }
        }
        
        internal static string HersheyFontsize {
            get {
                return ResourceManager.GetString("HersheyFontsize", resourceCulture);
            }
        }
        
        internal static string HersheyFontsizeDescription {
            get {
                return ResourceManager.GetString("HersheyFontsizeDescription", resourceCulture);
            }
        }
        
        internal static string HideKeyHole {
            get {
                return ResourceManager.GetString("HideKeyHole", resourceCulture);
            }
        }
        
        internal static string HideKeyHoleDescription {
            get {
                return ResourceManager.GetString("HideKeyHoleDescription", resourceCulture);
            }
        }
    }
}
