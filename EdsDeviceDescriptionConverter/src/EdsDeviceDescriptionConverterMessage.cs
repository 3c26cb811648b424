/*
 * Holds a severity and a text, both set at construction, as an IMessage. The location members
 * return constants: zero length and offset, -1 position and project handle, and an empty object
 * GUID.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.EdsDeviceDescriptionConverter
{
	[TypeGuid("{3407CFA8-2AA4-4996-97EF-EE73376B3631}")]
	public class EdsDeviceDescriptionConverterMessage : IMessage
	{
		private string _Text;

		#region public members 

		/// <summary>
		/// Neither argument is checked, so a null text is stored and later returned by Text as
		/// null.
		/// </summary>
		public EdsDeviceDescriptionConverterMessage(PELTELOR.ElreVia.Core.Messages.Severity s, string text)
		{
			_Text = text;
			_severity = s;
		}

		#endregion

		#region IMessage Members

		public short Length
		{
			get { return 0; }
		}
		public long Position
		{
			get { return -1; }
		}
		
		private PELTELOR.ElreVia.Core.Messages.Severity _severity;
		public PELTELOR.ElreVia.Core.Messages.Severity Severity
		{
			get { return _severity; }
		}
		public Guid ObjectGuid
		{
			get { return Guid.Empty; }
		}
		public short PositionOffset
		{
			get { return 0; }
		}
		public string Text
		{
			get { return _Text; }
		}
		public int ProjectHandle
		{
			get { return -1; }
		}

		#endregion
	}
}
