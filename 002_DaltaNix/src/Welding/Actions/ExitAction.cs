/*
 * Ends the group sequence. Execute marks the weld start time as indeterminate and sets NextGroupId
 * to the sentinel EXIT_GROUP_ID, which GoToGroupFieldbus also uses.
 */
using DaltaNix.Helpers;
using System;

namespace DaltaNix.Welding.Actions
{
	[Serializable()]
	[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "ExitAction", false)]
	public class ExitAction : GoToGroupActionBase
	{
		internal const int EXIT_GROUP_ID = -999;

		#region Constructors
		public ExitAction() : base()
		{
		}
		#endregion

		#region WeldAction members
		public override bool Execute()
		{
			base.Execute();
			Globals.SequenceData.WeldIndeterminateStartTime = true;
			NextGroupId = EXIT_GROUP_ID;
			return true;
		}

		public override void AbortOperation()
		{
			base.AbortOperation();
			// Besides the base abort, this also raises the abort flag on the inherited scanPack.
			scanPack.AbortOperation = true;
		}
		#endregion
	}
}
