/*
 * Puts the version selection dialog behind a tools command. The properties describe the menu entry
 * and the batch name "project versions". ExecuteBatch shows the dialog when the engine has a
 * frame. Without a frame it moves every item to its newest version, reports the changes and saves
 * them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VersionCompatibilityManager
{
	/// <summary>
	/// "Tools > Version selection": opens the version selection dialog on the primary project. As a
	/// batch command ("project versions") it sets every page to the newest versions, saves them and
	/// reports each change.
	/// </summary>
	[TypeGuid("{6B0F3E29-1C47-4A85-9D2E-7A5C4F18B093}")]
	public class VersionSelectionCommand : IStandardCommand
	{
		public Guid Category => TypeGuidAttribute.FromType(typeof(ToolsCommandCategory)).Guid;

		public string[] BatchCommand => new[] { "project", "versions" };

		public string Name => "Version selection...";

		public string Description => "Chooses newer versions of what the project uses (libraries).";

		public string ToolTipText => Description;

		public Icon SmallIcon => null;

		public Icon LargeIcon => null;

		/// <summary>
		/// ExecuteBatch repeats this check and throws InvalidOperationException when no primary
		/// project is open.
		/// </summary>
		public bool Enabled => SystemInstances.Engine.Projects.PrimaryProject != null;

		public bool IsVisible(bool bContextMenu) => !bContextMenu;

		public string[] CreateBatchArguments() => new string[0];

		public void AddedToUI()
		{
		}

		public void RemovedFromUI()
		{
		}

		public void ExecuteBatch(string[] arguments)
		{
			// The command takes no arguments, which matches the empty array that
			// CreateBatchArguments returns.
			if (arguments.Length != 0)
				throw new BatchTooManyArgumentsException(BatchCommand, arguments.Length, 0);
			if (SystemInstances.Engine.Projects.PrimaryProject == null)
				throw new InvalidOperationException("No project is open.");
			using (VersionSelectionDialog dialog = new VersionSelectionDialog())
			{
				if (SystemInstances.Engine.Frame != null)
				{
					// With a frame, the dialog runs modally and the method returns without calling
					// SetAllItemsToNewestVersion or Save itself.
					dialog.ShowDialog();
					return;
				}
				// Each change is reported as its own message, its key, " -> " and its value. Save
				// runs only after every change has been reported, and the using block disposes the
				// dialog afterwards.
				foreach (var change in dialog.SetAllItemsToNewestVersion())
				{
					SystemInstances.MessageService.Information(change.Key + " -> " + change.Value);
				}
				dialog.Save();
			}
		}
	}
}
