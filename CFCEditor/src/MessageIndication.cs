using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>
	/// A message of the (pre)compile categories about an item of the chart that an editor shows:
	/// the item is the line id of the message's position.
	/// </summary>
	public class MessageIndication
	{
		private MessageIndication()
		{
		}

		public long ItemId { get; private set; }

		public string Text { get; private set; }

		public Severity Severity { get; private set; }

		/// <summary>True for a message of the precompile check, false for one of a build.</summary>
		public bool Precompile { get; private set; }

		public IMessage Message { get; private set; }

		/// <summary>
		/// The indication of a warning or error about the editor's object in the (pre)compile
		/// categories; null for other messages.
		/// </summary>
		public static MessageIndication Create(IMessage message, IMessageCategory category, CFCEditor editor)
		{
			if (message == null || category == null || editor == null)
				return null;
			if (message.Severity != Severity.FatalError && message.Severity != Severity.Error && message.Severity != Severity.Warning)
				return null;
			if (message.ObjectGuid != editor.ObjectGuid || message.ProjectHandle != editor.ProjectHandle)
				return null;
			Guid guid = TypeGuidAttribute.FromObject(category).Guid;
			bool bPrecompile = guid == MessageIndicationController.GUID_PRECOMPILEMESSAGECATEGORY;
			if (!bPrecompile && guid != MessageIndicationController.GUID_COMPILEMESSAGECATEGORY)
				return null;
			long lItemId;
			short nOffset;
			PositionHelper.SplitPosition(message.Position, out lItemId, out nOffset);
			MessageIndication indication = new MessageIndication();
			indication.ItemId = lItemId;
			indication.Text = message.Text;
			indication.Severity = message.Severity;
			indication.Precompile = bPrecompile;
			indication.Message = message;
			return indication;
		}
	}
}
