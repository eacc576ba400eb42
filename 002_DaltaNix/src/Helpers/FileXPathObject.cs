/*
 * Defines the option lists for register loading sources, math operators, scan-pack actions, vision
 * return codes and vision detection types. Each member carries a DescriptionLocalized attribute
 * that pairs it with a key in Properties.Resources. The member names stay fixed in code, and the
 * display text is kept under those keys. Except for VISION_RC, the numbers come from declaration
 * order, so the position of a member is part of its value.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DaltaNix.Helpers
{
    /// <summary>
    /// Lists the sources a register can be loaded from. Only PortA is set explicitly (0), and every
    /// later member is the previous value plus one, so SerialPort is 1, Vision is 17 and FromLDD is
    /// 21, for 22 members. Inserting or reordering a member shifts the numbers of all members after
    /// it, which breaks any code that stores or compares these values as integers.
    /// </summary>
    public enum LoadRegisterFromTypes
    {
        /// <summary>
        /// Every member here uses the key "LoadRegisterFromTypes_" followed by the member name, so
        /// a new member needs a matching entry in Properties.Resources.
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_PortA")]
        PortA = 0,
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_SerialPort")]
        SerialPort,
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_User")]
        User,
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_Ethernet")]
        Ethernet,
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_Constant")]
        Constant,
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_Concatenate")]
        Concatenate,
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_RegEx")]
        RegEx,
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_Math")]
        Math,
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_Increment")]
        Increment,
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_Date")]
        Date,
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_Time")]
        Time,
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_CustomDateTime")]
        CustomDateTime,
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_Timer")]
        Timer,
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_FromXML")]
        FromXML,
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_TCPClient")]
        TCPClient,
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_SiemensPLC")]
        SiemensPLC,
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_FindFocus")]
        FindFocus,
        /// <summary>
        /// Vision has both a description key and Browsable(false), which code that filters on
        /// BrowsableAttribute can use to hide it. It still holds the value 17, so it cannot be
        /// removed without renumbering Script, LaserStatus, Offset and FromLDD.
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_Vision"), System.ComponentModel.Browsable(false)]
        Vision,
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_Script")]
        Script,
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_LaserStatus")]
        LaserStatus,
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_Offset")]
        Offset,
        /// <summary>
        /// FromLDD is last, so a new source appended after it takes 22 and leaves every existing
        /// value unchanged.
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypes_FromLDD")]
        FromLDD
    };

    /// <summary>
    /// Lists the math operations a register can apply, numbered from Addition at 0 to Sqrt at 9 in
    /// declaration order. The names mix binary forms (Addition, Division, atan2) with one-argument
    /// forms (Sine, Sqrt), but the enum itself says nothing about how many operands each one takes.
    /// </summary>
    public enum MathOperator
    {
        [DescriptionLocalized(typeof(Properties.Resources), "MathOperator_Addition")]
        Addition = 0,
        [DescriptionLocalized(typeof(Properties.Resources), "MathOperator_Subtraction")]
        Subtraction,
        [DescriptionLocalized(typeof(Properties.Resources), "MathOperator_Multiplication")]
        Multiplication,
        [DescriptionLocalized(typeof(Properties.Resources), "MathOperator_Average")]
        Average,
        [DescriptionLocalized(typeof(Properties.Resources), "MathOperator_Division")]
        Division,
        [DescriptionLocalized(typeof(Properties.Resources), "MathOperator_Sine")]
        Sine,
        [DescriptionLocalized(typeof(Properties.Resources), "MathOperator_Cosine")]
        Cosine,
        [DescriptionLocalized(typeof(Properties.Resources), "MathOperator_Tangent")]
        Tangent,
        /// <summary>
        /// atan2 is lower-case, unlike the other members. Its resource key "MathOperator_atan2"
        /// uses the same casing, so renaming the member would also mean renaming the key.
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), "MathOperator_atan2")]
        atan2,
        [DescriptionLocalized(typeof(Properties.Resources), "MathOperator_Sqrt")]
        Sqrt
    }

    /// <summary>
    /// Lists the actions a scan pack can perform. They are numbered from SetPortC at 0 through
    /// ParkAt at 12, and then the three ZSense actions take 13, 14 and 15.
    /// </summary>
    public enum ScanPackActionMethods
    {
        [DescriptionLocalized(typeof(Properties.Resources), "ScanPackActionMethods_SetPortC")]
        SetPortC = 0,
        [DescriptionLocalized(typeof(Properties.Resources), "ScanPackActionMethods_ClearPortC")]
        ClearPortC,
        [DescriptionLocalized(typeof(Properties.Resources), "ScanPackActionMethods_SetWaitOnEvent")]
        SetWaitOnEvent,
        [DescriptionLocalized(typeof(Properties.Resources), "ScanPackActionMethods_SetWaitInvert")]
        SetWaitInvert,
        [DescriptionLocalized(typeof(Properties.Resources), "ScanPackActionMethods_SetWaitEdge")]
        SetWaitEdge,
        [DescriptionLocalized(typeof(Properties.Resources), "ScanPackActionMethods_SetPortF")]
        SetPortF,
        [DescriptionLocalized(typeof(Properties.Resources), "ScanPackActionMethods_ClearPortF")]
        ClearPortF,
        [DescriptionLocalized(typeof(Properties.Resources), "ScanPackActionMethods_ClearStage")]
        ClearStage,
        [DescriptionLocalized(typeof(Properties.Resources), "ScanPackActionMethods_LaserShutdown")]
        LaserShutdown,
        [DescriptionLocalized(typeof(Properties.Resources), "ScanPackActionMethods_SetProbeTrigger")]
        SetProbeTrigger,
        [DescriptionLocalized(typeof(Properties.Resources), "ScanPackActionMethods_LaserOn")]
        LaserOn,
        [DescriptionLocalized(typeof(Properties.Resources), "ScanPackActionMethods_LaserOff")]
        LaserOff,
        [DescriptionLocalized(typeof(Properties.Resources), "ScanPackActionMethods_ParkAt")]
        ParkAt,
        /// <summary>
        /// MeasureZSenseHeight, ApplyZSenseHeight and ClearZSenseHeight are the only members marked
        /// with RequiresZSense. Code that reads that attribute through reflection can tell them
        /// apart from the other actions, and a new ZSense action needs the same attribute to be
        /// grouped with them.
        /// </summary>
        [RequiresZSense]
        [DescriptionLocalized(typeof(Properties.Resources), "ScanPackActionMethods_MeasureZSenseHeight")]
        MeasureZSenseHeight,
        [RequiresZSense]
        [DescriptionLocalized(typeof(Properties.Resources), "ScanPackActionMethods_ApplyZSenseHeight")]
        ApplyZSenseHeight,
        [RequiresZSense]
        [DescriptionLocalized(typeof(Properties.Resources), "ScanPackActionMethods_ClearZSenseHeight")]
        ClearZSenseHeight
    }

    /// <summary>
    /// Vision result codes with explicit numbers, so reordering the members does not change their
    /// values. The ": int" only repeats the default underlying type. VISION_OK is 0 and every other
    /// member is a nonzero code. No member uses 16, 17 or 18, so casting one of those integers
    /// gives a value for which Enum.IsDefined returns false and whose ToString is just the number.
    /// It then has no name from which to build a resource key.
    /// </summary>
    public enum VISION_RC : int
    {
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_OK")]
        VISION_OK = 0,
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_HOLE_TOO_BIG")]
        VISION_HOLE_TOO_BIG = 1,
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_HOLE_TOO_SMALL")]
        VISION_HOLE_TOO_SMALL = 2,
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_INVALID_AOI")]
        VISION_INVALID_AOI = 3,
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_HOLE_NOT_FOUND")]
        VISION_HOLE_NOT_FOUND = 4,
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_TOO_MANY_HOLES_FOUND")]
        VISION_TOO_MANY_HOLES_FOUND = 5,
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_HOLE_CENTER_OUT_OFF_FOV")]
        VISION_HOLE_CENTER_OUT_OFF_FOV = 6,
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_HOLE_CENTER_OUT_OFF_AOI")]
        VISION_HOLE_CENTER_OUT_OFF_AOI = 7,
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_LSE_TOO_HIGH")]
        VISION_LSE_TOO_HIGH = 8,
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_INVALID_RADIUS")]
        VISION_INVALID_RADIUS = 9,
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_CANT_ALLOCATE_MEMORY")]
        VISION_CANT_ALLOCATE_MEMORY = 10,
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_CORRELATION_PEAK_NOT_FOUND")]
        VISION_CORRELATION_PEAK_NOT_FOUND = 11,
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_MATH_DLL_NOT_FOUND")]
        VISION_MATH_DLL_NOT_FOUND = 12,
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_INVALID_ANGLE")]
        VISION_INVALID_ANGLE = 13,
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_MORE_THAN_ONE_HOLE_IN_AOI")]
        VISION_MORE_THAN_ONE_HOLE_IN_AOI = 14,
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_TOO_MANY_PEAKS_FOUND")]
        VISION_TOO_MANY_PEAKS_FOUND = 15,
        /// <summary>
        /// The numbering jumps here from 15 to 19. Each value from VISION_NO_IMAGE onward must keep
        /// its exact number, not the next one in order.
        /// </summary>
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_NO_IMAGE")]
        VISION_NO_IMAGE = 19,
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_TOO_FEW_FITTING_POINTS")]
        VISION_TOO_FEW_FITTING_POINTS = 20,
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_TOO_MANY_FITTING_POINTS")]
        VISION_TOO_MANY_FITTING_POINTS = 21,
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_ANGLE_EXCEEDED")]
        VISION_ANGLE_EXCEEDED = 22,
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_X_OFFSET_EXCEEDED")]
        VISION_X_OFFSET_EXCEEDED = 23,
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_Y_OFFSET_EXCEEDED")]
        VISION_Y_OFFSET_EXCEEDED = 24,
        [DescriptionLocalized(typeof(Properties.Resources), "VISION_THRESHOLD_EXCEEDED")]
        VISION_THRESHOLD_EXCEEDED = 25
    }

    /// <summary>
    /// Lists the feature kinds a vision search can look for, numbered in declaration order from
    /// Edge at 0 to Ring at 4.
    /// </summary>
    public enum VisionDetectionType
    {
        [DescriptionLocalized(typeof(Properties.Resources), "VisionDetectionType_Edge")]
        Edge = 0,
        [DescriptionLocalized(typeof(Properties.Resources), "VisionDetectionType_Seam")]
        Seam,
        [DescriptionLocalized(typeof(Properties.Resources), "VisionDetectionType_Hole")]
        Hole,
        [DescriptionLocalized(typeof(Properties.Resources), "VisionDetectionType_Box")]
        Box,
        [DescriptionLocalized(typeof(Properties.Resources), "VisionDetectionType_Ring")]
        Ring
    }
}
