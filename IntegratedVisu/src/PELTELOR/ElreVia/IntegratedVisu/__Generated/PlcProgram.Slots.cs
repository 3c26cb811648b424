// The blocks of the converted program (PlcProgram) that have no members: the program creates one
// of each with the global context (the Ciw slot it sets to null), and no line reads a member through them.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	public class Fk
	{
		public Fk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
	}

	public class Ik
	{
		public Ik(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
	}

	public class Im
	{
		public Im(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
	}

	public class Ek
	{
		public Ek(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
	}

	public class El
	{
		public El(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
	}

	public interface Ciw { }
}
