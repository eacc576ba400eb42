using DaltaNix.Helpers;
using DaltaNix.Helpers.UITypeEditors;
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace DaltaNix.Shapes
{
    /// <summary>
    /// OffsetSelector class
    /// </summary>
    [Serializable]
	[DescriptionLocalized(typeof(Properties.Resources), "OffsetSelectorDescription")]
	[DisplayNameLocalized(typeof(Properties.Resources), "OffsetSelector")]
    [TypeConverter(typeof(OffsetRegisterDataConverter))]
    public class OffsetSelector
    {
		/// <summary>
		/// <para>Properties (Loc Spec)10.4.0.11.4</para>
		/// <para>It will be possible to define offset as follows:</para>
		/// <para> Object/Pose/Center/x</para>
		/// <para> Object/Pose/Center/y</para>
		/// <para> Object/Pose/Rotation/x</para>
		/// <para> Object/Pose/Rotation/y</para>
		/// <para>Stand-off Distance</para>
		/// </summary>
        [DisplayNameLocalized(typeof(Properties.Resources), "OffsetRegister_OffsetTo")]
        public OFFSET_TO OffsetTo { get; set; }

        /// <summary>
        /// VariableRegVar is the value edited in the property grid, while Variable is hidden from
        /// it. Nothing in this class keeps the two in step after construction.
        /// </summary>
        [TypeConverter(typeof(VariablesConverter))]
        [Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
        [DisplayNameLocalized(typeof(Properties.Resources), "OffsetRegister_Variable")]
        public int VariableRegVar { get; set; }

        [Browsable(false)]
        public RegisterVariables Variable { get; set; }
        /// <summary>
        /// OffsetSelector constructor
        /// </summary>
        public OffsetSelector()
        {
            // Both fields start at the first register variable: Variable_1 and 1.
            OffsetTo = OFFSET_TO.Object_Pose_Center_X;
            Variable = RegisterVariables.Variable_1;
            VariableRegVar = 1;
        }
    }
}
