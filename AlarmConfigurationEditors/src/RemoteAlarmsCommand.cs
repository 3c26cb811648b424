/*
 * Implements the batch command "remotealarms", which acts on the remote-alarms editor that is the
 * active view. ExecuteBatch dispatches on the first argument, compared case-insensitively, to the
 * editor's update, delete, undo and redo, or writes the model's rows as text messages. Delete
 * paths are turned into tree nodes by walking the model down from its sentinel: Find matches the
 * device name among the sentinel's children, then an optional second name one level below, with
 * Child comparing column 0 text. The command is hidden from menus and enabled only while such an
 * editor is active.
 */
using System;
using System.Drawing;
using System.Linq;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.AlarmConfigurationEditors.RemoteAlarms
{
	/// <summary>
	/// What the remote-alarms editor's buttons and keys do, for the open editor (editor open OBJECT):
	/// batch "remotealarms update" (from the data sources), "... delete DEVICE[/CLASS_OR_GROUP]...",
	/// "... undo", "... redo" and "... list" (the rows of the tree).
	/// </summary>
	[TypeGuid("{C5A93E10-2B7F-4D68-9F41-E8D06B2A7C53}")]
	public class RemoteAlarmsCommand : IStandardCommand
	{
		public Guid Category => TypeGuidAttribute.FromType(typeof(EditCommandCategory)).Guid;

		public string Name => "Remote alarms";

		public string Description => "Updates, deletes, undoes and lists in the open remote-alarms editor";

		public string ToolTipText => Description;

		public Icon SmallIcon => null;

		public Icon LargeIcon => null;

		/// <summary>
		/// ExecuteBatch repeats this check and throws ArgumentException when the active view is not
		/// a remote-alarms editor.
		/// </summary>
		public bool Enabled => EditorViews.ActiveView is RemoteAlarmsObjectEditor;

		public string[] BatchCommand => new[] { "remotealarms" };

		public bool IsVisible(bool bContextMenu) => false;

		public void AddedToUI() { }

		public void RemovedFromUI() { }

		public string[] CreateBatchArguments() => null;

		public void ExecuteBatch(string[] arguments)
		{
			if (arguments == null || arguments.Length < 1)
				throw new BatchTooFewArgumentsException(BatchCommand, arguments == null ? 0 : arguments.Length, 1);
			RemoteAlarmsObjectEditor editor = EditorViews.ActiveView as RemoteAlarmsObjectEditor;
			if (editor == null)
				throw new ArgumentException("No remote-alarms editor is open (editor open OBJECT).");
			switch (arguments[0].ToLowerInvariant())
			{
				case "update":
					editor.UpdateFromDataSources();
					break;
				case "delete":
					// Select is lazy, so Find resolves each path only as DeleteNodes enumerates
					// it, and an unknown path throws ArgumentException at that point.
					editor.DeleteNodes(arguments.Skip(1).Select(p => Find(editor, p)));
					break;
				case "undo":
					editor.Undo();
					break;
				case "redo":
					editor.Redo();
					break;
				case "list":
					List(editor.RemoteAlarmsModel.Sentinel, 0);
					break;
				default:
					throw new ArgumentException("Give update, delete, undo, redo or list.");
			}
		}

		/// <summary>DEVICE, or DEVICE/NAME for a class or group of its application.</summary>
		private static AbstractRemoteAlarmsTreeTableNode Find(RemoteAlarmsObjectEditor editor, string stPath)
		{
			string[] names = stPath.Split('/');
			ITreeTableNode node = Child(editor.RemoteAlarmsModel.Sentinel, names[0]);
			// For DEVICE/NAME the name is searched among the children of the device's first child,
			// the application row; e.g. "Dev1/Warn" finds the row "Warn" under Dev1's first child,
			// and a device without children yields null.
			if (node != null && names.Length == 2)
				node = node.ChildCount > 0 ? Child(node.GetChild(0), names[1]) : null;
			// Three or more segments throw even when the first names an existing device.
			if (node == null || names.Length > 2)
				throw new ArgumentException("There is no remote device, alarm class or alarm group '" + stPath + "'.");
			return (AbstractRemoteAlarmsTreeTableNode)node;
		}

		private static ITreeTableNode Child(ITreeTableNode parent, string stName)
		{
			// Compares column 0 text with ordinal string equality; the first match wins and null
			// means none, so of two rows with the same name the earlier one is found.
			return Enumerable.Range(0, parent.ChildCount).Select(parent.GetChild).FirstOrDefault(n => (string)n.GetValue(0) == stName);
		}

		private static void List(ITreeTableNode parent, int nLevel)
		{
			for (int i = 0; i < parent.ChildCount; i++)
			{
				ITreeTableNode node = parent.GetChild(i);
				// Depth-first listing indented two spaces per level, with columns 1 and 2 appended
				// after " | " only when non-empty; e.g. a group row at level 2 with 5 alarms gives
				// "    NAME | 5".
				string stText = new string(' ', nLevel * 2) + node.GetValue(0);
				foreach (object value in new[] { node.GetValue(1), node.GetValue(2) }.Where(v => !string.IsNullOrEmpty((string)v)))
					stText += " | " + value;
				SystemInstances.MessageStorage.AddMessage(ScriptMessageCategory.Instance, new Message(stText, Severity.Text));
				List(node, nLevel + 1);
			}
		}
	}
}
