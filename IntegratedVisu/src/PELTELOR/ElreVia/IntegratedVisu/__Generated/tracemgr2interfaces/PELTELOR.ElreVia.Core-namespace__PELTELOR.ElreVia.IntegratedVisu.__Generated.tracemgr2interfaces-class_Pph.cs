namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
	/// <summary>
	/// Error codes for trace calls, running from 0 to 10. None (0) means no error, and every other
	/// value names a single failure cause.
	/// </summary>
	public class VisuTraceError
	{
   	/// <summary>
   	/// none
   	/// </summary>
     	public const short None = 0;
   	/// <summary>
   	/// UnsupportedTracePlc
   	/// </summary>
     	public const short UnsupportedTracePlc = 1;
   	/// <summary>
   	/// ItfVioVisuAsRuntime::VisuFindWidget failed
   	/// </summary>
     	public const short VisuFindWidgetFailed = 2;
   	/// <summary>
   	/// ItemNotFound
   	/// </summary>
     	public const short ItemNotFound = 3;
   	/// <summary>
   	/// VisuTraceMemory allocation failure
   	/// </summary>
     	public const short MemoryAllocationFailure = 4;
   	/// <summary>
   	/// not supported inscript element of VisuTraceMemory
   	/// </summary>
     	public const short UnsupportedInscriptElement = 5;
   	/// <summary>
   	/// MemberNotFound
   	/// </summary>
     	public const short MemberNotFound = 6;
   	/// <summary>
   	/// IrCsError
   	/// </summary>
     	public const short IrCsError = 7;
   	/// <summary>
   	/// ViewItemNotFound
   	/// </summary>
     	public const short ViewItemNotFound = 8;
   	/// <summary>
   	/// unknown external visu file version
   	/// </summary>
     	public const short UnknownExternalVisuFileVersion = 9;
   	/// <summary>
   	/// external visu is not compatible with the current environment
   	/// </summary>
     	public const short IncompatibleExternalVisu = 10;
	}
}
