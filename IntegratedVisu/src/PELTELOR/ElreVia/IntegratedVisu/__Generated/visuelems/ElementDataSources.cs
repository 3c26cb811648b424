/*
 * Groups two IDataRegistry references, Source and Target, with one IDataSource, Handler. The
 * constructor sets nothing, and __Init puts all three back to null, so any wiring has to happen
 * after __Init.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
		public class ElementDataSources
		{
			
			
			public ElementDataSources(IGlobalContext GlobalContext)
			{
			}
			public void __Init( IGlobalContext GlobalContext)
			{
				__GlobalContext globalContext = (__GlobalContext)GlobalContext;
				this.Source = null;
				this.Target = null;
				this.Handler = null;
			}
			
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.IDataRegistry Source;
			
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.IDataRegistry Target;
			
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.datasourcesinterfaces.IDataSource Handler;
		}
}
