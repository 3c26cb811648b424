/*
 * Pme holds seven consecutive short constants, Pmf through Pml, valued 0 to 6, with no state or
 * behavior.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	using System.Windows.Forms;
	using _3S.ElreVia.Forms.VisuElements;
	using _3S.ElreVia.LogicalVar;
	using _3S.ElreVia.ConvertedIECCode;
	using _3S.ElreVia.Utils;
	
	public class Pme
	{
		
		public const short Pmf = 0;
		
		public const short Pmg = 1;
		
		public const short Pmh = 2;
		
		public const short Pmi = 3;
		
		public const short Pmj = 4;
		
		public const short Pmk = 5;
		
		public const short Pml = 6;
	}
}
