/*
 * Prepares and draws the contents of an XY chart element: label measurement, curve points in
 * screen pixels, the plot area with its background, and grid lines. Initialize2 must run first. It
 * reads the curve and axis counts from DataProvider, links each curve and axis to its own data
 * provider, and clears each curve's category. GetCurveAxisIndex then maps a curve's category to
 * its Y axis, and the axis at ActiveAxisIndex serves as the shared X axis. UpdateCurvePoints and
 * DrawGridLines both use this pair of axes. UpdateCurvePoints allocates point buffers per series
 * on first use and publishes point counts through SetPointValue. ProcessText stores the plot
 * bounds in ChartState.ViewBounds, while DrawGridLines and IsWithinBounds clip against the corners
 * of ChartState.TooltipHandle.
 */
using System;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	
	
	/// <summary>
	/// Implementierung des Visuelements.
	/// </summary>
	public partial class XYChartElement : _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RectangleElement, _3S.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler, _3S.ElreVia.VisuGenerated.IVisualElementIEC3, _3S.ElreVia.VisuGenerated.IClientManagerListener, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsAcceptor, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, _3S.ElreVia.VisuGenerated.IVisualElementIEC, _3S.ElreVia.VisuGenerated.IGenericAccess
	{
		
		/// <summary>
		/// Misst den Text einer Beschriftung aus.
		/// </summary>
		/// <param name="label">Die zu messende Beschriftung</param>
		/// <returns>0 bei erfolgreicher Ausführung
		/// Zurückgegebene Werte: (-1,0,-2,-3)</returns>
		public virtual short MeasureText(ChartLabel label, FontSettings font, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Picks the text to measure and the measuring path, and returns a code. It returns -1
			// when the label equals globals.Visuelembase.E.yd or when the text is empty, too long
			// or not measured. It returns 0 when the Ct.zl path ends with cdd 1, -2 when it ends
			// with cdd 2, and -3 after the StringMeasure path.
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			// Deklaration der Rückgabevariablen
			short result = (short)0;
			// Deklaration der internen Variablen;
			short length = (short)0;
			short lineHeight = (short)0;
			short lineCount = (short)0;
			char[] text = default(char[]);
			short status = (short)0;
			// Status starts at -1, so every branch that sets no other code reports -1. Examples
			// are the Ct.zl path with a cdd other than 1 or 2, and StringMeasure equal to E.yd.
			status = -1;
			if ( ! (label == globals.Visuelembase.E.yd))
			{
				// Row is reset first, so a label whose length falls outside 2..79 ends with Row 0
				// instead of a value left over from an earlier call.
				label.Row = 0;
				length = __ConversionFunctions.DINT_TO_INT(globals.Stringutils.fnj(label.Glyphs, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
				// Only lengths 2 to 79 pass through abie, which fills ChartState.Caption.value and
				// returns the Row. The length is then read again from that caption buffer, because
				// the caption is now the text being measured.
				if ((length > 1) & (length < 80))
				{
					label.Row = globals.Visuelemxychart.abie((char[])label.Glyphs, (char[])ChartState.Caption.value, ChartState.MarkerValues, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					text = ChartState.Caption.value;
					length = __ConversionFunctions.DINT_TO_INT(globals.Stringutils.fnj((char[])text, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
				}
				else
				{
					// Other lengths, such as 1 or 80 and above, measure the label's own glyphs
					// directly.
					text = label.Glyphs;
				}
				if ( ! (length > 0))
				{
					label.Width = 0;
					status = -1;
				}
				else
				{
					// Column keeps the measured length, and SeriesLength gets that length plus
					// one. For example, a length of 12 gives Column 12 and SeriesLength 13.
					label.Column = length;
					length = (short)(length + 1);
					ChartState.SeriesLength = length;
					// The incremented length must stay below abgi.abgj. Otherwise the width is
					// cleared, a message is reported through Gc, and the status stays -1.
					if ( ! (length < globals.Visuelemxychart.abgi.abgj))
					{
						label.Width = 0;
						status = -1;
						globals.Visuelembase.Gc(aaud, Accessor.GetMessageText(globals.Visuelemxychart.aamq.aamx, true, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext), globals.Visuelemxychart.abgl.ewa, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					}
					else
					{
						// With Ct.zl set, ahg.bzd does the measuring and its return value goes
						// into ChangeCount. The outcome is then read from Data.GlobalData.cdd.
						if (globals.Visuelembase.Ct.zl)
						{
							ChartState.ChangeCount = Data.GlobalData.ahg.bzd(font, (char[])text, true, Data, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
							if (Data.GlobalData.cdd == 1)
							{
								// On cdd 1 the state is marked dirty and remembers this label in
								// ChartState.Label. This is the only path that returns 0.
								ChartState.IsDirty = true;
								ChartState.Label = label;
								status = 0;
							}
							else if (Data.GlobalData.cdd == 2)
							{
								// On cdd 2 the width is set to -1 as a marker, and the method
								// returns -2.
								label.Width = -1;
								status = -2;
							}
						}
						else if ( ! (StringMeasure == globals.Visuelembase.E.yd))
						{
							// These wrappers act as out parameters for the width, line height and
							// line count.
							_3S.ElreVia.ConvertedIECCode.ShortWrapper widthWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
							_3S.ElreVia.ConvertedIECCode.ShortWrapper lineHeightWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
							_3S.ElreVia.ConvertedIECCode.ShortWrapper lineCountWrapper = new _3S.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
							// Approximate measurement uses the font face, height and style, with
							// 10000 passed as a limit argument.
							StringMeasure.XYChartMeasureStringApproximately((short[])null, (char[])text, true, (short)0, font.FaceName.GetString(), font.Height, font.Style, (short)10000, (_3S.ElreVia.ConvertedIECCode.ShortWrapper)widthWrapper, (_3S.ElreVia.ConvertedIECCode.ShortWrapper)lineHeightWrapper, (_3S.ElreVia.ConvertedIECCode.ShortWrapper)lineCountWrapper, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
							length = widthWrapper.value;
							lineHeight = lineHeightWrapper.value;
							lineCount = lineCountWrapper.value;
							// The raw width and line height are converted by ahg.bzj and ahg.cgf
							// before being stored. Height is the converted line height times the
							// line count, so 12 and 3 give 36.
							label.Width = Data.GlobalData.ahg.bzj((short)length, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
							lineHeight = Data.GlobalData.ahg.cgf((short)lineHeight, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
							label.Height = (short)(lineHeight * lineCount);
							status = -3;
						}
					}
				}
			}
			result = status;
			return result;
		}
		
		/// <summary>
		/// Berechnet die Bildschirmpunkte der einzelnen Kurven (mehrfache Ansichten)
		/// </summary>
		/// <returns>Zurückgegebene Werte: false</returns>
		public virtual bool UpdateCurvePoints(bool allCurves, bool includeSubCurves, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Rebuilds the pixel point lists for each curve and, optionally, its sub-curves,
			// writing them into per-series segment buffers. result is never assigned, so the
			// method always returns false.
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			// Deklaration der Rückgabevariablen
			bool result = false;
			// Deklaration der internen Variablen;
			short curveIndex = (short)0;
			int offset = (int)0;
			short subIndex = (short)0;
			int pointIndex = (int)0;
			short segmentIndex = (short)0;
			int count = (int)0;
			short axisIndex = (short)0;
			int startIndex = (int)0;
			int endIndex = (int)0;
			int xLength = (int)0;
			int yLength = (int)0;
			int minLength = (int)0;
			long pointBytes = 0L;
			int totalBytes = (int)0;
			long allocSize = 0L;
			_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString message = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			float xValue = (float)0.0;
			float yValue = (float)0.0;
			_3S.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement yAxis = default(_3S.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement);
			_3S.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement xAxis = default(_3S.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement);
			short[] points = default(short[]);
			float[] subValues = default(float[]);
			CurveSegment slot = default(CurveSegment);
			CurveSegment segment = new CurveSegment(GlobalContext);
			bool noData = false;
			float xPos = (float)0.0;
			float yPos = (float)0.0;
			short xPixel = (short)0;
			short yPixel = (short)0;
			CurveWorkingData curveData = default(CurveWorkingData);
			XyChartAxisWorkingData axisData = default(XyChartAxisWorkingData);
			CurveVisuData curveVisu = default(CurveVisuData);
			int lowerX = (int)0;
			int upperX = (int)0;
			int lowerY = (int)0;
			int upperY = (int)0;
			bool subCurvesDrawn = false;
			curveIndex = (short)0;
			// Walks curves 0 to CurveCount-1. A skipped curve normally gets SetPointValue(0,
			// curve, 0), which leaves it with no points.
			while ( ! (curveIndex > CurveCount - 1))
			{
				curveVisu = (CurveVisuData)DataProvider.GetPntCurve((short)curveIndex, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				curveData = (CurveWorkingData)DataProvider.GetPntWorkingDataCurve((short)curveIndex, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				if ( ! (curveData == globals.Visuelembase.E.yd) & ! (curveVisu == globals.Visuelembase.E.yd))
				{
					// The range fields are cleared before any check, so a curve that gets no
					// points also keeps an empty start and end.
					curveData.Stride = 0;
					curveData.aait = 0;
					// Disabled curves and filled curves get zero points.
					if ( ! curveData.Enabled)
					{
						SetPointValue((short)0, (short)curveIndex, (short)0, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					}
					else if (curveData.VisuData.Filled)
					{
						SetPointValue((short)0, (short)curveIndex, (short)0, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					}
					else if (allCurves | ChartState.SeriesSettings[(int)curveIndex].zsc)
					{
						// The Y axis comes from the curve's category. A negative index means the
						// curve has no usable axis.
						axisIndex = GetCurveAxisIndex((short)curveIndex, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
						if (axisIndex < 0)
						{
							SetPointValue((short)0, (short)curveIndex, (short)0, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
						}
						else
						{
							axisData = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis((short)axisIndex, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
							if ( ! (axisData == globals.Visuelembase.E.yd))
							{
								// For a disabled axis the counter has to be advanced by hand,
								// because continue in this while loop skips the increment at the
								// loop's end.
								if ( ! axisData.IsEnabled)
								{
									SetPointValue((short)0, (short)curveIndex, (short)0, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
									curveIndex = (short)(curveIndex + 1);
									continue;
								}
								yAxis = axisData.CurrentPlotSettings;
							}
							// The X axis is always the axis at ActiveAxisIndex, and all curves
							// share it.
							axisData = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis((short)ActiveAxisIndex, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
							if ( ! (axisData == globals.Visuelembase.E.yd))
							{
								xAxis = axisData.CurrentPlotSettings;
							}
							if ((yAxis == globals.Visuelembase.E.yd) | (xAxis == globals.Visuelembase.E.yd))
							{
								SetPointValue((short)0, (short)curveIndex, (short)0, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
							}
							else
							{
								_3S.ElreVia.ConvertedIECCode.IntWrapper startWrapper = new _3S.ElreVia.ConvertedIECCode.IntWrapper();
								startWrapper.value = startIndex;
								_3S.ElreVia.ConvertedIECCode.IntWrapper endWrapper = new _3S.ElreVia.ConvertedIECCode.IntWrapper();
								endWrapper.value = endIndex;
								// GetCurveRange returns true on failure and hands back the start
								// and end indices through the wrappers.
								bool rangeFailed = GetCurveRange((short)curveIndex, startWrapper, endWrapper, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
								startIndex = startWrapper.value;
								endIndex = endWrapper.value;
								if (rangeFailed)
								{
									SetPointValue((short)0, (short)curveIndex, (short)0, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
								}
								else
								{
									// aait holds the start and Stride the end. A start after the
									// end means there is nothing to draw.
									curveData.aait = startIndex;
									curveData.Stride = endIndex;
									if (curveData.aait > curveData.Stride)
									{
										SetPointValue((short)0, (short)curveIndex, (short)0, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
									}
									else
									{
										// Border dimension 0 is the X data and dimension 1 is the
										// Y data. The buffer is sized by the shorter of the two.
										lowerX = curveData.DataProvider.GetLowerBorder((short)0, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
										upperX = curveData.DataProvider.GetUpperBorder((short)0, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
										lowerY = curveData.DataProvider.GetLowerBorder((short)1, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
										upperY = curveData.DataProvider.GetUpperBorder((short)1, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
										xLength = upperX - lowerX + 1;
										yLength = upperY - lowerY + 1;
										minLength = System.Math.Min(xLength, yLength);
										// allocSize below is twice pointBytes, which is four times
										// minLength: minLength pairs of two-byte shorts. For X
										// 0..99 and Y 0..49, minLength is 50, pointBytes 100 and
										// totalBytes 200.
										pointBytes = __ConversionFunctions.DINT_TO_UDINT(minLength * 2) & 4294967295L;
										// Buffers are allocated only while the series' zse equals
										// E.yd, which is the first time through. SampleCount
										// becomes the visible count, with a minimum of 1.
										if (ChartState.SeriesSettings[(int)curveIndex].zse == globals.Visuelembase.E.yd)
										{
											if (curveData.VisuData.Visible > 0)
											{
												curveData.SampleCount = curveData.VisuData.Visible;
											}
											else
											{
												curveData.SampleCount = (short)1;
											}
											// Without Ct.zl the segment array is taken from
											// curveData.aail. With Ct.zl it must already exist, or
											// the error branch below runs.
											if ( ! globals.Visuelembase.Ct.zl)
											{
												ChartState.SeriesSettings[(int)curveIndex].zse = curveData.aail;
											}
											if (ChartState.SeriesSettings[(int)curveIndex].zse != globals.Visuelembase.E.yd)
											{
												segmentIndex = (short)0;
												// Each sample slot from 0 to SampleCount-1 gets its
												// own buffer from AllocateMemory2 and starts with
												// Count 0.
												for ( ; ! (segmentIndex > curveData.SampleCount - 1); segmentIndex = (short)(segmentIndex + 1))
												{
													slot = ChartState.SeriesSettings[(int)curveIndex].zse[(int)segmentIndex];
													slot.Count = (short)0;
													totalBytes = __ConversionFunctions.UDINT_TO_DINT(pointBytes) + __ConversionFunctions.UDINT_TO_DINT(pointBytes);
													allocSize = __ConversionFunctions.DINT_TO_UDINT(totalBytes) & 4294967295L;
													slot.Values = (short[])((_3S.ElreVia.VisuGenerated.IClientManager5)globals.Visuelembase.Ct.aae).AllocateMemory2(Owner, (_3S.ElreVia.VisuGenerated.IVisuStructClientData)Data, allocSize, 2L, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
													if ( ! (slot.Values == globals.Visuelembase.E.yd))
													{
														slot.Count = (short)0;
													}
													else
													{
														// A failed allocation reports the curve index
														// through Gd, and the loop goes on to the remaining
														// slots.
														message.__MOVE(__ConversionFunctions.INT_TO_STRING(curveIndex));
														globals.Visuelembase.Gd(aaud, Accessor.GetMessageText(globals.Visuelemxychart.aamq.aamz, false, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext), message, globals.Visuelemxychart.abgl.ewa, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
													}
												}
											}
											else
											{
												// With no segment array the sample count drops to 0,
												// and the same message naming the curve index is
												// reported.
												curveData.SampleCount = (short)0;
												message.__MOVE(__ConversionFunctions.INT_TO_STRING(curveIndex));
												globals.Visuelembase.Gd(aaud, Accessor.GetMessageText(globals.Visuelemxychart.aamq.aamz, false, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext), message, globals.Visuelemxychart.abgl.ewa, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
											}
										}
										// subCurvesDrawn is set by the previous curve's sub-curve
										// pass. When it is set, this curve only resets Mode and
										// both Layer fields and clears the flag, without computing
										// points on this pass.
										if (subCurvesDrawn)
										{
											subCurvesDrawn = false;
											curveData.Mode = (short)0;
											curveData.VisuData.Layer = (short)0;
											curveVisu.Layer = (short)0;
										}
										else
										{
											noData = false;
											// The main curve always goes into segment 0.
											segment = GetCurveSegment((short)curveIndex, (short)0, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
											points = segment.Values;
											if (points == globals.Visuelembase.E.yd)
											{
												SetPointValue((short)0, (short)curveIndex, (short)0, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
											}
											else
											{
												count = (int)0;
												pointIndex = (int)startIndex;
												// For each data index from start to end, the loop
												// reads Y and X, replaces values that abiu rejects
												// with 0, scales them through the axes, clamps them,
												// and stores whole pixels.
												while ( ! (pointIndex > endIndex))
												{
													if ( ! noData)
													{
														yValue = (float)curveData.DataProvider.GetDataYUnchecked((int)pointIndex, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
														xValue = (float)curveData.DataProvider.GetDataXUnchecked((int)pointIndex, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
													}
													else if ( ! globals.Visuelembase.Ct.zl)
													{
														yValue = (float)0.0;
														xValue = (float)0.0;
													}
													if ( ! globals.Visuelemxychart.abiu((float)xValue, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext))
													{
														xValue = (float)0.0;
													}
													if ( ! globals.Visuelemxychart.abiu((float)yValue, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext))
													{
														yValue = (float)0.0;
													}
													xPos = (float)xAxis.ScaleValue((float)xValue, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
													yPos = (float)yAxis.ScaleValue((float)yValue, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
													// Clamping to plus or minus 32760 keeps the scaled
													// position inside the short range before
													// REAL_TO_INT.
													if (xPos < (float) - 32760)
													{
														xPos = -((float)32760);
													}
													else if (xPos > (float)32760)
													{
														xPos = (float)32760;
													}
													if (yPos < (float) - 32760)
													{
														yPos = -((float)32760);
													}
													else if (yPos > (float)32760)
													{
														yPos = (float)32760;
													}
													xPixel = __ConversionFunctions.REAL_TO_INT((float)xPos);
													yPixel = __ConversionFunctions.REAL_TO_INT((float)yPos);
													// points holds X at even indices and Y at odd ones.
													// A pair equal to the last stored pair is dropped.
													// For example, pixels (10,20), (10,20), (11,21)
													// store four shorts.
													if ((count != 0) && (xPixel == points[count - 2]) && (yPixel == points[count + 1 - 2]))
													{
													}
													else
													{
														points[count] = xPixel;
														points[count + 1] = yPixel;
														count = (int)(count + 2);
													}
													pointIndex = (int)(pointIndex + 1);
												}
												// count is measured in shorts, so halving it gives
												// the point count: 2 in the example above.
												count = (int)(count / 2);
												SetPointValue((short)count, (short)curveIndex, (short)0, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
												curveData.ShowPoints = true;
												curveData.ShowLine = true;
												// Sub-curves are drawn only when requested, when
												// there is more than one sample, and when aain
												// exists. Sub-curve i goes into segment i+1, giving
												// SampleCount-1 sub-curves.
												if (includeSubCurves & (curveData.SampleCount > 1) & ! (curveData.aain == globals.Visuelembase.E.yd))
												{
													subCurvesDrawn = false;
													subIndex = (short)0;
													while ( ! (subIndex > curveData.SampleCount - 1 - 1))
													{
														// Only sub-curve entries whose aaip flag is set are
														// rebuilt.
														if (curveData.aain[(int)subIndex].aaip)
														{
															segment = GetCurveSegment((short)curveIndex, (short)(subIndex + 1), (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
															points = segment.Values;
															if (points == globals.Visuelembase.E.yd)
															{
																SetPointValue((short)0, (short)curveIndex, (short)(subIndex + 1), (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
															}
															else
															{
																// nd holds interleaved X and Y floats counted from
																// aaie. With aaie 5 and pointIndex 7, offset is 4,
																// so X is nd[4] and Y is nd[5].
																subValues = curveData.aain[(int)subIndex].nd;
																startIndex = curveData.aain[(int)subIndex].aaie;
																endIndex = curveData.aain[(int)subIndex].aaif;
																count = (int)0;
																pointIndex = (int)startIndex;
																while ( ! (pointIndex > endIndex))
																{
																	offset = pointIndex - startIndex;
																	offset = (int)(offset * 2);
																	xValue = (float)subValues[offset];
																	yValue = (float)subValues[offset + 1];
																	if ( ! globals.Visuelemxychart.abiu((float)xValue, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext))
																	{
																		xValue = (float)0.0;
																	}
																	if ( ! globals.Visuelemxychart.abiu((float)yValue, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext))
																	{
																		yValue = (float)0.0;
																	}
																	xPos = (float)xAxis.ScaleValue((float)xValue, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
																	yPos = (float)yAxis.ScaleValue((float)yValue, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
																	if (xPos < (float) - 32760)
																	{
																		xPos = -((float)32760);
																	}
																	else if (xPos > (float)32760)
																	{
																		xPos = (float)32760;
																	}
																	if (yPos < (float) - 32760)
																	{
																		yPos = -((float)32760);
																	}
																	else if (yPos > (float)32760)
																	{
																		yPos = (float)32760;
																	}
																	xPixel = __ConversionFunctions.REAL_TO_INT((float)xPos);
																	yPixel = __ConversionFunctions.REAL_TO_INT((float)yPos);
																	// Same duplicate-pixel check as the main curve,
																	// applied to the sub-curve's own segment buffer.
																	if ((count != 0) && (xPixel == points[count - 2]) && (yPixel == points[count + 1 - 2]))
																	{
																	}
																	else
																	{
																		points[count] = xPixel;
																		points[count + 1] = yPixel;
																		count = (int)(count + 2);
																	}
																	pointIndex = (int)(pointIndex + 1);
																}
																count = (int)(count / 2);
																SetPointValue((short)count, (short)curveIndex, (short)(subIndex + 1), (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
																// A finished sub-curve sets both of its flags and
																// raises subCurvesDrawn, which the next curve
																// checks.
																curveData.aain[(int)subIndex].aaiq = true;
																curveData.aain[(int)subIndex].aair = true;
																subCurvesDrawn = true;
															}
														}
														subIndex = (short)(subIndex + 1);
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				curveIndex = (short)(curveIndex + 1);
			}
			return result;
		}
		
		/// <summary>
		/// Berechnet den Zeichenbereich des Diagramms und zeichnet dessen Hintergrund.
		/// </summary>
		/// <returns>Zurückgegebene Werte: false</returns>
		public virtual bool ProcessText(VisualElementState state, FilledColorScheme colors, ElementLook look, short margin, short mode, long flags, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Derives the plot area from the working rectangle, lets Visufplot.abiv split it into
			// child slots, keeps a copy as ViewBounds inset by margin, and paints the background.
			// Nothing happens while Toggle.ue is set, and the method always returns false.
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			// Colors and look are replaced by deep copies, so the caller's objects are not the
			// ones handed to the calls below.
			colors = colors.__getDeepCopy(globals) as FilledColorScheme;
			look = look.__getDeepCopy(globals) as ElementLook;
			// Deklaration der Rückgabevariablen
			bool result = false;
			// Deklaration der internen Variablen;
			ChildSlots slots = new ChildSlots(GlobalContext);
			ShapePoint area = new ShapePoint(GlobalContext);
			if ( ! Toggle.ue)
			{
				area.X = WorkingRect.Items[(int)globals.Visuelembase.E.apr].X;
				area.Y = WorkingRect.Items[(int)globals.Visuelembase.E.apr].Y;
				// Extra1 and Extra2 are inclusive width and height: corner X values of 10 and 109
				// give 100.
				area.Extra1 = (short)(WorkingRect.Items[(int)globals.Visuelembase.E.aps].X - WorkingRect.Items[(int)globals.Visuelembase.E.apr].X + 1);
				area.Extra2 = (short)(WorkingRect.Items[(int)globals.Visuelembase.E.apu].Y - WorkingRect.Items[(int)globals.Visuelembase.E.apr].Y + 1);
				globals.Visufplot.abiv(area, slots, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				if ( ! (ChartState == globals.Visuelembase.E.yd))
				{
					// ViewBounds gets its own copy, separate from slots, which is then passed to
					// Bt and kiu.
					ChartState.ViewBounds = (ChildSlots)slots.__getDeepCopy(globals);
				}
				globals.Visuelembase.Bt(slots, look.Version, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				// The same margin is removed on all four sides of ViewBounds.
				globals.Visuelembase.Bi(ChartState.ViewBounds, margin, margin, margin, margin, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				if ( ! (ChartState == globals.Visuelembase.E.yd))
				{
					// The background is painted into the paint buffer through ahg.qj only when kiu
					// accepts the slots.
					if (globals.Visuelembase.kiu(Data, slots, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext))
					{
						Data.GlobalData.ahg.qj(ChartState.ViewBounds, (short)0, look, colors, true, Data, Data.PaintBuffer, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Zeichnet die Gitterlinien der Achse, an der die fokussierte Kurve hängt.
		/// </summary>
		public virtual void DrawGridLines(_3S.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext paintContext, bool immediate, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Draws the grid for the axis pair of the curve named in AxisConfig.FocusName.
			// GridStyle 1 or 2 gives lines in both directions, 5 or 6 horizontal lines only, 7 or
			// 8 vertical lines only, and 3 or 4 dots at the intersections. Styles 1, 3, 5 and 7
			// ask the axes for major positions.
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			// Deklaration der internen Variablen;
			short axisIndex = (short)0;
			short curveIndex = (short)0;
			_3S.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement yAxis = default(_3S.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement);
			_3S.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement xAxis = default(_3S.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement);
			bool first = false;
			bool firstInner = false;
			bool major = false;
			float yPos = (float)0.0;
			float xPos = (float)0.0;
			_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint from = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint to = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			short lineStyle = (short)0;
			XyChartAxisWorkingData axisData = default(XyChartAxisWorkingData);
			_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle area = new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			short left = (short)0;
			short right = (short)0;
			// Nothing is drawn for GridStyle 0 or an empty focus name.
			if ( ! (AxisConfig.GridStyle == 0) & ! AxisConfig.FocusName.Equals(""))
			{
				curveIndex = FindCurveIndex(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(AxisConfig.FocusName), (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				axisIndex = GetCurveAxisIndex((short)curveIndex, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				// FindCurveIndex feeds GetCurveAxisIndex, which yields -1 for an invalid curve and
				// so skips drawing.
				if ( ! (axisIndex == -1))
				{
					axisData = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis((short)axisIndex, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					if ( ! (axisData == globals.Visuelembase.E.yd))
					{
						yAxis = axisData.CurrentPlotSettings;
					}
					axisData = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis((short)ActiveAxisIndex, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					if ( ! (axisData == globals.Visuelembase.E.yd))
					{
						xAxis = axisData.CurrentPlotSettings;
					}
					if ( ! (yAxis == globals.Visuelembase.E.yd) & ! (xAxis == globals.Visuelembase.E.yd))
					{
						// The rectangle returned by xAxis.GetEventHandler(1) supplies left and
						// right, the limits for vertical lines and dots.
						area = xAxis.GetEventHandler(1, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
						lineStyle = NormalizeMode(AxisConfig.GridLineStyle, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
						left = area.TopLeft.X;
						right = area.BottomRight.X;
						// Without auto scaling the accepted X range grows by one pixel on each
						// side. With it, horizontal lines are shortened by one pixel at each end.
						if ( ! AutoScaleEnabled)
						{
							left = (short)(left - 1);
							right = (short)(right + 1);
						}
						if (((AxisConfig.GridStyle == 1) | (AxisConfig.GridStyle == 2) | (AxisConfig.GridStyle == 5) | (AxisConfig.GridStyle == 6) | (AxisConfig.GridStyle == 7)) | (AxisConfig.GridStyle == 8))
						{
							major = false;
							if ((AxisConfig.GridStyle == 1) | (AxisConfig.GridStyle == 5) | (AxisConfig.GridStyle == 7))
							{
								major = true;
							}
							if ( ! (AxisConfig.GridStyle == 7) & ! (AxisConfig.GridStyle == 8))
							{
								from.X = area.TopLeft.X;
								to.X = area.BottomRight.X;
								if (AutoScaleEnabled)
								{
									from.X = (short)(from.X + 1);
									to.X = (short)(to.X - 1);
								}
								first = true;
								// ComputeValue is called with first set to true, then false, to
								// step through positions. A value of -1 or less ends the loop, and
								// so does a position above the top of TooltipHandle.
								for ( ; ; )
								{
									yPos = (float)yAxis.ComputeValue(first, major, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
									if (yPos <= (float) - 1)
									{
										break;
									}
									from.Y = __ConversionFunctions.REAL_TO_INT((float)yPos);
									if (from.Y < ChartState.TooltipHandle.TopLeft.Y)
									{
										break;
									}
									to.Y = from.Y;
									if (from.Y < area.TopLeft.Y)
									{
										globals.Visufplot.aafc(paintContext, from, to, LineColor, 1, lineStyle, immediate, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
									}
									first = false;
								}
							}
							if ( ! (AxisConfig.GridStyle == 5) & ! (AxisConfig.GridStyle == 6))
							{
								// Vertical lines span the full height of TooltipHandle. The loop
								// stops once a position reaches its right edge, and only lines
								// strictly between left and right are drawn.
								from.Y = ChartState.TooltipHandle.TopLeft.Y;
								to.Y = ChartState.TooltipHandle.BottomRight.Y;
								first = true;
								for ( ; ; )
								{
									yPos = (float)xAxis.ComputeValue(first, major, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
									if (yPos <= (float) - 1)
									{
										break;
									}
									from.X = __ConversionFunctions.REAL_TO_INT((float)yPos);
									if ( ! (from.X < ChartState.TooltipHandle.BottomRight.X))
									{
										break;
									}
									to.X = from.X;
									if ((from.X > left) & (from.X < right))
									{
										globals.Visufplot.aafc(paintContext, from, to, LineColor, 1, lineStyle, immediate, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
									}
									first = false;
								}
							}
						}
						if ((AxisConfig.GridStyle == 3) | (AxisConfig.GridStyle == 4))
						{
							major = false;
							if (AxisConfig.GridStyle == 3)
							{
								major = true;
							}
							first = true;
							// For the dot grid, each Y position restarts the X sequence with
							// firstInner set to true, and abiw marks each accepted intersection.
							for ( ; ; )
							{
								yPos = (float)yAxis.ComputeValue(first, major, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
								if (yPos <= (float) - 1)
								{
									break;
								}
								from.Y = __ConversionFunctions.REAL_TO_INT((float)yPos);
								if (from.Y < ChartState.TooltipHandle.TopLeft.Y)
								{
									break;
								}
								to.Y = from.Y;
								firstInner = true;
								for ( ; ; )
								{
									xPos = (float)xAxis.ComputeValue(firstInner, major, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
									if (xPos <= (float) - 1)
									{
										break;
									}
									from.X = __ConversionFunctions.REAL_TO_INT((float)xPos);
									if ( ! (from.X < ChartState.TooltipHandle.BottomRight.X))
									{
										break;
									}
									to.X = from.X;
									if (from.Y < area.TopLeft.Y)
									{
										if ((from.X > left) & (from.X < right))
										{
											globals.Visufplot.abiw(paintContext, from, LineColor, immediate, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
										}
									}
									firstInner = false;
								}
								first = false;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Benachrichtigt den Client-Manager über dieses Element.
		/// </summary>
		/// <returns>Zurückgegebene Werte: false</returns>
		public virtual bool NotifyChanged(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Calls aac.acz with this element unless Data.InputData.afe.Element already refers to
			// it, so the call is not repeated while this element is the current one. The method
			// always returns false.
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			// Deklaration der Rückgabevariablen
			bool result = false;
			// Deklaration der internen Variablen;
			_3S.ElreVia.VisuGenerated.IVisualElementIEC element = default(_3S.ElreVia.VisuGenerated.IVisualElementIEC);
			XYChartElement self = this;
			element = self;
			if ((self != null) && (object)Data.InputData.afe.Element != (object)element)
			{
				globals.Visuelembase.Ct.aac.acz(Data, (_3S.ElreVia.VisuGenerated.IVisualElementIEC)element, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			}
			return result;
		}
		
		/// <summary>
		/// Liefert den Index der Achse, die an der Kurve hängt.
		/// </summary>
		/// <param name="curveIndex">Index der Kurve</param>
		/// <returns>-1 bei Fehler
		/// Zurückgegebene Werte: (0..[d])</returns>
		public virtual short GetCurveAxisIndex(short curveIndex, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Returns -1 when DataProvider equals E.yd, when the curve index is outside
			// 0..CurveCount-1, or when the curve's category is outside 0..AxisCount-1. After
			// Initialize2, AxisCount excludes the X axis: with 3 axes, categories 0 and 1 are
			// valid, and axis 2 is the ActiveAxisIndex.
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			// Deklaration der Rückgabevariablen
			short result = (short)0;
			// Deklaration der internen Variablen;
			short axisIndex = (short)0;
			CurveWorkingData curveData = default(CurveWorkingData);
			axisIndex = -1;
			if ( ! (DataProvider == globals.Visuelembase.E.yd))
			{
				if ((curveIndex >= 0) & (curveIndex <= CurveCount - 1))
				{
					curveData = (CurveWorkingData)DataProvider.GetPntWorkingDataCurve((short)curveIndex, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					axisIndex = (short)curveData.Category;
					if ((axisIndex < 0) | (axisIndex > AxisCount - 1))
					{
						axisIndex = -1;
					}
				}
			}
			result = axisIndex;
			return result;
		}
		
		/// <summary>
		/// Prüft ob das gegebene Anzeigesegment im Zeichenbereich liegt.
		/// </summary>
		/// <param name="segment">zu prüfendes Anzeigesegment</param>
		/// <returns>Wahr, wenn das Anzeigesegment im Zeichenbereich ist bzw. Falsch bei Fehler oder wenn das Anzeigesegment ganz oder teilweise außerhalb des Zeichenbereichs ist.
		/// Zurückgegebene Werte: false, true</returns>
		public virtual bool IsWithinBounds(ItemList2 segment, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Works on a deep copy of the segment and builds the test area from the corners of
			// TooltipHandle. Each of the segment's Level items must pass Cl, and the first failure
			// makes the result false. A segment with Level 0 counts as inside.
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			segment = segment.__getDeepCopy(globals) as ItemList2;
			// Deklaration der Rückgabevariablen
			bool result = false;
			// Deklaration der internen Variablen;
			bool inside = false;
			ChildSlots area = new ChildSlots(GlobalContext);
			short index = (short)0;
			globals.Visuelembase.Cq(ChartState.TooltipHandle.TopLeft, ChartState.TooltipHandle.BottomRight, area, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			inside = true;
			index = (short)0;
			while ( ! (index > segment.Level - 1))
			{
				if ( ! globals.Visuelembase.Cl(segment.Items[(int)index].bnm, area, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext))
				{
					inside = false;
					break;
				}
				index = (short)(index + 1);
			}
			result = inside;
			return result;
		}
		
		/// <summary>
		/// Initialisiert die Kurven- und Achsdaten aus dem Datenprovider.
		/// </summary>
		public virtual void Initialize2(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Reads the curve and axis counts from DataProvider and prepares each curve's and
			// axis's working data. It then calls SelectCurveByName for every curve, after all axes
			// are set up.
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			// Deklaration der internen Variablen;
			short index = (short)0;
			CurveVisuData curveVisu = default(CurveVisuData);
			CurveWorkingData curveData = default(CurveWorkingData);
			XyChartAxisVisuSettings axisVisu = default(XyChartAxisVisuSettings);
			XyChartAxisWorkingData axisData = default(XyChartAxisWorkingData);
			CurveCount = (short)DataProvider.GetNumberOfCurves((_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			index = (short)0;
			for ( ; ! (index > CurveCount - 1); index = (short)(index + 1))
			{
				curveVisu = (CurveVisuData)DataProvider.GetPntCurve((short)index, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				curveData = (CurveWorkingData)DataProvider.GetPntWorkingDataCurve((short)index, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				if ( ! (curveData == globals.Visuelembase.E.yd) & ! (curveVisu == globals.Visuelembase.E.yd))
				{
					// Each curve starts disabled with category -1, so GetCurveAxisIndex reports -1
					// for it until a category is assigned.
					curveData.Enabled = false;
					curveData.Category = -1;
					curveData.Name = curveVisu.CurveName;
					curveData.Description = curveVisu.AxisName;
					curveData.DataProvider = DataProvider.GetDataProviderCurve((short)index, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				}
			}
			// The last axis becomes ActiveAxisIndex, the X axis, and AxisCount is reduced by one.
			// For 3 axes, ActiveAxisIndex and AxisCount are both 2, and the loop below still
			// visits indices 0 to 2.
			AxisCount = (short)DataProvider.GetNumberOfAxes((_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			ActiveAxisIndex = (short)(AxisCount - 1);
			AxisCount = (short)(AxisCount - 1);
			index = (short)0;
			for ( ; ! (index > AxisCount); index = (short)(index + 1))
			{
				axisVisu = (XyChartAxisVisuSettings)DataProvider.GetPntAxis((short)index, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				axisData = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis((short)index, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				if ( ! (axisData == globals.Visuelembase.E.yd) & ! (axisVisu == globals.Visuelembase.E.yd))
				{
					// The axis range is reset to 0..0, and the caption is copied from the axis's
					// visual settings.
					axisData.VisuSettings.RangeMin = (float)0.0;
					axisData.VisuSettings.RangeMax = (float)0.0;
					axisData.Caption = axisVisu.AxisName;
					// Without DataProvider2 the axis gets no data provider.
					if ( ! (DataProvider2 == globals.Visuelembase.E.yd))
					{
						axisData.DataProvider = DataProvider2.GetDataProviderAxis((short)index, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					}
					else
					{
						axisData.DataProvider = null;
					}
				}
			}
			// Curve selection runs last, after every curve and axis has its data provider and
			// caption.
			for (index = (short)0; index <= CurveCount - 1; index = (short)(index + 1))
			{
				SelectCurveByName((short)index, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			}
		}
	}
}
