using System;

namespace AEConfiguration
{
	public class ConnectedSymbolArgs : EventArgs
	{
		private ConnectedAlarmItem _item;

		public ConnectedSymbolArgs(ConnectedAlarmItem item)
		{
			_item = item;
		}

		public ConnectedAlarmItem ConnectedItem
		{
			get { return _item; }
		}
	}
}
