/*
 * Runs the update search synchronously when the Tools command "tools packageupdates" executes,
 * which takes no arguments. It posts one information message per update found, or a plain message
 * when there are none. Unlike the timed search, errors from the search are not caught here.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.PackageManagement;

namespace PELTELOR.ElreVia.PackageManagementUI
{
	/// <summary>Tools > Search for Package Updates: asks the update server and tells each newer version of an installed package.</summary>
	[TypeGuid("{9D3E5A71-2C4B-4E8F-A6D0-7B1C3F5E2A94}")]
	public class PackageUpdatesCommand : MenuCommand
	{
		public override Guid Category => TypeGuidAttribute.FromType(typeof(ToolsCommandCategory)).Guid;

		public override string[] BatchCommand => new[] { "tools", "packageupdates" };

		public override string Name => Properties.Resources.PackageUpdatesCommandName;

		public override string Description => Properties.Resources.PackageUpdatesCommandDescription;

		public override void ExecuteBatch(string[] arguments)
		{
			if (arguments != null && arguments.Length > 0)
				throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 0);
			IDictionary<string, IUpdateInfo> updates = Common.PackageEngine.SearchForNewPackageUpdates();
			foreach (IUpdateInfo update in updates.Values)
			{
				// The installed context is looked up only for the package's name; when the context
				// or its name is missing, the braced id is shown instead.
				IPackageInstallationContext installed = Common.PackageEngine.GetInstalledPackage(update.Id, update.InstalledVersion);
				string stName = Common.GetLocalizedString(installed?.Package.Name) ?? update.Id.ToString("B");
				Report(string.Format(Properties.Resources.UpdateFound, stName, update.InstalledVersion, update.NewVersion, update.Url), Severity.Information);
			}
			if (updates.Count == 0)
				Report(Properties.Resources.NoUpdates, Severity.Text);
		}

		private static void Report(string stText, Severity severity)
		{
			SystemInstances.MessageStorage.AddMessage(BatchMessageCategory.Instance, new Message(stText, severity));
		}
	}
}
