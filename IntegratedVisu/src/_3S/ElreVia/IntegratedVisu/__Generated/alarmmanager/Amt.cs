using _3S.ElreVia.ConvertedIECCode;

namespace _3S.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	public class Amt
	{
	    public const short Amu = 0;
	    public const short Amv = 1;
	    public const short Amw = 2;
	    /// <summary>
	    /// The values 1, 2, 4 and 16 are single bits, so they can be combined as flags.
	    /// </summary>
	    public const short Amx = 4;
	    public const short Amy = 16;
	}
}
