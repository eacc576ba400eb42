/*
 * Writes fixed text into a register: Execute stores UpdateAtValue, exactly as entered, into the
 * MainForm.Variables entry at index UpdateAtRegVar. This replaces the entry's previous value.
 */
using DaltaNix.Helpers;
using DaltaNix.Helpers.UITypeEditors;
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace DaltaNix.Welding.Actions
{
	[Serializable()]
	[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "UpdateRegisterAction", false)]
	public class UpdateRegisterAction : WeldAction
	{
		#region Properties
		[TypeConverter(typeof(VariablesConverter))]
		[Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "UpdateAtDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "UpdateAt", false)]
		public int UpdateAtRegVar { get; set; }

		/// <summary>
		/// This is hidden from the property grid and not read by Execute; UpdateAtRegVar selects
		/// the register.
		/// </summary>
		[Browsable(false)]
		public RegisterVariables UpdateAt { get; set; }

		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "UpdateAtValueDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "UpdateAtValue", false)]
		public string UpdateAtValue { get; set; }
		#endregion

		#region Constructors
		public UpdateRegisterAction() : base()
		{
			// UpdateAtValue is not set here, so it stays null until configured. Running the action
			// before then stores null into register 0.
			UpdateAtRegVar = 0;
		}
		#endregion

		#region WeldAction members
		public override bool Execute()
		{
			base.Execute();
			MainForm.Variables[UpdateAtRegVar].Value = UpdateAtValue;
			return true;
		}

		public override void AbortOperation()
		{
			base.AbortOperation();
		}
		#endregion
	}
}
