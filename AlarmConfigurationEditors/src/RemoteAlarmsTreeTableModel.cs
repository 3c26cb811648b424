/*
 * Holds the remote-alarms tree under a hidden root node, the sentinel, whose children are the
 * device rows, and defines three columns: name, mapping, and an untitled one for the state.
 * Structural changes go through node methods, each of which raises Changed with the parent, the
 * index and the affected node so the view can follow.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.AlarmConfigurationObjects.RemoteAlarms;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.AlarmConfigurationEditors.RemoteAlarms
{
	/// <summary>
	/// The remote devices of the editor, in the order of the object's devices.
	/// </summary>
	internal class RemoteAlarmsTreeTableModel : ITreeTableModel
	{
		private readonly RootNode _sentinel;

		internal RemoteAlarmsTreeTableModel()
		{
			_sentinel = new RootNode(this);
			Columns = new List<TreeTableColumn>
			{
				new TreeTableColumn(Strings.ColumnName, HorizontalAlignment.Left, null, null, true),
				new TreeTableColumn(Strings.ColumnMapping, HorizontalAlignment.Left, null, null, false),
				new TreeTableColumn(string.Empty, HorizontalAlignment.Left, null, null, false),
			};
		}

		public IList<TreeTableColumn> Columns { get; }

		public ITreeTableNode Sentinel => _sentinel;

		public event EventHandler<TreeTableModelEventArgs> Changed;

		internal void RaiseChanged(ITreeTableNode parent, int nIndex, ITreeTableNode node)
		{
			Changed?.Invoke(this, new TreeTableModelEventArgs(parent, nIndex, node));
		}

		public RemoteDeviceTreeTableNode AddNode(IRemoteDevice remoteDevice, bool bUnavailable)
		{
			// Appends at the current end, so devices stay in the order in which they are added.
			return InsertNode(_sentinel.ChildCount, remoteDevice, bUnavailable);
		}

		public RemoteDeviceTreeTableNode InsertNode(int nIndex, IRemoteDevice remoteDevice, bool bUnavailable)
		{
			return _sentinel.InsertDevice(nIndex, new RemoteDeviceTreeTableNode(this, remoteDevice, bUnavailable));
		}

		public void RemoveNode(int nIndex)
		{
			_sentinel.RemoveChild(nIndex);
		}

		public void RemoveAllNodes()
		{
			// Removes from the last index so earlier indices stay valid; every removal raises
			// Changed once.
			while (_sentinel.ChildCount > 0)
				_sentinel.RemoveChild(_sentinel.ChildCount - 1);
		}

		/// <summary>
		/// Root row with empty text; it exposes the base's protected Insert for device rows only,
		/// so the model is the one place that adds devices.
		/// </summary>
		private class RootNode : AbstractRemoteAlarmsTreeTableNode
		{
			internal RootNode(RemoteAlarmsTreeTableModel model) : base(model, null, false)
			{
			}

			protected override string Text => string.Empty;

			internal RemoteDeviceTreeTableNode InsertDevice(int nIndex, RemoteDeviceTreeTableNode node) => Insert(nIndex, node);
		}
	}
}
