/*
 * Holds a task's name and its cycle time in microseconds; the cycle time may be null.
 */
using PELTELOR.ElreVia.DataSourcesObject.Provider;

namespace PELTELOR.ElreVia.DataSourcesObject.AdditionalBrowseInfo
{
	public sealed class TaskDescription : ITaskDescription
	{
		public TaskDescription(string stName, ulong? nCycleTimeMicros)
		{
			Name = stName;
			CycleTimeMicros = nCycleTimeMicros;
		}

		public string Name { get; }

		public ulong? CycleTimeMicros { get; }
	}
}
