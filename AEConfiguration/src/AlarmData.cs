using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.IniFiles;


namespace AEConfiguration
{
	/// <summary>
	/// This class holds the data for an standard alarm:
	/// name, id, update rate in milliseconds and the return to normal entry.
	/// </summary>
	public abstract class AbstractAlarm : ICloneable, ICheckable
	{
		#region MemberData

		protected int _nId = -1;
		private string _stName = string.Empty;
		private int _nUpdateInMs = 0;

		#endregion

		#region Notifying AbstractAlarmEntry Changes
		public event EventHandler OnAlarmChanged;

		/// <summary>
		/// Every alarm owns a return-to-normal entry, whose changes are forwarded as
		/// OnAlarmChanged.
		/// </summary>
		public AbstractAlarm(string stName, int nId)
		{
			_stName = stName;
			_nId = nId;
						
			_returnToNormalEntry = new ReturnToNormalAlarmEntry();
			_returnToNormalEntry.OnAlarmEntryChanged += OnRaiseAlarmChanged;

		}

		public string Name 
		{ 
			get { return _stName; } 
			set
			{
				_stName = value;
				if (OnAlarmChanged != null)
					OnAlarmChanged(this, new EventArgs());
			}
		}

		public virtual int ID
		{
			get { return _nId; }
			set { _nId = value; }
		}

		public int UpdateMs 
		{ 
			get { return _nUpdateInMs; } 
		}

		/// <summary>
		/// When bInitialize is true, the value is stored without raising OnAlarmChanged, which is
		/// meant for loading data.
		/// </summary>
		public void SetUpdateMs(int nUpdateMs,bool bInitialize)
		{
			_nUpdateInMs = nUpdateMs;
			if (OnAlarmChanged != null && !bInitialize)
				OnAlarmChanged(this, new EventArgs());
		}	

		/// <summary>
		/// The original sender is forwarded, so handlers may receive the sub-entry rather than the
		/// alarm.
		/// </summary>
		protected void OnRaiseAlarmChanged(object sender, EventArgs args)
		{
			if (OnAlarmChanged != null)
				OnAlarmChanged(sender, args);
		}

		private void OnValueChanged(object sender, EventArgs e)
		{
			if (OnAlarmChanged != null)
				OnAlarmChanged(this, e);
		}

		#endregion

		public ReturnToNormalAlarmEntry ReturnToNormal
		{
			get { return _returnToNormalEntry; }
		}

		public abstract void AddStringNode(StringNode sn, AlarmSubEntryType snEntry);

		public abstract IniSection GetIniSection();

		public abstract void SetEnableFlags(string[] enableValues);

		public abstract void SetAckFlags(string[] ackValues);

		
		protected abstract int GetAcknoledge();

		protected abstract int GetEnable();

		protected ReturnToNormalAlarmEntry _returnToNormalEntry;

		public abstract string Type { get; }			

		public abstract void CreateStringNodesPerLang(string stLang);
		
		#region ICheckable Members

		public MessageObject[] Check(string stCurrentLang)
		{
			MessageObject[] msgObjs = CheckImpl(stCurrentLang);
			return msgObjs;
		}

		protected abstract MessageObject[] CheckImpl(string stCurrentLang);

		#endregion

		#region ICloneable Members

		/// <summary>
		/// MemberwiseClone would share the return-to-normal entry and the event subscribers; the
		/// entry is cloned separately and the clone's copy is subscribed to the clone's
		/// OnRaiseAlarmChanged.
		/// </summary>
		public virtual object Clone()
		{
			AbstractAlarm a = MemberwiseClone() as AbstractAlarm;
			a._returnToNormalEntry = _returnToNormalEntry.Clone() as ReturnToNormalAlarmEntry;
			a._returnToNormalEntry.OnAlarmEntryChanged -= OnRaiseAlarmChanged;
			a._returnToNormalEntry.OnAlarmEntryChanged += a.OnRaiseAlarmChanged;
			a._nId = _nId;
			a._stName = _stName;
			a._nUpdateInMs = _nUpdateInMs;

			return a;
		}

		#endregion

		internal abstract List<StringNode> GetNodesPerLang(string stLang);
	}
	/// <summary>
	/// A message produced when a checkable object is checked,
	/// e.g. because an alarm has an empty property.
	/// </summary>
	public class MessageObject
	{
		private string _stMessage;
		private ICheckable _checkableObject;
		private MessageSeverity _severity;
		public MessageObject(string stMessage, ICheckable checkableObject, MessageSeverity severity)
		{
			_checkableObject = checkableObject;
			_stMessage = stMessage;
			_severity = severity;
		}

		public MessageSeverity Severity
		{
			get { return _severity; }
		}

		public ICheckable Object
		{
			get { return _checkableObject; }
		}

		public string Message
		{
			get { return _stMessage; }
		}
	}

	/// <summary>
	/// Is a MessageObject but contains reference also to an alarm. 
	/// </summary>
	public class AlarmError : MessageObject
	{
		private AbstractAlarm _alarm;
		public AlarmError(AbstractAlarm alarm, string stMessage) : base(stMessage,alarm, MessageSeverity.Error)
		{
			_alarm = alarm;
		}

		public AbstractAlarm Alarm
		{
			get { return _alarm; }
		}
	}

	
	/// <summary>
	/// The ID is held in a public field rather than a property.
	/// </summary>
	public class IdChangedEventArgs : EventArgs
	{
		public int _nId;
		public IdChangedEventArgs(int nId)
		{
			_nId = nId;
		}
	}
}
