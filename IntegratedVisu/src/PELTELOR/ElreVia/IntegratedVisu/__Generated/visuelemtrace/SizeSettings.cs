/*
 * Holds a width and height set to 15 and 20 by the constructor. __Init only casts the context and
 * leaves both values unchanged.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class SizeSettings 
	{
		public short Width;
		public short Height;
	
		public SizeSettings(IGlobalContext GlobalContext)
		{
			Width = (short)15;
			Height = (short)20;
		}
	
		public void __Init(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
		}
	}
	
}
