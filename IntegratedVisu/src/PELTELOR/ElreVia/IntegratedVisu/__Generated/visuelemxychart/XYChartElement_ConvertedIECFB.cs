/*
 * Implements the runtime behaviour of an XY chart element: set-up, cursor value propagation, style
 * inheritance from a data provider, client slot tracking, gradient conversion and per-axis series
 * painting. Initialize must run first, because it caches DataProvider, DataProvider2, Axes,
 * CurveCount and AxisCount, which the other methods read. UpdateChartValues takes the cursor
 * offsets held in ChartState, turns them into curve and axis values, and writes them both to the
 * provider's data and to provider variables. SyncLocalVariables fills only those style fields that
 * still hold a blank default with values from the provider, so explicit settings survive. The
 * ClientSlots array, reset in Initialize and filled by ClientCreated, holds at most one slot per
 * client.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{

public partial class XYChartElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RectangleElement, IVisualElementIEC3, IClientManagerListener, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsAcceptor, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, IVisualElementIECGenericAccess, IVisualElementIEC, IGenericAccess
{

/// <summary>
/// Computes cursor readouts for every curve and axis from the offsets stored in ChartState. The
/// first offset goes to ScaleX, or to Padding for an axis. The second offset goes to ScaleY, or to
/// Margin for an axis.
/// </summary>
public virtual void UpdateChartValues(IGlobalContext GlobalContext)
{
	__GlobalContext __gctx = (__GlobalContext) GlobalContext;

	// Loop index shared by the curve pass and the axis pass; each pass resets it to 0.
	short i = (short)0;
	float value = (float)0.0;
	// -10000 marks an offset as unset, and an unset offset yields a value of 0. For example, with
	// CursorEnabled 1 only firstOffset is set, so ScaleY and Margin become 0.
	short firstOffset = (short)0;
	short secondOffset = (short)0;
	CurveVisuData curve = default(CurveVisuData);
	XyChartAxisVisuSettings axis = default(XyChartAxisVisuSettings);
	CurveWorkingData curveData = default(CurveWorkingData);
	XyChartAxisWorkingData axisData = default(XyChartAxisWorkingData);
	IXYChartGenericVariable curveVariable = default(IXYChartGenericVariable);
	IXYChartGenericVariable cursorVariable = default(IXYChartGenericVariable);
	i = (short)0;
	for (; !(i > CurveCount - 1);i++)
	{
		firstOffset = (short)(-10000);
		secondOffset = (short)(-10000);
		// CurveCount is cached by Initialize, so this loop depends on Initialize having run first.
		curve = (CurveVisuData)(object)DataProvider.GetPntCurve(i,GlobalContext);
		if ((object)curve != __gctx.Visuelembase.Constants2.NullObject)
		{
			// CursorEnabled 1 uses a single cursor (OffsetX only). CursorEnabled 2 adds a second
			// cursor at DeltaX. Any other value leaves both offsets unset.
			if (AxisConfig.CursorEnabled == 1)
			{
				firstOffset = ChartState.OffsetX;
			}
			else
			{
				if (AxisConfig.CursorEnabled == 2)
				{
					firstOffset = ChartState.OffsetX;
					secondOffset = ChartState.DeltaX;
				}
			}
			value = (float)0.0;
			if (firstOffset != -10000)
			{
				// ScaleCurveValue as written here returns 0 for every input, so ScaleX and ScaleY
				// are always 0 whichever branch runs.
				value = (float)ScaleCurveValue(i,firstOffset,GlobalContext);
			}
			curve.ScaleX = value;
			// The first cursor value is pushed to variable 0 of the curve's own working-data
			// provider. The write is skipped if either the working data or the variable is
			// missing, but ScaleX is still updated.
			curveData = (CurveWorkingData)(object)DataProvider.GetPntWorkingDataCurve(i,GlobalContext);
			if ((object)curveData != __gctx.Visuelembase.Constants2.NullObject)
			{
				curveVariable = curveData.DataProvider.GetVariableItf((short)0,GlobalContext);
				if ((object)curveVariable != __gctx.Visuelembase.Constants2.NullObject)
				{
					curveVariable.SetValueREAL(value,GlobalContext);
				}
			}
			value = (float)0.0;
			if (secondOffset != -10000)
			{
				value = (float)ScaleCurveValue(i,secondOffset,GlobalContext);
			}
			curve.ScaleY = value;
		}
	}
	i = (short)0;
	for (; !(i > AxisCount);i++)
	{
		firstOffset = (short)(-10000);
		secondOffset = (short)(-10000);
		axis = (XyChartAxisVisuSettings)(object)DataProvider.GetPntAxis(i,GlobalContext);
		axisData = (XyChartAxisWorkingData)(object)DataProvider.GetPntWorkingDataAxis(i,GlobalContext);
		// An axis is handled only when both its visu settings and its working data exist, because
		// Padding and Margin are written to both.
		if ((object)axis != __gctx.Visuelembase.Constants2.NullObject & (object)axisData != __gctx.Visuelembase.Constants2.NullObject)
		{
			// Here any nonzero CursorEnabled other than 1 behaves like 2, unlike the curve loop,
			// which recognises only the values 1 and 2.
			if (AxisConfig.CursorEnabled != 0)
			{
				// The active axis follows the X offsets. The other axes follow the Y offsets, and
				// only when CursorType is 1 or 2; otherwise their offsets stay unset and they get
				// 0.
				if (i == ActiveAxisIndex)
				{
					if (AxisConfig.CursorEnabled == 1)
					{
						firstOffset = ChartState.OffsetX;
					}
					else
					{
						firstOffset = ChartState.OffsetX;
						secondOffset = ChartState.DeltaX;
					}
				}
				else
				{
					if (AxisConfig.CursorType == 1 | AxisConfig.CursorType == 2)
					{
						if (AxisConfig.CursorEnabled == 1)
						{
							firstOffset = ChartState.OffsetY;
						}
						else
						{
							firstOffset = ChartState.OffsetY;
							secondOffset = ChartState.DeltaY;
						}
					}
				}
			}
			value = (float)0.0;
			if (firstOffset != -10000)
			{
				value = (float)GetAxisValue(i,firstOffset,GlobalContext);
			}
			// The same value is mirrored into the settings and the working copy so both stay
			// consistent.
			axis.Padding = value;
			axisData.Padding = value;
			// Only the active axis publishes its first cursor value, through the chart provider's
			// variable 2.
			if (i == ActiveAxisIndex)
			{
				cursorVariable = DataProvider.GetVariableItf((short)2,GlobalContext);
				if ((object)cursorVariable != __gctx.Visuelembase.Constants2.NullObject)
				{
					cursorVariable.SetValueREAL(value,GlobalContext);
				}
			}
			value = (float)0.0;
			if (secondOffset != -10000)
			{
				value = (float)GetAxisValue(i,secondOffset,GlobalContext);
			}
			axis.Margin = value;
			axisData.Margin = value;
		}
	}
}

/// <summary>
/// Prepares the element: initializes the base class, caches the data providers and their counts,
/// copies the canvas font settings into the current axis style, wires the plot, registers for
/// client events and clears every client slot. Returns true.
/// </summary>
public override bool Initialize(IVisualisationIEC visualisation,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
	__GlobalContext __gctx = (__GlobalContext) GlobalContext;

	bool result = false;
	short value = (short)0;
	// The base class is initialized first, ahead of any work on this element's own state.
	base.Initialize(visualisation,GlobalContext);
	// ListenerHandle is set to 0 when it is -1, so the error is reported only if it is still -1
	// afterwards.
	if (ListenerHandle == -1)
	{
		ListenerHandle = 0;
		if (ListenerHandle == -1)
		{
			__gctx.Visuelembase.ReportError(LogPrefix,Accessor.GetMessageText(__gctx.Visuelemxychart.MessageIds.MessageId02,true,GlobalContext),__gctx.Cmplog.EventFlags.FlagC,GlobalContext);
		}
	}
	// HoverIndex is handled the same way, but only when ItemMultiplier is positive; otherwise it
	// stays -1.
	if (HoverIndex == -1)
	{
		if (ItemMultiplier > 0)
		{
			value = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementConstants.abjj * 2);
			value = (short)(value * ItemMultiplier);
			HoverIndex = 0;
			if (HoverIndex == -1)
			{
				__gctx.Visuelembase.ReportError(LogPrefix,Accessor.GetMessageText(__gctx.Visuelemxychart.MessageIds.MessageId03,true,GlobalContext),__gctx.Cmplog.EventFlags.FlagC,GlobalContext);
			}
		}
	}
	// The providers and counts are refreshed only when the Render phase call is accepted;
	// otherwise earlier cached values remain.
	if (HandleElementCall(__gctx.Visuelemxychart.ChartLifecyclePhases.Render,GlobalContext))
	{
		DataProvider = CallData.DataProvider;
		// The `as` casts give null when the provider lacks the interface, and Axes is derived from
		// DataProvider2. SyncLocalVariables checks Axes for null before it uses it.
		DataProvider2 = DataProvider as IXYChartDataProvider2;
		Axes = DataProvider2 as IXYChartProvider;
		CurveCount = DataProvider.GetNumberOfCurves(GlobalContext);
		AxisCount = DataProvider.GetNumberOfAxes(GlobalContext);
	}
	// An empty face name or a non-positive height keeps the existing style value, while Style and
	// Weight are always overwritten.
	if (!ConfigBlock.Canvas.FaceName.Equals((object)""))
	{
		AxisStyles[AxisStyleIndex].FaceName.__MOVE(ConfigBlock.Canvas.FaceName);
	}
	if (ConfigBlock.Canvas.Height > 0)
	{
		AxisStyles[AxisStyleIndex].Height = ConfigBlock.Canvas.Height;
	}
	// Masking with 4294967295 keeps only the low 32 bits, matching an unsigned 32-bit field.
	AxisStyles[AxisStyleIndex].Style = ConfigBlock.Canvas.Style & 4294967295L;
	AxisStyles[AxisStyleIndex].Weight = ConfigBlock.Canvas.Weight & 4294967295L;
	Plot.SetMeasurer(Measurer,GetRetainedValues(GlobalContext),GlobalContext);
	Plot.SetNamespace(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(Visualisation.GetNamespace(GlobalContext)),GlobalContext);
	((IClientManager2)__gctx.Visuelembase.Commands.ClientManager).AddClientManagerListener(ClientListener,GlobalContext);
	value = (short)0;
	// Clears all ClientSlotCount slots so ClientCreated starts with every slot free (Index 0).
	for (; !(value > ClientSlotCount - 1);value++)
	{
		ClientSlots[value].Index = 0;
		ClientSlots[value].ClientData = null;
	}
	result = true;
	return result;
}

/// <summary>
/// Copies chart, curve and axis styling from the Axes provider into the provider's element data.
/// For the chart style this happens only when the element data is not local. A field is overwritten
/// only where it still equals the value in a freshly built default instance (blank, blankCurve,
/// blankAxis), so values that were set explicitly are kept. Does nothing if Axes is null.
/// </summary>
public virtual void SyncLocalVariables(IGlobalContext GlobalContext)
{
	__GlobalContext __gctx = (__GlobalContext) GlobalContext;

	short i = (short)0;
	short count = (short)0;
	short level = (short)0;
	ChartStyle target = default(ChartStyle);
	ChartStyle source = default(ChartStyle);
	// These default instances act as the reference for "not yet set" in each comparison below.
	ChartStyle blank = new ChartStyle(GlobalContext);
	CurveVisuData targetCurve = default(CurveVisuData);
	CurveVisuData sourceCurve = default(CurveVisuData);
	CurveVisuData blankCurve = new CurveVisuData(GlobalContext);
	XyChartAxisVisuSettings targetAxis = default(XyChartAxisVisuSettings);
	XyChartAxisVisuSettings sourceAxis = default(XyChartAxisVisuSettings);
	XyChartAxisVisuSettings blankAxis = new XyChartAxisVisuSettings(GlobalContext);
	if ((object)Axes != __gctx.Visuelembase.Constants2.NullObject)
	{
		// The chart-level style is merged only when the element data is not local. The curve and
		// axis loops below run regardless and check locality per item.
		if (!((IXYChartDataProvider)Axes).IsElementVarLocal(GlobalContext))
		{
			target = (ChartStyle)(object)((IXYChartDataProvider)Axes).GetPntData(GlobalContext);
			source = Axes.GetDataRange(GlobalContext);
			if ((object)target != __gctx.Visuelembase.Constants2.NullObject & (object)source != __gctx.Visuelembase.Constants2.NullObject)
			{
				// Each field follows the same rule: if the target still has the default value,
				// take the source value. For example, a target LineWidth equal to the default
				// LineWidth becomes the source LineWidth; any other value is kept.
				if (target.BackgroundType == blank.BackgroundType)
				{
					target.BackgroundType = source.BackgroundType;
				}
				if (target.BackgroundColor == blank.BackgroundColor)
				{
					target.BackgroundColor = source.BackgroundColor;
				}
				if (target.BackgroundTransparent == blank.BackgroundTransparent)
				{
					// Transparency is masked to its low 8 bits, so a source value of 300 is stored
					// as 44.
					target.BackgroundTransparent = (short)(source.BackgroundTransparent & 255);
				}
				if (target.SecondBackgroundColor == blank.SecondBackgroundColor)
				{
					target.SecondBackgroundColor = source.SecondBackgroundColor;
				}
				// Gradient sub-structures are merged by MergeAxisSettings instead of field by
				// field here.
				MergeAxisSettings(target.BackgroundGradient,source.BackgroundGradient,GlobalContext);
				// String fields are compared with CompareStrings and copied only when the target
				// text matches the default text.
				if (__gctx.Stringutils.CompareStrings(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(target.ImagePath),PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(blank.ImagePath),GlobalContext) == 0)
				{
					__gctx.Stringutils.CopyStringChars(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(target.ImagePath),__ConversionFunctions.USINT_TO_DINT((byte)(81)) - 2,PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(source.ImagePath),GlobalContext);
				}
				if (target.ImageStyle == blank.ImageStyle)
				{
					target.ImageStyle = source.ImageStyle;
				}
				if (target.ImageTransparentColor == blank.ImageTransparentColor)
				{
					target.ImageTransparentColor = source.ImageTransparentColor;
				}
				if (target.LineVisible == blank.LineVisible)
				{
					target.LineVisible = source.LineVisible;
				}
				if (target.LineStyle == blank.LineStyle)
				{
					target.LineStyle = source.LineStyle;
				}
				if (target.LineWidth == blank.LineWidth)
				{
					target.LineWidth = source.LineWidth;
				}
				if (target.LineColor == blank.LineColor)
				{
					target.LineColor = source.LineColor;
				}
				if (target.GridStyle == blank.GridStyle)
				{
					target.GridStyle = source.GridStyle;
				}
				if (target.GridLineStyle == blank.GridLineStyle)
				{
					target.GridLineStyle = source.GridLineStyle;
				}
				if (target.GridColor == blank.GridColor)
				{
					target.GridColor = source.GridColor;
				}
				if (target.ShowGrid == blank.ShowGrid)
				{
					target.ShowGrid = source.ShowGrid;
				}
				if (target.CursorEnabled == blank.CursorEnabled)
				{
					target.CursorEnabled = source.CursorEnabled;
				}
				if (target.CursorType == blank.CursorType)
				{
					target.CursorType = source.CursorType;
				}
				if (target.CursorStyleMain == blank.CursorStyleMain)
				{
					target.CursorStyleMain = source.CursorStyleMain;
				}
				if (target.CursorColorMain == blank.CursorColorMain)
				{
					target.CursorColorMain = source.CursorColorMain;
				}
				if (target.CursorStyleSecondary == blank.CursorStyleSecondary)
				{
					target.CursorStyleSecondary = source.CursorStyleSecondary;
				}
				if (target.CursorColorSecondary == blank.CursorColorSecondary)
				{
					target.CursorColorSecondary = source.CursorColorSecondary;
				}
				if (__gctx.Stringutils.CompareStrings(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(target.FocusName),PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(blank.FocusName),GlobalContext) == 0)
				{
					__gctx.Stringutils.CopyStringChars(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(target.FocusName),__ConversionFunctions.USINT_TO_DINT((byte)(81)) - 2,PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(source.FocusName),GlobalContext);
				}
			}
		}
		// The curve count comes from Axes here, not from the CurveCount cached in Initialize.
		count = ((IXYChartDataProvider)Axes).GetNumberOfCurves(GlobalContext);
		i = (short)0;
		for (; !(i > count - 1);i++)
		{
			// Curves that keep a local variable are skipped entirely.
			if (!((IXYChartDataProvider)Axes).IsCurveVarLocal(i,GlobalContext))
			{
				targetCurve = (CurveVisuData)(object)((IXYChartDataProvider)Axes).GetPntCurve(i,GlobalContext);
				sourceCurve = Axes.GetAxisInfo(i,GlobalContext);
				if ((object)targetCurve != __gctx.Visuelembase.Constants2.NullObject & (object)sourceCurve != __gctx.Visuelembase.Constants2.NullObject)
				{
					// CurveName and AxisName are copied without the default check, so the source
					// always overwrites them.
					__gctx.Stringutils.CopyStringChars(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(targetCurve.CurveName),__ConversionFunctions.USINT_TO_DINT((byte)(81)) - 2,PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(sourceCurve.CurveName),GlobalContext);
					__gctx.Stringutils.CopyStringChars(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(targetCurve.AxisName),__ConversionFunctions.USINT_TO_DINT((byte)(81)) - 2,PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(sourceCurve.AxisName),GlobalContext);
					if (targetCurve.ChartType == blankCurve.ChartType)
					{
						targetCurve.ChartType = sourceCurve.ChartType;
					}
					if (targetCurve.Color == blankCurve.Color)
					{
						targetCurve.Color = sourceCurve.Color;
					}
					if (targetCurve.LineType == blankCurve.LineType)
					{
						targetCurve.LineType = sourceCurve.LineType;
					}
					if (targetCurve.LineStyle == blankCurve.LineStyle)
					{
						targetCurve.LineStyle = sourceCurve.LineStyle;
					}
					if (targetCurve.LineWidth == blankCurve.LineWidth)
					{
						targetCurve.LineWidth = sourceCurve.LineWidth;
					}
					if (targetCurve.PointStyle == blankCurve.PointStyle)
					{
						targetCurve.PointStyle = sourceCurve.PointStyle;
					}
					if (targetCurve.BarType == blankCurve.BarType)
					{
						targetCurve.BarType = sourceCurve.BarType;
					}
					if (targetCurve.ColorAlt == blankCurve.ColorAlt)
					{
						targetCurve.ColorAlt = sourceCurve.ColorAlt;
					}
					if (targetCurve.ColorBorder == blankCurve.ColorBorder)
					{
						targetCurve.ColorBorder = sourceCurve.ColorBorder;
					}
					if (targetCurve.FillingType == blankCurve.FillingType)
					{
						targetCurve.FillingType = sourceCurve.FillingType;
					}
					if (targetCurve.ColorFill == blankCurve.ColorFill)
					{
						targetCurve.ColorFill = sourceCurve.ColorFill;
					}
					if (targetCurve.FillTransparent == blankCurve.FillTransparent)
					{
						targetCurve.FillTransparent = (short)(sourceCurve.FillTransparent & 255);
					}
					MergeAxisSettings(targetCurve.FillGradient,sourceCurve.FillGradient,GlobalContext);
					if (targetCurve.Priority == blankCurve.Priority)
					{
						targetCurve.Priority = sourceCurve.Priority;
					}
					if (targetCurve.Visible == blankCurve.Visible)
					{
						targetCurve.Visible = sourceCurve.Visible;
					}
					if (targetCurve.ColorRef == blankCurve.ColorRef)
					{
						targetCurve.ColorRef = sourceCurve.ColorRef;
					}
					if (targetCurve.IndexMin == blankCurve.IndexMin)
					{
						targetCurve.IndexMin = sourceCurve.IndexMin;
					}
					if (targetCurve.IndexMax == blankCurve.IndexMax)
					{
						targetCurve.IndexMax = sourceCurve.IndexMax;
					}
					if (__gctx.Stringutils.CompareStrings(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(targetCurve.RefCurve),PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(blankCurve.RefCurve),GlobalContext) == 0)
					{
						__gctx.Stringutils.CopyStringChars(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(targetCurve.RefCurve),__ConversionFunctions.USINT_TO_DINT((byte)(81)) - 2,PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(sourceCurve.RefCurve),GlobalContext);
					}
				}
			}
		}
		// Axes are merged in the same way, again counting through the Axes provider.
		count = ((IXYChartDataProvider)Axes).GetNumberOfAxes(GlobalContext);
		i = (short)0;
		for (; !(i > count - 1);i++)
		{
			if (!((IXYChartDataProvider)Axes).IsAxisVarLocal(i,GlobalContext))
			{
				targetAxis = (XyChartAxisVisuSettings)(object)((IXYChartDataProvider)Axes).GetPntAxis(i,GlobalContext);
				sourceAxis = Axes.GetSeries(i,GlobalContext);
				if ((object)targetAxis != __gctx.Visuelembase.Constants2.NullObject & (object)sourceAxis != __gctx.Visuelembase.Constants2.NullObject)
				{
					// AxisName is always overwritten; the remaining fields follow the default-only
					// rule.
					__gctx.Stringutils.CopyStringChars(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(targetAxis.AxisName),__ConversionFunctions.USINT_TO_DINT((byte)(81)) - 2,PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(sourceAxis.AxisName),GlobalContext);
					if (targetAxis.RangeMin == blankAxis.RangeMin)
					{
						// The range limits are cast to float when stored.
						targetAxis.RangeMin = (float) (sourceAxis.RangeMin);
					}
					if (targetAxis.RangeMax == blankAxis.RangeMax)
					{
						targetAxis.RangeMax = (float) (sourceAxis.RangeMax);
					}
					if (targetAxis.Position == blankAxis.Position)
					{
						targetAxis.Position = sourceAxis.Position;
					}
					if (targetAxis.AutoScale == blankAxis.AutoScale)
					{
						targetAxis.AutoScale = sourceAxis.AutoScale;
					}
					if (targetAxis.Color == blankAxis.Color)
					{
						targetAxis.Color = sourceAxis.Color;
					}
					if (targetAxis.BackgroundType == blankAxis.BackgroundType)
					{
						targetAxis.BackgroundType = sourceAxis.BackgroundType;
					}
					if (targetAxis.BackgroundColor == blankAxis.BackgroundColor)
					{
						targetAxis.BackgroundColor = sourceAxis.BackgroundColor;
					}
					if (targetAxis.BackgroundTransparency == blankAxis.BackgroundTransparency)
					{
						targetAxis.BackgroundTransparency = (short)(sourceAxis.BackgroundTransparency & 255);
					}
					MergeAxisSettings(targetAxis.BackgroundGradient,sourceAxis.BackgroundGradient,GlobalContext);
					if (__gctx.Stringutils.CompareStrings(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(targetAxis.ImagePath),PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(blankAxis.ImagePath),GlobalContext) == 0)
					{
						__gctx.Stringutils.CopyStringChars(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(targetAxis.ImagePath),__ConversionFunctions.USINT_TO_DINT((byte)(81)) - 2,PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(sourceAxis.ImagePath),GlobalContext);
					}
					if (__gctx.Stringutils.CompareStrings(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(targetAxis.TlLabel),PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(blankAxis.TlLabel),GlobalContext) == 0)
					{
						__gctx.Stringutils.CopyStringChars(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(targetAxis.TlLabel),__ConversionFunctions.USINT_TO_DINT((byte)(81)) - 2,PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(sourceAxis.TlLabel),GlobalContext);
					}
					if (targetAxis.Flags == blankAxis.Flags)
					{
						// Flags are masked to 32 bits in the same way as the other unsigned
						// fields.
						targetAxis.Flags = sourceAxis.Flags & 4294967295L;
					}
					if (targetAxis.ImageStyle == blankAxis.ImageStyle)
					{
						targetAxis.ImageStyle = sourceAxis.ImageStyle;
					}
					if (targetAxis.ImageTransparentColor == blankAxis.ImageTransparentColor)
					{
						targetAxis.ImageTransparentColor = sourceAxis.ImageTransparentColor;
					}
					if (targetAxis.LabelRotation == blankAxis.LabelRotation)
					{
						targetAxis.LabelRotation = sourceAxis.LabelRotation;
					}
					if (targetAxis.NumberRotationAngle == blankAxis.NumberRotationAngle)
					{
						targetAxis.NumberRotationAngle = (float) (sourceAxis.NumberRotationAngle);
					}
					if (targetAxis.NumberRotationAlignToMark == blankAxis.NumberRotationAlignToMark)
					{
						targetAxis.NumberRotationAlignToMark = sourceAxis.NumberRotationAlignToMark;
					}
					if (__gctx.Stringutils.CompareStrings(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(targetAxis.NumberReplace),PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(blankAxis.NumberReplace),GlobalContext) == 0)
					{
						__gctx.Stringutils.CopyStringChars(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(targetAxis.NumberReplace),__ConversionFunctions.USINT_TO_DINT((byte)(81)) - 2,PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray(sourceAxis.NumberReplace),GlobalContext);
					}
					// Region is merged as a whole by MergeEntry.
					MergeEntry(targetAxis.Region,sourceAxis.Region,GlobalContext);
					level = (short)1;
					// Levels are 1-based in the loop and 0-based in the array, so Levels[0]
					// through Levels[MinWidth-1] are merged.
					for (; !(level > __gctx.Visuelemxychart.ChartSizeLimits.MinWidth);level++)
					{
						MergeSettings(targetAxis.Levels[level - 1],sourceAxis.Levels[level - 1],GlobalContext);
					}
				}
			}
		}
	}
}

/// <summary>
/// Records a newly created client in ClientSlots, first removing any slot that already holds the
/// same client object so it never occupies two slots.
/// </summary>
public virtual void ClientCreated(IVisuStructClientData clientData,IGlobalContext GlobalContext)
{
	__GlobalContext __gctx = (__GlobalContext) GlobalContext;

	short i = (short)0;
	i = (short)0;
	// First pass: clears every slot whose ClientData is this exact object (a reference
	// comparison).
	for (; !(i > ClientSlotCount - 1);i++)
	{
		if ((object)ClientSlots[i].ClientData == (object)(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(object)clientData)
		{
			ClientSlots[i].ClientData = null;
			ClientSlots[i].Index = 0;
		}
	}
	i = (short)0;
	// Second pass: takes the first free slot (Index 0), marks it with Index 1 and stops.
	for (; !(i > ClientSlotCount - 1);i++)
	{
		if (ClientSlots[i].Index == 0)
		{
			ClientSlots[i].Index = 1;
			ClientSlots[i].ClientData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(object)clientData;
			break;
		}
	}
	// If no slot was free, the loop ends with i equal to ClientSlotCount, and the error is
	// reported with FlagB.
	if (i > ClientSlotCount - 1)
	{
		__gctx.Visuelembase.ReportError(LogPrefix,Accessor.GetMessageText(__gctx.Visuelemxychart.MessageIds.MessageId13,false,GlobalContext),__gctx.Cmplog.EventFlags.FlagB,GlobalContext);
	}
}

/// <summary>
/// Stores the pending text pair only while ShowLegend is on and LabelStep is nonzero. In that case
/// it also sets AllowZoom; otherwise it resets LabelStep to 0.
/// </summary>
public virtual void SetPendingState(TextPair pending,IGlobalContext GlobalContext)
{
	// The parameter is replaced by a deep copy, and OutputSegment then gets a further copy, so
	// later changes to the caller's object do not affect the stored segment.
	pending = (TextPair)pending.__getDeepCopy(GlobalContext);
	if (ChartState.ShowLegend & !(ChartState.LabelStep == 0))
	{
		OutputSegment = (TextPair)pending.__getDeepCopy(GlobalContext);
		ChartState.AllowZoom = true;
	}
	else
	{
		ChartState.LabelStep = 0;
	}
}

/// <summary>
/// Walks the curves in order and gives each eligible curve's provider a chance to filter, or else
/// to unfilter, its data. After the first success it refreshes the curve points and returns, so at
/// most one curve changes per call.
/// </summary>
public virtual bool CheckCurveFilters(IGlobalContext GlobalContext)
{
	__GlobalContext __gctx = (__GlobalContext) GlobalContext;

	bool result = false;
	CurveWorkingData curveData = default(CurveWorkingData);
	short i = (short)0;
	IXYChartFilter filter = default(IXYChartFilter);
	i = (short)0;
	while (!(i > CurveCount - 1))
	{
		curveData = (CurveWorkingData)(object)DataProvider.GetPntWorkingDataCurve(i,GlobalContext);
		// A curve is eligible only if it exists, is enabled and is not marked Filled in its
		// VisuData.
		if ((object)curveData != __gctx.Visuelembase.Constants2.NullObject && !(!curveData.Enabled | curveData.VisuData.Filled))
		{
			// Filtering applies only to curves whose provider implements IXYChartFilter; other
			// curves are passed over.
			filter = (object)curveData.DataProvider as IXYChartFilter;
			if (filter != null)
			{
				// TryFilter is tried before TryUnfilter, so a curve that could do either is
				// filtered.
				if (filter.TryFilter(true,GlobalContext))
				{
					UpdateCurvePoints(true,false,GlobalContext);
					return result;
				}
				if (filter.TryUnfilter(true,GlobalContext))
				{
					UpdateCurvePoints(true,false,GlobalContext);
					return result;
				}
			}
		}
		i++;
	}
	return result;
}

/// <summary>
/// Converts chart gradient settings into the plot's GradientColor structure. Each colour keeps its
/// low 24 bits, and its top byte comes from ExpandByteToDword.
/// </summary>
public virtual void FillPlotDescriptor(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.GradientColor target,XyChartGradientSettings gradient,IGlobalContext GlobalContext)
{
	__GlobalContext __gctx = (__GlobalContext) GlobalContext;

	long color = 0L;
	// Color1 with its matching top byte sets both SecondaryColor and PrimaryColor.
	color = __ConversionFunctions.DINT_TO_DWORD(gradient.Color1) & 16777215L & 4294967295L;
	target.Source.SecondaryColor = (color | ExpandByteToDword(gradient.TransparencyColor1,GlobalContext)) & 4294967295L;
	target.Source.PrimaryColor = target.Source.SecondaryColor & 4294967295L;
	color = __ConversionFunctions.DINT_TO_DWORD(gradient.Color2) & 16777215L & 4294967295L;
	// Color2 with TransparencyColor2 becomes StartColor.
	target.StartColor = (color | ExpandByteToDword(gradient.TransparencyColor2,GlobalContext)) & 4294967295L;
	target.Steps = gradient.Angle;
	target.Handler.X = gradient.CenterX;
	target.Handler.Y = gradient.CenterY;
	// GradientType values 0, 1 and 2 map to the same Offset; any other value leaves Offset
	// unchanged.
	if (gradient.GradientType == 0)
	{
		target.Offset = 0;
	}
	else if (gradient.GradientType == 1)
	{
		target.Offset = 1;
	}
	else if (gradient.GradientType == 2)
	{
		target.Offset = 2;
	}
	// Angle is 1 for a single-colour gradient (UseTwoColors false) and 0 otherwise.
	target.Angle = 0;
	if (!gradient.UseTwoColors)
	{
		target.Angle = 1;
	}
	target.Direction = gradient.Brightness;
	// EndColor always takes the palette's OpaqueAlpha byte, whatever the gradient's transparency
	// settings are.
	color = gradient.ColorBrightness & 16777215L & 4294967295L;
	target.EndColor = (color | ExpandByteToDword(__gctx.Visufplot.ColorPalette.OpaqueAlpha,GlobalContext)) & 4294967295L;
}

/// <summary>
/// Paints one axis: for each enabled level it draws the level's line, and it paints the attached
/// series when that level has a positive point width.
/// </summary>
public virtual void PaintAxisCurves(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext context,short axisIndex,bool active,IGlobalContext GlobalContext)
{
	__GlobalContext __gctx = (__GlobalContext) GlobalContext;

	short i = (short)0;
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots);
	short lineMode = (short)0;
	PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext paintContext = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext);
	XyChartAxisWorkingData axisData = default(XyChartAxisWorkingData);
	i = (short)1;
	// Levels are iterated 1-based up to MinWidth, as in SyncLocalVariables, and indexed with i-1.
	for (; !(i > __gctx.Visuelemxychart.ChartSizeLimits.MinWidth);i++)
	{
		// The working data depends only on axisIndex, so every iteration fetches the same object.
		// If it is null, nothing is painted.
		axisData = (XyChartAxisWorkingData)(object)DataProvider.GetPntWorkingDataAxis(axisIndex,GlobalContext);
		if ((object)axisData != __gctx.Visuelembase.Constants2.NullObject)
		{
			if (axisData.VisuSettings.Levels[i - 1].IsEnabled)
			{
				// A level is drawn only if none of its four endpoint coordinates is -1.
				if (!(ChartState.AxisSettings[axisIndex].Series[i - 1].MinPoint.Y == -1) & !(ChartState.AxisSettings[axisIndex].Series[i - 1].MaxPoint.Y == -1) & !(ChartState.AxisSettings[axisIndex].Series[i - 1].MinPoint.X == -1) & !(ChartState.AxisSettings[axisIndex].Series[i - 1].MaxPoint.X == -1))
				{
					// The level's LineStyle is converted by NormalizeMode before it is passed to
					// DrawLine.
					lineMode = (short)NormalizeMode(axisData.VisuSettings.Levels[i - 1].LineStyle,GlobalContext);
					__gctx.Visufplot.DrawLine(context,ChartState.AxisSettings[axisIndex].Series[i - 1].MinPoint,ChartState.AxisSettings[axisIndex].Series[i - 1].MaxPoint,ChartState.AxisSettings[axisIndex].Series[i - 1].Ordinal,ChartState.AxisSettings[axisIndex].Series[i - 1].Width,lineMode,active,GlobalContext);
					if (ChartState.AxisSettings[axisIndex].Points[i - 1].Width > 0)
					{
						// The series is painted in a context that Plot opens from the series' base
						// element, not in the context passed in.
						slots = axisData.SeriesHolders[i - 1].SeriesRef.GetBaseElement(GlobalContext);
						paintContext = Plot.BeginDrawingFromElement(slots,GlobalContext);
						axisData.SeriesHolders[i - 1].SeriesRef.Paint(paintContext,active,GlobalContext);
					}
				}
			}
		}
	}
}

/// <summary>
/// Routes an event through the batch with focus and stores the resulting index in HighlightIndex.
/// When touch handling is disabled, HighlightIndex becomes -1. Returns false.
/// </summary>
public virtual bool ApplyBounds(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementBatch batch,IGlobalContext GlobalContext)
{
	__GlobalContext __gctx = (__GlobalContext) GlobalContext;

	bool result = false;
	int index = -1;
	if (!__gctx.Visuelembase.IsTouchHandlingDisabled(this,GlobalContext))
	{
		index = (int)(batch.RouteEventWithFocus((long)16,Connection,GlobalContext));
	}
	HighlightIndex = (int)(index);
	return result;
}

/// <summary>
/// Returns 0 for every input as written here, and UpdateChartValues feeds this value into ScaleX
/// and ScaleY.
/// </summary>
public virtual float ScaleCurveValue(short curveIndex,short value,IGlobalContext GlobalContext)
{
	float result = 0f;
	return result;
}

/// <summary>
/// Returns false, since changed is never set.
/// </summary>
public virtual bool RefreshCurveFlags(IGlobalContext GlobalContext)
{
	bool result = false;
	bool changed = false;
	result = (bool)changed;
	return result;
}

/// <summary>
/// Moves an 8-bit value into the top byte of a 32-bit word. For example, 0x80 becomes 0x80000000
/// after a 24-bit left rotation and a mask of 0xFF000000.
/// </summary>
public virtual long ExpandByteToDword(short value,IGlobalContext GlobalContext)
{
	long result = 0L;
	long shifted = 0L;
	shifted = __ConversionFunctions.BYTE_TO_DWORD(value) & 4294967295L;
	// Within 32 bits, rotating left by 24 puts the low byte in the top byte, and the mask clears
	// every other bit.
	shifted = __Rotate.rol(shifted,24,32) & 4278190080L & 4294967295L;
	result = shifted & 4294967295L;
	return result;
}
}
}
