/*
 * Power-of-two short flags that combine bitwise, and a default combination.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	public class VisuElemsWinControlConstants
	{
	public const short None=0;
	
	public const short Flag1=1;
	
	public const short Flag2=2;
	
	public const short Flag4=4;
	
	public const short Flag8=8;
	
	public const short Flag16=16;
	
	public const short Flag32=32;
	
	/// <summary>
	/// 7 is Flag1|Flag2|Flag4. Unlike the consts, this static field can be reassigned at runtime.
	/// </summary>
	public static short DefaultValue=7;
	}


}
