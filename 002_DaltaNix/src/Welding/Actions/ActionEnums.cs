/*
 * Choices for welding action settings; most members carry a DescriptionLocalized attribute naming
 * a resource string, whose key is the enum name and the member name joined by an underscore.
 */
using DaltaNix.Helpers;

namespace DaltaNix.Welding.Actions
{
    /// <summary>
    /// Members number from 0 in declaration order (Constant is 0, Fieldbus is 3), so inserting or
    /// reordering members changes the integer behind any value already cast or stored.
    /// </summary>
    public enum GoToGroupMethodTypes
    {
        [DescriptionLocalized(typeof(Properties.Resources), "GoToGroupMethodTypes_Constant")]
        Constant,
        [DescriptionLocalized(typeof(Properties.Resources), "GoToGroupMethodTypes_Register")]
        Register,
        [DescriptionLocalized(typeof(Properties.Resources), "GoToGroupMethodTypes_Conditional")]
        Conditional,
        [DescriptionLocalized(typeof(Properties.Resources), "GoToGroupMethodTypes_Fieldbus")]
        Fieldbus
    }

    public enum GoToGroupConditions
    {
        [DescriptionLocalized(typeof(Properties.Resources), "GoToGroupConditions_GreaterThan")]
        GreaterThan,
        [DescriptionLocalized(typeof(Properties.Resources), "GoToGroupConditions_Equals")]
        Equals,
        [DescriptionLocalized(typeof(Properties.Resources), "GoToGroupConditions_LessThan")]
        LessThan
    }

    public enum LoadRegisterFromTypesTimerAction
    {
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypesTimerAction_Start")]
        Start,
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypesTimerAction_Stop")]
        Stop,
        [DescriptionLocalized(typeof(Properties.Resources), "LoadRegisterFromTypesTimerAction_Reset")]
        Reset
    }

    /// <summary>Where LoadRegisterFromOffsets takes its value from.</summary>
    public enum LoadRegisterOffsetSources
    {
        /// <summary>
        /// Unlike the enums around them, these members and those of LoadRegisterOffsetBitSize carry
        /// no localized description.
        /// </summary>
        X_Offset,
        Y_Offset,
        Rotation_Offset
    }

    /// <summary>Width of the integers that LoadRegisterFromOffsets splits a value into.</summary>
    public enum LoadRegisterOffsetBitSize
    {
        /// <summary>
        /// The numbers are not the widths: INT8 is 0, INT16 is 1 and INT32 is 2, so a bit count has
        /// to be chosen per member rather than taken from the cast value.
        /// </summary>
        INT8,
        INT16,
        INT32
    }

    public enum VariableOutputTypes
    {
        [DescriptionLocalized(typeof(Properties.Resources), "VariableOutputTypes_Register")]
        Register,
        [DescriptionLocalized(typeof(Properties.Resources), "VariableOutputTypes_Transform")]
        Transform
    }

    public enum ScriptDataTypes
    {
        [DescriptionLocalized(typeof(Properties.Resources), "ScriptDataTypes_Integer")]
        Integer,
        [DescriptionLocalized(typeof(Properties.Resources), "ScriptDataTypes_Float")]
        Float,
        [DescriptionLocalized(typeof(Properties.Resources), "ScriptDataTypes_String")]
        String
    }

    public enum DateTypes
    {
        [DescriptionLocalized(typeof(Properties.Resources), "DateTypes_Default")]
        Default,
        [DescriptionLocalized(typeof(Properties.Resources), "DateTypes_DayOfYear")]
        DayOfYear,
        /// <summary>
        /// Julian alone here has no description attribute; Formatted is still 3 because the
        /// numbering counts every member.
        /// </summary>
        Julian,
        [DescriptionLocalized(typeof(Properties.Resources), "DateTypes_Formatted")]
        Formatted
    }
}
