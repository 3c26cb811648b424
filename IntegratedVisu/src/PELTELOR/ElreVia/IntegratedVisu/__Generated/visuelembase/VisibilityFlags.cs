using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
		// type VisibilityFlags has no fields 
	public class VisibilityFlags  { // Begin of type VisibilityFlags
 
 		/// <summary>
 		/// Single-bit values that can be OR-ed together; None means no bit is set.
 		/// </summary>
 		public const short None = 0 ; 
 
 		/// <summary>
 		/// Each following constant doubles, so the four bits stay distinct: 1, 2, 4 and 8.
 		/// </summary>
 		public const short Bit0 = 1 ; 
 
 		public const short Bit1 = 2 ; 
 
 		public const short Bit2 = 4 ; 
 
 		public const short Bit3 = 8 ; 
  
		public VisibilityFlags() {
		} 
  	} // End of type VisibilityFlags

} // End of namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
