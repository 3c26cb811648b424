/*
 * Holds a Point2D array and a separate short PointCount, which Reset sets to null and 0.
 * PointCount is stored on its own and is not derived from the array's length, so callers set both.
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
	public class PolygonData
	{
		public PolygonData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			this.Reset(false, false, GlobalContext);
		}
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			// Points starts as null, not as an empty array, so it has to be checked before
			// indexing.
			this.Points = null;
			this.PointCount = (short)0;
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonData _PolygonData = 
				new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonData(GlobalContext);
			_PolygonData.__MOVE(this, GlobalContext);
			return _PolygonData;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonData source =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PolygonData)obj;
			// Only the array reference is copied, so source and copy share one Points array and a
			// change to a point through either is seen by both; PointCount is copied as a value.
			this.Points = source.Points;
			this.PointCount = (short)source.PointCount;
		}
		
		public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Drops the array reference and sets PointCount to 0; the result is false.
			this.__init(GlobalContext);
			bool ReturnValue_Reset = (bool)false;
			return ReturnValue_Reset;
		}
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D[] Points;
		public short PointCount;
	}
}
