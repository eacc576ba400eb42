using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DaltaNix.Welding.Actions
{
	/// <summary>
	/// Base of the actions that choose the group the sequence runs next. NextGroupId is -1 (no
	/// jump) until the action's run sets it; ActionWeldingObject hands it to the sequence.
	/// </summary>
	[Serializable]
	public class GoToGroupActionBase : WeldAction
	{
		[Browsable(false)]
		[XmlIgnore]
		[NonSerialized]
		public int NextGroupId = -1;

		public GoToGroupActionBase() : base()
		{
		}
	}
}
