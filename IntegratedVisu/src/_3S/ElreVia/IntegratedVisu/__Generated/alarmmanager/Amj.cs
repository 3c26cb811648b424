/*
 * Names short constants 0 to 4 plus Alu, which is -1 here but 1 in Alp, so each use must qualify
 * it by class.
 */
using _3S.ElreVia.ConvertedIECCode;

namespace _3S.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	public class Amj
	{
	    public const short Amk = 0;
	    public const short Alu = -1;
	    public const short Aml = 1;
	    public const short Amm = 2;
	    public const short Amn = 3;
	    public const short Amo = 4;
	}
}
