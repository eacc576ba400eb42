/*
 * Chooses the next group of a weld sequence by writing a target into NextGroupId. GoToGroupAction
 * holds a GoToGroupMethod strategy, which is replaced whenever GoToGroupMethodType is set, and its
 * Execute delegates to that strategy. The strategies take the target from a constant, from a
 * register parsed as an integer, from a float comparison of a register against a constant, or from
 * the fieldbus GID. When register text cannot be parsed, the strategy raises the
 * InvalidDataInDaltaNixRegister fieldbus status and logs an error, but the action still returns
 * true.
 */
using DaltaNix.Helpers;
using DaltaNix.Helpers.UITypeEditors;
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace DaltaNix.Welding.Actions
{
	[Serializable()]
	[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "GoToGroupAction", false)]
	public class GoToGroupAction : GoToGroupActionBase
	{
		/// <summary>
		/// The default Register matches the GoToGroupRegister built in the constructor, so the
		/// stored type and the strategy agree before the setter ever runs.
		/// </summary>
		private GoToGroupMethodTypes goToGroupMethodType = GoToGroupMethodTypes.Register;

		#region Properties
		[TypeConverter(typeof(EnumDataConverter))]
		public GoToGroupMethodTypes GoToGroupMethodType
		{
			get
			{
				return goToGroupMethodType;
			}
			// Every set builds a fresh strategy, even when the type is unchanged, so the old
			// strategy's settings (targets, operands) are lost. An unknown value updates the
			// stored type but keeps the current strategy.
			set
			{
				goToGroupMethodType = value;

				switch (goToGroupMethodType)
				{
					case GoToGroupMethodTypes.Constant:
						GoToGroupMethod = new GoToGroupConstant(this);
						break;
					case GoToGroupMethodTypes.Register:
						GoToGroupMethod = new GoToGroupRegister(this);
						break;
					case GoToGroupMethodTypes.Conditional:
						GoToGroupMethod = new GoToGroupConditional(this);
						break;
					case GoToGroupMethodTypes.Fieldbus:
						GoToGroupMethod = new GoToGroupFieldbus(this);
						break;
					default:
						break;
				}
			}
		}

		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "GoToGroupMethodDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "GoToGroupMethod", false)]
		[TypeConverter(typeof(GoToGroupMethodDataConverter))]
		public GoToGroupMethod GoToGroupMethod { get; set; }
		#endregion

		#region Constructors
		public GoToGroupAction() : base()
		{
			GoToGroupMethod = new GoToGroupRegister(this);
		}
		#endregion

		#region WeldAction members
		public override bool Execute()
		{
			base.Execute();

			// In LDD recording dry run, the register and conditional strategies are skipped, so
			// this call does not change NextGroupId. Constant and fieldbus targets still run.
			if (Globals.SequenceData.LDDRecordingDryRunEnabled)
			{
				if (this.GoToGroupMethod is GoToGroupRegister ||
					this.GoToGroupMethod is GoToGroupConditional)
				{
					return true;
				}
			}

			GoToGroupMethod.Execute();
			return true;
		}

		public override void AbortOperation()
		{
			// NextGroupId is reset to -1 before the fieldbus read is aborted and the base abort
			// runs.
			NextGroupId = -1;
			ExternalControl.Fieldbus.FieldbusControl.FieldbusProcessController.Instance.AbortRead();
			base.AbortOperation();
		}
		#endregion
	}

	#region GoToGroupMethod
	[Serializable]
	public class GoToGroupMethod
	{
		[Browsable(false)]
		public GoToGroupAction Parent { get; set; }

		/// <summary>
		/// The parent is the action whose NextGroupId every strategy writes.
		/// </summary>
		public GoToGroupMethod(GoToGroupAction p)
		{
			Parent = p;
		}

		public virtual Boolean Execute() { return true; }
	}
	#endregion

	#region Constant Methed

	[Serializable]
	public class GoToGroupConstant : GoToGroupMethod
	{
		#region Properties
		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "GoToGroupDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "GoToGroup", false)]
		public int GoTo { get; set; }
		#endregion

		#region Constructors
		public GoToGroupConstant(GoToGroupAction p) : base(p)
		{
			GoTo = 1;
		}
		#endregion

		public override Boolean Execute()
		{
			// Only the dry-run case with the constant 98766 is redirected. For example, GoTo 98766
			// gives NextGroupId -1 when dry run is on and 98766 when it is off.
			if (Globals.SequenceData.LDDRecordingDryRunEnabled && GoTo == 98766)
			{
                Parent.NextGroupId = -1;
			}
			else
			{
				Parent.NextGroupId = GoTo;
			}
			return true;
		}
	}
	#endregion

	#region Register Method
	[Serializable]
	public class GoToGroupRegister : GoToGroupMethod
	{
		#region Properties
		[TypeConverter(typeof(VariablesConverter))]
		[Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "GoToGroupAtDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "GoToGroupAt", false)]
		public int GoToRegVar { get; set; }

		[Browsable(false)]
		public RegisterVariables GoTo { get; set; }
		#endregion

		#region Constructors
		public GoToGroupRegister(GoToGroupAction p) : base(p)
		{
			GoToRegVar = 0;
			GoTo = RegisterVariables.Variable_1;
		}
		#endregion

		public override Boolean Execute()
		{
			base.Execute();

			// The out argument writes straight into the parent's NextGroupId. Register "12" gives
			// 12. Register "abc" or "" gives 0 and sets validValue to false.
			bool validValue = Int32.TryParse(MainForm.Variables[GoToRegVar].Value, out Parent.NextGroupId);

			// The status is set when the parse fails and cleared when it succeeds, so each call
			// refreshes it.
			ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController.Instance.SetStatusState(ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusCodes.InvalidDataInDaltaNixRegister, !validValue);

			if (!validValue)
			{
				LoadRegisterAction.OnLogEvent(null, new ThreeDScanning.LogEventArgs(String.Format(Properties.Resources.InvalidRegisterValue, GoToRegVar), ThreeDScanning.EventsMsgType.Error));
			}

			return true;
		}
	}
	#endregion

	#region Conditional Method
	[Serializable]
	public class GoToGroupConditional : GoToGroupMethod
	{
		#region Properties
		[TypeConverter(typeof(VariablesConverter))]
		[Editor(typeof(VariablesEditor), typeof(UITypeEditor))]
		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "GoToGroupConditionalOperand1Description")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "GoToGroupConditionalOperand1", false)]
		public int Operand1 { get; set; }

		[TypeConverter(typeof(EnumDataConverter))]
		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "GoToGroupConditionalConditionDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "GoToGroupConditionalCondition", false)]
		public GoToGroupConditions Condition { get; set; }

		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "GoToGroupConditionalOperand2Description")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "GoToGroupConditionalOperand2", false)]
		public float Operand2 { get; set; }

		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "GoToGroupConditionalPassGoToGroupDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "GoToGroupConditionalPassGoToGroup", false)]
		public int PassGoTo { get; set; }

		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "GoToGroupConditionalFailGoToGroupDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "GoToGroupConditionalFailGoToGroup", false)]
		public int FailGoTo { get; set; }
		#endregion

		#region Constructors
		public GoToGroupConditional(GoToGroupAction p) : base(p)
		{
			PassGoTo = 1;
			FailGoTo = 1;
		}
		#endregion

		/// <returns>If true then pass else fail</returns>
		public bool CheckCondition()
		{
			// A failed parse leaves Value at 0, so the comparison below still runs against 0.
			float Value = 0;
			Boolean result = true;

			// The register text is parsed as a float using the current culture.
			bool validValue = float.TryParse(MainForm.Variables[Operand1].Value, out Value);

			ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusController.Instance.SetStatusState(ExternalControl.Fieldbus.FieldbusStatus.FieldbusStatusCodes.InvalidDataInDaltaNixRegister, !validValue);

			if (!validValue)
			{
				LoadRegisterAction.OnLogEvent(null, new ThreeDScanning.LogEventArgs(String.Format(Properties.Resources.InvalidRegisterValue, Operand1), ThreeDScanning.EventsMsgType.Error));
			}

			// Equals is an exact float comparison: register "2.5" against Operand2 2.5 passes, but
			// "2.50001" fails. An unrecognised condition leaves result true, which counts as a
			// pass.
			switch (Condition)
			{
				case GoToGroupConditions.GreaterThan:
					result = Value > Operand2;
					break;
				case GoToGroupConditions.Equals:
					result = Value == Operand2;
					break;
				case GoToGroupConditions.LessThan:
					result = Value < Operand2;
					break;
				default:
					break;
			}

			return result;
		}

		public override Boolean Execute()
		{
			var res = CheckCondition();

			// Both targets default to 1, so until they are configured, pass and fail go to the
			// same group.
			Parent.NextGroupId = res ? PassGoTo : FailGoTo;

			return true;
		}
	}
	#endregion

	#region Fieldbus Method
	/// <summary>
	/// Takes the target group from the fieldbus GID.
	/// </summary>
	[Serializable]
	public class GoToGroupFieldbus : GoToGroupMethod
	{
		#region Properties
		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "GoToGroupDescription")]
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "GoToGroup", false)]
		public int GoTo { get; set; }
		#endregion

		#region Constructors
		public GoToGroupFieldbus(GoToGroupAction p) : base(p)
		{
			GoTo = 1;
		}
		#endregion

		public override Boolean Execute()
		{
			Int32 gidVal = ExternalControl.Fieldbus.FieldbusControl.FieldbusProcessController.Instance.GID();

			// A GID of -1 becomes the exit sentinel -999, so the sequence ends. Any other value,
			// including 0, is used as the group id unchanged.
			if (gidVal == -1)
			{
				gidVal = ExitAction.EXIT_GROUP_ID;
			}

			Parent.NextGroupId = gidVal;

			return true;
		}
	}
	#endregion Fieldbus Method
}
