/*
 * Float counterpart of IntSegment: two Point2D ends that are replaced with copies when one segment
 * is copied into another. The constructor's Reset creates Start and End at (0, 0), and
 * __getDeepCopy then lets __MOVE swap them for deep copies of the source's points.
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
	public class Segment
	{
		public Segment(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			this.Reset(false, false, GlobalContext);
		}
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			this.Start = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
			this.End = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D(GlobalContext);
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Segment _Segment = 
				new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Segment(GlobalContext);
			_Segment.__MOVE(this, GlobalContext);
			return _Segment;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Segment source =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Segment)obj;
			// Each end becomes its own copy through Point2D.__getDeepCopy, so later edits to the
			// source's points do not reach this segment.
			this.Start = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D)
				source.Start.__getDeepCopy(GlobalContext);
			this.End = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D)
				source.End.__getDeepCopy(GlobalContext);
		}
		
		public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// New Start and End objects replace the old ones, so references held elsewhere to the
			// former points come loose; the result is false.
			this.__init(GlobalContext);
			bool ReturnValue_Reset = (bool)false;
			return ReturnValue_Reset;
		}
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D Start;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D End;
	}
}
