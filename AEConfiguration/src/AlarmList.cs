using System;
using System.Collections;
using System.Collections.Generic;

namespace AEConfiguration
{
	/// <summary>
	/// The alarm definitions of the configuration, in the order of their sections.
	/// </summary>
	public class AlarmList : IEnumerable
	{
		public delegate void AlarmEventHandler(object sender, AlarmEventArgs args);

		public event AlarmEventHandler OnAlarmAdded;
		public event AlarmEventHandler OnAlarmRemoved;

		private List<AbstractAlarm> _alarms = new List<AbstractAlarm>();

		public int Count
		{
			get { return _alarms.Count; }
		}

		public AbstractAlarm this[int nIndex]
		{
			get { return _alarms[nIndex]; }
		}

		public void Add(AbstractAlarm alarm)
		{
			if (alarm == null)
				throw new ArgumentNullException("alarm");
			_alarms.Add(alarm);
			if (OnAlarmAdded != null)
				OnAlarmAdded(this, new AlarmEventArgs(alarm));
		}

		public bool Remove(AbstractAlarm alarm)
		{
			if (!_alarms.Remove(alarm))
				return false;
			if (OnAlarmRemoved != null)
				OnAlarmRemoved(this, new AlarmEventArgs(alarm));
			return true;
		}

		public bool Contains(AbstractAlarm alarm)
		{
			return _alarms.Contains(alarm);
		}

		public void Clear()
		{
			foreach (AbstractAlarm alarm in _alarms.ToArray())
				Remove(alarm);
		}

		public IEnumerator GetEnumerator()
		{
			return _alarms.ToArray().GetEnumerator();
		}
	}
}
