namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
	/// <summary>
	/// Signal levels for trace output. Most causes come as a warning and normal pair. From 1 to 4
	/// the warning value is odd and the normal value is the even one after it. Notify (5) stands
	/// alone and has no pair. After it the pattern shifts, so the warning value is even and normal
	/// is the odd one after it. For example, TicksWarning is 6 and TicksNormal is 7.
	/// MaxCycleTimeWarning (16) and MaxCycleTimeNormal (17) follow the same shifted pattern. New
	/// pairs should keep this ordering.
	/// </summary>
	public class VisuTraceSignal
	{
   	/// <summary>
   	/// none
   	/// </summary>
     	public const short None = 0;
   	/// <summary>
   	/// signal double warning
   	/// </summary>
     	public const short SignalDoubleWarning = 1;
   	/// <summary>
   	/// signal double normal
   	/// </summary>
     	public const short SignalDoubleNormal = 2;
   	/// <summary>
   	/// notify warning
   	/// </summary>
     	public const short NotifyWarning = 3;
   	/// <summary>
   	/// notify normal
   	/// </summary>
     	public const short NotifyNormal = 4;
   	/// <summary>
   	/// notify
   	/// </summary>
     	public const short Notify = 5;
   	/// <summary>
   	/// ticks warning
   	/// </summary>
     	public const short TicksWarning = 6;
   	/// <summary>
   	/// ticks normal
   	/// </summary>
     	public const short TicksNormal = 7;
   	/// <summary>
   	/// measure start warning
   	/// </summary>
     	public const short MeasureStartWarning = 8;
   	/// <summary>
   	/// measure start normal
   	/// </summary>
     	public const short MeasureStartNormal = 9;
   	/// <summary>
   	/// command warning
   	/// </summary>
     	public const short CommandWarning = 10;
   	/// <summary>
   	/// command normal
   	/// </summary>
     	public const short CommandNormal = 11;
   	/// <summary>
   	/// visualization draw warning
   	/// </summary>
     	public const short VisuDrawWarning = 12;
   	/// <summary>
   	/// visualization draw normal
   	/// </summary>
     	public const short VisuDrawNormal = 13;
   	/// <summary>
   	/// PTBreakpoint warning
   	/// </summary>
     	public const short PTBreakpointWarning = 14;
   	/// <summary>
   	/// PTBreakpoint normal
   	/// </summary>
     	public const short PTBreakpointNormal = 15;
   	/// <summary>
   	/// code in interpretation - maximum automake cycle time reached warning
   	/// </summary>
     	public const short MaxCycleTimeWarning = 16;
   	/// <summary>
   	/// code in interpretation - maximum automake cycle time reached normal
   	/// </summary>
     	public const short MaxCycleTimeNormal = 17;
	}
}
