/*
 * Names the two splitting modes read from Smc_objectsplitter.emode: a fixed piece count or a piece
 * length.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
	#line 197 "smc_objectsplitter"
	public class Smc_objectsplittermode
	{
		public const short OBJSPLIT_FIX = (short)0;
		public const short OBJSPLIT_LENGTH = (short)1;
	}
}
