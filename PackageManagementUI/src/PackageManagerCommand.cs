/*
 * Registers the Tools menu command that opens the package manager. As the batch command "tools
 * packagemanager" it accepts no arguments, shows the dialog modally over the main frame, and
 * disposes it when closed.
 */
using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.PackageManagementUI
{
	/// <summary>Tools > Package Manager...: opens the package manager.</summary>
	[TypeGuid("{4F7B2C9E-8A13-4D6F-B5E2-1C9A7D3E6F08}")]
	public class PackageManagerCommand : MenuCommand
	{
		public override Guid Category => TypeGuidAttribute.FromType(typeof(ToolsCommandCategory)).Guid;

		public override string[] BatchCommand => new[] { "tools", "packagemanager" };

		public override string Name => Properties.Resources.PackageManagerCommandName;

		public override string Description => Properties.Resources.PackageManagerCommandDescription;

		public override void ExecuteBatch(string[] arguments)
		{
			// Any argument at all is rejected before a dialog is created.
			if (arguments != null && arguments.Length > 0)
				throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 0);
			using (PackageManagerDialog dialog = new PackageManagerDialog())
				dialog.ShowDialog(SystemInstances.FrameForm);
		}
	}
}
