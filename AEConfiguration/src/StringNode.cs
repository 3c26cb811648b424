using System;

namespace AEConfiguration
{
	/// <summary>
	/// The text of one alarm message in one language. The message type names the key under
	/// which the text is kept in the INI file ("ID.Msg", "ID.Hi", ...).
	/// </summary>
	public class StringNode : ICloneable
	{
		private string _stLanguage;
		private string _stValue;
		private AlarmSubEntryType _type;

		public event EventHandler OnValueChanged;

		public StringNode(string stLanguage, string stValue, AlarmSubEntryType type)
		{
			_stLanguage = stLanguage;
			_stValue = stValue ?? string.Empty;
			_type = type;
		}

		public string Language
		{
			get { return _stLanguage; }
		}

		public AlarmSubEntryType Type
		{
			get { return _type; }
		}

		public string Value
		{
			get { return _stValue; }
			set
			{
				_stValue = value ?? string.Empty;
				if (OnValueChanged != null)
					OnValueChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The key part of the message type, which the reader maps back to the type.
		/// </summary>
		public string GetMessagType()
		{
			switch (_type)
			{
				case AlarmSubEntryType.Enable:
					return "Msg";
				case AlarmSubEntryType.ReturnToNormal:
					return "ReturnToNormal";
				default:
					return _type.ToString();
			}
		}

		public object Clone()
		{
			return new StringNode(_stLanguage, _stValue, _type);
		}
	}
}
