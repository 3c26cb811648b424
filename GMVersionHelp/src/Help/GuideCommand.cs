using System;
using System.Drawing;
using Lorvolin.GMProgrammer.GMCommon;
using Lorvolin.GMProgrammer.GMCommon.Properties;
using Lorvolin.GMProgrammer.GMVersionHelp.AP;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;

namespace Lorvolin.GMProgrammer.GMVersionHelp.Help
{
	/// <summary>
	/// ガイドコマンドクラス
	/// </summary>
	[TypeGuid("{AB806D67-B337-4CFC-9B3C-CAAC8C367606}")]
	public class GuideCommand : IStandardCommand
	{
		#region ICommand メンバ
		/// <summary>
		/// コマンドのカテゴリー
		/// </summary>
		public Guid Category
		{
			// A standalone command in this product's own category, not a wrapper around a platform
			// command, so it supplies every member itself.
			get { return GMProgrammerGuidDefine.GMCATEGORY; }
		}

		/// <summary>
		/// コマンド名
		/// </summary>
		public String Name
		{
			get { return Resources.GUIDE_COMMAND_NAME; }
		}

		/// <summary>
		/// コマンドの説明
		/// </summary>
		public String Description
		{
			// Empty rather than null, so callers always receive a string.
			get { return String.Empty; }
		}

		/// <summary>
		/// コマンドのツールチップテキスト
		/// </summary>
		public String ToolTipText
		{
			get { return Name; }
		}

		/// <summary>
		/// コマンドの小さなアイコン
		/// </summary>
		public Icon SmallIcon
		{
			get { return Resources.HelpSmall; }
		}

		/// <summary>
		/// コマンドの大きなアイコン
		/// </summary>
		public Icon LargeIcon
		{
			// Both icon sizes share one image.
			get { return SmallIcon; }
		}

		/// <summary>
		/// コマンドが有効かどうか
		/// </summary>
		public Boolean Enabled
		{
			// Always enabled; nothing here checks whether the PDF exists.
			get { return true; }
		}

		/// <summary>
		/// バッチコマンド
		/// </summary>
		public String[] BatchCommand
		{
			get { return GMProgrammerDefine.COMMANDONLINEHELP; }
		}

		/// <summary>
		/// ユーザーインターフェースに出現したときに呼びだされるメソッド
		/// </summary>
		public void AddedToUI() { }

		/// <summary>
		/// バッチコマンドの引数の配列を作成します
		/// </summary>
		public String[] CreateBatchArguments()
		{
			// The command takes no arguments, so ExecuteBatch ignores whatever it is given.
			return new String[] { };
		}

		/// <summary>
		/// バッチコマンドを実行します
		/// </summary>
		/// <param name="arguments">バッチコマンドの引数</param>
		public void ExecuteBatch(String[] arguments)
		{
			// コマンド起動
			((OnlineHelpService)
				GMVHEnvironment.CreateOnlineHelpService(GMProgrammerGuidDefine.GUIDGM1ONLINEHELPSERVICE)).OpenPDF();
		}

		/// <summary>
		/// コマンドが表示できるかどうかを返します
		/// </summary>
		/// <param name="bContextMenu">指定されたコマンドがコンテキストメニューの場合はbContextMenu</param>
		/// <returns>コマンドが表示できるかどうか</returns>
		public Boolean IsVisible(Boolean bContextMenu)
		{
			// Shown only in menus, never in a context menu.
			return !bContextMenu;
		}

		/// <summary>
		/// ユーザーインターフェースから外されたときに呼び出されるメソッド
		/// </summary>
		public void RemovedFromUI() { }
		#endregion
	}
}
