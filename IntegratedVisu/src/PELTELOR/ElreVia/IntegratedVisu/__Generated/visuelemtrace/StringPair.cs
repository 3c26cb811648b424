/*
 * Pairs two __IecString values that __init creates from empty literals, with the constructor
 * running __init through Initialize. __getDeepCopy builds a new pair and fills it with __MOVE,
 * which works on the strings the new pair already owns instead of taking the source's string
 * objects.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class StringPair 
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Primary;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Secondary;
	
		public StringPair(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			Initialize(false, false, GlobalContext);
		}
	
	
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			Primary = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
			Secondary = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
		}
	
	
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			StringPair __result = new StringPair(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}


		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			StringPair other = (StringPair)obj;
			// Primary and Secondary must be non-null here. __init sets them, so any pair built
			// through the constructor meets this.
			this.Primary.__MOVE(other.Primary);
			this.Secondary.__MOVE(other.Secondary);
		}
	
	
		public virtual bool Initialize(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	
	}
	
}
