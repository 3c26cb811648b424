/*
 * Holds an array of visual elements, an Int16 array and an Int16 value, which start cleared and
 * can be copied from another instance.
 */
using System;
using _3S.ElreVia;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.VisuGenerated;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelems
{
	public class Ivb
	{
		public _3S.ElreVia.VisuGenerated.IVisualElementIEC[] ahx;
		public Int16[] ivc;
		public Int16 wn;
		/// <summary>
		/// Construction runs arm, so a new instance starts with both arrays null and wn at zero.
		/// </summary>
		public Ivb(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
			ahx = null;
			ivc = null;
			wn = 0;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
			// The copy shares ahx and ivc with this instance, because __MOVE assigns the array
			// references rather than cloning them.
			Ivb __instance = new Ivb(GlobalContext);
			__instance.__MOVE(this, GlobalContext);
			return __instance;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException when obj is not an Ivb.
			Ivb __instance = (Ivb)obj;
			ahx = __instance.ahx;
			ivc = __instance.ivc;
			wn = __instance.wn;
		}
		/// <summary>
		/// Resets every field through __init and returns false whatever the flags.
		/// </summary>
		public virtual bool arm(bool dbh, bool baj, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool arm = false;
			return arm;
		}
	}
}
