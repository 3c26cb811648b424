/*
 * Holds eleven public fields for an IVisuStructTraceGradientColor and copies them as a value. The
 * constructor calls arm, which runs __init to load the defaults, and __MOVE copies every field
 * from another Ore.
 */
using System;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
#pragma warning disable 1591
	
	public class Ore : IVisuStructTraceGradientColor
	{
		public int orf;
		public short org;
		public int orh;
		public short ori;
		public short wr;
		public short ddg;
		public short ddh;
		public short nbd;
		public System.Boolean ork;
		public short asd;
		public System.Int64 nbe;
		
		public Ore(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		
		public virtual void  __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			orf = ((int)(0));
			// org and ori start at 255, orh at 16777215 (0xFFFFFF, the low 24 bits set), nbd at 1
			// and ork at true; every other field starts at zero.
			org = ((short)(255));
			orh = ((int)(16777215));
			ori = ((short)(255));
			wr = ((short)(0));
			ddg = ((short)(0));
			ddh = ((short)(0));
			nbd = ((short)(1));
			ork = true;
			asd = ((short)(0));
			nbe = ((long)(0));
		}
		
		public virtual System.Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			// Unlike Gib, the copy is made with the context constructor, so __init runs and
			// GlobalContext must cast to __GlobalContext before __MOVE overwrites every default.
			Ore copy = new Ore(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		
		public virtual void  __MOVE(System.Object obj, IGlobalContext GlobalContext)
		{
			Ore source=(Ore)obj;
			orf = source.orf;
			org = source.org;
			orh = source.orh;
			ori = source.ori;
			wr = source.wr;
			ddg = source.ddg;
			ddh = source.ddh;
			nbd = source.nbd;
			ork = source.ork;
			asd = source.asd;
			nbe = source.nbe;
		}
		
		/// <summary>
		/// Ignores both flags and always returns false; it only reapplies the __init defaults.
		/// </summary>
		public virtual System.Boolean arm(System.Boolean initRetains, System.Boolean inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			System.Boolean result = false;
			return result;
		}
	}

#pragma warning restore 1591
}
