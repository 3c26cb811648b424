/*
 * Pairs two IntPoint ends, Start and End, and copies them deeply so a copied segment shares no
 * point with its source. The constructor runs Reset, which creates both points at (0, 0).
 * __getDeepCopy builds a new segment and lets __MOVE replace its points with copies of the
 * source's points.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class IntSegment
	{
		public IntSegment(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			this.Reset(false, false, GlobalContext);
		}
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			this.Start = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IntPoint(GlobalContext);
			this.End = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IntPoint(GlobalContext);
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IntSegment _IntSegment = 
				new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IntSegment(GlobalContext);
			_IntSegment.__MOVE(this, GlobalContext);
			return _IntSegment;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IntSegment source = 
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IntSegment)obj;
			// Each end becomes its own deep copy rather than the source's reference, so moving a
			// point of the copy leaves the source unchanged; the points made by the constructor
			// are discarded.
			this.Start = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IntPoint)
				source.Start.__getDeepCopy(GlobalContext);
			this.End = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IntPoint)
				source.End.__getDeepCopy(GlobalContext);
		}
		
		public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Reset creates new Start and End objects, so references held elsewhere to the old
			// points no longer follow this segment; the result is false.
			this.__init(GlobalContext);
			bool ReturnValue_Reset = (bool)false;
			return ReturnValue_Reset;
		}
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IntPoint Start;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IntPoint End;
	}
}
