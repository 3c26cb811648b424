/*
 * Customizes the standard About command so that it opens this program's own About dialog, uses the
 * program's icon and uses its own batch command. Category, name, description, tooltip, enablement,
 * visibility and the UI add/remove calls still come from the original command, which each member
 * receives as a parameter.
 */
using System;
using Lorvolin.GMProgrammer.GMCommon;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using System.Drawing;
using Lorvolin.GMProgrammer.GMCommon.Properties;

namespace Lorvolin.GMProgrammer.GMVersionHelp.Info
{
	[TypeGuid("{3E71B7F6-6335-4BA2-B04F-AFB67C38665D}")]
	public class AboutDialogOpenCommand : ICustomizedStandardCommand
	{
		#region ICustomizedStandardCommand メンバ
		public Guid OriginalCommandGuid
		{
			get { return GMProgrammerGuidDefine.GUIDABOUTCOMMAND; }
		}
		#endregion

		#region ICustomizedCommand メンバ
		public void AddedToUI(ICommand originalCommand)
		{
			originalCommand.AddedToUI();
		}

		public string[] CreateBatchArguments(Boolean bInvokedByContextMenu, IStandardCommand originalCommand)
		{
			// ダイアログ呼出しコマンドは常にパラメータなしのコマンド文字列で呼び出す
			return originalCommand.CreateBatchArguments();
		}

		/// <summary>
		/// The arguments and the original command are ignored. ShowDialog blocks until the user
		/// closes the dialog, and the using block then disposes it.
		/// </summary>
		public void ExecuteBatch(string[] arguments, ICommand originalCommand)
		{
			using (AboutDialog aboutDialog = new AboutDialog())
			{
				aboutDialog.ShowDialog();
			}
		}

		/// <summary>
		/// Returns the program's About dialog command instead of the original command's batch
		/// command.
		/// </summary>
		public string[] GetBatchCommand(ICommand originalCommand)
		{
			return GMProgrammerDefine.COMMANDABOUTDIALOG;
		}

		public Guid GetCategory(ICommand originalCommand)
		{
			return originalCommand.Category;
		}

		public string GetDescription(ICommand originalCommand)
		{
			return originalCommand.Description;
		}

		public bool GetEnabled(ICommand originalCommand)
		{
			return originalCommand.Enabled;
		}

		/// <summary>
		/// The large icon is the same 16×16 icon that GetSmallIcon builds.
		/// </summary>
		public Icon GetLargeIcon(ICommand originalCommand)
		{
			return GetSmallIcon(originalCommand);
		}

		public string GetName(ICommand originalCommand)
		{
			return originalCommand.Name;
		}

		/// <summary>
		/// Builds a new 16×16 Icon from the program's icon resource on each call instead of using
		/// the original command's icon.
		/// </summary>
		public Icon GetSmallIcon(ICommand originalCommand)
		{
			return new Icon(Resources.Ico_GM, new Size(16, 16));
		}

		public string GetToolTipText(ICommand originalCommand)
		{
			return originalCommand.ToolTipText;
		}

		public bool IsVisible(bool bContextMenu, ICommand originalCommand)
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
