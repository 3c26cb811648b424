/*
 * Holds an array of visual elements, a short array and a short value, with reset, copy and move
 * operations that take a global context. The constructor runs arm, which clears all three fields
 * through __init. __getDeepCopy builds a fresh instance and fills it with __MOVE.
 */
using System;
using a=PELTELOR.ElreVia.ConvertedIECCode;
using c=System.Windows.Forms;
using d=System.Drawing;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	using ahd=System.Single;
	using ahp=System.Double;
	using jqh=System.Byte;
	using jqx=System.Int16;
	using jql=System.Int64;
	using jra=System.SByte;
	using jrf=System.UInt16;
	using jpa=System.UInt32;
	using jpj=System.UInt64;
	public class Hjc
	{
		public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] ahx;
		public short[] hjd;
		public short wn;
		public Hjc(a.IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(a.IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			ahx=null;
			hjd=null;
			wn=0;
		}
		public virtual object __getDeepCopy(a.IGlobalContext GlobalContext)
		{
			__GlobalContext context=(__GlobalContext)GlobalContext;
			Hjc copy=new Hjc(GlobalContext);
			// __MOVE copies array references, so the copy shares ahx and hjd with this instance
			// rather than holding duplicates.
			copy.__MOVE(this,GlobalContext);
			return copy;
		}
		public virtual void __MOVE(object obj,a.IGlobalContext GlobalContext)
		{
			// A non-Hjc argument makes this cast throw InvalidCastException.
			Hjc source=(Hjc)obj;
			ahx=source.ahx;
			hjd=source.hjd;
			wn=source.wn;
		}
		public virtual bool arm(bool initRetains,bool inCopyCode,a.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			// Returns false whatever initRetains and inCopyCode are.
			bool result=false;
			return result;
		}
	}
}
