using System;

namespace PELTELOR.ElreVia.CAMObject
{
	internal class Msg
	{
		public enum ESeverity
		{
			/// <summary>
			/// The explicit values fix the severities at 0, 1 and 2, from INFO up to ERROR.
			/// </summary>
			INFO = 0,
			WARNING = 1,
			ERROR = 2,
		}

		public Msg(ESeverity severity, string stText, Guid gdObj, long nPosition)
		{
			this.Severity = severity;
			this.Text = stText;
			this.ObjectGuid = gdObj;
			this.Position = nPosition;
		}

		public ESeverity Severity { get; private set; }

		public string Text { get; private set; }

		public Guid ObjectGuid { get; private set; }

		public long Position { get; private set; }

		/// <summary>
		/// Returns the message as compiler pragma.
		/// </summary>
		public override string ToString()
		{
			return Pragma.Message(this);
		}
	}
}
