/*
 * Event data that carries the list of ILoggerEntries added in one batch, handed on as the same
 * list reference.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
	class EntriesAddedEventArgs : EventArgs
	{
		private List<ILoggerEntries> _entries;
		
		public EntriesAddedEventArgs(List<ILoggerEntries> entries)
		{
			_entries = entries;
		}
		
		public List<ILoggerEntries> Entries { get { return _entries; } }
	}
}
