/*
 * Appends one register's text to another during a weld sequence. Execute reads the string values
 * of two entries in MainForm.Variables, chosen by the integer indexes SourceRegisterRegVar and
 * DestinationRegisterRegVar. It adds the source text to the end of the destination text and stores
 * the result back in the destination entry.
 */
using DaltaNix.Helpers;
using DaltaNix.Helpers.UITypeEditors;
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace DaltaNix.Welding.Actions
{
	[Serializable()]
	[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "ConcatenateRegisterAction", false)]
	public class ConcatenateRegisterAction : WeldAction
	{
		#region Properties
		[TypeConverter(typeof(VariablesConverter))]
		[Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "SourceRegisterDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "SourceRegister", false)]
		public int SourceRegisterRegVar { get; set; }

		/// <summary>
		/// This is hidden from the property grid, and Execute never reads it; the register is
		/// chosen only by SourceRegisterRegVar.
		/// </summary>
		[Browsable(false)]
		public RegisterVariables SourceRegister { get; set; }

		[TypeConverter(typeof(VariablesConverter))]
		[Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "DestinationRegisterDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "DestinationRegister", false)]
		public int DestinationRegisterRegVar { get; set; }

		[Browsable(false)]
		public RegisterVariables DestinationRegister { get; set; }
		#endregion

		#region Constructors
		public ConcatenateRegisterAction() : base()
		{
			SourceRegisterRegVar = 0;
			DestinationRegister = RegisterVariables.Variable_1;
		}
		#endregion

		#region WeldAction members
		public override bool Execute()
		{
			base.Execute();
			// The values are joined as strings, not added as numbers. For example, destination
			// "12" and source "34" leave "1234" in the destination. If both indexes point to the
			// same register, its text is doubled.
			MainForm.Variables[DestinationRegisterRegVar].Value =
				MainForm.Variables[DestinationRegisterRegVar].Value + MainForm.Variables[SourceRegisterRegVar].Value;
			return true;
		}

		public override void AbortOperation()
		{
			base.AbortOperation();
		}
		#endregion
	}
}
