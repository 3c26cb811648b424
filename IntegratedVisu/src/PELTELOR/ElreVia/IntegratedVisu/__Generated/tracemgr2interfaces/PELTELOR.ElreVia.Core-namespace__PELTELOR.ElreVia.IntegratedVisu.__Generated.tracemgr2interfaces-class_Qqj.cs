namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
	/// <summary>
	/// Reaction flags held as Int64. Apart from AcousticSignal (0), each value is a single bit (2,
	/// 4, 16, 32), so they can be combined with bitwise OR.
	/// </summary>
	public class VisuTraceActionFlags
	{
   	/// <summary>
   	/// acoustic signal
   	/// </summary>
     	public const System.Int64 AcousticSignal = 0;
   	/// <summary>
   	/// visualization notification
   	/// </summary>
     	public const System.Int64 VisuNotification = 1;
   	/// <summary>
   	/// call external visualization command
   	/// </summary>
     	public const System.Int64 ExternalVisuCommand = 2;
   	/// <summary>
   	/// draw actual visualization
   	/// </summary>
     	public const System.Int64 DrawVisu = 4;
   	/// <summary>
   	/// draw breakpoint hit
   	/// </summary>
     	public const System.Int64 DrawBreakpointHit = 16;
   	/// <summary>
   	/// code in interpretation - maximum automake cycle time reached
   	/// </summary>
     	public const System.Int64 MaxCycleTimeReached = 32;
	}
}
