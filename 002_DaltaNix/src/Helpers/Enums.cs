using DaltaNix.Properties;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// How the scanner processes a shape: vectors or points, for welding, cleaning or marking.
    /// </summary>
    public enum OperatingMode
    {
        Vectors,
        Points,
        VectorsClean,
        PointsClean,
        VectorsMark,
        PointsMark,
        Unknown
    }

    /// <summary>
    /// What a node of the job tree stands for; the value is the node's Tag.
    /// </summary>
    public enum NodeType
    {
        JobNode,
        GroupNodeStatic,
        GroupNodeOTF,
        WeldNode
    }

    public static class NodeTypeExtensions
    {
        /// <summary>
        /// Static and on-the-fly groups are groups; the job node and weld nodes are not.
        /// </summary>
        public static bool IsGroupNode(this NodeType nodeType)
        {
            return nodeType == NodeType.GroupNodeStatic || nodeType == NodeType.GroupNodeOTF;
        }
    }

    /// <summary>
    /// The job's kind, stored in the job file as its number. Default is the static job without
    /// a robot; NotSet is what job files written before the type existed hold.
    /// </summary>
    public enum JobType
    {
        NotSet = -1,
        [DescriptionLocalized(typeof(Resources), "JobType_Default")]
        Default = 0,
        [DescriptionLocalized(typeof(Resources), "JobType_OnTheFly")]
        OnTheFly = 1,
        [DescriptionLocalized(typeof(Resources), "JobType_PointAndShoot")]
        PointAndShoot = 2
    }

    /// <summary>
    /// The job's process, stored in the job file as its number; NotSet is what job files
    /// written before the operation existed hold.
    /// </summary>
    public enum OperationType
    {
        NotSet = -1,
        [DescriptionLocalized(typeof(Resources), "OperationType_Welding")]
        Welding = 0,
        [DescriptionLocalized(typeof(Resources), "OperationType_Cleaning")]
        Cleaning = 1,
        [DescriptionLocalized(typeof(Resources), "OperationType_Marking")]
        Marking = 2
    }

    /// <summary>
    /// The named registers of older jobs; newer properties hold an index into MainForm.Variables.
    /// </summary>
    public enum RegisterVariables
    {
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_1")] Variable_1,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_2")] Variable_2,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_3")] Variable_3,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_4")] Variable_4,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_5")] Variable_5,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_6")] Variable_6,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_7")] Variable_7,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_8")] Variable_8,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_9")] Variable_9,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_10")] Variable_10,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_11")] Variable_11,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_12")] Variable_12,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_13")] Variable_13,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_14")] Variable_14,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_15")] Variable_15,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_16")] Variable_16,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_17")] Variable_17,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_18")] Variable_18,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_19")] Variable_19,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_20")] Variable_20,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_21")] Variable_21,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_22")] Variable_22,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_23")] Variable_23,
        [DescriptionLocalized(typeof(Resources), "RegisterVariables_Variable_24")] Variable_24
    }

    /// <summary>
    /// The kinds of weld action; WeldActionFactory makes one from its name.
    /// </summary>
    [Factories.Factory(typeof(Factories.WeldActionFactory))]
    public enum WeldActionType
    {
        NoAction,
        DelayAction,
        UserAction,
        ParkAtAction,
        StageMotionAction,
        ScanPackAction,
        InstantDataAction,
        ResetTrackingAction,
        SetCoordinationFlagsAction,
        SetCoordinationModeAction,
        WaitAction,
        LDDAction,
        GoToGroupAction,
        LoadRegisterAction,
        WriteRegisterAction,
        ExitAction
    }

    /// <summary>
    /// The scanner's interface board.
    /// </summary>
    public enum InterfaceBoards
    {
        [DescriptionLocalized(typeof(Resources), "InterfaceBoards_None")]
        None,
        [DescriptionLocalized(typeof(Resources), "InterfaceBoards_24V")]
        _24V,
        [DescriptionLocalized(typeof(Resources), "InterfaceBoards_ExtendedIO")]
        ExtendedIO,
        [DescriptionLocalized(typeof(Resources), "InterfaceBoards_Motion")]
        Motion,
        [DescriptionLocalized(typeof(Resources), "InterfaceBoards_FieldBus")]
        Fieldbus
    }

    /// <summary>
    /// The names under which the job file stores each kind of shape (the shapes' Name).
    /// ZigZagShape is the name older job files hold for the zigzag.
    /// </summary>
    public static class ShapeType
    {
        public const string STL = "STL";
        public const string DXF = "DXF";
        public const string SVG = "SVG";
        public const string HText = "HText";
        public const string Point = "Point";
        public const string Multi = "Multi";
        public const string Image = "Image";
        public const string Text = "Text";
        public const string Line = "Line";
        public const string STEP = "STEP";
        public const string Circle = "Circle";
        public const string Points = "Points";
        public const string Spiral = "Spiral";
        public const string SShape = "SShape";
        public const string CShape = "CShape";
        public const string ZigZag = "ZigZag";
        public const string LinesAlignment = "LinesAlignment";
        public const string PointsAlignment = "PointsAlignment";
        public const string AlignmentObject = "AlignmentObject";
        public const string PointArray = "PointArray";
        public const string SineWave = "SineWave";
        public const string Rectangle = "Rectangle";
        public const string ZigZagShape = "ZigZagShape";
        public const string ActionControl = "ActionControl";
        public const string Barcode = "Barcode";
    }

    /// <summary>
    /// The scan head types by the code the scanner reports for them (Globals.HeadType).
    /// </summary>
    public enum HeadType : uint
    {
        ThreedDHighPowerExtendedLink = 28,
        ThreeDExtendedLinkPolygon = 60
    }
}
