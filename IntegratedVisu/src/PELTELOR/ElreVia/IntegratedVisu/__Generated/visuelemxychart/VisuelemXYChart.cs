/*
 * Declares short constant sets for an XY chart: line style, fill style, point shape, gradient
 * direction, update state, refresh state and selection. It also declares two data classes.
 * CurveSegment2 and ElementCallParam follow the same cycle as the other generated holders: the
 * constructor calls Reset, Reset calls the virtual __init for defaults, __MOVE copies fields from
 * another instance, and __getDeepCopy combines a new instance with __MOVE. ElementCallParam also
 * implements IXYChartStructElementCallParam and exposes its fields to callers of that interface
 * through Get_ and Set_ members.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	/// <summary>
	/// The constant classes hold no state and their value sets overlap: Solid is 1 both here and in
	/// FillStyleKind. A bare short therefore does not show which set it came from.
	/// </summary>
	public class LineStyleKind 
	{
		public const short	Off = 0;
		public const short	Solid = 1;
		public const short	Dashed = 2;
		
		
		public LineStyleKind()
		{
		}

	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	public class FillStyleKind 
	{
		public const short	None = 0;
		public const short	Solid = 1;
		public const short	Gradient = 2;
		public const short	Pattern = 3;
		
		
		public FillStyleKind()
		{
		}

	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	public class PointShapeKind 
	{
		public const short	Square = 0;
		public const short	Cross = 1;
		public const short	Triangle = 2;
		public const short	Diamond = 3;
		public const short	Star = 4;
		
		
		public PointShapeKind()
		{
		}

	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	public class GradientKind 
	{
		public const short	Normal = 0;
		public const short	Inverted = 1;
		
		
		public GradientKind()
		{
		}

	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	public class UpdateStateKind 
	{
		public const short	Idle = 0;
		public const short	Busy = 1;
		public const short	Done = 2;
		
		
		public UpdateStateKind()
		{
		}

	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	public class RefreshKind 
	{
		public const short	Idle = 0;
		public const short	Update = 1;
		public const short	Finished = 2;
		
		
		public RefreshKind()
		{
		}

	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	public class SelectionKind 
	{
		public const short	NoneSelected = 0;
		public const short	Selected = 1;
		
		
		public SelectionKind()
		{
		}

	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	/// <summary>
	/// Holds one segment's float values with a validity flag, an index pair and point and line
	/// visibility flags. After __init, Values is null and IndexMin and IndexMax are both 0, so
	/// indexing Values right after construction throws NullReferenceException.
	/// </summary>
	public class CurveSegment2 
	{
		public float[]	Values;
		public bool	IsValid;
		public int	IndexMin;
		public int	IndexMax;
		public bool	ShowPoints;
		public bool	ShowLine;
		
		
		public CurveSegment2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Values = null;
			IsValid = false;
			IndexMin = 0;
			IndexMax = 0;
			ShowPoints = false;
			ShowLine = false;
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			CurveSegment2	__res = new CurveSegment2(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}
		
		
		/// <summary>
		/// Values is assigned by reference, so a copy made through __getDeepCopy shares its array
		/// with the original. A null obj or one of another type fails at the cast or at the first
		/// field read.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			CurveSegment2	__source = (CurveSegment2)obj;
			Values = __source.Values;
			IsValid = __source.IsValid;
			IndexMin = __source.IndexMin;
			IndexMax = __source.IndexMax;
			ShowPoints = __source.ShowPoints;
			ShowLine = __source.ShowLine;
		}
		
		
		public virtual bool Reset(bool arm_first, bool arm_created, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool	curveSegment2_Funktion = false;
			return curveSegment2_Funktion;
		}
		
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	/// <summary>
	/// Carries one call's parameters: call type, error code, data provider and string measurer
	/// interfaces, curve number, array position, and X and Y data variables.
	/// </summary>
	public class ElementCallParam : PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStructElementCallParam
	{
		
		public short CallType;
		public short Error;
		public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProvider DataProvider;
		public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStringApproxMeasure StringMeasurer;
		public short Curve;
		public int ArrayPos;
		public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable XData;
		public PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable YData;
		
		
		public ElementCallParam(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		
		
		/// <summary>
		/// Leaves every interface reference null and every number zero, which is the state the
		/// constructor produces through Reset.
		/// </summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			CallType = 0;
			Error = 0;
			DataProvider = null;
			StringMeasurer = null;
			Curve = 0;
			ArrayPos = 0;
			XData = null;
			YData = null;
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			ElementCallParam	__res = new ElementCallParam(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}
		
		
		/// <summary>
		/// The provider, measurer and data variable references are shared with the source instance,
		/// not duplicated.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			ElementCallParam	__source = (ElementCallParam)obj;
			CallType = __source.CallType;
			Error = __source.Error;
			DataProvider = __source.DataProvider;
			StringMeasurer = __source.StringMeasurer;
			Curve = __source.Curve;
			ArrayPos = __source.ArrayPos;
			XData = __source.XData;
			YData = __source.YData;
		}
		
		
		public virtual bool Reset(bool arm_first, bool arm_created, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool	elementCallParam_Funktion = false;
			return elementCallParam_Funktion;
		}
		
		#region IXYChartStructElementCallParam Member
		
		/// <summary>
		/// Among these members, CallType, Curve and ArrayPos can only be read and DataProvider,
		/// StringMeasurer, XData and YData can only be written. Error can be both read and written.
		/// </summary>
		public short Get_icalltype()
		{
			return CallType;
		}
		
		
		
		/// <summary>
		/// Set_ierror and Get_ierror share the Error field, so the value stored here is what
		/// Get_ierror returns until __init or __MOVE replaces it.
		/// </summary>
		public void	Set_ierror(short ierror)
		{
			Error = ierror;
		}
		
		public short Get_ierror()
		{
			return Error;
		}
		
		
		public void	Set_itfdataprovider(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartDataProvider itfdataprovider)
		{
			DataProvider = itfdataprovider;
		}
		
		
		public void	Set_itfstringapproxmeasurer(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartStringApproxMeasure itfstringapproxmeasurer)
		{
			StringMeasurer = itfstringapproxmeasurer;
		}
		
		public short Get_icurve()
		{
			return Curve;
		}
		
		public int Get_diarraypos()
		{
			return ArrayPos;
		}
		
		
		public void	Set_itfxdata(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable itfxdata)
		{
			XData = itfxdata;
		}
		
		
		public void	Set_itfydata(PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable itfydata)
		{
			YData = itfydata;
		}
		#endregion
	}
}
