using System;
using DaltaNix.Helpers;

namespace DaltaNix.Welding.Actions
{
	/// <summary>
	/// Go to group by indexed group number
	/// </summary>
	[Serializable]
	[DisplayNameLocalized(typeof(Resources), "GoToGroupAtAction")]
	public class GoToGroupAtAction : GoToGroupActionBase
	{
		[DescriptionLocalized(typeof(Resources), "GoToGroupAtDescription")]
		[DisplayNameLocalized(typeof(Resources), "GoToGroupAt")]
		public RegisterVariables GoTo { get; set; }

		public GoToGroupAtAction() { }
		public override bool Execute()
		{
			// Base runs first, then NextGroupId is overwritten here.
			base.Execute();

			// The register's stored text must parse as an integer, or int.Parse throws; the enum
			// value of GoTo serves directly as the index into MainForm.Variables.
			NextGroupId = int.Parse(MainForm.Variables[(int)GoTo].Value);
			return true;
		}
		public override void AbortOperation()
		{
			base.AbortOperation();
		}
	}
}
