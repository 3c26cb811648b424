/*
 * Names short constants 0 to 3 and 255, which equal the state numbers that Ana.joh uses.
 */
using _3S.ElreVia.ConvertedIECCode;

namespace _3S.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	public class Anb
	{
	    public const short Anc = 0;
	    public const short And = 1;
	    public const short Ane = 2;
	    public const short iz = 3;
	    public const short ifa = 255;
	}
}
