/*
 * Refreshes the cached drawing data of an XY chart element from its DataProvider and
 * configuration. On each call it derives packed colour values (a colour masked to its low 24 bits,
 * combined with an alpha byte by ExpandByteToDword) for the element background, each axis, each
 * curve, the cursors and the grid. It also applies the one-shot range changes that ChartState
 * flags request: axis labels, animated zoom and clip shift. It then copies label texts, fonts,
 * images and level settings into ChartState.AxisSettings, so later drawing reads them from there.
 * A call with initialize set first clears these caches, so the following steps see every value as
 * changed. GetCurveAxisIndex maps a curve to its axis and is used here when a curve or the grid
 * has no colour of its own.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using global::System.Threading;
using PELTELOR.ElreVia.VisuGenerated;
using System.Drawing;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	public partial class XYChartElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RectangleElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC3, PELTELOR.ElreVia.VisuGenerated.IClientManagerListener, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsAcceptor, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
	{
	
		#region IECVisuElementSurveillance
	
	
	
			/// <summary>
			/// Runs the full refresh. With initialize set it first resets the caches, and it stops
			/// right after that when DataProvider is the null object. After that the steps run in a
			/// fixed order: element background, the three flag-driven range updates, the per-axis
			/// cache, the per-curve colours, then the cursor, line and grid colours and finally the
			/// style flags. The grid colour reads curve colours computed earlier in the same call,
			/// so this order matters.
			/// </summary>
			public virtual void RefreshChartData(bool initialize, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				// The explicit cast throws InvalidCastException if the context passed in is not a
				// __GlobalContext.
				__GlobalContext global = (__GlobalContext)GlobalContext;
				
				short  i = (short)0;  // short
				short  j = (short)0;  // short
				long  dw = (long)0;  // long
				XyChartAxisVisuSettings  axis = null;  // @AXIS_INTERFACE
				XyChartAxisWorkingData  axisData = null;  // @AXISDATA
				CurveWorkingData  curveData = null;  // @CURVEDATA
				visuelembase.FontSettings  currentStyle = null;  // @TEXTSTYLE
				visuelembase.FontSettings  configStyle = null;  // @TEXTSTYLE
				short  fontResult = (short)0;  // short
				__IecString fontFace = new __IecString();  // @STRING
				__IecString fontOptions = new __IecString();  // @STRING
				__IecString imageName = new __IecString();  // @STRING
			
				
				bool  apply = (bool)false;  // BOOL
				bool  forceTextUpdate = (bool)false;  // BOOL
				float  delta = (float)0.0f;  // REAL
				float  rangeMax = (float)0.0f;  // REAL
				float  rangeMin = (float)0.0f;  // REAL
				visufplot.IVisuElement  plot = null;  // @PLOT_ACTIVATOR
				bool  changed = (bool)false;  // BOOL
				__IecString nameSpace = null;  // @STRING
				__IecString nameSpaceW = new __IecString();  // WSTRING
				// Scratch buffer for a namespace-qualified label such as "App.Title", built from
				// the namespace, the separator and the label text before the font name is split.
				__IecString buffer = new __IecString(300);  // WSTRING[300]
				__IecString  separator = new __IecString(".");  // STRING[1]
				ChartStyle style = null;  // @PNT_APPVIEW_DATA
			
				if (initialize)  // IF
				{
					// Emptying Caption and Footer makes the image-path comparison further down see
					// any non-empty ImagePath as new, so the background image is loaded again.
					Caption.__MOVE(__GlobalContext.EmptyText);  // STRING[1]
					Footer.__MOVE(__GlobalContext.EmptyText);  // STRING[1]
					// This initial background value only survives when the method returns early,
					// because MinTime is recomputed from AxisConfig further down whenever
					// DataProvider is present.
					MinTime = (__ConversionFunctions.DINT_TO_DWORD(global.Visufplot.ColorPalette.DefaultBackground) | ExpandByteToDword(global.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;  // UDINT
					// SlotIndex and Rotation are copied from AxisConfig only on initialize, so
					// later changes to TitleStyle or MarkerSize are not picked up until the next
					// initializing call.
					SlotIndex = AxisConfig.TitleStyle;  // INT
					Rotation = AxisConfig.MarkerSize;  // INT
				}  // END_IF
				// The initialize block above runs even when DataProvider is null.
				if ((object)DataProvider == global.Visuelembase.Constants2.NullObject)  // IF
				{
					return;
				}  // END_IF
				// style may be the null object, and every later write to it is guarded by a check
				// against NullObject.
				style = (ChartStyle)DataProvider.GetPntData((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				nameSpace = new __IecString(Visualisation.GetNamespace((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));  // STRING
				forceTextUpdate = false;  // BOOL
				// ChartState.Tooltip keeps the last seen value of Data.GlobalData.ahj. When the
				// two differ, the value is copied and forceTextUpdate is set, so that every axis
				// label, level label and axis title below is rebuilt even when its own text is
				// unchanged.
				if (global.Stringutils.CompareChars(ChartState.Tooltip.value, Data.GlobalData.ahj.value, GlobalContext) != 0)  // IF
				{
					ChartState.Tooltip.__MOVE(Data.GlobalData.ahj);  // STRING
					forceTextUpdate = true;  // BOOL
				}  // END_IF
				// Keeps the low 24 bits of the configured colour; for example 0x12345678 becomes
				// 0x345678. The extra 4294967295 mask holds every packed value within 32 unsigned
				// bits.
				dw = __ConversionFunctions.DINT_TO_DWORD(AxisConfig.BackgroundColor) & 16777215L & 4294967295L;  // UDINT
				// The alpha part depends on BackgroundType: type 0 uses Alpha0, type 4 uses
				// OpaqueAlpha, and any other type uses the configured BackgroundTransparent byte.
				if (AxisConfig.BackgroundType == 0)  // IF
				{
					MinTime = (dw | ExpandByteToDword(global.Visufplot.ColorPalette.Alpha0, GlobalContext)) & 4294967295L;  // UDINT
				}
				else
				{
					if (AxisConfig.BackgroundType == 4)  // IF
					{
						MinTime = (dw | ExpandByteToDword(global.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;  // UDINT
					}
					else
					{
						MinTime = (dw | ExpandByteToDword(AxisConfig.BackgroundTransparent, GlobalContext)) & 4294967295L;  // UDINT
					}
				}  // END_IF
				dw = __ConversionFunctions.DINT_TO_DWORD(AxisConfig.SecondBackgroundColor) & 16777215L & 4294967295L;  // UDINT
				// The second background colour always gets OpaqueAlpha, whatever BackgroundType
				// is.
				MaxTime = (dw | ExpandByteToDword(global.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;  // UDINT
				// With BackgroundType 3, Caption holds the last image path that was handled and
				// Footer holds the name returned by LoadImage. The image is loaded only when
				// ImagePath differs from Caption. An empty path, or a negative LoadImage result,
				// which also reports MessageId17, leaves Footer empty. For any other type both are
				// cleared, so switching back to type 3 loads the image again.
				if (AxisConfig.BackgroundType == 3)  // IF
				{
					// ImagePath is wrapped in an 80-wide __IecString so CompareText compares
					// values of the same string type.
					if (global.Visuelemxychart.CompareText(Caption, new __IecString(80, AxisConfig.ImagePath), GlobalContext) != 0)  // IF
					{
						Caption.__MOVE(AxisConfig.ImagePath);  // STRING
						if (!(global.Stringutils.eba(Caption.value, GlobalContext) > 0))
						{
							Footer.__MOVE(__GlobalContext.EmptyText);  // STRING[1]
						}
						else
						{
							if (global.Visuelemxychart.LoadImage(Caption, Footer, GlobalContext) < 0)  // IF
							{
								global.Visuelembase.ReportError(global.Visuelemxychart.ChartDiagnosticInfo.Prefix, Accessor.GetMessageText(global.Visuelemxychart.MessageIds.MessageId17, true, GlobalContext), global.Cmplog.EventFlags.FlagC, GlobalContext);
								Footer.__MOVE(__GlobalContext.EmptyText);  // STRING[1]
							}  // END_IF
						}  // END_IF
					}  // END_IF
				}
				else
				{
					Caption.__MOVE(__GlobalContext.EmptyText);  // STRING[1]
					Footer.__MOVE(__GlobalContext.EmptyText);  // STRING[1]
				}  // END_IF
				// Only gradient backgrounds (type 2) refresh the Grid descriptor; for other types
				// Grid keeps its last contents.
				if (AxisConfig.BackgroundType == 2)  // IF
				{
					FillPlotDescriptor(Grid, AxisConfig.BackgroundGradient, GlobalContext);
				}  // END_IF
				changed = false;  // BOOL
				// While ShowAxisLabels is set, every call converts the padding coordinates into
				// value ranges through GetAxisValue. The active axis uses PaddingLeft and
				// PaddingRight, in the order that puts the smaller coordinate first. Every other
				// axis uses PaddingTop and PaddingBottom. For example, with top 10 and bottom 200,
				// rangeMin comes from 200 and rangeMax from 10. This flag is not cleared here, but
				// ClearDirtyFlags runs after each pass.
				if (ChartState.ShowAxisLabels)  // IF
				{
					i = 0;  // INT
					// The loop visits axis indices 0 through AxisCount inclusive. An index whose
					// settings or working data is the null object is skipped.
					while (!(i > AxisCount))  // WHILE
					{
						axis = (XyChartAxisVisuSettings)DataProvider.GetPntAxis(i, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);  // @AXIS_INTERFACE
						axisData = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis(i, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);  // @AXISDATA
						if (!(axis == (XyChartAxisVisuSettings)global.Visuelembase.Constants2.NullObject) & !(axisData == (XyChartAxisWorkingData)global.Visuelembase.Constants2.NullObject))  // IF
						{
							if (i == ActiveAxisIndex)  // IF
							{
								if (ChartState.PaddingLeft < ChartState.PaddingRight)  // IF
								{
									rangeMin = (float)(GetAxisValue(i, ChartState.PaddingLeft, GlobalContext));  // REAL
									rangeMax = (float)(GetAxisValue(i, ChartState.PaddingRight, GlobalContext));  // REAL
								}
								else
								{
									rangeMin = (float)(GetAxisValue(i, ChartState.PaddingRight, GlobalContext));  // REAL
									rangeMax = (float)(GetAxisValue(i, ChartState.PaddingLeft, GlobalContext));  // REAL
								}  // END_IF
							}
							else
							{
								if (ChartState.PaddingTop < ChartState.PaddingBottom)  // IF
								{
									rangeMin = (float)(GetAxisValue(i, ChartState.PaddingBottom, GlobalContext));  // REAL
									rangeMax = (float)(GetAxisValue(i, ChartState.PaddingTop, GlobalContext));  // REAL
								}
								else
								{
									rangeMin = (float)(GetAxisValue(i, ChartState.PaddingTop, GlobalContext));  // REAL
									rangeMax = (float)(GetAxisValue(i, ChartState.PaddingBottom, GlobalContext));  // REAL
								}  // END_IF
							}  // END_IF
							// The range goes to both the axis interface and the working copy in
							// VisuSettings. The per-axis loop below compares MinRange and MaxRange
							// against VisuSettings, so in the same call it also moves MinLimit and
							// MaxLimit to these values.
							axis.RangeMin = (float)(rangeMin);  // REAL
							axisData.VisuSettings.RangeMin = (float)(rangeMin);  // REAL
							axis.RangeMax = (float)(rangeMax);  // REAL
							axisData.VisuSettings.RangeMax = (float)(rangeMax);  // REAL
							SetPointValues(axisData, (float)(rangeMin), (float)(rangeMax), GlobalContext);
							changed = true;  // BOOL
						}  // END_IF
						i = (short)(i + 1);
					}  // END_WHILE
					// Clients are marked dirty and the legend is turned on only when at least one
					// axis got a new range; ClearDirtyFlags runs either way.
					if (changed)  // IF
					{
						if ((object)style != global.Visuelembase.Constants2.NullObject)  // IF
						{
							style.ShowLegend = true;  // BOOL
						}  // END_IF
						MarkDirtyClients(false, true, GlobalContext);
					}  // END_IF
					ClearDirtyFlags(GlobalContext);
				}  // END_IF
				changed = false;  // BOOL
				// IsAnimated is a one-shot request that is cleared after this block, whether or
				// not any axis was changed. An unset ValueSource lets the request through;
				// otherwise the value it returns decides whether the ranges are applied at all.
				if (ChartState.IsAnimated)  // IF
				{
					if ((object)AnimationRoot.Series.ValueSource == global.Visuelembase.Constants2.NullObject)  // IF
					{
						apply = true;  // BOOL
					}
					else
					{
						apply = AnimationRoot.Series.ValueSource.GetValue(GlobalContext);  // BOOL
					}  // END_IF
					if (apply)  // IF
					{
						i = 0;  // INT
						while (!(i > AxisCount))  // WHILE
						{
							axis = (XyChartAxisVisuSettings)DataProvider.GetPntAxis(i, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);  // @AXIS_INTERFACE
							axisData = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis(i, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);  // @AXISDATA
							// apply is reset for each axis, so only an axis whose intersection
							// succeeded gets a new range.
							apply = false;  // BOOL
							if (!(axis == (XyChartAxisVisuSettings)global.Visuelembase.Constants2.NullObject) & !(axisData == (XyChartAxisWorkingData)global.Visuelembase.Constants2.NullObject))  // IF
							{
								if (i == ActiveAxisIndex)  // IF
								{
									// The active axis zooms by LabelOffsetX and LabelOffsetY, and
									// the others by GridStepX and GridStepY. Both values must be
									// non-zero, otherwise the axis is left as it is.
									if (!(ChartState.LabelOffsetX == 0) & !(ChartState.LabelOffsetY == 0))  // IF
									{
										plot = GetPlotByIndex(i, GlobalContext);
										if (!(plot == (IVisuElement)global.Visuelembase.Constants2.NullObject))  // IF
										{
											// The zoom start and end values are captured once from
											// the plot and then reused until IsReversed is
											// reset elsewhere. Later zoom steps therefore work
											// from the first captured values.
											if (!ChartState.AxisSettings[(int)(i)].IsReversed)  // IF
											{
												ChartState.AxisSettings[(int)(i)].MinValue = (float)(plot.GetValue(ChartState.MajorTickX, GlobalContext));  // REAL
												ChartState.AxisSettings[(int)(i)].MaxValue = (float)(plot.GetValue(ChartState.MajorTickY, GlobalContext));  // REAL
												ChartState.AxisSettings[(int)(i)].IsReversed = true;  // BOOL
											}  // END_IF
											// The wrappers pass rangeMin and rangeMax in and out
											// of TryCalculateIntersection. Their input is whatever
											// those locals last held in this call, and the locals
											// take the output whatever the result. Only a true
											// result leads to the range being applied.
											FloatWrapper minValue = new FloatWrapper();
											minValue.value  = rangeMin;  // REAL
											FloatWrapper maxValue = new FloatWrapper();
											maxValue.value  = rangeMax;  // REAL
											bool intersected = TryCalculateIntersection(i, plot, (float)(ChartState.AxisSettings[(int)(i)].MinValue), (float)(ChartState.AxisSettings[(int)(i)].MaxValue), ChartState.LabelOffsetX, ChartState.LabelOffsetY, minValue, maxValue, GlobalContext);  // BOOL
											rangeMin = (float)minValue.value;
											rangeMax = (float)maxValue.value;
											apply = intersected;  // BOOL
										}  // END_IF
									}  // END_IF
								}
								else
								{
									if (!(ChartState.GridStepX == 0) & !(ChartState.GridStepY == 0))  // IF
									{
										plot = GetPlotByIndex(i, GlobalContext);
										if (!(plot == (IVisuElement)global.Visuelembase.Constants2.NullObject))  // IF
										{
											if (!ChartState.AxisSettings[(int)(i)].IsReversed)  // IF
											{
												ChartState.AxisSettings[(int)(i)].MinValue = (float)(plot.GetValue(ChartState.MinorTickX, GlobalContext));  // REAL
												ChartState.AxisSettings[(int)(i)].MaxValue = (float)(plot.GetValue(ChartState.MinorTickY, GlobalContext));  // REAL
												ChartState.AxisSettings[(int)(i)].IsReversed = true;  // BOOL
											}  // END_IF
											FloatWrapper minValue = new FloatWrapper();
											minValue.value  = rangeMin;  // REAL
											FloatWrapper maxValue = new FloatWrapper();
											maxValue.value  = rangeMax;  // REAL
											bool intersected = TryCalculateIntersection(i, plot, (float)(ChartState.AxisSettings[(int)(i)].MinValue), (float)(ChartState.AxisSettings[(int)(i)].MaxValue), ChartState.GridStepX, ChartState.GridStepY, minValue, maxValue, GlobalContext);  // BOOL
											rangeMin = (float)minValue.value;
											rangeMax = (float)maxValue.value;
											apply = intersected;  // BOOL
										}  // END_IF
									}  // END_IF
								}  // END_IF
								if (apply)  // IF
								{
									axis.RangeMin = (float)(rangeMin);  // REAL
									axisData.VisuSettings.RangeMin = (float)(rangeMin);  // REAL
									axis.RangeMax = (float)(rangeMax);  // REAL
									axisData.VisuSettings.RangeMax = (float)(rangeMax);  // REAL
									SetPointValues(axisData, (float)(rangeMin), (float)(rangeMax), GlobalContext);
									changed = true;  // BOOL
								}  // END_IF
							}  // END_IF
							i = (short)(i + 1);
						}  // END_WHILE
					}  // END_IF
					// The request is cleared even when apply was false or no intersection
					// succeeded, so each animation request is handled exactly once.
					ChartState.IsAnimated = false;  // BOOL
					if (changed)  // IF
					{
						if ((object)style != global.Visuelembase.Constants2.NullObject)  // IF
						{
							style.ShowLegend = true;  // BOOL
						}  // END_IF
						MarkDirtyClients(false, true, GlobalContext);
						// EnablePan is set only after an actual range change, as in the clip shift
						// below.
						EnablePan = true;  // BOOL
					}  // END_IF
				}  // END_IF
				changed = false;  // BOOL
				// IsHidden requests a one-time shift. The span between the two clip coordinates,
				// converted through GetAxisValue, is subtracted from TickLength and TickSpacing to
				// give the new range. For example, TickLength 0, TickSpacing 100 and clip values
				// mapping to 20 and 30 give delta 10 and a range of -10 to 90. The flag is cleared
				// afterwards.
				if (ChartState.IsHidden)  // IF
				{
					i = 0;  // INT
					while (!(i > AxisCount))  // WHILE
					{
						axis = (XyChartAxisVisuSettings)DataProvider.GetPntAxis(i, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);  // @AXIS_INTERFACE
						axisData = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis(i, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);  // @AXISDATA
						if (!(axis == (XyChartAxisVisuSettings)global.Visuelembase.Constants2.NullObject) & !(axisData == (XyChartAxisWorkingData)global.Visuelembase.Constants2.NullObject))  // IF
						{
							if (i == ActiveAxisIndex)  // IF
							{
								rangeMax = (float)(GetAxisValue(i, ChartState.ClipRight, GlobalContext));  // REAL
								rangeMin = (float)(GetAxisValue(i, ChartState.ClipLeft, GlobalContext));  // REAL
							}
							else
							{
								rangeMax = (float)(GetAxisValue(i, ChartState.ClipBottom, GlobalContext));  // REAL
								rangeMin = (float)(GetAxisValue(i, ChartState.ClipTop, GlobalContext));  // REAL
							}  // END_IF
							delta = (float)(rangeMax - rangeMin);  // REAL
							axis.RangeMin = (float)(axisData.TickLength - delta);  // REAL
							axisData.VisuSettings.RangeMin = (float)(axisData.TickLength - delta);  // REAL
							axis.RangeMax = (float)(axisData.TickSpacing - delta);  // REAL
							axisData.VisuSettings.RangeMax = (float)(axisData.TickSpacing - delta);  // REAL
							// The values just stored on the axis are passed on, so SetPointValues
							// sees the same range that was written to the working copy.
							SetPointValues(axisData, (float)(axis.RangeMin), (float)(axis.RangeMax), GlobalContext);
							changed = true;  // BOOL
						}  // END_IF
						i = (short)(i + 1);
					}  // END_WHILE
					if (changed)  // IF
					{
						if ((object)style != global.Visuelembase.Constants2.NullObject)  // IF
						{
							// Unlike the other two range updates, this one turns on ShowAxes
							// rather than ShowLegend.
							style.ShowAxes = true;  // BOOL
						}  // END_IF
						MarkDirtyClients(false, true, GlobalContext);
						EnablePan = true;  // BOOL
					}  // END_IF
					ChartState.IsHidden = false;  // BOOL
				}  // END_IF
				// Builds the per-axis cache in ChartState.AxisSettings: colours, label texts and
				// fonts, the image and the level settings. The whole iteration is skipped while
				// the AxisSettings array is the null object. The cache for an index is still reset
				// on initialize when its working data is missing.
				i = 0;  // INT
				while (!(i > AxisCount))  // WHILE
				{
					if (ChartState.AxisSettings == global.Visuelembase.Constants2.NullObject)  // IF
					{
						i = (short)(i + 1);  // INT
						continue;
					}  // END_IF
					axisData = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis(i, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);  // @AXISDATA
					if (initialize)  // IF
					{
						if (!(axisData == (XyChartAxisWorkingData)global.Visuelembase.Constants2.NullObject))  // IF
						{
							// 999999 marks MinRange and MaxRange as unknown. The comparisons
							// further down then copy RangeMin and RangeMax into the limits on the
							// next pass, unless a range is exactly 999999.
							axisData.MinRange = (float)(999999.0f);  // REAL
							axisData.MaxRange = (float)(999999.0f);  // REAL
							// Emptying Description and Tag forces the axis image to be looked up
							// again when its BackgroundType is 3.
							axisData.Description = "";  // STRING[80]
							axisData.Tag = "";  // STRING[80]
						}  // END_IF
						ChartState.AxisSettings[(int)(i)].MainPoint.Text.__MOVE(__GlobalContext.EmptyText);  // STRING[80]
						ChartState.AxisSettings[(int)(i)].MainPoint.Width = (short)(0);  // INT
						j = (short)(1);  // INT
						// j runs from 1 through ChartSizeLimits.MinWidth and indexes Points with j
						// - 1. The level loop below uses the same bounds for Points, Series and
						// Levels.
						while (!(j > global.Visuelemxychart.ChartSizeLimits.MinWidth))  // WHILE
						{
							ChartState.AxisSettings[(int)(i)].Points[j - 1].Text.__MOVE(__GlobalContext.EmptyText);  // STRING[80]
							ChartState.AxisSettings[(int)(i)].Points[j - 1].Width = (short)(0);  // INT
							j = (short)(j + 1);  // INT
						}  // END_WHILE
						ChartState.AxisSettings[(int)(i)].Title.__MOVE(new __IecString(80, ""));  // STRING[80]
						j = (short)(1);  // INT
						// Title, Curves and Labels use ChartSizeLimits.MaxSize as their count. A
						// Labels Style of -1 is the reset value, and it is also written when the
						// axis title changes.
						while (!(j > global.Visuelemxychart.ChartSizeLimits.MaxSize))  // WHILE
						{
							ChartState.AxisSettings[(int)(i)].Curves[j - 1].Title.__MOVE(new __IecString(40, ""));  // STRING[40]
							ChartState.AxisSettings[(int)(i)].Curves[j - 1].Index = (short)(0);  // INT
							ChartState.AxisSettings[(int)(i)].Curves[j - 1].Level = (short)(0);  // INT
							ChartState.AxisSettings[(int)(i)].Labels[j - 1].Style = (short)(-1);  // INT
							j = (short)(j + 1);  // INT
						}  // END_WHILE
					}  // END_IF
					if (!(axisData == (XyChartAxisWorkingData)global.Visuelembase.Constants2.NullObject))  // IF
					{
						// The axis colour is its own Color, masked to 24 bits, or the default
						// foreground when it is NoColor. Ordinal stores it with OpaqueAlpha and
						// serves as the fallback colour for this axis's labels, levels and curves.
						if (!(axisData.VisuSettings.Color == global.Visufplot.ColorPalette.NoColor))  // IF
						{
							dw = __ConversionFunctions.DINT_TO_DWORD(axisData.VisuSettings.Color) & 16777215L & 4294967295L;  // UDINT
						}
						else
						{
							dw = __ConversionFunctions.DINT_TO_DWORD(global.Visufplot.ColorPalette.DefaultForeground) & 4294967295L;  // UDINT
						}  // END_IF
						axisData.Ordinal = (dw | ExpandByteToDword(global.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;  // UDINT
						if (!(axisData.VisuSettings.BackgroundColor == global.Visufplot.ColorPalette.NoColor))  // IF
						{
							dw = __ConversionFunctions.DINT_TO_DWORD(axisData.VisuSettings.BackgroundColor) & 16777215L & 4294967295L;  // UDINT
						}
						else
						{
							dw = __ConversionFunctions.DINT_TO_DWORD(global.Visufplot.ColorPalette.DefaultAxisBackground) & 4294967295L;  // UDINT
						}  // END_IF
						// Background type 0 takes Alpha0 and every other type takes the configured
						// BackgroundTransparency byte.
						if (axisData.VisuSettings.BackgroundType == 0)  // IF
						{
							axisData.Offset = (dw | ExpandByteToDword(global.Visufplot.ColorPalette.Alpha0, GlobalContext)) & 4294967295L;  // UDINT
						}
						else
						{
							axisData.Offset = (dw | ExpandByteToDword(axisData.VisuSettings.BackgroundTransparency, GlobalContext)) & 4294967295L;  // UDINT
						}  // END_IF
						if (axisData.VisuSettings.BackgroundType == 2)  // IF
						{
							FillPlotDescriptor(axisData.TextStyle, axisData.VisuSettings.BackgroundGradient, GlobalContext);
						}  // END_IF
						// MinRange remembers the RangeMin seen last, so MinLimit is overwritten
						// only when RangeMin changes. For example, after initialize MinRange is
						// 999999, and a RangeMin of 0 sets both to 0. On the next call they are
						// equal, so a MinLimit changed elsewhere keeps its value until RangeMin
						// moves again.
						if (!(axisData.MinRange == axisData.VisuSettings.RangeMin))  // IF
						{
							axisData.MinRange = (float)(axisData.VisuSettings.RangeMin);  // REAL
							axisData.MinLimit = (float)(axisData.VisuSettings.RangeMin);  // REAL
						}  // END_IF
						if (!(axisData.MaxRange == axisData.VisuSettings.RangeMax))  // IF
						{
							axisData.MaxRange = (float)(axisData.VisuSettings.RangeMax);  // REAL
							axisData.MaxLimit = (float)(axisData.VisuSettings.RangeMax);  // REAL
						}  // END_IF
						// The label is rebuilt when the cached text differs from TlLabel or when
						// forceTextUpdate is set. The non-short-circuit | still calls CompareText
						// in the forced case.
						if (!(global.Visuelemxychart.CompareText(ChartState.AxisSettings[(int)(i)].MainPoint.Text, new __IecString(80, axisData.VisuSettings.TlLabel), GlobalContext) == 0) | forceTextUpdate)  // IF
						{
							ChartState.AxisSettings[(int)(i)].MainPoint.Text.__MOVE(axisData.VisuSettings.TlLabel);  // STRING[80]
							if (!((object)nameSpace == global.Visuelembase.Constants2.NullObject))  // IF
							{
								nameSpaceW.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(nameSpace));  // WSTRING
								// The text becomes "namespace.label" only when the namespace is
								// non-empty and all three appends report success; otherwise it
								// stays the bare label.
								if (!nameSpaceW.Equals("" ))  // IF
								{
									buffer.__MOVE(new __IecString(300, ""));  // WSTRING[300]
									if (global.Stringutils.AppendWString(nameSpaceW.value, buffer.value, __ConversionFunctions.UINT_TO_INT(301), GlobalContext))  // IF
									{
										if (global.Stringutils.AppendWString(separator.value, buffer.value, __ConversionFunctions.UINT_TO_INT(301), GlobalContext))  // IF
										{
											if (global.Stringutils.AppendWString(ChartState.AxisSettings[(int)(i)].MainPoint.Text.value, buffer.value, __ConversionFunctions.UINT_TO_INT(301), GlobalContext))  // IF
											{
												ChartState.AxisSettings[(int)(i)].MainPoint.Text.__MOVE(buffer);  // STRING[80]
											}  // END_IF
										}  // END_IF
									}  // END_IF
								}  // END_IF
							}  // END_IF
							// A result of 0 builds Glyphs with CreateFont, sets Width to -1 and
							// puts the plain label back into Text, so the next comparison finds it
							// unchanged. Any other result clears Glyphs and sets Width to 0, and
							// only -1 is reported as MessageId18.
							fontResult = global.Visuelemxychart.SplitFontName(ChartState.AxisSettings[(int)(i)].MainPoint.Text, fontFace, fontOptions, GlobalContext);  // INT
							if (fontResult == 0)  // IF
							{
								ChartState.AxisSettings[(int)(i)].MainPoint.Glyphs = (global.Visuelemxychart.CreateFont(fontFace, fontOptions, 17L, GlobalContext));  // @WFONT
								ChartState.AxisSettings[(int)(i)].MainPoint.Width = (short)(-1);  // INT
								ChartState.AxisSettings[(int)(i)].MainPoint.Text.__MOVE(axisData.VisuSettings.TlLabel);  // STRING[80]
							}
							else
							{
								ChartState.AxisSettings[(int)(i)].MainPoint.Glyphs = null;  // @WFONT
								ChartState.AxisSettings[(int)(i)].MainPoint.Width = (short)(0);  // INT
								if (fontResult == -1)  // IF
								{
									global.Visuelembase.ReportError(global.Visuelemxychart.ChartDiagnosticInfo.Prefix, Accessor.GetMessageText(global.Visuelemxychart.MessageIds.MessageId18, true, GlobalContext), global.Cmplog.EventFlags.FlagC, GlobalContext);
								}  // END_IF
							}  // END_IF
						}  // END_IF
						//Check if text style has changed
						currentStyle = ChartState.AxisSettings[(int)(i)].MainPoint.Font;  // @TEXTSTYLE
						// Compares five fields of the cached label style with the configured
						// Region: face name, weight, style, colour and height. If any differ, the
						// cache is replaced with the result of __getDeepCopy.
						if (!(global.Stringutils.CompareChars(currentStyle.FaceName.value, axisData.VisuSettings.Region.FaceName.value, GlobalContext) == 0) | !(currentStyle.Weight == axisData.VisuSettings.Region.Weight) | !(currentStyle.Style == axisData.VisuSettings.Region.Style) | !(currentStyle.Color == axisData.VisuSettings.Region.Color) | !(currentStyle.Height == axisData.VisuSettings.Region.Height))  // IF
						{
							// Width is set to -1 only when at least one of the two face names is
							// non-empty. When both are empty it keeps its value.
							if (!axisData.VisuSettings.Region.FaceName.Equals("" ) | !currentStyle.FaceName.Equals("" ))  // IF
							{
								ChartState.AxisSettings[(int)(i)].MainPoint.Width = (short)(-1);  // INT
							}  // END_IF
							ChartState.AxisSettings[(int)(i)].MainPoint.Font = (visuelembase.FontSettings)axisData.VisuSettings.Region.__getDeepCopy(GlobalContext);  // @TEXTSTYLE
						}  // END_IF
						// A font colour of 0 counts as unset, and the axis Ordinal is used
						// instead. Timestamp takes the result with OpaqueAlpha.
						if (ChartState.AxisSettings[(int)(i)].MainPoint.Font.Color != 0L)  // IF
						{
							dw = ChartState.AxisSettings[(int)(i)].MainPoint.Font.Color & 16777215L & 4294967295L;  // UDINT
						}
						else
						{
							dw = axisData.Ordinal & 16777215L & 4294967295L;  // UDINT
						}  // END_IF
						axisData.Timestamp = (dw | ExpandByteToDword(global.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;  // UDINT
						// Follows the same pattern as the element background image, with
						// Description holding the last handled path and Tag the loaded image name,
						// which is cleared when the path is empty or loading fails.
						if (axisData.VisuSettings.BackgroundType == 3)  // IF
						{
							if (global.Visuelemxychart.CompareText(new __IecString(80, axisData.Description), new __IecString(80, axisData.VisuSettings.ImagePath), GlobalContext) != 0)  // IF
							{
								axisData.Description = axisData.VisuSettings.ImagePath;  // STRING[80]
								if (!(global.Stringutils.eba(__IecString.__toCharArray(axisData.Description), GlobalContext) > 0))
								{
									axisData.Tag = "";  // STRING[80]
								}
								else
								{
									if (global.Visuelemxychart.LoadImage(new __IecString(80, axisData.Description), imageName, GlobalContext) < 0)  // IF
									{
										axisData.Tag = "";  // STRING[80]
										global.Visuelembase.ReportError(global.Visuelemxychart.ChartDiagnosticInfo.Prefix, Accessor.GetMessageText(global.Visuelemxychart.MessageIds.MessageId17, true, GlobalContext), global.Cmplog.EventFlags.FlagC, GlobalContext);
									}
									else
									{
										axisData.Tag = imageName.GetString();  // STRING[80]
									}  // END_IF
								}  // END_IF
							}  // END_IF
						}
						else
						{
							axisData.Description = "";  // STRING
							axisData.Tag = "";  // STRING
						}  // END_IF
						//Copy axis subscale configuration into work structure
						j = (short)(1);  // INT
						while (!(j > global.Visuelemxychart.ChartSizeLimits.MinWidth))  // WHILE
						{
							// Only enabled levels refresh their Series and Points entries;
							// disabled ones keep their earlier cached values.
							if (axisData.VisuSettings.Levels[j - 1].IsEnabled)  // IF
							{
								if (!(axisData.VisuSettings.Levels[j - 1].Color == global.Visufplot.ColorPalette.NoColor))  // IF
								{
									dw = __ConversionFunctions.DINT_TO_DWORD(axisData.VisuSettings.Levels[j - 1].Color) & 16777215L & 4294967295L;  // UDINT
								}
								else
								{
									dw = axisData.Ordinal & 16777215L & 4294967295L;  // UDINT
								}  // END_IF
								ChartState.AxisSettings[(int)(i)].Series[j - 1].Ordinal = (dw | ExpandByteToDword(global.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;  // UDINT
								ChartState.AxisSettings[(int)(i)].Series[j - 1].Width = axisData.VisuSettings.Levels[j - 1].LineWidth;  // INT
								// The line width is capped at ChartSizeLimits.MinHeight. For
								// example, if that limit were 4, a configured width of 6 would be
								// cached as 4.
								if (ChartState.AxisSettings[(int)(i)].Series[j - 1].Width > global.Visuelemxychart.ChartSizeLimits.MinHeight)  // IF
								{
									ChartState.AxisSettings[(int)(i)].Series[j - 1].Width = global.Visuelemxychart.ChartSizeLimits.MinHeight;  // INT
								}  // END_IF
								// Level labels follow the same rebuild rules as the axis label
								// above, including namespace qualification, font splitting and the
								// Width values of -1 and 0.
								if (!(global.Visuelemxychart.CompareText(ChartState.AxisSettings[(int)(i)].Points[j - 1].Text, new __IecString(80, axisData.VisuSettings.Levels[j - 1].TlLabel), GlobalContext) == 0) | forceTextUpdate)  // IF
								{
									ChartState.AxisSettings[(int)(i)].Points[j - 1].Text.__MOVE(axisData.VisuSettings.Levels[j - 1].TlLabel);  // STRING[80]
									if (!((object)nameSpace == global.Visuelembase.Constants2.NullObject))  // IF
									{
										nameSpaceW.__MOVE(__ConversionFunctions.STRING_TO_WSTRING(nameSpace));  // WSTRING
										if (!nameSpaceW.Equals("" ))  // IF
										{
											buffer.__MOVE(new __IecString(300, ""));  // WSTRING[300]
											if (global.Stringutils.AppendWString(nameSpaceW.value, buffer.value, __ConversionFunctions.UINT_TO_INT(301), GlobalContext))  // IF
											{
												if (global.Stringutils.AppendWString(separator.value, buffer.value, __ConversionFunctions.UINT_TO_INT(301), GlobalContext))  // IF
												{
													if (global.Stringutils.AppendWString(ChartState.AxisSettings[(int)(i)].Points[j - 1].Text.value, buffer.value, __ConversionFunctions.UINT_TO_INT(301), GlobalContext))  // IF
													{
														ChartState.AxisSettings[(int)(i)].Points[j - 1].Text.__MOVE(buffer);  // STRING[80]
													}  // END_IF
												}  // END_IF
											}  // END_IF
										}  // END_IF
									}  // END_IF
									fontResult = global.Visuelemxychart.SplitFontName(ChartState.AxisSettings[(int)(i)].Points[j - 1].Text, fontFace, fontOptions, GlobalContext);  // INT
									if (fontResult == 0)  // IF
									{
										ChartState.AxisSettings[(int)(i)].Points[j - 1].Glyphs = (global.Visuelemxychart.CreateFont(fontFace, fontOptions, 17L, GlobalContext));  // @WFONT
										ChartState.AxisSettings[(int)(i)].Points[j - 1].Width = (short)(-1);  // INT
										ChartState.AxisSettings[(int)(i)].Points[j - 1].Text.__MOVE(axisData.VisuSettings.Levels[j - 1].TlLabel);  // STRING[80]
									}
									else
									{
										ChartState.AxisSettings[(int)(i)].Points[j - 1].Glyphs = null;  // @WFONT
										ChartState.AxisSettings[(int)(i)].Points[j - 1].Width = (short)(0);  // INT
										if (fontResult == -1)  // IF
										{
											global.Visuelembase.ReportError(global.Visuelemxychart.ChartDiagnosticInfo.Prefix, Accessor.GetMessageText(global.Visuelemxychart.MessageIds.MessageId18, true, GlobalContext), global.Cmplog.EventFlags.FlagC, GlobalContext);
										}  // END_IF
									}  // END_IF
								}  // END_IF
								//Check if text style has changed
								currentStyle = ChartState.AxisSettings[(int)(i)].Points[j - 1].Font;  // @TEXTSTYLE
								configStyle = axisData.VisuSettings.Levels[j - 1].Region;  // @TEXTSTYLE
								if (!(global.Stringutils.CompareChars(currentStyle.FaceName.value, configStyle.FaceName.value, GlobalContext) == 0) | !(currentStyle.Weight == configStyle.Weight) | !(currentStyle.Style == configStyle.Style) | !(currentStyle.Color == configStyle.Color) | !(currentStyle.Height == configStyle.Height))  // IF
								{
									if (!configStyle.FaceName.Equals("" ) | !currentStyle.FaceName.Equals("" ))  // IF
									{
										ChartState.AxisSettings[(int)(i)].Points[j - 1].Width = (short)(-1);  // INT
									}  // END_IF
									ChartState.AxisSettings[(int)(i)].Points[j - 1].Font = (visuelembase.FontSettings)axisData.VisuSettings.Levels[j - 1].Region.__getDeepCopy(GlobalContext);  // @TEXTSTYLE
								}  // END_IF
								if (ChartState.AxisSettings[(int)(i)].Points[j - 1].Font.Color != 0L)  // IF
								{
									dw = ChartState.AxisSettings[(int)(i)].Points[j - 1].Font.Color & 16777215L & 4294967295L;  // UDINT
								}
								else
								{
									// Series Ordinal already includes the alpha set just above, so
									// it is masked to 32 bits here but not to 24.
									dw = ChartState.AxisSettings[(int)(i)].Series[j - 1].Ordinal & 4294967295L;  // UDINT
								}  // END_IF
								ChartState.AxisSettings[(int)(i)].Series[j - 1].Timestamp = (dw | ExpandByteToDword(global.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;  // UDINT
							}  // END_IF
							j = (short)(j + 1);  // INT
						}  // END_WHILE
						//Check if axis title has changed
						if (!(ChartState.AxisSettings[(int)(i)].Title.Equals(axisData.VisuSettings.NumberReplace)) | forceTextUpdate)  // IF
						{
							ChartState.AxisSettings[(int)(i)].Title.__MOVE(axisData.VisuSettings.NumberReplace);  // STRING[80]
							j = (short)(1);  // INT
							while (!(j > global.Visuelemxychart.ChartSizeLimits.MaxSize))  // WHILE
							{
								ChartState.AxisSettings[(int)(i)].Labels[j - 1].Style = (short)(-1);  // INT
								ChartState.AxisSettings[(int)(i)].Curves[j - 1].Level = (short)(0);  // INT
								ChartState.AxisSettings[(int)(i)].Curves[j - 1].Index = (short)(0);  // INT
								j = (short)(j + 1);  // INT
							}  // END_WHILE
							ChartState.AxisSettings[(int)(i)].Index = (short)(0);  // INT
						}  // END_IF
					}  // END_IF
					i = (short)(i + 1);  // INT
				}  // END_WHILE
				i = (short)(0);  // INT
				// Walks curves 0 through CurveCount - 1. For each curve it derives MinX from
				// Color, MaxX from ColorRef, MinY from ColorAlt and MaxY from ColorBorder, each
				// with OpaqueAlpha. A curve whose working data is the null object is skipped.
				while (!(i > CurveCount - 1))  // WHILE
				{
					// Copy IEC curve configuration into work structure
					curveData = (CurveWorkingData)DataProvider.GetPntWorkingDataCurve(i, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);  // @CURVEDATA
					if (!(curveData == (CurveWorkingData)global.Visuelembase.Constants2.NullObject))  // IF
					{
						if (!(curveData.VisuData.Color == global.Visufplot.ColorPalette.NoColor))  // IF
						{
							dw = __ConversionFunctions.DINT_TO_DWORD(curveData.VisuData.Color) & 16777215L & 4294967295L;  // UDINT
						}
						else
						{
							// A curve without its own colour takes the colour of its axis.
							// GetCurveAxisIndex returns -1 when there is no axis, and then, as
							// for an axis without working data, the default foreground is used.
							j = GetCurveAxisIndex(i, GlobalContext);  // INT
							if (!(j == -1))  // IF
							{
								// j comes from GetCurveAxisIndex, so it is already within
								// 0..AxisCount-1 here, and its axis Ordinal was computed in the
								// loop above.
								axisData = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis(j, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);  // @AXISDATA
								if (!(axisData == (XyChartAxisWorkingData)global.Visuelembase.Constants2.NullObject))  // IF
								{
									dw = axisData.Ordinal & 16777215L & 4294967295L;  // UDINT
								}
								else
								{
									dw = __ConversionFunctions.DINT_TO_DWORD(global.Visufplot.ColorPalette.DefaultForeground) & 4294967295L;  // UDINT
								}  // END_IF
							}
							else
							{
								dw = __ConversionFunctions.DINT_TO_DWORD(global.Visufplot.ColorPalette.DefaultForeground) & 4294967295L;  // UDINT
							}  // END_IF
						}  // END_IF
						curveData.MinX = (dw | ExpandByteToDword(global.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;  // UDINT
						if (!(curveData.VisuData.ColorRef == global.Visufplot.ColorPalette.NoColor))  // IF
						{
							dw = __ConversionFunctions.DINT_TO_DWORD(curveData.VisuData.ColorRef) & 16777215L & 4294967295L;  // UDINT
						}
						else
						{
							dw = __ConversionFunctions.DINT_TO_DWORD(global.Visufplot.ColorPalette.DefaultForeground) & 4294967295L;  // UDINT
						}  // END_IF
						curveData.MaxX = (dw | ExpandByteToDword(global.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;  // UDINT
						if (!(curveData.VisuData.ColorAlt == global.Visufplot.ColorPalette.NoColor))  // IF
						{
							dw = __ConversionFunctions.DINT_TO_DWORD(curveData.VisuData.ColorAlt) & 16777215L & 4294967295L;  // UDINT
						}
						else
						{
							dw = __ConversionFunctions.DINT_TO_DWORD(global.Visufplot.ColorPalette.DefaultForeground) & 4294967295L;  // UDINT
						}  // END_IF
						curveData.MinY = (dw | ExpandByteToDword(global.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;  // UDINT
						if (!(curveData.VisuData.ColorBorder == global.Visufplot.ColorPalette.NoColor))  // IF
						{
							dw = __ConversionFunctions.DINT_TO_DWORD(curveData.VisuData.ColorBorder) & 16777215L & 4294967295L;  // UDINT
						}
						else
						{
							// An unset border colour falls back to DefaultMarker, not to
							// DefaultForeground as the other curve colours do.
							dw = __ConversionFunctions.DINT_TO_DWORD(global.Visufplot.ColorPalette.DefaultMarker) & 4294967295L;  // UDINT
						}  // END_IF
						curveData.MaxY = (dw | ExpandByteToDword(global.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;  // UDINT
						// Filling type 0 uses DefaultMarker with Alpha0. Any other type uses
						// ColorFill, or the curve's own MinX when ColorFill is NoColor, together
						// with the curve's FillTransparent byte.
						if (curveData.VisuData.FillingType == 0)  // IF
						{
							dw = (__ConversionFunctions.DINT_TO_DWORD(global.Visufplot.ColorPalette.DefaultMarker) | ExpandByteToDword(global.Visufplot.ColorPalette.Alpha0, GlobalContext)) & 4294967295L;  // UDINT
						}
						else
						{
							if (!(curveData.VisuData.ColorFill == global.Visufplot.ColorPalette.NoColor))  // IF
							{
								dw = __ConversionFunctions.DINT_TO_DWORD(curveData.VisuData.ColorFill) & 16777215L & 4294967295L;  // UDINT
							}
							else
							{
								// MinX was set earlier in this iteration, so an unset fill colour
								// takes the curve's line colour.
								dw = curveData.MinX & 16777215L & 4294967295L;  // UDINT
							}  // END_IF
							dw = (dw | ExpandByteToDword(curveData.VisuData.FillTransparent, GlobalContext)) & 4294967295L;  // UDINT
						}  // END_IF
						curveData.OffsetX = (dw) & 4294967295L;  // UDINT
						if (curveData.VisuData.FillingType == 2)  // IF
						{
							// Only filling type 2 refreshes the curve's Gradient descriptor.
							FillPlotDescriptor(curveData.Gradient, curveData.VisuData.FillGradient, GlobalContext);
						}  // END_IF
						// The configured LineWidth is clamped in place, so the configuration
						// itself is changed, not just a cached copy.
						if (curveData.VisuData.LineWidth > global.Visuelemxychart.ChartSizeLimits.MinHeight)  // IF
						{
							curveData.VisuData.LineWidth = global.Visuelemxychart.ChartSizeLimits.MinHeight;  // INT
						}  // END_IF
						// Priority is clamped to CurveCount - 1, the last drawing pass.
						if (curveData.VisuData.Priority > CurveCount - 1)  // IF
						{
							curveData.VisuData.Priority = (short)(CurveCount - 1);  // INT
						}  // END_IF
					}  // END_IF
					i = (short)(i + 1);  // INT
				}  // END_WHILE
				// The main cursor colour starts as the default foreground. An explicit
				// CursorColorMain replaces it. Otherwise, for CursorType 1 or 2, the colour of the
				// curve named by FocusName is used. The secondary cursor colour below follows the
				// same rule.
				dw = __ConversionFunctions.DINT_TO_DWORD(global.Visufplot.ColorPalette.DefaultForeground) & 4294967295L;  // UDINT
				if (!(AxisConfig.CursorColorMain == global.Visufplot.ColorPalette.NoColor))  // IF
				{
					dw = __ConversionFunctions.DINT_TO_DWORD(AxisConfig.CursorColorMain) & 16777215L & 4294967295L;  // UDINT
				}
				else
				{
					if (AxisConfig.CursorType == 1 | AxisConfig.CursorType == 2)  // IF
					{
						// FindCurveIndex may return an index outside 0..CurveCount-1, and such an
						// index keeps the default colour.
						i = FindCurveIndex(new __IecString(AxisConfig.FocusName), GlobalContext);  // INT
						if (i >= 0 & i <= CurveCount - 1)  // IF
						{
							curveData = (CurveWorkingData)DataProvider.GetPntWorkingDataCurve(i, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);  // @CURVEDATA
							if (!(curveData == (CurveWorkingData)global.Visuelembase.Constants2.NullObject))  // IF
							{
								dw = curveData.MinX & 16777215L & 4294967295L;  // UDINT
							}  // END_IF
						}  // END_IF
					}  // END_IF
				}  // END_IF
				MinValueY = (dw | ExpandByteToDword(global.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;  // UDINT
				dw = __ConversionFunctions.DINT_TO_DWORD(global.Visufplot.ColorPalette.DefaultForeground) & 4294967295L;  // UDINT
				if (!(AxisConfig.CursorColorSecondary == global.Visufplot.ColorPalette.NoColor))  // IF
				{
					dw = __ConversionFunctions.DINT_TO_DWORD(AxisConfig.CursorColorSecondary) & 16777215L & 4294967295L;  // UDINT
				}
				else
				{
					if (AxisConfig.CursorType == 1 | AxisConfig.CursorType == 2)  // IF
					{
						i = FindCurveIndex(new __IecString(AxisConfig.FocusName), GlobalContext);  // INT
						if (i >= 0 & i <= CurveCount - 1)  // IF
						{
							curveData = (CurveWorkingData)DataProvider.GetPntWorkingDataCurve(i, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);  // @CURVEDATA
							if (!(curveData == (CurveWorkingData)global.Visuelembase.Constants2.NullObject))  // IF
							{
								dw = curveData.MinX & 16777215L & 4294967295L;  // UDINT
							}  // END_IF
						}  // END_IF
					}  // END_IF
				}  // END_IF
				MaxValueY = (dw | ExpandByteToDword(global.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;  // UDINT
				// The line colour falls back to the focus curve's colour for every CursorType, and
				// to the default foreground when no curve matches FocusName.
				if (!(AxisConfig.LineColor == global.Visufplot.ColorPalette.NoColor))  // IF
				{
					dw = __ConversionFunctions.DINT_TO_DWORD(AxisConfig.LineColor) & 16777215L & 4294967295L;  // UDINT
				}
				else
				{
					i = FindCurveIndex(new __IecString(AxisConfig.FocusName), GlobalContext);  // INT
					if (i >= 0 & i <= CurveCount - 1)  // IF
					{
						curveData = (CurveWorkingData)DataProvider.GetPntWorkingDataCurve(i, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);  // @CURVEDATA
						if (!(curveData == (CurveWorkingData)global.Visuelembase.Constants2.NullObject))  // IF
						{
							dw = curveData.MinX & 16777215L & 4294967295L;  // UDINT
						}  // END_IF
					}
					else
					{
						dw = __ConversionFunctions.DINT_TO_DWORD(global.Visufplot.ColorPalette.DefaultForeground) & 4294967295L;  // UDINT
					}  // END_IF
				}  // END_IF
				LineStyle = (dw | ExpandByteToDword(global.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;  // UDINT
				// AxisConfig.LineWidth is capped in place at the same limit as the curve and level
				// widths.
				if (AxisConfig.LineWidth > global.Visuelemxychart.ChartSizeLimits.MinHeight)  // IF
				{
					AxisConfig.LineWidth = global.Visuelemxychart.ChartSizeLimits.MinHeight;  // INT
				}  // END_IF
				// The grid colour takes the focus curve's MinX only when that curve has its own
				// colour. Otherwise it takes the Ordinal of the curve's axis, and it stays the
				// default foreground when there is no axis or no working data.
				dw = __ConversionFunctions.DINT_TO_DWORD(global.Visufplot.ColorPalette.DefaultForeground) & 4294967295L;  // UDINT
				if (!(AxisConfig.GridColor == global.Visufplot.ColorPalette.NoColor))  // IF
				{
					dw = __ConversionFunctions.DINT_TO_DWORD(AxisConfig.GridColor) & 16777215L & 4294967295L;  // UDINT
				}
				else
				{
					i = FindCurveIndex(new __IecString(AxisConfig.FocusName), GlobalContext);  // INT
					if (i >= 0 & i <= CurveCount - 1)  // IF
					{
						curveData = (CurveWorkingData)DataProvider.GetPntWorkingDataCurve(i, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);  // @CURVEDATA
						if (!(curveData == (CurveWorkingData)global.Visuelembase.Constants2.NullObject))  // IF
						{
							if (!(curveData.VisuData.Color == global.Visufplot.ColorPalette.NoColor))  // IF
							{
								dw = curveData.MinX & 16777215L & 4294967295L;  // UDINT
							}
							else
							{
								j = GetCurveAxisIndex(i, GlobalContext);  // INT
								if (!(j == -1))  // IF
								{
									axisData = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis(j, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);  // @AXISDATA
									if (!(axisData == (XyChartAxisWorkingData)global.Visuelembase.Constants2.NullObject))  // IF
									{
										dw = axisData.Ordinal & 16777215L & 4294967295L;  // UDINT
									}  // END_IF
								}  // END_IF
							}  // END_IF
						}  // END_IF
					}  // END_IF
				}  // END_IF
				LineColor = (dw | ExpandByteToDword(global.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;  // UDINT
				// With a non-zero SlotCount, ShowTitle is turned on and MarkerKind is taken from
				// ZAxisLabel.GlobalData.ahn when ZAxisLabel is present; otherwise MarkerKind keeps
				// its earlier value. With SlotCount 0, both are cleared. ShowMarkers always
				// mirrors IsLocked.
				if (!((object)style == global.Visuelembase.Constants2.NullObject))  // IF
				{
					if (SlotCount != 0)  // IF
					{
						style.ShowTitle = (bool)(true);  // BOOL
						if (!((object)ZAxisLabel == global.Visuelembase.Constants2.NullObject))  // IF
						{
							style.MarkerKind = (short)(ZAxisLabel.GlobalData.ahn);  // INT
						}  // END_IF
					}
					else
					{
						style.ShowTitle = (bool)(false);  // BOOL
						style.MarkerKind = (short)(0);  // INT
					}  // END_IF
					style.ShowMarkers = (bool)(IsLocked);  // BOOL
				}  // END_IF
			}
	
		/// <summary>
		/// The Y axis index of a curve: -1 when there
		/// is no data provider, the curve index is out of range or its stored axis index is not within 0..AxisCount-1.
		/// </summary>
		public virtual short GetCurveAxisIndex(short curveIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext global = (__GlobalContext)GlobalContext;
			short axisIndex = -1;
			CurveWorkingData curveData = null;
			// Without a data provider the method returns -1 right away, and no curve data is read.
			if (!(DataProvider == global.Visuelembase.Constants2.NullObject))
			{
				// Casting to UInt32 turns a negative index into a large value, so -1 fails this
				// bound check as well.
				if ((UInt32)curveIndex <= CurveCount - 1)
				{
					curveData = (CurveWorkingData)DataProvider.GetPntWorkingDataCurve(curveIndex, GlobalContext);
					// The curve's Category field serves as its axis index.
					axisIndex = curveData.Category;
					// An out-of-range Category gives -1, which RefreshChartData takes to mean that
					// the default foreground colour should be used.
					if (axisIndex < 0 | axisIndex > AxisCount - 1)
					{
						axisIndex = -1;
					}
				}
			}
			return axisIndex;
		}
	
		#endregion // IECVisuElementSurveillance
	}
}
