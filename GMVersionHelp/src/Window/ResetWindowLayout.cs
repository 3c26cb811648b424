/*
 * Customizes the standard reset-window-layout command so that it asks the user to confirm before
 * the main frame's layout is reset. Every other member passes straight through to the original
 * command given as a parameter, so the name, icons, batch command, enablement and visibility stay
 * unchanged.
 */
using System;
using System.Drawing;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;
using Lorvolin.GMProgrammer.GMCommon;
using Lorvolin.GMProgrammer.GMCommon.Properties;

namespace Lorvolin.GMProgrammer.GMVersionHelp.Window
{
	[TypeGuid("{84F4245D-2B5F-412D-BF02-82E24F9E3D53}")]
	public class ResetWindowLayout : ICustomizedStandardCommand
	{
		#region ICustomizedStandardCommand メンバ
		public Guid OriginalCommandGuid
		{
			get { return GMProgrammerGuidDefine.GUIDRESETWINDOWLAYOUT; }
		}
		#endregion

		#region ICustomizedCommand メンバ

		public void AddedToUI(ICommand originalCommand)
		{
			originalCommand.AddedToUI();
		}

		public string[] CreateBatchArguments(Boolean bInvokedByContextMenu, IStandardCommand originalCommand)
		{
			return originalCommand.CreateBatchArguments();
		}

		/// <summary>
		/// The batch arguments and the original command are not used here. The reset goes through
		/// the engine's frame rather than through the original command.
		/// </summary>
		public void ExecuteBatch(String[] arguments, ICommand originalCommand)
		{
			// ユーザーに確認する
			PromptResult result = SystemInstances.MessageService.Prompt(
				Resources.VersionHelpResetWindowLayout,
				PromptChoice.YesNo,
				PromptResult.Yes,
				"ResetWindowLayoutPrompt");
			// Any answer other than Yes returns at once and leaves the layout untouched. On Yes
			// the frame is cast to IFrame7, which throws InvalidCastException if the frame does
			// not implement that interface.
			if (result != PromptResult.Yes) { return; }

			((IFrame7)SystemInstances.Engine.Frame).ResetWindowLayout();
		}

		public String[] GetBatchCommand(ICommand originalCommand)
		{
			return originalCommand.BatchCommand;
		}

		public Guid GetCategory(ICommand originalCommand)
		{
			return originalCommand.Category;
		}

		public String GetDescription(ICommand originalCommand)
		{
			return originalCommand.Description;
		}

		public Boolean GetEnabled(ICommand originalCommand)
		{
			return originalCommand.Enabled;
		}

		public Icon GetLargeIcon(ICommand originalCommand)
		{
			return originalCommand.LargeIcon;
		}

		public String GetName(ICommand originalCommand)
		{
			return originalCommand.Name;
		}

		public Icon GetSmallIcon(ICommand originalCommand)
		{
			return originalCommand.SmallIcon;
		}

		public String GetToolTipText(ICommand originalCommand)
		{
			return originalCommand.ToolTipText;
		}

		public Boolean IsVisible(Boolean bContextMenu, ICommand originalCommand)
		{
			return originalCommand.IsVisible(bContextMenu);
		}

		public void RemovedFromUI(ICommand originalCommand)
		{
			originalCommand.RemovedFromUI();
		}
		#endregion
	}
}
