using System;
using System.Drawing;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using Lorvolin.GMProgrammer.GMCommon;
using Lorvolin.GMProgrammer.GMCommon.Properties;

namespace Lorvolin.GMProgrammer.GMVersionHelp.Help
{
	/// <summary>
	/// 取説コマンドクラス
	/// </summary>
	[TypeGuid("{42E9D8B1-3EAC-4E14-8135-07478D8EEF12}")]
	public class HelpContentsCommand : ICustomizedStandardCommand
	{
		#region ICustomizedStandardCommand メンバ
		/// <summary>
		/// オリジナルコマンドのGUID
		/// </summary>
		public Guid OriginalCommandGuid
		{
			// Replaces the platform's help-contents entry; only the name, description and tooltip
			// change, while execution and state still come from the wrapped command.
			get { return GMProgrammerGuidDefine.GUIDHELPCONTENTSCOMMAND; }
		}
		#endregion

		#region ICustomizedCommand メンバ
		/// <summary>
		/// ユーザーインターフェースに出現したときに呼びだされるメソッド
		/// </summary>
		/// <param name="originalCommand">オリジナルコマンド</param>
		public void AddedToUI(ICommand originalCommand)
		{
			originalCommand.AddedToUI();
		}

		/// <summary>
		/// 取説作成のコマンド引数を返します
		/// </summary>
		/// <param name="bInvokedByContextMenu">コンテキストメニューで呼び出されたかどうか</param>
		/// <param name="originalCommand">オリジナルコマンド</param>
		/// <returns>取説作成のコマンド引数の配列</returns>
		public String[] CreateBatchArguments(Boolean bInvokedByContextMenu, IStandardCommand originalCommand)
		{
			return originalCommand.CreateBatchArguments();
		}

		/// <summary>
		/// バッチコマンドを実行します
		/// </summary>
		/// <param name="arguments">バッチコマンドの引数</param>
		/// <param name="originalCommand">オリジナルコマンド</param>
		public void ExecuteBatch(String[] arguments, ICommand originalCommand)
		{
			// Opening the manual is left to the wrapped command, so only the labels shown to the
			// user are product-specific.
			originalCommand.ExecuteBatch(arguments);
		}

		/// <summary>
		/// 取説のバッチコマンド
		/// </summary>
		/// <returns>取説作成のコマンド配列</returns>
		public String[] GetBatchCommand(ICommand originalCommand)
		{
			return originalCommand.BatchCommand;
		}

		/// <summary>
		/// コマンドのカテゴリーを返します
		/// </summary>
		/// <param name="originalCommand">オリジナルコマンド</param>
		/// <returns>コマンドのカテゴリー</returns>
		public Guid GetCategory(ICommand originalCommand)
		{
			return originalCommand.Category;
		}

		/// <summary>
		/// 取説のコマンド説明を返します
		/// </summary>
		/// <param name="originalCommand">オリジナルコマンド</param>
		/// <returns>コマンド説明</returns>
		// ヘルプコマンド説明がまだ定義されていないため
		// リソースより該当項目を取得する
		public String GetDescription(ICommand originalCommand)
		{
			// Comes from this product's resources, so the wrapped command's description is never
			// shown.
			return Resources.MANUAL_COMMAND_DESCRIPTION;
		}

		/// <summary>
		/// コマンドが有効かどうかを返します
		/// </summary>
		/// <param name="originalCommand">オリジナルコマンド</param>
		/// <returns>コマンドが有効かどうか</returns>
		public Boolean GetEnabled(ICommand originalCommand)
		{
			return originalCommand.Enabled;
		}

		/// <summary>
		/// コマンドの大きなアイコンを返します
		/// </summary>
		/// <param name="originalCommand">オリジナルコマンド</param>
		/// <returns>コマンドの大きなアイコン</returns>
		public Icon GetLargeIcon(ICommand originalCommand)
		{
			return originalCommand.LargeIcon;
		}

		/// <summary>
		/// 取説コマンド名を返します
		/// </summary>
		/// <param name="originalCommand">オリジナルコマンド</param>
		/// <returns>取説コマンド名</returns>
		// ヘルプコマンド名がまだ定義されていないため
		// リソースより該当項目を取得する
		public String GetName(ICommand originalCommand)
		{
			// The name is fixed from resources regardless of the wrapped command; GetToolTipText
			// relies on this.
			return Resources.MANUAL_COMMAND_NAME;
		}

		/// <summary>
		/// コマンドの小さなアイコンを返します
		/// </summary>
		/// <param name="originalCommand">オリジナルコマンド</param>
		/// <returns>コマンドの小さなアイコン</returns>
		public Icon GetSmallIcon(ICommand originalCommand)
		{
			return originalCommand.SmallIcon;
		}

		/// <summary>
		/// コマンドのツールチップテキストを返します
		/// </summary>
		/// <param name="originalCommand">オリジナルコマンド</param>
		/// <returns>コマンドのツールチップテキスト</returns>
		public String GetToolTipText(ICommand originalCommand)
		{
			// The tooltip repeats the resource name, so changing MANUAL_COMMAND_NAME changes both
			// the menu text and the tooltip.
			return GetName(originalCommand);
		}

		/// <summary>
		/// コマンドがコンテキストメニューに表示されるかどうかを返します
		/// </summary>
		/// <param name="bContextMenu">コンテキストメニューに現れるとき<c>true</c></param>
		/// <param name="originalCommand">オリジナルコマンド</param>
		/// <returns>コマンドがコンテキストメニューに表示されるかどうか</returns>
		public Boolean IsVisible(Boolean bContextMenu, ICommand originalCommand)
		{
			return originalCommand.IsVisible(bContextMenu);
		}

		/// <summary>
		/// ユーザーインターフェースから外されたときに呼び出されるメソッド
		/// </summary>
		/// <param name="originalCommand">オリジナルコマンド</param>
		public void RemovedFromUI(ICommand originalCommand)
		{
			originalCommand.RemovedFromUI();
		}
		#endregion
	}
}
