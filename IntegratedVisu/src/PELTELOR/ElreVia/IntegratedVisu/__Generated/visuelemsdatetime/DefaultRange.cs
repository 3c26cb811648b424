/*
 * Holds defaults set only by the constructor: Interval 4 and two tick values, with EndTicks larger
 * than StartTicks. Unlike the other types here, it has no Reset, deep copy or __MOVE. __Init only
 * casts the context and leaves every field untouched.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	public class DefaultRange
	{
		public short Interval;
		public long StartTicks;
		public long EndTicks;
		public DefaultRange(IGlobalContext GlobalContext)
		{
			Interval = 4;
			StartTicks = 1388534400000000L;
			EndTicks = 1388534520000000L;
		}
		
		public void __Init(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx =  (__GlobalContext)GlobalContext;
	
		}
	}
}
