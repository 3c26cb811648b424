using System;

namespace AEConfiguration
{
    /// <summary>
    /// Vehicle that contains infos about a new added stringnode.
    /// </summary>
	public class StringNodeAddedArgs : EventArgs
	{
		private StringNode _stringNode;
		private AlarmSubEntryType _type;
		/// <summary>
		/// Called if new strinngnode is added.
		/// </summary>
		/// <param name="stringNode">The new added stringnode.</param>
		/// <param name="alarmType">The type of the stringnode.</param>
		public StringNodeAddedArgs(StringNode stringNode, AlarmSubEntryType alarmType)
		{
			_stringNode = stringNode;
			_type = alarmType;
		}


		public StringNode Node
		{
			get { return _stringNode; }
		}

		public AlarmSubEntryType AlarmType
		{
			get { return _type; }
		}
	}
}
