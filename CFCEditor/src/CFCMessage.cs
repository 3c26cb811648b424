using System;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>A message of the CFC editor about an item (its id is the position) of an object.</summary>
	internal class CFCMessage : IMessage
	{
		public CFCMessage(Severity severity, string stText, Guid objectGuid, int nProjectHandle, long lPosition)
		{
			Severity = severity;
			Text = stText;
			ObjectGuid = objectGuid;
			ProjectHandle = nProjectHandle;
			Position = lPosition;
		}

		public string Text { get; }

		public Severity Severity { get; }

		public Guid ObjectGuid { get; }

		public int ProjectHandle { get; }

		public long Position { get; }

		/// <summary>A message of the chart names a whole item: no offset, no length.</summary>
		public short PositionOffset { get; }

		public short Length { get; }
	}
}
