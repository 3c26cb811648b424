/*
 * Names five short constants, 0 to 4, declared out of numeric order with Alu (1) last.
 */
using _3S.ElreVia.ConvertedIECCode;

namespace _3S.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	public class Alp
	{
	    public const short Alq = 0;
	    public const short Alr = 2;
	    public const short Als = 3;
	    public const short Alt = 4;
	    public const short Alu = 1;
	}
}
