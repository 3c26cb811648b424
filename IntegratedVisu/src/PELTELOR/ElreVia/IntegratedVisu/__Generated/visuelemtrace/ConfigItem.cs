/*
 * Holds a level, two flags and a StringPair of details, starting at level 1, enabled and not
 * visible. The constructor runs Initialize, which only calls __init and returns false whatever
 * flags it gets. __getDeepCopy builds a fresh instance and fills it through __MOVE.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class ConfigItem 
	{
		public short Level;
		public bool Enabled;
		public bool Visible;
		public StringPair Details;
	
		public ConfigItem(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			Initialize(false, false, GlobalContext);
		}
	
	
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			Level = (short)1;
			Enabled = true;
			Visible = false;
			Details = new StringPair(GlobalContext);
		}
	
	
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			ConfigItem __result = new ConfigItem(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}


		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ConfigItem other = (ConfigItem)obj;
			this.Level = other.Level;
			this.Enabled = other.Enabled;
			this.Visible = other.Visible;
			// Details is copied through its own __getDeepCopy instead of being assigned, so each
			// item ends up holding a separate StringPair object.
			this.Details = (StringPair) other.Details.__getDeepCopy(GlobalContext);
		}
	
	
		public virtual bool Initialize(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	
	}
	
}
