/*
 * Holds an array of Lkv entries with a separate short count. The constructor resets both fields
 * through Initialize and __init. __getDeepCopy builds a fresh instance, then fills it from the
 * source with __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	
	public class WinControlsData
	{
		public Lkv[] Entries;
		
		public short Count;
		
		public WinControlsData(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext) GlobalContext;
			Initialize(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext) GlobalContext;
			Entries = (Lkv[]) f.Visuelembase.Constants2.NullObject;
			Count = 0;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext) GlobalContext;
			WinControlsData i = new WinControlsData(GlobalContext);
			// __MOVE assigns the Entries reference, so the copy and the source share one array;
			// only Count is copied by value.
			i.__MOVE(this, GlobalContext);
			return i;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			WinControlsData f = (WinControlsData) obj;
			Entries = f.Entries;
			Count = f.Count;
		}
		
		public virtual bool Initialize(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			// Initialize always returns false, and it never reads initRetains or inCopyCode.
			bool f = default(bool);
			return f;
		}
	}
	
	
}
