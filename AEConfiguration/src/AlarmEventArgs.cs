using System;

namespace AEConfiguration
{
	public class AlarmEventArgs : EventArgs
	{
		private AbstractAlarm _alarm;

		public AlarmEventArgs(AbstractAlarm alarm)
		{
			_alarm = alarm;
		}

		public AbstractAlarm Alarm
		{
			get { return _alarm; }
		}
	}
}
