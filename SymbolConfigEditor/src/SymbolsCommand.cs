/*
 * Runs the batch command "symbols" against the symbol configuration editor that is the active
 * view. The first argument picks the subcommand. select and deselect look up each path in the
 * editor's item tree and tick or clear that variable. list writes the tree to the script messages
 * as indented lines, and export has the configuration object write its XML. The command is enabled
 * only while that editor is active and never shows in a menu. Every call reads the active view
 * again, so an editor must be opened before the command is run.
 */
using System;
using System.Drawing;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.SymbolConfigEditor
{
	/// <summary>
	/// What the check boxes of the open symbol configuration editor do (editor open OBJECT): batch
	/// "symbols select PATH...", "symbols deselect PATH..." (PATH: APPLICATION.Variables.SIGNATURE.VARIABLE,
	/// as "symbols list" shows the tree) and "symbols list" ([x] a variable with symbolic access), "symbols export FILE" (the configuration of the
	/// application's last build as XML, its statistics among the build's messages).
	/// </summary>
	[TypeGuid("{4A9D2E61-C07B-4F85-8E3A-D16B92F04C57}")]
	public class SymbolsCommand : IStandardCommand
	{
		public Guid Category => TypeGuidAttribute.FromType(typeof(EditCommandCategory)).Guid;

		public string Name => "Symbols";

		public string Description => "Chooses the variables with symbolic access in the open symbol configuration editor";

		public string ToolTipText => Description;

		public Icon SmallIcon => null;

		public Icon LargeIcon => null;

		/// <summary>
		/// Availability follows the active view; ExecuteBatch checks the same condition again and
		/// throws instead of doing nothing.
		/// </summary>
		public bool Enabled => EditorViews.ActiveView is SymbolConfigEditor;

		public string[] BatchCommand => new[] { "symbols" };

		/// <summary>
		/// Hidden in the main menu and the context menu alike, so the command can be reached only
		/// through its batch name.
		/// </summary>
		public bool IsVisible(bool bContextMenu) => false;

		public void AddedToUI() { }

		public void RemovedFromUI() { }

		public string[] CreateBatchArguments() => null;

		public void ExecuteBatch(string[] arguments)
		{
			// A null argument array is reported as zero arguments; at least the subcommand must be
			// given.
			if (arguments == null || arguments.Length < 1)
				throw new BatchTooFewArgumentsException(BatchCommand, arguments == null ? 0 : arguments.Length, 1);
			SymbolConfigEditor editor = EditorViews.ActiveView as SymbolConfigEditor;
			if (editor == null)
				throw new ArgumentException("No symbol configuration editor is open (editor open OBJECT).");
			// Subcommands match in any case, so "Select" works like "select".
			switch (arguments[0].ToLowerInvariant())
			{
				case "select":
				case "deselect":
					// Paths are applied one at a time, in order, and with no paths nothing
					// changes. An unknown path throws after the earlier paths have been applied,
					// so "select A B" with B unknown leaves A ticked.
					for (int i = 1; i < arguments.Length; i++)
					{
						SymbolItem item;
						// A path that resolves to any item other than a variable is rejected in
						// the same way as a path that is not found.
						if (!editor.Items.TryGetSymbolItem(arguments[i], out item) || !(item is VariableSymbolItem))
							throw new ArgumentException("There is no variable '" + arguments[i] + "' in the symbol tree.");
						// The flag is true for select and false for deselect.
						editor.Select((VariableSymbolItem)item, arguments[0].ToLowerInvariant() == "select");
					}
					break;
				case "list":
					// Starts at the tree's root item at depth zero, so the root's own name is
					// written as the first line.
					List(editor, editor.Sentinel, 0);
					break;
				case "export":
					// Export needs the file name as its second argument, and any further arguments
					// are ignored. The object is read through the object manager by the editor's
					// project handle and object id, then cast to the configuration object, which
					// writes the XML.
					if (arguments.Length < 2)
						throw new BatchTooFewArgumentsException(BatchCommand, arguments.Length, 2);
					((SymbolConfigObject.SymbolConfigObject)SystemInstances.ObjectMgr.GetObjectToRead(editor.ProjectHandle, editor.ObjectGuid).Object).GenerateXml(arguments[1]);
					break;
				default:
					throw new ArgumentException("Give select, deselect, list or export.");
			}
		}

		/// <summary>
		/// Writes one message per item, depth first, each parent before its children, indented two
		/// spaces per level. Only variables get a box, "[x] " when selected and "[ ] " otherwise.
		/// Example: an unselected variable at level 2 is written as four spaces followed by "[ ] "
		/// and its name.
		/// </summary>
		private static void List(SymbolConfigEditor editor, SymbolItem item, int nLevel)
		{
			VariableSymbolItem variable = item as VariableSymbolItem;
			string stMark = variable == null ? string.Empty
				: editor.IsSelected(variable) ? "[x] " : "[ ] ";
			SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(new string(' ', nLevel * 2) + stMark + item.Name, Severity.Text));
			foreach (SymbolItem child in item)
				List(editor, child, nLevel + 1);
		}
	}
}
