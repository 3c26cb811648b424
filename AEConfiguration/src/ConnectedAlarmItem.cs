using System;
using AEConfiguration.Properties;

namespace AEConfiguration
{
	/// <summary>
	/// A symbol of the OPC server connected to an alarm definition (section "AlarmItems":
	/// "n.Var" is the symbol, "n.ID" the alarm).
	/// </summary>
	public class ConnectedAlarmItem : ICheckable
	{
		private string _stSymbolName;
		private AbstractAlarm _alarm;

		public event ConnectedSymbolHandler AlarmItemChanged;

		public ConnectedAlarmItem(string stSymbolName, AbstractAlarm alarm)
		{
			_stSymbolName = stSymbolName;
			_alarm = alarm;
		}

		public string SymbolName
		{
			get { return _stSymbolName; }
			set
			{
				_stSymbolName = value;
				RaiseChanged();
			}
		}

		public AbstractAlarm Alarm
		{
			get { return _alarm; }
			set
			{
				_alarm = value;
				RaiseChanged();
			}
		}

		private void RaiseChanged()
		{
			if (AlarmItemChanged != null)
				AlarmItemChanged(this, new ConnectedSymbolArgs(this));
		}

		#region ICheckable Members
		public string Type
		{
			get { return Resources.ConnectedItem; }
		}

		public string Name
		{
			get { return _stSymbolName; }
			set { SymbolName = value; }
		}

		/// <summary>
		/// A connected item needs a symbol and an alarm that is still defined.
		/// </summary>
		public MessageObject[] Check(string stCurrentLang)
		{
			if (_stSymbolName == null || _stSymbolName.Trim().Length == 0)
				return new MessageObject[] { new MessageObject(Resources.ErrorSymbolNotSet, this, MessageSeverity.Error) };
			if (_alarm == null || !AlarmDefinitionOrganizer.Instance.AlarmList.Contains(_alarm))
				return new MessageObject[] { new MessageObject(string.Format(Resources.ErrorAlarmNotSet, _stSymbolName), this, MessageSeverity.Error) };
			return new MessageObject[0];
		}
		#endregion
	}
}
