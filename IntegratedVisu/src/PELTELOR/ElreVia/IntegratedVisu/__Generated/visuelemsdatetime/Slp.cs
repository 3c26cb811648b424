/*
 * Holds three short constants numbered 0 to 2; as consts, callers compile their values in.
 */
#pragma warning disable 108
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
using PELTELOR.ElreVia.ConvertedIECCode;


public class Slp {
		
	
	//Constant Variables
	public const short gt = 0;
	public const short Oda = 1;
	public const short cda = 2;
}
}
#pragma warning restore 108
