#pragma warning disable 109
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using System;
using System.Diagnostics;

public partial class __GlobalContext 
		:
		PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext3,
		PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext2,
		PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy8,
		PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy7,
		PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy6,
		PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy5,
		PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy4,
		PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy3,
		PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy2,
		PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextProxy,
		PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess6,
		PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess5,
		PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess4,
		PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess3,
		PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess2,
		PELTELOR.ElreVia.VisuGenerated.IVisuGlobalContextAccess,
		PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext,
		PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuGlobalContextTraceAccess,
		PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuGlobalContextAlarmTableAccess2,
		PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuGlobalContextAlarmTableAccess3
					{
					public partial class __Visufplot
					{
									/// <summary>
									/// Returns End minus Start of a float interval, or 0 when
									/// IsInvalidInterval rejects it. For example, Start 2.5 and End
									/// 10 give 7.5. What counts as invalid is decided entirely by
									/// IsInvalidInterval.
									/// </summary>
									public   float pth(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval pti, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										// The deep copy is taken before IsInvalidInterval runs, so
										// nothing that callee does to pti can reach the caller's
										// interval.
										__GlobalContext __globalContext = (__GlobalContext)GlobalContext;pti = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval)pti.__getDeepCopy(GlobalContext);
					float Mpi_R32_CalcDistance = 0;

					if (__globalContext.Visufplot.IsInvalidInterval(pti, GlobalContext))
					{
						  Mpi_R32_CalcDistance = (( float) 0);
					}
					else
					{
						Mpi_R32_CalcDistance = (( float) ( (pti).End  - (pti).Start ));}


										return Mpi_R32_CalcDistance;
									}
									/// <summary>
									/// Closed-interval overlap test: ptd overlaps ptc when it ends
									/// at or after ptc's start and starts at or before ptc's end.
									/// Endpoints that only touch count, so [0,5] and [5,8] give
									/// true. Any NaN bound makes a comparison false, and then the
									/// result is false.
									/// </summary>
									public   bool ptk(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval ptc, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval ptd, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										ptc = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval)ptc.__getDeepCopy(GlobalContext);ptd = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval)ptd.__getDeepCopy(GlobalContext);
					bool Mpi_BOOL_Tmp = false;

					// The non-short-circuit & evaluates both comparisons; since neither has side
					// effects, the result is the same as with &&.
					Mpi_BOOL_Tmp = ( ( (ptd).End >= (ptc).Start )  & ( (ptd).Start <= (ptc).End ) );
					return Mpi_BOOL_Tmp;

									}
									/// <summary>
									/// Dot product of the two vectors: (3,4) and (2,1) give 3*2 +
									/// 4*1 = 10.
									/// </summary>
									public   float qiw(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector pin, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector pio, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										pin = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)pin.__getDeepCopy(GlobalContext);pio = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)pio.__getDeepCopy(GlobalContext);
					float Mpi_REAL = 0;

					Mpi_REAL = ( ( ( (pin).X ) * ((pio).X) )  + ( ( (pin).Y ) * ((pio).Y) ) );


					return Mpi_REAL;
									}
									/// <summary>
									/// Divides both components by qjd, for example (6,-3) divided
									/// by 3 gives (2,-1). The result is a new PlotVector and plq is
									/// left as it was. Float division by 0 throws no exception:
									/// nonzero components become infinity and zero components
									/// become NaN.
									/// </summary>
									public   global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector qjc(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector plq, float qjd, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										plq = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)plq.__getDeepCopy(GlobalContext);
					global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector Mpi_Vec2D = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);

					Mpi_Vec2D.X = ( ( (plq).X ) /  qjd);
					Mpi_Vec2D.Y = ( ( (plq).Y ) /  qjd);
					return Mpi_Vec2D;
									}
									/// <summary>
									/// Multiplies both components by gsx and returns a new vector,
									/// for example (1.5,-2) times 2 gives (3,-4).
									/// </summary>
									public   global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector qje(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector plq, float gsx, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										plq = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)plq.__getDeepCopy(GlobalContext);
					global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector Mpi_Vec2D = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);

					Mpi_Vec2D.X = ( ( (plq).X ) *  gsx);
					Mpi_Vec2D.Y = ( ( (plq).Y ) *  gsx);
					return Mpi_Vec2D;
									}
									/// <summary>
									/// Returns a new vector with both components negated, so (3,-4)
									/// becomes (-3,4).
									/// </summary>
									public   global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector qjf(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector pia, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										pia = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)pia.__getDeepCopy(GlobalContext);
					global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector Mpi_Vec2D = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);

					Mpi_Vec2D.X = ( - ( (pia).X ) );
					Mpi_Vec2D.Y = ( - ( (pia).Y ) );
					return Mpi_Vec2D;
									}
									/// <summary>
									/// Builds a Matrix2x2 from the angle qjh, which is given in
									/// radians because it is passed straight to Math.Cos and
									/// Math.Sin. Initialize receives cos, -sin, sin, cos in that
									/// order. For qjh = π/2 this gives roughly (0, -1, 1, 0).
									/// </summary>
									public   global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Matrix2x2 qjg(float qjh, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Matrix2x2 Mpi_Mat2D = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Matrix2x2(GlobalContext);
					float x;
					float y;

					// Cosine and sine are computed in double and narrowed to float, so results
					// near zero, such as cos(π/2), come out as tiny nonzero values rather than
					// exactly 0.
					x = ( (float) System.Math.Cos((double) (qjh)));
					y = ( (float) System.Math.Sin((double) (qjh)));
					Mpi_Mat2D.Initialize(x, - ( y ), y, x, GlobalContext);
					return Mpi_Mat2D;
									}
									/// <summary>
									/// Same result as qje, with the scale factor as the first
									/// argument. The PlotVector allocated below is replaced by the
									/// vector qje returns.
									/// </summary>
									public   global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector qjr(float gsx, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector plq, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										__GlobalContext __globalContext = (__GlobalContext)GlobalContext;plq = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)plq.__getDeepCopy(GlobalContext);
					global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector Mpi_Vec2D = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);

					Mpi_Vec2D = __globalContext.Visufplot.qje(plq, gsx, GlobalContext);
					return Mpi_Vec2D;
									}
									/// <summary>
									/// Divides pia by the value VectorLength returns for it,
									/// through qjc. If that value is 5 for (3,4), the result is
									/// (0.6,0.8). A value of 0 gives infinite or NaN components, as
									/// described for qjc.
									/// </summary>
									public   global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector qjt(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector pia, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										__GlobalContext __globalContext = (__GlobalContext)GlobalContext;pia = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)pia.__getDeepCopy(GlobalContext);
					global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector Mpi_Vec2D = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);

					float len;

					len = ( (float) __globalContext.Visufplot.VectorLength(pia, GlobalContext) );
					Mpi_Vec2D = __globalContext.Visufplot.qjc(pia, len, GlobalContext);
					return Mpi_Vec2D;
									}
									/// <summary>
									/// Rounds toward negative infinity with Math.Floor: 2.5 gives 2
									/// and -2.5 gives -3. Infinity and NaN pass through unchanged.
									/// </summary>
									public   double qqk(double djj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										double __Result = 0;

					double tmp;

					tmp = ( (double) System.Math.Floor((double) (djj)));
					__Result = tmp;
					return __Result;
									}
									/// <summary>
									/// Returns a short that is the larger of a measured value and
									/// the integer form of the axis title rotation. Only when the
									/// axis config is dirty does it call MeasureStringApproximately
									/// on the title text and take the first output wrapper as the
									/// measured value. Otherwise the measured value stays 0, so a
									/// clean config with rotation 90 returns 90, and one with
									/// rotation -45 returns 0.
									/// </summary>
									public   short qsp(global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis pus, global::PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer pxb, short[] pxc, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										__GlobalContext __globalContext = (__GlobalContext)GlobalContext;

					short Mpi_INT = ((System.Int16)(0));

					global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisConfig axis_config = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisConfig(GlobalContext);global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString str = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(1, "X");global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString txt = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(1, "X");

					short value = 0;
					short current_compo = 0;
					bool set_default = false;


					// GetConfig's result is cast through object to the concrete PlotAxisConfig.
					// Any other implementation of the config throws InvalidCastException here.
					axis_config = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisConfig)(object)(pus.GetConfig(GlobalContext));
					if ((axis_config).IsDirty)
					{
						// The rotation is converted to an INT once for the measurement call, and
						// converted again by the same function for the final Max.
						value = global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((System.Single)((axis_config).Title.Rotation)));
						set_default = true;
						global::PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper compoWrapper = new global::PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
						global::PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper secondWrapper = new global::PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
						// The one-character string txt, set_default = true, the rotation, the
						// title colour and the limit 32767 (short.MaxValue) are handed over.
						// Results come back through the two ShortWrapper objects; only
						// compoWrapper is read afterwards.
						__globalContext.Visuelembase.MeasureStringApproximately(pxb, pxc, txt.value, set_default, 0, (axis_config).Title.Text.GetString(), value, ((axis_config).Title).Color, 32767, compoWrapper, secondWrapper, GlobalContext);
						current_compo = compoWrapper.value;
					}


					// Max is taken in Int32 and narrowed back to short. Both inputs are shorts, so
					// the cast cannot lose the value.
					Mpi_INT = ((System.Int16)(System.Math.Max(((System.Int32)(current_compo)), ((System.Int32)(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((System.Single)((axis_config).Title.Rotation)))))))) ;
					return Mpi_INT;
									}
									/// <summary>
									/// Delegates label measurement to the FPlotBlock itself,
									/// passing on the measurer, the short array and the client data
									/// unchanged.
									/// </summary>
									public   void rhx(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.FPlotBlock rhy, global::PELTELOR.ElreVia.VisuGenerated.IStringApproxMeasurer pxb, short[] pxc, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ana, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										rhy.MeasureLabels(pxb, pxc, ana, GlobalContext);
									}
									/// <summary>
									/// Builds an inverted long interval with Min = long.MaxValue
									/// and Max = long.MinValue. rnb recognises exactly this pair.
									/// riw treats it as overlapping only the full range
									/// [long.MinValue, long.MaxValue], because its Max must be at
									/// least the other Min and its Min at most the other Max.
									/// </summary>
									public   global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LongInterval riv(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LongInterval Mpi_PhysicalValueRange = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LongInterval(GlobalContext);
					long max_val;
					long min_val;

					min_val = ( (long) long.MinValue );
					max_val = ( (long) long.MaxValue );
					Mpi_PhysicalValueRange.Min = ( (long) max_val );
					Mpi_PhysicalValueRange.Max = ( (long) min_val );
					return Mpi_PhysicalValueRange;
									}
									/// <summary>
									/// Same closed overlap rule as ptk, applied to the Min and Max
									/// of long intervals: [0,5] and [5,8] overlap, while [0,4] and
									/// [5,8] do not.
									/// </summary>
									public   bool riw(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LongInterval ptc, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LongInterval ptd, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										ptc = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LongInterval)ptc.__getDeepCopy(GlobalContext);ptd = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LongInterval)ptd.__getDeepCopy(GlobalContext);
					bool Mpi_BOOL_Tmp = false;

					Mpi_BOOL_Tmp = ( ( (ptd).Max >= (ptc).Min )  & ( (ptd).Min <= (ptc).Max ) );
					return Mpi_BOOL_Tmp;

									}
									/// <summary>
									/// Forwards the conversion to the global visualization instance
									/// unchanged; no processing happens here.
									/// </summary>
									public   long VisuFctConvertHighResToDate(long rix, global::PELTELOR.ElreVia.VisuGenerated.ISysTimeDate dfn, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										__GlobalContext __globalContext = (__GlobalContext)GlobalContext;return (__globalContext.__theglobalvisualizationinstance__.VisuFctConvertHighResToDate(rix, dfn));
									}
									/// <summary>
									/// True only when pti has Min = long.MaxValue and Max =
									/// long.MinValue, which is the inverted interval riv builds.
									/// Any other interval, including other inverted ones, gives
									/// false.
									/// </summary>
									public   bool rnb(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LongInterval pti, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										pti = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LongInterval)pti.__getDeepCopy(GlobalContext);
					bool Mpi_BOOL_Tmp = false;
					long max_val;
					long min_val;

					min_val = ( (long) long.MinValue );
					max_val = ( (long) long.MaxValue );
					Mpi_BOOL_Tmp = ( ( max_val == (pti).Min )  & ( min_val == (pti).Max ) );

					return Mpi_BOOL_Tmp;
									}
									/// <summary>
									/// Inclusive span in X: the absolute difference of the two X
									/// values plus 1. Because of Math.Abs the corner order does not
									/// matter. X values of 10 and 19 give 10, and equal X values
									/// give 1.
									/// </summary>
									public   short GetRectWidth(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rd, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										rd = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rd.__getDeepCopy(GlobalContext);
					short __Result = 0;

					__Result = ( (short) (( (short)System.Math.Abs(((System.Int32)(( (rd).BottomRight ).X )) - ((System.Int32)(( (rd).TopLeft ).X )))) + 1) );
					return __Result;
									}
									/// <summary>
									/// Same as GetRectWidth but on vg.
									/// </summary>
									public   short GetRectHeight(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rd, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										// Equal Y values in TopLeft and BottomRight give 1. That
										// is the case xsi checks for before drawing a single line
										// instead of a rectangle.
										rd = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rd.__getDeepCopy(GlobalContext);
					short __Result = 0;

					__Result = ( (short) (( (short)System.Math.Abs(((System.Int32)(( (rd).BottomRight ).Y )) - ((System.Int32)(( (rd).TopLeft ).Y )))) + 1) );
					return __Result;
									}
									/// <summary>
									/// Moves the four corners of og inward by about half of vi.
									/// Left and top edges move by dd; right and bottom edges move
									/// by dd plus parity, which adds one more step when vi is even.
									/// With vi = 4, dd is 2 and parity 1, so TopLeft gains (2,2)
									/// and BottomRight loses (3,3). With vi = 3, dd is 2 and parity
									/// 0, so all edges move by 2.
									/// </summary>
									public   void xia(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots og, short vi, short xhj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										__GlobalContext __globalContext = (__GlobalContext)GlobalContext;

					short dd;
					short parity = 0;


					// The ternary-to-0x0001 pattern used throughout is just a plain boolean test,
					// here vi < 0. In that case og is returned untouched.
					if ( ( ( ( ( ( vi < 0 )  ? 0x0001 : 0x0000 )   ) == 0x0001) ) )
					{
						return /* lOutlineWidth muss positiv sein */;
					}

					// When xhj is 5, vi is forced to 0. Then dd is 0 and parity is 1, so the left
					// and top edges stay put while the right and bottom edges still move in by
					// one.
					if ( ( ( ( ( ( xhj == 5 )  ? 0x0001 : 0x0000 )   ) == 0x0001) ) )
					{
						vi = ( (short) 0 );
					}
					// Bit 0 of vi is clear exactly when vi is even; vi is already known to be
					// non-negative at this point.
					if ( ( ( global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(vi) & 1 ) == 0 ) )
					{
						parity = ( (short) 1 );
					}
					// For the non-negative vi that reaches here, this is vi/2 rounded up: 4 gives
					// 2, 3 gives 2, 1 gives 1.
					dd = ( (short) ((vi % 2 == 0) ? vi / 2 : ((vi + vi % 2) / 2)) );
					// og is compared by reference with the Constants2.NullObject value. When they
					// are the same, no corner changes.
					if ( ( ( ( (((object)og ) != (__globalContext.Visuelembase.Constants2.NullObject)) )  ? 0x0001 : 0x0000 )   ) == 0x0001 )
					{
						(og).Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopLeft)].X = ( (short) ( ((og).Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopLeft)].X) + dd ) );
						(og).Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopLeft)].Y = ( (short) ( ((og).Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopLeft)].Y) + dd ) );
						(og).Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopRight)].X = ( (short) ( ( ( ((og).Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopRight)].X) - dd )  - parity ) ) );
						(og).Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopRight)].Y = ( (short) ( ((og).Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopRight)].Y) + dd ) );
						(og).Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomRight)].X = ( (short) ( ( ( ((og).Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomRight)].X) - dd )  - parity ) ) );
						(og).Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomRight)].Y = ( (short) ( ( ( ((og).Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomRight)].Y) - dd )  - parity ) ) );
						(og).Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomLeft)].X = ( (short) ( ((og).Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomLeft)].X) + dd ) );
						(og).Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomLeft)].Y = ( (short) ( ( ( ((og).Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomLeft)].Y) - dd )  - parity ) ) );
					}
									}
									/// <summary>
									/// Shifts each of the three colour channels of xid by 64 steps
									/// and keeps the top byte. When xie is false each channel goes
									/// up, capped at 0xFF. When xie is true each channel goes down,
									/// with a floor of 2. The channels are masked in place, not
									/// shifted down, which is why the step and limit constants are
									/// scaled per channel.
									/// </summary>
									public   long xic(long xid, bool xie, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{

					long __Result = ((System.Int64)(0));
					int blue;
					int green;
					int red;
					// The masks 0xFF0000, 0x00FF00 and 0xFF isolate the channels at their original
					// bit positions. Red is therefore handled as multiples of 0x10000 and green as
					// multiples of 0x100.
					red = ( (int) (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_DINT(( ( xid ) & ( (16711680 ) )  )) ) );
					green = ( (int) (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_DINT(( ( xid ) & ( (65280 ) )  )) ) );
					blue = ( (int) (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_DINT(( ( xid ) & ( (255 ) )  )) ) );
					// Raise branch: 4194304 is 0x400000 and 16384 is 0x4000, which is 64 in the
					// red and green channels. The caps 0xFF0000, 0xFF00 and 0xFF keep each channel
					// from carrying into the next one.
					if ( ( ( ( ( ( ! xie ) )  ? 0x0001 : 0x0000 )   ) == 0x0001) )
					{
						// Example: xid 0xFF804020 gives red 0xC00000, green 0x8000 and blue 0x60,
						// so the result is 0xFFC08060.
						red = ( (int) ( ( ( red ) +  4194304 ) ) );
						green = ( (int) ( ( ( green ) +  16384 ) ) );
						blue = ( (int) ( ( ( blue ) +  64 ) ) );
						if ( ( ( ( ( red ) > (16711680) )  ? 0x0001 : 0x0000 )   ) == 0x0001)
						{
							red = ( (int) 16711680 );
						}
						if ( ( ( ( ( green ) > (65280) )  ? 0x0001 : 0x0000 )   ) == 0x0001)
						{
							green = ( (int) 65280 );
						}
						if ( ( ( ( ( blue ) > (255) )  ? 0x0001 : 0x0000 )   ) == 0x0001)
						{
							blue = ( (int) 255 );
						}
					}
					else
					{
						// Lower branch: the limits 131072, 512 and 2 are 0x20000, 0x200 and 2,
						// which is a channel value of 2 in each position. A channel that falls to
						// 2 or below, including a negative value, is set to 2. For example,
						// 0x00102030 becomes 0x00020202.
						red = ( (int) ( ( ( red ) -  4194304 ) ) );
						green = ( (int) ( ( ( green ) -  16384 ) ) );
						blue = ( (int) ( ( ( blue ) -  64 ) ) );
						if ( ( ( ( ( red ) <= (131072) )  ? 0x0001 : 0x0000 )   ) == 0x0001)
						{
							red = ( (int) 131072 );
						}
						if ( ( ( ( ( green ) <= (512) )  ? 0x0001 : 0x0000 )   ) == 0x0001)
						{
							green = ( (int) 512 );
						}
						if ( ( ( ( ( blue ) <= (2) )  ? 0x0001 : 0x0000 )   ) == 0x0001)
						{
							blue = ( (int) 2 );
						}
					}
					// The 0xFF000000 mask keeps the top byte of xid. The three channels are ORed
					// back in, and the final 0xFFFFFFFF mask limits the result to 32 bits.
					__Result = ( (long) ( ( ( ( ( ( xid )  & ( 4278190080 ) )    |  global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(red) )  |  global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(green) )  |  global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(blue) ) & (0xFFFFFFFFL)) );
					return __Result;
									}
									/// <summary>
									/// Draws a two-point line from bjp to iz with the pen from xhc.
									/// The colour ane, cut to 32 bits, is used as both fill
									/// colours. vi goes to Version, pmg to ValueB, and xii and xij
									/// to LineWidth and LineStyle. Returns DrawPolygonEdges'
									/// result, or false when no pen is available.
									/// </summary>
									public   bool xig(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext xhc, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bjp, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint iz, long ane, short vi, short pmg, int xii, int xij, bool xhd, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										__GlobalContext __globalContext = (__GlobalContext)GlobalContext;bjp = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)bjp.__getDeepCopy(GlobalContext);iz = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)iz.__getDeepCopy(GlobalContext);
					bool Mpi_BOOL = false;

					global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] points;
					global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList g;
					global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook lineParams;
					global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme fillParams;
					global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement paletteEntry = null;
					// Creates a VisuPoint array of length 2 to hold the line's endpoints.
					points = ( global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(new int[] {2}, GlobalContext) );
					points[0] = new cmpvisuhandler. VisuPoint(GlobalContext);
					points[1] = new cmpvisuhandler. VisuPoint(GlobalContext);
					g = new visuelembase. PointList(GlobalContext);
					lineParams = new visuelembase. ElementLook(GlobalContext);
					fillParams = new visuelembase. FilledColorScheme(GlobalContext);
					// The endpoints are deep copies of the already-copied parameters, so the
					// PointList handed to the pen shares no objects with bjp or iz.
					points[0] = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(bjp).__getDeepCopy(GlobalContext);
					points[1] = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(iz).__getDeepCopy(GlobalContext);
					(g).Points = points;
					(g).Count = ( (short) 2 );
					(fillParams).SecondaryColor = ((System.UInt32)((((System.UInt32)(((System.UInt32)(ane)) & ((System.UInt32)(0xFFFFFFFF))))))) ;
					(fillParams).PrimaryColor = ((System.UInt32)(((System.UInt32)((fillParams).SecondaryColor)) & ((System.UInt32)(0xFFFFFFFF))))  ;
					(lineParams).Version = ((System.Int16)(vi)) ;
					(lineParams).ValueA = ((System.UInt32)(0)) ;
					(lineParams).ValueB = ((System.UInt32)(((System.Int16)(pmg)) & ((System.UInt32)(0xFFFFFFFF))))  ;
					(lineParams).LineWidth = ((System.Int32)(xii)) ;
					(lineParams).LineStyle = ((System.Int32)(xij)) ;
					// The pen is cast to VisualElement. A pen of another runtime type throws
					// InvalidCastException instead of being treated as missing.
					paletteEntry = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement)(xhc).GetPen(GlobalContext);
					// Nothing is drawn when the pen is Constants2.NullObject, and Mpi_BOOL keeps
					// its initial false.
					if ( ( ( ( ( ( (object)paletteEntry != __globalContext.Visuelembase.Constants2.NullObject )  ? 0x0001 : 0x0000 )   ) == 0x0001) ) )
					{
						Mpi_BOOL = ( ( ( ( ( ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement)(paletteEntry)).DrawPolygonEdges((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList)(g), 1, (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(lineParams), (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(fillParams), ((System.Boolean)(xhd)), false, (xhc.GetSurface(GlobalContext)), (xhc.GetBrush(GlobalContext)), GlobalContext) )  ? 0x0001 : 0x0000 )   ) == 0x0001) );
					}

					return Mpi_BOOL;
									}
									/// <summary>
									/// Same as xig with LineWidth and LineStyle both set to 0. xsi
									/// uses it for its one-row case.
									/// </summary>
									public   bool xif(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext xhc, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bjp, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint iz, long ane, short vi, short pmg, bool xhd, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										__GlobalContext __globalContext = (__GlobalContext)GlobalContext;bjp = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)bjp.__getDeepCopy(GlobalContext);iz = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)iz.__getDeepCopy(GlobalContext);
					bool Mpi_BOOL = false;


					Mpi_BOOL = (bool)(__globalContext.Visufplot.xig(xhc, bjp, iz, ane, vi, pmg, ((System.Int32)(0)), ((System.Int32)(0)), xhd, GlobalContext));
					return Mpi_BOOL;
									}
									/// <summary>
									/// Draws the text xil inside the rectangle xhv with the pen
									/// from xhc. Returns true once the call to ry has been made,
									/// and false when no pen is available.
									/// </summary>
									public   bool xik(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext xhc, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString xil, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle xhv, long xhy, long qw, bool xhd, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										__GlobalContext __globalContext = (__GlobalContext)GlobalContext;xhv = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)xhv.__getDeepCopy(GlobalContext);
					bool Mpi_BOOL;

					// fontParams is a freshly constructed ElementLayer with default values, and it
					// is passed to ry as is.
					global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer fontParams = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer(GlobalContext);;
					global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement paletteEntry = null;
					global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);;
					paletteEntry = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement)(xhc).GetPen(GlobalContext);
					// When the pen is Constants2.NullObject, neither SetRectangleCorners nor ry
					// runs.
					if ( ( ( ( ( ( (object)paletteEntry != __globalContext.Visuelembase.Constants2.NullObject )  ? 0x0001 : 0x0000 )   ) == 0x0001) ) )
					{
						(__globalContext.Visuelembase).SetRectangleCorners(xhv.TopLeft, xhv.BottomRight, rect, GlobalContext);
						((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement)(paletteEntry)).ry((xhc.GetNamespace(GlobalContext)), ((__IecString)(xil)), (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(rect), xhy, fontParams, 0L, qw, xhd, (xhc.GetSurface(GlobalContext)), (xhc.GetBrush(GlobalContext)), GlobalContext);
						// The result is true as soon as ry has been called; nothing ry reports is
						// read.
						Mpi_BOOL = true;
					}
					else
					{
						Mpi_BOOL = false;
					}


					return Mpi_BOOL;
									}
									/// <summary>
									/// Fills rd with a solid colour (cbt 1) or a gradient (cbt 2)
									/// using the pen from xhc, and returns the drawing call's
									/// result. It returns false for any other cbt, when no pen is
									/// available, or in the single-row case.
									/// </summary>
									public   bool xsi(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext xhc, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rd, short cbt, long xsl, long xsm, global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.GradientColor qas, bool xhd, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{
										__GlobalContext __globalContext = (__GlobalContext)GlobalContext;rd = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)rd.__getDeepCopy(GlobalContext);
					bool Mpi_BOOL = false;


					global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots pWindowRect = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme fillParams = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook lineParams = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
					short cxTriangle;
					short cyTriangle;
					global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement paletteEntry = null;
					global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
					bool ret = false;
					// Both spans are inclusive and measured with Math.Abs, so they are at least 1
					// whatever the order of the two corners.
					cxTriangle = ( (short) (__globalContext.Visufplot.GetRectHeight(rd, GlobalContext)) );
					cyTriangle = ( (short) (__globalContext.Visufplot.GetRectWidth(rd, GlobalContext)) );
					// cxTriangle comes from GetRectHeight, the vg span, and cyTriangle from GetRectWidth, the vf
					// span. A vg span of 1 means vn and vo share one vg row. In that case only a
					// width-1 line from vn to vo along vf is drawn in colour xsl. The result of
					// xif is not kept, so this branch always returns false.
					if ( ( ( ( ( ( cxTriangle == 1 )  ? 0x0001 : 0x0000 )   ) == 0x0001) ) )
					{
						topLeft.X = ((System.Int16)((rd.TopLeft).X)) ;
						topLeft.Y = ((System.Int16)((rd.TopLeft).Y)) ;
						bottomRight.X = ((System.Int16)((rd.BottomRight).X)) ;
						// bottomRight.Y is set to TopLeft's Y, so both endpoints lie on the same
						// row even if rd's Y values differ.
						bottomRight.Y = ((System.Int16)((topLeft).Y)) ;
						(__globalContext.Visufplot).xif(xhc, topLeft, bottomRight, xsl, ((System.Int16)(1)), ((System.Int16)(0)), xhd, GlobalContext);
					}
					else
					{
						(pWindowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopLeft)]).X = ((System.Int16)(((rd.TopLeft).X))) ;
						(pWindowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopLeft)]).Y = ((System.Int16)(((rd.TopLeft).Y))) ;
						(pWindowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomRight)]).X = ((System.Int16)(( ( ((rd.TopLeft).X))   + cyTriangle ) )) ;
						(pWindowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomRight)]).Y = ((System.Int16)(( ( ((rd.TopLeft).Y))   + cxTriangle ) )) ;
						// The rectangle is built from rd.TopLeft plus the inclusive spans, so
						// BottomRight first lands one past rd's last pixel. For example, TopLeft
						// (10,20) and BottomRight (19,29) give (20,30). For cbt 1 it is pulled
						// back to (19,29); for cbt 2 it stays at (20,30).
						if ( ( ( ( ( ( cbt == 1 )  ? 0x0001 : 0x0000 )   ) == 0x0001) ) )
						{
							(pWindowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomRight)]).X = ((System.Int16)(( ((pWindowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomRight)]).X)   -  1 ) )) ;
							(pWindowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomRight)]).Y = ((System.Int16)(( ((pWindowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomRight)]).Y)   -  1 ) )) ;
						}
						(pWindowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopRight)]).X = ((System.Int16)(((pWindowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomRight)]).X))) ;
						(pWindowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopRight)]).Y = ((System.Int16)(((pWindowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopLeft)]).Y))) ;
						(pWindowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomLeft)]).X = ((System.Int16)(((pWindowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerTopLeft)]).X))) ;
						(pWindowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomLeft)]).Y = ((System.Int16)(((pWindowRect.Items[(int)(__globalContext.Visuelembase.Constants2.CornerBottomRight)]).Y))) ;
						// TopRight and BottomLeft are derived from the two main corners first, so
						// all four corners are set before the pen is asked for.
						paletteEntry = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement)(xhc).GetPen(GlobalContext);
						if ( ( ( ( ( ( (object)paletteEntry != __globalContext.Visuelembase.Constants2.NullObject )  ? 0x0001 : 0x0000 )   ) == 0x0001) ) )
						{
							// cbt chooses the drawing path. Values other than 1 and 2 leave ret
							// false and draw nothing.
							switch (cbt) {
							// Solid fill: xsl becomes SecondaryColor and xsm becomes PrimaryColor,
							// each cut to 32 bits, and both line values are set to 0.
							case 1:
								(lineParams).ValueA = ((System.UInt32)(0)) ;
								(lineParams).ValueB = ((System.UInt32)(0)) ;
								(fillParams).SecondaryColor = ((System.UInt32)(((System.UInt32)(((System.UInt32)(xsl)) & ((System.UInt32)(0xFFFFFFFF))))))  ;
								(fillParams).PrimaryColor = ((System.UInt32)(((System.UInt32)(((System.UInt32)(xsm)) & ((System.UInt32)(0xFFFFFFFF))))))  ;
								ret = ( ( ( ( ( ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement)(paletteEntry)).DrawRegionEdges((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(pWindowRect), 0, (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(lineParams), (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(fillParams), ((System.Boolean)(xhd)), (xhc.GetSurface(GlobalContext)), (xhc.GetBrush(GlobalContext)), GlobalContext) )  ? 0x0001 : 0x0000 )   ) == 0x0001) );
								break;
							// Gradient fill: every gradient parameter is read from qas, with
							// ValueB set to 5. The fill colours xsl and xsm are not used on this
							// path.
							case 2:
								(lineParams).ValueA = ((System.UInt32)(0)) ;
								(lineParams).ValueB = ((System.UInt32)(5)) ;
								ret = ( (((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement)(paletteEntry)).atz((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(pWindowRect), 0, (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(lineParams), (qas).Source, (qas).StartColor, (qas).Steps, (qas).Handler, (qas).Offset, ((System.Boolean)(xhd)), ((System.Boolean)(true)), (qas).Angle, (qas).Direction, (qas).EndColor, (xhc.GetSurface(GlobalContext)), (xhc.GetBrush(GlobalContext)), GlobalContext) ) );
								break;
							default:
								break;
							}
						}
					}

					// ret is still false here in the single-row case, when no pen was found, and
					// for any cbt other than 1 or 2.
					Mpi_BOOL = ret;
					return Mpi_BOOL;
									}
					}}}
