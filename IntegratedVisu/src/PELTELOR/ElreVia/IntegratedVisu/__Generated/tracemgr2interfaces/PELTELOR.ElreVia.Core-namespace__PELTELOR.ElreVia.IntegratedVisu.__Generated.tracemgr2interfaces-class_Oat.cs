namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
	/// <summary>
	///  Actions, that can be performed by visualization via I/O Mapping
	/// </summary>
	public class VisuIoAction
	{
   	/// <summary>
   	/// no action
   	/// </summary>
     	public const short None = 0;
   	/// <summary>
   	/// draw background
   	/// </summary>
     	public const short DrawBackground = 1;
   	/// <summary>
   	/// draw visualization
   	/// </summary>
     	public const short DrawVisu = 2;
	}
}
