/*
 * Keeps a curve's working state for the XY chart: its visual settings as a CurveVisuData, its data
 * provider, segment arrays, index window, value ranges, gradient and counters. The constructor
 * runs Reset and therefore __init, which leaves a disabled curve with no provider, no
 * ValueSegments and a one-element Segments array. __MOVE deep-copies VisuData and Gradient, copies
 * Segments into this object's own array, and shares DataProvider and ValueSegments with the
 * source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	public class CurveWorkingData : PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStructWorkingDataCurve
	{
		
		public bool Enabled;
		public CurveVisuData VisuData;
		public string Name;
		public string Description;
		public short Category;
		public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProviderCurve DataProvider;
		public CurveSegment[] Segments;
		public short SampleCount;
		public CurveSegment2[] ValueSegments;
		public int StartIndex;
		public int EndIndex;
		public int Stride;
		public bool ShowPoints;
		public bool ShowLine;
		public long MinX;
		public long MaxX;
		public long MinY;
		public long MaxY;
		public long OffsetX;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.GradientColor Gradient;
		public long Tick;
		public short Order;
		public short Mode;
		
		
		public CurveWorkingData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Enabled = false;
			VisuData = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData(GlobalContext);
			Name = "";
			Description = "";
			Category = 0;
			DataProvider = null;
			// The dimension array {1} gives Segments one slot, and the next line fills it, so
			// after __init Segments[0] holds a default segment.
			Segments = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_69(new int []{1}, GlobalContext);
			Segments[0] = new  CurveSegment(GlobalContext);
			SampleCount = 0;
			// Unlike Segments, ValueSegments starts as null, so code that reads it must handle
			// null until a value is assigned.
			ValueSegments = null;
			StartIndex = 0;
			EndIndex = 0;
			Stride = 0;
			ShowPoints = false;
			ShowLine = false;
			MinX = 0;
			MaxX = 0;
			MinY = 0;
			MaxY = 0;
			OffsetX = 0;
			Gradient = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.GradientColor(GlobalContext);
			Tick = 0;
			Order = 0;
			Mode = 0;
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			// The copy starts fully initialized, and __MOVE then overwrites all of its fields.
			CurveWorkingData	__res = new CurveWorkingData(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}
		
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			CurveWorkingData	__source = (CurveWorkingData)obj;
			Enabled = __source.Enabled;
			// VisuData and Gradient are deep-copied, so editing them on the copy leaves the source
			// unchanged; both must be non-null on the source.
			VisuData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData)__source.VisuData.__getDeepCopy(GlobalContext);
			Name = __source.Name;
			Description = __source.Description;
			Category = __source.Category;
			// DataProvider and ValueSegments are copied by reference, so both objects then use the
			// same provider and the same value-segment array.
			DataProvider = __source.DataProvider;
			// Segments is passed as the target and is not reassigned, so this object keeps its own
			// array reference.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__source.Segments, Segments, GlobalContext);
			SampleCount = __source.SampleCount;
			ValueSegments = __source.ValueSegments;
			StartIndex = __source.StartIndex;
			EndIndex = __source.EndIndex;
			Stride = __source.Stride;
			ShowPoints = __source.ShowPoints;
			ShowLine = __source.ShowLine;
			MinX = __source.MinX;
			MaxX = __source.MaxX;
			MinY = __source.MinY;
			MaxY = __source.MaxY;
			OffsetX = __source.OffsetX;
			Gradient = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.GradientColor)__source.Gradient.__getDeepCopy(GlobalContext);
			Tick = __source.Tick;
			Order = __source.Order;
			Mode = __source.Mode;
		}
		
		
		public virtual bool Reset(bool arm_first, bool arm_created, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Reset re-runs __init, which replaces VisuData, Gradient and Segments with new
			// objects, and it always returns false.
			__init(GlobalContext);
			bool	curveWorkingData_Funktion = false;
			return curveWorkingData_Funktion;
		}
		
	}
}
