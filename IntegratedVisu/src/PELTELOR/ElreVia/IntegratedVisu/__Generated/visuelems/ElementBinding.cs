/*
 * Holds one public IsBound flag; the constructor and __Init take the global context but set no
 * state.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
		public class ElementBinding
		{
			
			
			public ElementBinding(IGlobalContext GlobalContext)
			{
			}
			public void __Init( IGlobalContext GlobalContext)
			{
				__GlobalContext globalContext = (__GlobalContext)GlobalContext;
			}
			
			public bool IsBound;
		}
}
