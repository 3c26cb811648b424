/*
 * Holds three arrays and two Int16 values that start null and zero: the constructor calls arm,
 * which runs __init to reset them. __getDeepCopy builds a fresh instance and then overwrites its
 * fields from this one through __MOVE.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	public class Kwk
	{
		public IVisualElementIEC[] ahx;
		public Int16[] kwl;
		public Int16 wn;
		public Int16[] kwm;
		public Int16 kwn;
		public Kwk(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			ahx = null;
			kwl = null;
			wn = 0;
			kwm = null;
			kwn = 0;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Kwk copy = new Kwk(GlobalContext);
			// Arrays are copied by reference, so the copy shares them with this instance.
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// Throws InvalidCastException when obj is not a Kwk.
			Kwk source = (Kwk)obj;
			ahx = source.ahx;
			kwl = source.kwl;
			wn = source.wn;
			kwm = source.kwm;
			kwn = source.kwn;
		}
		
		public virtual bool arm(bool dqc, bool baj, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool retVal = false;
			return retVal;
		}
	}
}
