/*
 * Defines the rows of the remote-alarms tree: an abstract base holding the child list, parent,
 * model and unavailable flag, and subclasses for device, application, alarm class and alarm group
 * that supply the column text. The hierarchy is built through the typed AddChild and InsertChild
 * methods, which all go through the base Insert; every insert, removal and swap raises the model's
 * Changed event with the parent, index and node. All rows are read-only.
 */
using System.Collections.Generic;
using System.Globalization;
using PELTELOR.ElreVia.AlarmConfigurationObjects.RemoteAlarms;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.AlarmConfigurationEditors.RemoteAlarms
{
	/// <summary>
	/// A row of the remote alarms tree: a remote device, its application, an alarm class or an
	/// alarm group. Unavailable: the project no longer offers it (no data source of the device's
	/// name, another application, or a class or group that the device did not send).
	/// Columns: name, mapped local class or number of alarms, state.
	/// </summary>
	internal abstract class AbstractRemoteAlarmsTreeTableNode : ITreeTableNode
	{
		/// <summary>
		/// Protected so subclasses can compute insertion positions; changing it directly raises no
		/// Changed event.
		/// </summary>
		protected readonly List<AbstractRemoteAlarmsTreeTableNode> _children = new List<AbstractRemoteAlarmsTreeTableNode>();
		private readonly RemoteAlarmsTreeTableModel _model;

		protected AbstractRemoteAlarmsTreeTableNode(RemoteAlarmsTreeTableModel model, ITreeTableNode parent, bool bUnavailable)
		{
			_model = model;
			Parent = parent;
			Unavailable = bUnavailable;
		}

		public bool Unavailable { get; }

		public ITreeTableNode Parent { get; }

		public int ChildCount => _children.Count;

		public bool HasChildren => _children.Count > 0;

		public ITreeTableNode GetChild(int nIndex) => _children[nIndex];

		/// <summary>
		/// Gives -1 when the node is not a child, including when it is not a row of this hierarchy,
		/// since the cast then yields null.
		/// </summary>
		public int GetIndex(ITreeTableNode node) => _children.IndexOf(node as AbstractRemoteAlarmsTreeTableNode);

		public object GetValue(int nColumnIndex)
		{
			switch (nColumnIndex)
			{
				case 0: return Text;
				case 1: return Detail;
				// Column 2 and any higher index show the unavailable text only for flagged rows.
				default: return Unavailable ? Strings.Unavailable : string.Empty;
			}
		}

		protected abstract string Text { get; }

		protected virtual string Detail => string.Empty;

		public bool IsEditable(int nColumnIndex) => false;

		public void SetValue(int nColumnIndex, object value)
		{
		}

		public void SwapChildren(int nIndex1, int nIndex2)
		{
			AbstractRemoteAlarmsTreeTableNode node = _children[nIndex1];
			_children[nIndex1] = _children[nIndex2];
			_children[nIndex2] = node;
			// A single Changed event covers the swap, reporting nIndex1 with the row that was
			// there before and now sits at nIndex2.
			_model.RaiseChanged(this, nIndex1, node);
		}

		/// <summary>
		/// Generic so the caller gets back the concrete row type it inserted; nIndex must lie from
		/// 0 to the child count, otherwise List.Insert throws ArgumentOutOfRangeException.
		/// </summary>
		protected T Insert<T>(int nIndex, T node) where T : AbstractRemoteAlarmsTreeTableNode
		{
			_children.Insert(nIndex, node);
			_model.RaiseChanged(this, nIndex, node);
			return node;
		}

		public void RemoveChild(int nIndex)
		{
			// The row is taken before removal so the event can name the row that left.
			AbstractRemoteAlarmsTreeTableNode node = _children[nIndex];
			_children.RemoveAt(nIndex);
			_model.RaiseChanged(this, nIndex, node);
		}

		protected RemoteAlarmsTreeTableModel Model => _model;
	}

	internal class RemoteDeviceTreeTableNode : AbstractRemoteAlarmsTreeTableNode
	{
		internal RemoteDeviceTreeTableNode(RemoteAlarmsTreeTableModel model, IRemoteDevice remoteDevice, bool bUnavailable)
			: base(model, model.Sentinel, bUnavailable)
		{
			RemoteDevice = remoteDevice;
		}

		public IRemoteDevice RemoteDevice { get; }

		protected override string Text => RemoteDevice.Name;

		public RemoteApplicationTreeTableNode AddChild(IRemoteAlarmConfiguration configuration, bool bUnavailable)
		{
			return Insert(_children.Count, new RemoteApplicationTreeTableNode(Model, this, configuration, bUnavailable));
		}
	}

	internal class RemoteApplicationTreeTableNode : AbstractRemoteAlarmsTreeTableNode
	{
		internal RemoteApplicationTreeTableNode(RemoteAlarmsTreeTableModel model, ITreeTableNode parent, IRemoteAlarmConfiguration configuration, bool bUnavailable)
			: base(model, parent, bUnavailable)
		{
			AlarmConfiguration = configuration;
		}

		public IRemoteAlarmConfiguration AlarmConfiguration { get; }

		protected override string Text => AlarmConfiguration.Application;

		/// <summary>The classes come before the groups.</summary>
		public RemoteAlarmClassTreeTableNode AddChild(IRemoteAlarmClass alarmClass, bool bUnavailable)
		{
			// Skips the leading run of class rows and inserts after it, keeping classes before
			// groups; e.g. children [C1, C2, G1] give index 2, so the new class lands between C2
			// and G1.
			int nIndex = 0;
			while (nIndex < _children.Count && _children[nIndex] is RemoteAlarmClassTreeTableNode)
				nIndex++;
			return InsertChild(nIndex, alarmClass, bUnavailable);
		}

		public RemoteAlarmGroupTreeTableNode AddChild(IRemoteAlarmGroup alarmGroup, bool bUnavailable)
		{
			// Groups are appended at the end, after all classes.
			return InsertChild(_children.Count, alarmGroup, bUnavailable);
		}

		public RemoteAlarmClassTreeTableNode InsertChild(int nIndex, IRemoteAlarmClass alarmClass, bool bUnavailable)
		{
			return Insert(nIndex, new RemoteAlarmClassTreeTableNode(Model, this, alarmClass, bUnavailable));
		}

		public RemoteAlarmGroupTreeTableNode InsertChild(int nIndex, IRemoteAlarmGroup alarmGroup, bool bUnavailable)
		{
			return Insert(nIndex, new RemoteAlarmGroupTreeTableNode(Model, this, alarmGroup, bUnavailable));
		}
	}

	internal class RemoteAlarmClassTreeTableNode : AbstractRemoteAlarmsTreeTableNode
	{
		internal RemoteAlarmClassTreeTableNode(RemoteAlarmsTreeTableModel model, ITreeTableNode parent, IRemoteAlarmClass alarmClass, bool bUnavailable)
			: base(model, parent, bUnavailable)
		{
			AlarmClass = alarmClass;
		}

		public IRemoteAlarmClass AlarmClass { get; }

		protected override string Text => AlarmClass.Name;

		/// <summary>
		/// A class row's detail is the name of the local alarm class it is mapped to.
		/// </summary>
		protected override string Detail => AlarmClass.MappedLocalAlarmClass;
	}

	internal class RemoteAlarmGroupTreeTableNode : AbstractRemoteAlarmsTreeTableNode
	{
		internal RemoteAlarmGroupTreeTableNode(RemoteAlarmsTreeTableModel model, ITreeTableNode parent, IRemoteAlarmGroup alarmGroup, bool bUnavailable)
			: base(model, parent, bUnavailable)
		{
			AlarmGroup = alarmGroup;
		}

		public IRemoteAlarmGroup AlarmGroup { get; }

		protected override string Text => AlarmGroup.Name;

		/// <summary>
		/// The invariant culture formats the count without group separators, e.g. 1200 as "1200".
		/// </summary>
		protected override string Detail => AlarmGroup.CountAlarms.ToString(CultureInfo.InvariantCulture);
	}
}
