namespace PELTELOR.ElreVia.DataSourcesObject.Provider
{
	/// <summary>A task of an application with its cycle time in microseconds (null: not known).</summary>
	public interface ITaskDescription
	{
		string Name { get; }

		ulong? CycleTimeMicros { get; }
	}
}
