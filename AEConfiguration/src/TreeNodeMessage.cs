/*
 * Wraps one MessageObject as a read-only leaf row of the message tree table: column values come
 * from the message, and every structural member reports no parent and no children.
 */
using PELTELOR.ElreVia.Controls.Controls;

namespace AEConfiguration
{
	/// <summary>
	/// A row of the message view.
	/// </summary>
	public class TreeNodeMessage : ITreeTableNode
	{
		private MessageObject _message;

		public TreeNodeMessage(MessageObject message)
		{
			_message = message;
		}

		public MessageObject MessageObject
		{
			get { return _message; }
		}

		/// <summary>
		/// Column 0 is the message text, 1 the severity's name, and any other index the object's
		/// type and name joined by one space, or an empty string when the message has no object.
		/// </summary>
		public object GetValue(int nColumnIndex)
		{
			switch (nColumnIndex)
			{
				case 0:
					return _message.Message;
				case 1:
					return _message.Severity.ToString();
				default:
					return _message.Object == null ? string.Empty : _message.Object.Type + " " + _message.Object.Name;
			}
		}

		public int ChildCount { get { return 0; } }

		public ITreeTableNode GetChild(int nIndex) { return null; }

		public int GetIndex(ITreeTableNode node) { return -1; }

		public bool HasChildren { get { return false; } }

		public bool IsEditable(int nColumnIndex) { return false; }

		public ITreeTableNode Parent { get { return null; } }

		public void SetValue(int nColumnIndex, object value) { }

		public void SwapChildren(int nIndex1, int nIndex2) { }
	}
}
