using System;
using System.Collections.Generic;
using AEConfiguration.Properties;

namespace AEConfiguration
{
	/// <summary>
	/// Holds the alarm definitions and the symbols connected to them, and tells when the
	/// configuration has changed.
	/// </summary>
	public class AlarmDefinitionOrganizer
	{
		private static AlarmDefinitionOrganizer _instance;

		private AlarmList _alarmList = new AlarmList();

		public event EventHandler OnIniChanged;

		private AlarmDefinitionOrganizer()
		{
		}

		public static AlarmDefinitionOrganizer Instance
		{
			get
			{
				if (_instance == null)
					_instance = new AlarmDefinitionOrganizer();
				return _instance;
			}
		}

		public AlarmList AlarmList
		{
			get { return _alarmList; }
		}

		public ConnectedAlarmItemList ConnectedAlarmList
		{
			get { return ConnectedAlarmItemList.Instance; }
		}

		public int AlarmCount
		{
			get { return _alarmList.Count; }
		}

		/// <summary>
		/// Adds an alarm; bChanged tells that the user made it, so the configuration is dirty.
		/// </summary>
		public void AddAlarm(AbstractAlarm alarm, bool bChanged)
		{
			alarm.OnAlarmChanged += OnAlarmChanged;
			_alarmList.Add(alarm);
			if (bChanged)
				RaiseIniChanged();
		}

		/// <summary>
		/// Removes an alarm together with the connections of symbols to it.
		/// </summary>
		public void RemoveAlarm(AbstractAlarm alarm, bool bChanged)
		{
			alarm.OnAlarmChanged -= OnAlarmChanged;
			if (!_alarmList.Remove(alarm))
				return;
			foreach (ConnectedAlarmItem item in new List<ConnectedAlarmItem>(Items()))
			{
				if (item.Alarm == alarm)
					ConnectedAlarmList.RemoveConnectedAlarmItem(item);
			}
			if (bChanged)
				RaiseIniChanged();
		}

		public AbstractAlarm GetAlarmById(int nId)
		{
			foreach (AbstractAlarm alarm in _alarmList)
			{
				if (alarm.ID == nId)
					return alarm;
			}
			return null;
		}

		/// <summary>
		/// Connects a symbol to the alarm of the ID, as read from the INI file.
		/// </summary>
		public void AddConnectedAlarm(int nId, string stSymbolName)
		{
			ConnectedAlarmList.AddConnectedAlarmItem(new ConnectedAlarmItem(stSymbolName, GetAlarmById(nId)));
		}

		/// <summary>
		/// Connects a symbol to an alarm on the user's request.
		/// </summary>
		public ConnectedAlarmItem ConnectSymbol(string stSymbolName, AbstractAlarm alarm)
		{
			ConnectedAlarmItem item = new ConnectedAlarmItem(stSymbolName, alarm);
			item.AlarmItemChanged += delegate { RaiseIniChanged(); };
			ConnectedAlarmList.AddConnectedAlarmItem(item);
			RaiseIniChanged();
			return item;
		}

		public void DisconnectSymbol(ConnectedAlarmItem item)
		{
			ConnectedAlarmList.RemoveConnectedAlarmItem(item);
			RaiseIniChanged();
		}

		/// <summary>
		/// An error for each alarm whose name another alarm has too, and for each unnamed alarm.
		/// </summary>
		public MessageObject[] AlarmNameDuplicated()
		{
			List<MessageObject> messages = new List<MessageObject>();
			Dictionary<string, int> names = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
			foreach (AbstractAlarm alarm in _alarmList)
			{
				int nCount;
				names.TryGetValue(alarm.Name, out nCount);
				names[alarm.Name] = nCount + 1;
			}
			foreach (AbstractAlarm alarm in _alarmList)
			{
				if (alarm.Name.Trim().Length == 0)
					messages.Add(new AlarmError(alarm, string.Format(Resources.ErrorAlarmNameEmpty, alarm.ID)));
				else if (names[alarm.Name] > 1)
					messages.Add(new AlarmError(alarm, string.Format(Resources.ErrorAlarmNameDuplicated, alarm.Name)));
			}
			return messages.ToArray();
		}

		/// <summary>
		/// An error for each symbol connected more than once, and the findings of each connected item.
		/// </summary>
		public MessageObject[] ConnectedItemDuplicated()
		{
			List<MessageObject> messages = new List<MessageObject>();
			Dictionary<string, int> symbols = new Dictionary<string, int>();
			foreach (ConnectedAlarmItem item in Items())
			{
				int nCount;
				symbols.TryGetValue(item.SymbolName, out nCount);
				symbols[item.SymbolName] = nCount + 1;
			}
			foreach (ConnectedAlarmItem item in Items())
			{
				if (symbols[item.SymbolName] > 1)
					messages.Add(new MessageObject(string.Format(Resources.ErrorSymbolDuplicated, item.SymbolName), item, MessageSeverity.Error));
				messages.AddRange(item.Check(null));
			}
			return messages.ToArray();
		}

		public void Clear()
		{
			foreach (AbstractAlarm alarm in _alarmList)
				alarm.OnAlarmChanged -= OnAlarmChanged;
			_alarmList.Clear();
			foreach (ConnectedAlarmItem item in new List<ConnectedAlarmItem>(Items()))
				ConnectedAlarmList.RemoveConnectedAlarmItem(item);
		}

		private IEnumerable<ConnectedAlarmItem> Items()
		{
			foreach (ConnectedAlarmItem item in ConnectedAlarmList)
				yield return item;
		}

		private void OnAlarmChanged(object sender, EventArgs e)
		{
			RaiseIniChanged();
		}

		private void RaiseIniChanged()
		{
			if (OnIniChanged != null)
				OnIniChanged(this, EventArgs.Empty);
		}
	}
}
