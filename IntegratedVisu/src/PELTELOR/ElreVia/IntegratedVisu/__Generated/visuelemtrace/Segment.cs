/*
 * Describes a span by a Start and an End ElementState4 point, each created fresh by __init.
 * ElementTracer reads the X and Y of each point's Origin and keeps its own Segment copies.
 * __getDeepCopy creates a new Segment and lets __MOVE replace both points.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
 

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class Segment 
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4 Start;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4 End;
	
		public Segment(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			Initialize(false, false, GlobalContext);
		}
	
	
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			Start = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4(GlobalContext);
			End = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4(GlobalContext);
		}
	
	
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			Segment __result = new Segment(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}


		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Segment other = (Segment)obj;
			// Each point is copied through its own __getDeepCopy instead of being assigned, so the
			// two segments never share Start or End objects. The fresh points made by the
			// constructor are dropped.
			this.Start = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4) other.Start.__getDeepCopy(GlobalContext);
			this.End = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4) other.End.__getDeepCopy(GlobalContext);
		}
	
	
		public virtual bool Initialize(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	
	}
	
}
