using System;
using DaltaNix.Helpers;

namespace DaltaNix.Welding.Actions
{
	/// <summary>
	/// Action that names a directory to watch (Path). No WeldActionType creates it; it runs as the
	/// base action.
	/// </summary>
	[Serializable()]
	[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "DirectoryWatcherAction", false)]
	public class DirectoryWatcherAction : WeldAction
	{
		[DisplayNameLocalized(typeof(DaltaNix.Properties.Resources), "DirectoryWatcherActionPath", false)]
		[DescriptionLocalized(typeof(DaltaNix.Properties.Resources), "DirectoryWatcherActionPathDescription")]
		public string Path { get; set; }
	}
}
