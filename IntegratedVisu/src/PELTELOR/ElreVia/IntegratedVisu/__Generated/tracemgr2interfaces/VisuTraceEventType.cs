namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
	/// <summary>
	///  VisuTraceEvent: describes an event
	/// </summary>
	public class VisuTraceEventType
	{
   	/// <summary>
   	/// suspend
   	/// </summary>
     	public const short Suspend = 0;
   	/// <summary>
   	/// resume
   	/// </summary>
     	public const short Resume = 1;
   	/// <summary>
   	/// command
   	/// </summary>
     	public const short Command = 2;
	}
}
