/*
 * Holds two short constants, 0 and 1, which other code reads through the class name.
 */
#pragma warning disable 108
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
using PELTELOR.ElreVia.ConvertedIECCode;


public class Skt {
		
	
	//Constant Variables
	public const short Sku = 0;
	public const short Skv = 1;
}
}
#pragma warning restore 108
