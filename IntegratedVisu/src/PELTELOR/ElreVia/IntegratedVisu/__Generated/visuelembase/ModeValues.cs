/*
 * Holds the three fixed long values 0, 1 and 2, set in the constructor; __Init only casts the
 * context and leaves them unchanged.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using System; 	using PELTELOR.ElreVia.ConvertedIECCode; 	using PELTELOR.ElreVia.VisuGenerated;
	public class ModeValues
	{
		
		public long ValueZero;
		
		public long ValueOne;
		
		public long ValueTwo;
		
		public ModeValues(IGlobalContext GlobalContext)
		{
			ValueZero = 0;
			
			ValueOne = 1;
			
			ValueTwo = 2;
		}
		
		public void __Init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
		}
	}
}
