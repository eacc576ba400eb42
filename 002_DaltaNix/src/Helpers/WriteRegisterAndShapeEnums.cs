/*
 * Declares enums for the register-writing method, the weld shape display mode and the fill type.
 * Members of the first and last carry DescriptionLocalized attributes that name a key in
 * Properties.Resources.
 */
namespace DaltaNix.Helpers
{
	public enum WriteRegisterMethodTypes
	{
		[DescriptionLocalized(typeof(Properties.Resources), "WriteRegisterMethodTypes_EtherNet")]
		EtherNet,
		[DescriptionLocalized(typeof(Properties.Resources), "WriteRegisterMethodTypes_File")]

		File,
		[DescriptionLocalized(typeof(Properties.Resources), "WriteRegisterMethodTypes_SiemensPLC")]

		SiemensPLC,
		[DescriptionLocalized(typeof(Properties.Resources), "WriteRegisterMethodTypes_ToTCPServer")]

		ToTCPServer
	}

	public enum WeldShapeDisplayMode
	{
		None,
		ShowAll,
		SelectedOnly,
		ShowOutput
	}

	/// <summary>
	/// In these resource keys the member name comes before the enum name.
	/// </summary>
	public enum eFillType
	{
		[DescriptionLocalized(typeof(Properties.Resources), "LinesUniDirectional_eFillType")]
		LinesUniDirectional,
		[DescriptionLocalized(typeof(Properties.Resources), "LinesBiDirectional_eFillType")]

		LinesBiDirectional,
	}
}
