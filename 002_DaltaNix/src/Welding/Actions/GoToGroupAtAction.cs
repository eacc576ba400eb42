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

			// The register's stored text must parse as an integer, or the invalid register value is
			// flagged and logged and the step fails; the enum value of GoTo serves directly as the
			// index into MainForm.Variables.
			bool validValue = int.TryParse(MainForm.Variables[(int)GoTo].Value, out NextGroupId);
			ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController.Instance.SetStatusState(ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusCodes.InvalidDataInDaltaNixRegister, !validValue);
			if (!validValue)
			{
				LoadRegisterAction.OnLogEvent(null, new ThreeDScanning.LogEventArgs(String.Format(Resources.InvalidRegisterValue, (int)GoTo), ThreeDScanning.EventsMsgType.Error));
			}
			return validValue;
		}
		public override void AbortOperation()
		{
			base.AbortOperation();
		}
	}
}
