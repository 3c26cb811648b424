namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
	/// <summary>
	/// Kinds of trace entries, stored as short codes: Action is 0 and Object is 1.
	/// </summary>
	public class VisuTraceType
	{
   	/// <summary>
   	/// VisuTrace_TYPE_Action
   	/// </summary>
     	public const short Action = 0;
   	/// <summary>
   	/// VisuTrace_TYPE_Object
   	/// </summary>
     	public const short Object = 1;
	}
}
