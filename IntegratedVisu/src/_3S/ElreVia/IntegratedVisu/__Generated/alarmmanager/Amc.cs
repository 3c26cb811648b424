/*
 * Names five short constants, 1, 2, 3, 6 and 7; no name here has the value 0, 4 or 5.
 */
using _3S.ElreVia.ConvertedIECCode;

namespace _3S.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	public class Amc
	{
	    public const short Amd = 1;
	    public const short Ame = 2;
	    public const short Amf = 3;
	    public const short Amg = 6;
	    public const short Amh = 7;
	}
}
