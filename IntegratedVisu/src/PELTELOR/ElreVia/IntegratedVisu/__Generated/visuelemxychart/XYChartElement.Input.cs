/*
 * Turns curve data into screen points for an XY chart, draws its background, grid lines and
 * cursors, measures label texts, and reacts to pointer and touch input. Initialize2 reads
 * CurveCount, AxisCount and ActiveAxisIndex from DataProvider and must run first, because every
 * loop here is bounded by these fields and ActiveAxisIndex selects the X axis. ChartState is the
 * shared hub: MeasureText queues a measurement and records ChangeCount, SeriesLength, IsDirty and
 * Label, and HandleInput reads the answer from a later bve event. HandleInput also writes the
 * cursor, zoom and rectangle fields that DrawCurves2 and DrawGridLines draw from. HasDataChanged
 * keeps a checksum of axis offsets in CurrentTicks, so only a change between calls is reported.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	/// <summary>
	/// The partial rest of the element's methods:
	/// the callers in .CurveDrawing, .Painting, .RedrawCheck and _ConvertedIECFB call them, ProcessText and
	/// ShouldRedraw are its IElementLayoutHandler's, and HandleInput (with NotifyChanged, IsWithinBounds and
	/// SnapshotAxisRanges) is its input handling, which no other piece holds.
	/// </summary>
	public partial class XYChartElement
	{
		/// <summary>
		/// Misst den Text einer Beschriftung aus.
		/// </summary>
		/// <param name="label">Die zu messende Beschriftung</param>
		/// <returns>0 bei erfolgreicher Ausführung
		/// Zurückgegebene Werte: (-1,0,-2,-3)</returns>
		public virtual short MeasureText(ChartLabel label, FontSettings font, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			// Deklaration der Rückgabevariablen
			short result = (short)0;
			// Deklaration der internen Variablen;
			short length = (short)0;
			short lineHeight = (short)0;
			short lineCount = (short)0;
			char[] text = default(char[]);
			short status = (short)0;
			// status starts at -1. It stays -1 for a null label, an empty text, a text that is too
			// long, a cdd value other than 1 or 2, and a missing StringMeasure. The value 0 means
			// a request was queued and will be answered later, -2 that cdd came back as 2, and -3
			// that Width and Height were measured directly.
			status = -1;
			if ( ! (label == globals.Visuelembase.Constants2.NullObject))
			{
				// Row is cleared first and is set again only by CopyTextAndCountLineBreaks.
				// HandleInput later loops Row times over MarkerValues, so a stale Row would make
				// it read line ends that belong to an earlier text.
				label.Row = 0;
				// The value from Stringutils.esg is used as the text length and narrowed from DINT
				// to INT.
				length = __ConversionFunctions.DINT_TO_INT(globals.Stringutils.esg(label.Glyphs, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
				// Text that is longer than one glyph and shorter than 80 is first passed through
				// CopyTextAndCountLineBreaks into the chart caption, and that result is what gets measured; other
				// lengths are measured as they are.
				if ((length > 1) & (length < 80))
				{
					// The copy goes into ChartState.Caption, so the text measured below is read
					// from there, and its length is taken again from the copied text rather than
					// from label.Glyphs.
					label.Row = globals.Visuelemxychart.CopyTextAndCountLineBreaks((char[])label.Glyphs, (char[])ChartState.Caption.value, ChartState.MarkerValues, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					text = ChartState.Caption.value;
					length = __ConversionFunctions.DINT_TO_INT(globals.Stringutils.esg((char[])text, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
				}
				else
				{
					text = label.Glyphs;
				}
				// A length of zero or less sets Width to 0 and keeps status at -1, and no
				// measurement is requested.
				if ( ! (length > 0))
				{
					label.Width = 0;
					status = -1;
				}
				else
				{
					// Column holds the text length before the +1. HandleInput later reads the
					// height from SeriesValues[Column] and the last width value from
					// SeriesValues[Column - 1].
					label.Column = length;
					// One is added for the terminating character, and the sum must stay below
					// MaxTextLength or the label is rejected and a message is issued.
					length = (short)(length + 1);
					// SeriesLength is the count that HandleInput passes to ReadWordArray when the
					// answer arrives. For example, a 10-character text gives Column = 10 and
					// SeriesLength = 11, which is then compared with MaxTextLength.
					ChartState.SeriesLength = length;
					if ( ! (length < globals.Visuelemxychart.ChartDiagnosticInfo.MaxTextLength))
					{
						label.Width = 0;
						status = -1;
						globals.Visuelembase.ReportError(LogPrefix, Accessor.GetMessageText(globals.Visuelemxychart.MessageIds.MessageId06, true, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext), globals.Cmplog.EventFlags.FlagC, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					}
					else
					{
						// On a running visualisation the text goes to ChartMath.AppendTextRecord
						// instead of being measured here. ChangeCount keeps the value that call
						// returns, and HandleInput passes it back to ReadWordArray on the next bve
						// event.
						if (globals.Visuelembase.Commands.IsRunning)
						{
							ChartState.ChangeCount = Data.GlobalData.ChartMath.AppendTextRecord(font, (char[])text, true, Data, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
							if (Data.GlobalData.cdd == 1)
							{
								// IsDirty and Label tell HandleInput that an answer is pending for
								// this label. Only cdd = 1 arms them; if cdd is 2, Width becomes
								// -1 and status -2, and any other value leaves status at -1 with
								// nothing recorded.
								ChartState.IsDirty = true;
								ChartState.Label = label;
								status = 0;
							}
							else if (Data.GlobalData.cdd == 2)
							{
								label.Width = -1;
								status = -2;
							}
						}
						else if ( ! (StringMeasure == globals.Visuelembase.Constants2.NullObject))
						{
							// The three wrappers act as out parameters of the measuring call and
							// are read back right after it.
							PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper widthWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
							PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper lineHeightWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
							PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper lineCountWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
							// The measurement is made with a fixed limit of 10000, and the results
							// are then converted by ForwardLimit and ForwardCode before being stored.
							StringMeasure.XYChartMeasureStringApproximately((short[])null, (char[])text, true, (short)0, font.FaceName.GetString(), font.Height, font.Style, (short)10000, (PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper)widthWrapper, (PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper)lineHeightWrapper, (PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper)lineCountWrapper, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
							length = widthWrapper.value;
							lineHeight = lineHeightWrapper.value;
							lineCount = lineCountWrapper.value;
							// Width goes through ForwardLimit and the line height through
							// ForwardCode. HandleInput applies the same pair to queued answers, so
							// both paths store sizes that have passed through the same
							// conversions.
							label.Width = Data.GlobalData.ChartMath.ForwardLimit((short)length, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
							lineHeight = Data.GlobalData.ChartMath.ForwardCode((short)lineHeight, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
							// Height covers every line. For example, a line height of 12 after
							// ForwardCode and 3 lines give Height 36.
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
		public virtual bool UpdateCurvePoints(bool allCurves, bool includeSubCurves, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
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
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString message = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			float xValue = (float)0.0;
			float yValue = (float)0.0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement yAxis = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement xAxis = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement);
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
			// Each curve from 0 to CurveCount - 1 is handled on its own. A curve that cannot be
			// converted gets SetPointValue(0, curve, 0), which records zero points for its first
			// segment, so stale points from an earlier update are not kept.
			curveIndex = (short)0;
			while ( ! (curveIndex > CurveCount - 1))
			{
				curveVisu = (CurveVisuData)DataProvider.GetPntCurve((short)curveIndex, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				curveData = (CurveWorkingData)DataProvider.GetPntWorkingDataCurve((short)curveIndex, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				if ( ! (curveData == globals.Visuelembase.Constants2.NullObject) & ! (curveVisu == globals.Visuelembase.Constants2.NullObject))
				{
					// Stride and StartIndex are reset first so a curve that is skipped below keeps an
					// empty range instead of the values from the previous update.
					curveData.Stride = 0;
					curveData.StartIndex = 0;
					// Disabled curves and curves whose VisuData.Filled flag is set get zero points
					// and no conversion here.
					if ( ! curveData.Enabled)
					{
						SetPointValue((short)0, (short)curveIndex, (short)0, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					}
					else if (curveData.VisuData.Filled)
					{
						SetPointValue((short)0, (short)curveIndex, (short)0, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					}
					else if (allCurves | ChartState.SeriesSettings[(int)curveIndex].IsVisible)
					{
						axisIndex = GetCurveAxisIndex((short)curveIndex, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
						// A negative axis index means the curve has no Y axis to scale against, so
						// the curve gets zero points.
						if (axisIndex < 0)
						{
							SetPointValue((short)0, (short)curveIndex, (short)0, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
						}
						else
						{
							axisData = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis((short)axisIndex, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
							if ( ! (axisData == globals.Visuelembase.Constants2.NullObject))
							{
								// A disabled Y axis skips the rest of this curve. The index is
								// advanced here by hand because continue jumps past the increment
								// at the bottom of the loop, and without it the loop would not
								// end.
								if ( ! axisData.IsEnabled)
								{
									SetPointValue((short)0, (short)curveIndex, (short)0, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
									curveIndex = (short)(curveIndex + 1);
									continue;
								}
								yAxis = axisData.CurrentPlotSettings;
							}
							// The X axis is always the axis at ActiveAxisIndex, which Initialize2
							// sets to the last axis. The Y axis comes from the curve's own axis
							// index.
							axisData = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis((short)ActiveAxisIndex, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
							if ( ! (axisData == globals.Visuelembase.Constants2.NullObject))
							{
								xAxis = axisData.CurrentPlotSettings;
							}
							if ((yAxis == globals.Visuelembase.Constants2.NullObject) | (xAxis == globals.Visuelembase.Constants2.NullObject))
							{
								SetPointValue((short)0, (short)curveIndex, (short)0, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
							}
							else
							{
								PELTELOR.ElreVia.ConvertedIECCode.IntWrapper startWrapper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper();
								startWrapper.value = startIndex;
								PELTELOR.ElreVia.ConvertedIECCode.IntWrapper endWrapper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper();
								endWrapper.value = endIndex;
								// GetCurveRange returns the start and end indexes through the
								// wrappers. A true return gives zero points for this curve.
								bool rangeFailed = GetCurveRange((short)curveIndex, startWrapper, endWrapper, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
								startIndex = startWrapper.value;
								endIndex = endWrapper.value;
								if (rangeFailed)
								{
									SetPointValue((short)0, (short)curveIndex, (short)0, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
								}
								else
								{
									curveData.StartIndex = startIndex;
									// Stride receives the end index, not a step width. The check
									// below treats StartIndex > Stride as an empty range, and that
									// pair also stays in curveData for later readers.
									curveData.Stride = endIndex;
									if (curveData.StartIndex > curveData.Stride)
									{
										SetPointValue((short)0, (short)curveIndex, (short)0, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
									}
									else
									{
										lowerX = curveData.DataProvider.GetLowerBorder((short)0, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
										upperX = curveData.DataProvider.GetUpperBorder((short)0, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
										lowerY = curveData.DataProvider.GetLowerBorder((short)1, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
										upperY = curveData.DataProvider.GetUpperBorder((short)1, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
										// xLength and yLength count the inclusive entries between
										// each pair of borders; for example, borders 0 and 99 give
										// 100. The smaller of the two is the number of points the
										// segment buffers are sized for.
										xLength = upperX - lowerX + 1;
										yLength = upperY - lowerY + 1;
										minLength = System.Math.Min(xLength, yLength);
										pointBytes = __ConversionFunctions.DINT_TO_UDINT(minLength * 2) & 4294967295L;
										// Segment buffers are created only while the series has no
										// segment list. Once one exists, this block is skipped and
										// the earlier buffers are reused without resizing.
										if (ChartState.SeriesSettings[(int)curveIndex].Segments == globals.Visuelembase.Constants2.NullObject)
										{
											// SampleCount is the number of segments. It is
											// VisuData.Visible when that is positive and otherwise
											// 1, so there is always at least the main segment.
											if (curveData.VisuData.Visible > 0)
											{
												curveData.SampleCount = curveData.VisuData.Visible;
											}
											else
											{
												curveData.SampleCount = (short)1;
											}
											// When not running, the series shares the curve's own
											// Segments list instead of getting a new one.
											if ( ! globals.Visuelembase.Commands.IsRunning)
											{
												ChartState.SeriesSettings[(int)curveIndex].Segments = curveData.Segments;
											}
											else
											{
												// A running visualisation's clients each get their own segment list, one segment per sample.
												ChartState.SeriesSettings[(int)curveIndex].Segments = __ArrayCopy.__CREATE_69(new int[] { curveData.SampleCount }, GlobalContext);
												for (segmentIndex = (short)0; segmentIndex < curveData.SampleCount; segmentIndex = (short)(segmentIndex + 1))
												{
													ChartState.SeriesSettings[(int)curveIndex].Segments[(int)segmentIndex] = new CurveSegment(GlobalContext);
												}
											}
											if (ChartState.SeriesSettings[(int)curveIndex].Segments != globals.Visuelembase.Constants2.NullObject)
											{
												segmentIndex = (short)0;
												for ( ; ! (segmentIndex > curveData.SampleCount - 1); segmentIndex = (short)(segmentIndex + 1))
												{
													slot = ChartState.SeriesSettings[(int)curveIndex].Segments[(int)segmentIndex];
													slot.Count = (short)0;
													// Each buffer gets pointBytes twice. For minLength
													// 100, pointBytes is 200, totalBytes 400, and
													// allocSize 400 after the 32-bit mask; that is room
													// for 100 X,Y pairs of 2-byte values.
													totalBytes = __ConversionFunctions.UDINT_TO_DINT(pointBytes) + __ConversionFunctions.UDINT_TO_DINT(pointBytes);
													allocSize = __ConversionFunctions.DINT_TO_UDINT(totalBytes) & 4294967295L;
													slot.Values = (short[])((PELTELOR.ElreVia.VisuGenerated.IClientManager5)globals.Visuelembase.Commands.ClientManager).AllocateMemory2(Owner, (PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData)Data, allocSize, 2L, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
													// When AllocateMemory2 returns a null buffer, Count
													// stays 0, and the curve index as text goes to
													// Visuelembase.Gd with the MessageId08 text; the
													// loop then moves on to the next segment.
													if ( ! (slot.Values == globals.Visuelembase.Constants2.NullObject))
													{
														slot.Count = (short)0;
													}
													else
													{
														message.__MOVE(__ConversionFunctions.INT_TO_STRING(curveIndex));
														globals.Visuelembase.Gd(LogPrefix, Accessor.GetMessageText(globals.Visuelemxychart.MessageIds.MessageId08, false, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext), message, globals.Cmplog.EventFlags.FlagC, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
													}
												}
											}
											else
											{
												// With no segment list, SampleCount drops to 0. This
												// also keeps the sub-curve pass below from running
												// for this curve.
												curveData.SampleCount = (short)0;
												message.__MOVE(__ConversionFunctions.INT_TO_STRING(curveIndex));
												globals.Visuelembase.Gd(LogPrefix, Accessor.GetMessageText(globals.Visuelemxychart.MessageIds.MessageId08, false, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext), message, globals.Cmplog.EventFlags.FlagC, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
											}
										}
										// subCurvesDrawn carries over from the previous curve in
										// this loop. If that curve drew sub-curves, this curve is
										// not converted in this call: its Mode and Layer fields
										// are set to 0 and the flag is cleared.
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
											// Segment 0 holds the main curve; sub-curves use
											// segments 1 and up.
											segment = GetCurveSegment((short)curveIndex, (short)0, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
											points = segment.Values;
											if (points == globals.Visuelembase.Constants2.NullObject)
											{
												SetPointValue((short)0, (short)curveIndex, (short)0, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
											}
											else
											{
												count = (int)0;
												pointIndex = (int)startIndex;
												// Points from startIndex to endIndex inclusive are
												// read from the curve's data provider and scaled by
												// the two axes. They are stored as interleaved X,Y
												// pixel pairs, so points[0] is the first X and
												// points[1] the first Y.
												while ( ! (pointIndex > endIndex))
												{
													if ( ! noData)
													{
														yValue = (float)curveData.DataProvider.GetDataYUnchecked((int)pointIndex, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
														xValue = (float)curveData.DataProvider.GetDataXUnchecked((int)pointIndex, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
													}
													else if ( ! globals.Visuelembase.Commands.IsRunning)
													{
														yValue = (float)0.0;
														xValue = (float)0.0;
													}
													// Values rejected by IsValidReal are plotted at 0 rather
													// than passed to ScaleValue.
													if ( ! globals.Visuelemxychart.IsValidReal((float)xValue, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext))
													{
														xValue = (float)0.0;
													}
													if ( ! globals.Visuelemxychart.IsValidReal((float)yValue, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext))
													{
														yValue = (float)0.0;
													}
													xPos = (float)xAxis.ScaleValue((float)xValue, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
													yPos = (float)yAxis.ScaleValue((float)yValue, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
													// Clamping to ±32760 keeps each position inside the
													// short range before REAL_TO_INT. For example, a
													// scaled x of 50000 is stored as 32760.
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
													// A point whose pixel pair equals the last stored
													// pair is skipped, so repeated pixels do not add
													// points. With count = 4, the last stored pair is at
													// points[2] and points[3].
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
												// count counted single shorts, so halving it gives
												// the number of points; for example, 6 stored values
												// become 3 points.
												count = (int)(count / 2);
												SetPointValue((short)count, (short)curveIndex, (short)0, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
												curveData.ShowPoints = true;
												curveData.ShowLine = true;
												// Sub-curves are converted only when
												// includeSubCurves is set, there is more than one
												// segment, and ValueSegments exists.
												// ValueSegments[i] feeds segment i + 1.
												if (includeSubCurves & (curveData.SampleCount > 1) & ! (curveData.ValueSegments == globals.Visuelembase.Constants2.NullObject))
												{
													subCurvesDrawn = false;
													subIndex = (short)0;
													// subIndex runs from 0 to SampleCount - 2. With
													// SampleCount 3 it handles ValueSegments 0 and 1,
													// writing into segments 1 and 2; only entries marked
													// IsValid are converted.
													while ( ! (subIndex > curveData.SampleCount - 1 - 1))
													{
														if (curveData.ValueSegments[(int)subIndex].IsValid)
														{
															segment = GetCurveSegment((short)curveIndex, (short)(subIndex + 1), (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
															points = segment.Values;
															if (points == globals.Visuelembase.Constants2.NullObject)
															{
																SetPointValue((short)0, (short)curveIndex, (short)(subIndex + 1), (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
															}
															else
															{
																subValues = curveData.ValueSegments[(int)subIndex].Values;
																startIndex = curveData.ValueSegments[(int)subIndex].IndexMin;
																endIndex = curveData.ValueSegments[(int)subIndex].IndexMax;
																count = (int)0;
																pointIndex = (int)startIndex;
																while ( ! (pointIndex > endIndex))
																{
																	// Each sub-curve stores its values as X,Y pairs
																	// starting at IndexMin. For example, with IndexMin
																	// 10, pointIndex 12 reads subValues[4] and
																	// subValues[5]. The clamping and duplicate skipping
																	// below match the main curve.
																	offset = pointIndex - startIndex;
																	offset = (int)(offset * 2);
																	xValue = (float)subValues[offset];
																	yValue = (float)subValues[offset + 1];
																	if ( ! globals.Visuelemxychart.IsValidReal((float)xValue, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext))
																	{
																		xValue = (float)0.0;
																	}
																	if ( ! globals.Visuelemxychart.IsValidReal((float)yValue, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext))
																	{
																		yValue = (float)0.0;
																	}
																	xPos = (float)xAxis.ScaleValue((float)xValue, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
																	yPos = (float)yAxis.ScaleValue((float)yValue, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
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
																SetPointValue((short)count, (short)curveIndex, (short)(subIndex + 1), (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
																curveData.ValueSegments[(int)subIndex].ShowPoints = true;
																curveData.ValueSegments[(int)subIndex].ShowLine = true;
																// This is set whenever a sub-curve is stored, and
																// the next curve of the outer loop reads it.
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
			// Always false; the results are left in the segment buffers and the curve data.
			return result;
		}

		/// <summary>
		/// Berechnet den Zeichenbereich des Diagramms und zeichnet dessen Hintergrund.
		/// </summary>
		/// <returns>Zurückgegebene Werte: false</returns>
		public virtual bool ProcessText(VisualElementState state, FilledColorScheme colors, ElementLook look, short margin, short mode, long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			colors = colors.__getDeepCopy(globals) as FilledColorScheme;
			look = look.__getDeepCopy(globals) as ElementLook;
			// Deklaration der Rückgabevariablen
			bool result = false;
			// Deklaration der internen Variablen;
			ChildSlots slots = new ChildSlots(GlobalContext);
			ShapePoint area = new ShapePoint(GlobalContext);
			// The area is computed and drawn only while Toggle.IsEnabled is false; otherwise
			// nothing is drawn and false is returned.
			if ( ! Toggle.IsEnabled)
			{
				area.X = WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X;
				area.Y = WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y;
				// Width and height are inclusive. For example, corners at X 10 and X 109 give
				// Extra1 = 100.
				area.Extra1 = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].X - WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].X + 1);
				area.Extra2 = (short)(WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].Y - WorkingRect.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].Y + 1);
				globals.Visufplot.ComputeBoundingBox(area, slots, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				if ( ! (ChartState == globals.Visuelembase.Constants2.NullObject))
				{
					// ViewBounds keeps a copy of the computed slots taken before the next line
					// inflates slots. InflateRegion therefore changes only the local slots, while
					// DeflateRegion shrinks ViewBounds by margin on all four sides.
					ChartState.ViewBounds = (ChildSlots)slots.__getDeepCopy(globals);
				}
				globals.Visuelembase.InflateRegion(slots, look.Version, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				globals.Visuelembase.DeflateRegion(ChartState.ViewBounds, margin, margin, margin, margin, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				if ( ! (ChartState == globals.Visuelembase.Constants2.NullObject))
				{
					// The region edges are drawn only when IsRegionDirty reports the inflated
					// slots as dirty for this client's Data.
					if (globals.Visuelembase.IsRegionDirty(Data, slots, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext))
					{
						Data.GlobalData.ChartMath.DrawRegionEdges(ChartState.ViewBounds, (short)0, look, colors, true, Data, Data.PaintBuffer, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Zeichnet die Gitterlinien der Achse, an der die fokussierte Kurve hängt.
		/// </summary>
		public virtual void DrawGridLines(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext paintContext, bool immediate, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			// Deklaration der internen Variablen;
			short axisIndex = (short)0;
			short curveIndex = (short)0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement yAxis = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement xAxis = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement);
			bool first = false;
			bool firstInner = false;
			bool major = false;
			float yPos = (float)0.0;
			float xPos = (float)0.0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint from = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint to = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			short lineStyle = (short)0;
			XyChartAxisWorkingData axisData = default(XyChartAxisWorkingData);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle area = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			short left = (short)0;
			short right = (short)0;
			// Nothing is drawn when GridStyle is 0 or no focus curve name is set. The grid uses
			// the Y axis of the focused curve and the X axis at ActiveAxisIndex.
			if ( ! (AxisConfig.GridStyle == 0) & ! AxisConfig.FocusName.Equals(""))
			{
				curveIndex = FindCurveIndex(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(AxisConfig.FocusName), (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				axisIndex = GetCurveAxisIndex((short)curveIndex, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				if ( ! (axisIndex == -1))
				{
					axisData = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis((short)axisIndex, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					if ( ! (axisData == globals.Visuelembase.Constants2.NullObject))
					{
						yAxis = axisData.CurrentPlotSettings;
					}
					axisData = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis((short)ActiveAxisIndex, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					if ( ! (axisData == globals.Visuelembase.Constants2.NullObject))
					{
						xAxis = axisData.CurrentPlotSettings;
					}
					if ( ! (yAxis == globals.Visuelembase.Constants2.NullObject) & ! (xAxis == globals.Visuelembase.Constants2.NullObject))
					{
						// area is the rectangle the X axis returns from GetEventHandler(1). Its
						// left and right edges bound the vertical lines drawn below.
						area = xAxis.GetEventHandler(1, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
						lineStyle = NormalizeMode(AxisConfig.GridLineStyle, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
						left = area.TopLeft.X;
						right = area.BottomRight.X;
						// Vertical lines are drawn only strictly between left and right. Without
						// auto-scale, widening both by one pixel lets a line that falls exactly on
						// the area's edge pass that test.
						if ( ! AutoScaleEnabled)
						{
							left = (short)(left - 1);
							right = (short)(right + 1);
						}
						// Styles 1, 2, 5, 6, 7 and 8 draw lines. Styles 1, 5 and 7 ask the axes
						// for major tick positions and the others for minor ones.
						if (((AxisConfig.GridStyle == 1) | (AxisConfig.GridStyle == 2) | (AxisConfig.GridStyle == 5) | (AxisConfig.GridStyle == 6) | (AxisConfig.GridStyle == 7)) | (AxisConfig.GridStyle == 8))
						{
							major = false;
							if ((AxisConfig.GridStyle == 1) | (AxisConfig.GridStyle == 5) | (AxisConfig.GridStyle == 7))
							{
								major = true;
							}
							// Styles 7 and 8 skip the horizontal lines and styles 5 and 6 skip the
							// vertical ones, so styles 1 and 2 draw both.
							if ( ! (AxisConfig.GridStyle == 7) & ! (AxisConfig.GridStyle == 8))
							{
								from.X = area.TopLeft.X;
								to.X = area.BottomRight.X;
								// With auto-scale on, the horizontal lines are shortened by one
								// pixel at each end.
								if (AutoScaleEnabled)
								{
									from.X = (short)(from.X + 1);
									to.X = (short)(to.X - 1);
								}
								first = true;
								for ( ; ; )
								{
									// ComputeValue is called with first = true once and with false
									// after that, stepping through the tick positions. A result of
									// -1 or less ends the sequence.
									yPos = (float)yAxis.ComputeValue(first, major, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
									if (yPos <= (float) - 1)
									{
										break;
									}
									from.Y = __ConversionFunctions.REAL_TO_INT((float)yPos);
									// A position above the top of TooltipHandle also ends the
									// loop, so the ticks are expected to arrive in order from the
									// bottom of the area upwards.
									if (from.Y < ChartState.TooltipHandle.TopLeft.Y)
									{
										break;
									}
									to.Y = from.Y;
									if (from.Y < area.TopLeft.Y)
									{
										globals.Visufplot.DrawLine(paintContext, from, to, LineColor, 1, lineStyle, immediate, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
									}
									first = false;
								}
							}
							if ( ! (AxisConfig.GridStyle == 5) & ! (AxisConfig.GridStyle == 6))
							{
								from.Y = ChartState.TooltipHandle.TopLeft.Y;
								to.Y = ChartState.TooltipHandle.BottomRight.Y;
								first = true;
								for ( ; ; )
								{
									// yPos is reused here for X positions taken from the X axis. A
									// position at or beyond TooltipHandle's right edge stops the
									// loop.
									yPos = (float)xAxis.ComputeValue(first, major, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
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
									// Only lines strictly between left and right are drawn;
									// positions outside that range are skipped without ending the
									// loop.
									if ((from.X > left) & (from.X < right))
									{
										globals.Visufplot.DrawLine(paintContext, from, to, LineColor, 1, lineStyle, immediate, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
									}
									first = false;
								}
							}
						}
						// Styles 3 and 4 draw a DrawArrowHead mark at each crossing of a Y tick
						// with an X tick, using major ticks for style 3 and minor ones for style
						// 4.
						if ((AxisConfig.GridStyle == 3) | (AxisConfig.GridStyle == 4))
						{
							major = false;
							if (AxisConfig.GridStyle == 3)
							{
								major = true;
							}
							first = true;
							for ( ; ; )
							{
								yPos = (float)yAxis.ComputeValue(first, major, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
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
								// The X sequence restarts with firstInner = true for every Y
								// position, so each row walks all X ticks again.
								firstInner = true;
								for ( ; ; )
								{
									xPos = (float)xAxis.ComputeValue(firstInner, major, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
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
											globals.Visufplot.DrawArrowHead(paintContext, from, LineColor, immediate, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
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
		/// Initialisiert die Kurven- und Achsdaten aus dem Datenprovider.
		/// </summary>
		public virtual void Initialize2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			// Deklaration der internen Variablen;
			short index = (short)0;
			CurveVisuData curveVisu = default(CurveVisuData);
			CurveWorkingData curveData = default(CurveWorkingData);
			XyChartAxisVisuSettings axisVisu = default(XyChartAxisVisuSettings);
			XyChartAxisWorkingData axisData = default(XyChartAxisWorkingData);
			// CurveCount comes from the provider here and bounds every curve loop in this element.
			// Initialize2 must therefore run before UpdateCurvePoints, DrawCurves2, HasDataChanged
			// or HandleInput.
			CurveCount = (short)DataProvider.GetNumberOfCurves((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			index = (short)0;
			for ( ; ! (index > CurveCount - 1); index = (short)(index + 1))
			{
				curveVisu = (CurveVisuData)DataProvider.GetPntCurve((short)index, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				curveData = (CurveWorkingData)DataProvider.GetPntWorkingDataCurve((short)index, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				if ( ! (curveData == globals.Visuelembase.Constants2.NullObject) & ! (curveVisu == globals.Visuelembase.Constants2.NullObject))
				{
					// Each curve starts disabled with Category -1. HandleInput compares Category
					// with an axis index, so -1 matches no axis.
					curveData.Enabled = false;
					curveData.Category = -1;
					curveData.Name = curveVisu.CurveName;
					curveData.Description = curveVisu.AxisName;
					// Each curve gets its own data provider, which UpdateCurvePoints uses for the
					// borders and the X and Y values.
					curveData.DataProvider = DataProvider.GetDataProviderCurve((short)index, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				}
			}
			AxisCount = (short)DataProvider.GetNumberOfAxes((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			// ActiveAxisIndex becomes the last axis, which serves as the X axis. AxisCount is then
			// reduced by one, so from here on it holds the highest axis index rather than the
			// count. For example, 3 axes give ActiveAxisIndex 2 and AxisCount 2, and the loop
			// below runs for 0, 1 and 2.
			ActiveAxisIndex = (short)(AxisCount - 1);
			AxisCount = (short)(AxisCount - 1);
			index = (short)0;
			for ( ; ! (index > AxisCount); index = (short)(index + 1))
			{
				axisVisu = (XyChartAxisVisuSettings)DataProvider.GetPntAxis((short)index, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				axisData = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis((short)index, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				if ( ! (axisData == globals.Visuelembase.Constants2.NullObject) & ! (axisVisu == globals.Visuelembase.Constants2.NullObject))
				{
					// The range limits of every axis start at 0.
					axisData.VisuSettings.RangeMin = (float)0.0;
					axisData.VisuSettings.RangeMax = (float)0.0;
					axisData.Caption = axisVisu.AxisName;
					// Without DataProvider2, each axis's data provider is set to null.
					if ( ! (DataProvider2 == globals.Visuelembase.Constants2.NullObject))
					{
						axisData.DataProvider = DataProvider2.GetDataProviderAxis((short)index, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
					}
					else
					{
						axisData.DataProvider = null;
					}
				}
			}
			// SelectCurveByName runs once for each curve, and only after all curves and axes have
			// been set up.
			for (index = (short)0; index <= CurveCount - 1; index = (short)(index + 1))
			{
				SelectCurveByName((short)index, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			}
		}

		public virtual  bool ShouldRedraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
			
			bool result = (bool)(false);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase inputs = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)(InputsAlias);
			bool redraw = (bool)(false);
			
			// A redraw is requested only while the element is neither enabled nor focused and
			// InputsAlias is set; otherwise the result is false.
			if (!(Toggle.IsEnabled | Toggle.IsFocused) & !((object)InputsAlias == ctx.Visuelembase.Constants2.NullObject))
			{
				// With a non-negative InfoIndex, a redraw is requested whenever GetElementInfo
				// returns anything other than Fg.ali. A negative InfoIndex always requests one.
				if (!((object)inputs == ctx.Visuelembase.Constants2.NullObject) & InfoIndex >= 0)
				{
					redraw = (bool)(!(inputs.GetElementInfo(Data, this, InfoIndex, GlobalContext) == ctx.Visuinputs.Fg.ali));
				}
				else
				{
					redraw = (bool)(true);
				}
			}
			result = (bool)(redraw);
			return result;
		}

		public virtual  void RecalculatePlotRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
			
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext));
			short spanMode = (short)(0);
			short styleMode = (short)(0);
			
			// DefaultStyle is set up in a fixed order: working rectangle, grid cell, style, then
			// span. Only after that is it asked for its bounds.
			DefaultStyle.AddChild(WorkingRect, GlobalContext);
			DefaultStyle.SetGridCell(Layout.Alpha, Layout.Mode, Layout.Argb, GlobalContext);
			styleMode = (short)(1);
			// BackgroundType 2 gives style 2, BackgroundType 0 gives style 0, and any other value
			// gives style 1.
			if (AxisConfig.BackgroundType == 2)
			{
				styleMode = (short)(2);
			}
			else
			{
				if (AxisConfig.BackgroundType == 0)
				{
					styleMode = (short)(0);
				}
			}
			DefaultStyle.SetStyle(styleMode, (short)(0), MinTime, Grid, GlobalContext);
			// Modes 0 to 4 pass through unchanged; any other RenderState.Mode becomes 0.
			if (RenderState.Mode == 1)
			{
				spanMode = (short)(1);
			}
			else if (RenderState.Mode == 3)
			{
				spanMode = (short)(3);
			}
			else if (RenderState.Mode == 0)
			{
				spanMode = (short)(0);
			}
			else if (RenderState.Mode == 2)
			{
				spanMode = (short)(2);
			}
			else if (RenderState.Mode == 4)
			{
				spanMode = (short)(4);
			}
			else
			{
				spanMode = (short)(0);
			}
			DefaultStyle.SetSpan(spanMode, RenderState.Alpha, RenderState.Argb, GlobalContext);
			bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(DefaultStyle.GetElementBase(GlobalContext));
			// Connection takes the top-left and bottom-right corners of the bounds returned after
			// the span was set.
			Connection.TopLeft.X = (short)(bounds.Items[ctx.Visuelembase.Constants2.CornerTopLeft].X);
			Connection.TopLeft.Y = (short)(bounds.Items[ctx.Visuelembase.Constants2.CornerTopLeft].Y);
			Connection.BottomRight.X = (short)(bounds.Items[ctx.Visuelembase.Constants2.CornerBottomRight].X);
			Connection.BottomRight.Y = (short)(bounds.Items[ctx.Visuelembase.Constants2.CornerBottomRight].Y);
		}

		/// <summary>
		/// Clears the label step, tick, label offset and grid step fields and AllowZoom on the
		/// given state; no other ChartState field is touched.
		/// </summary>
		public virtual  void ResetChartState(ChartState state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			state.LabelStep = (short)(0);
			state.AllowZoom = (bool)(false);
			state.MajorTickX = (short)(0);
			state.MajorTickY = (short)(0);
			state.MinorTickX = (short)(0);
			state.MinorTickY = (short)(0);
			state.LabelOffsetX = (short)(0);
			state.LabelOffsetY = (short)(0);
			state.GridStepX = (short)(0);
			state.GridStepY = (short)(0);
		}

		public virtual  void DrawCurves2(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext paintContext, bool drawFlag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
			
			short pass = (short)(0);
			short lineStyle = (short)(0);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint start = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint end = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext));
			short cursorX = (short)(0);
			short cursorY = (short)(0);
			long color = (long)(0);
			short axisIndex = (short)(0);
			short focusCurve = (short)(0);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement plot = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement)(null);
			float value = (float)(0.0f);
			short pixel = (short)(0);
			short curveNo = (short)(0);
			XyChartAxisWorkingData axis = (XyChartAxisWorkingData)(null);
			CurveWorkingData curve = (CurveWorkingData)(null);
			
			// CursorEnabled 0 draws nothing and 1 draws only the main cursor. Any other value also
			// draws a second cursor in a second pass, which uses its own style, position and
			// color.
			if (AxisConfig.CursorEnabled != 0)
			{
				lineStyle = (short)(NormalizeMode(AxisConfig.CursorStyleMain, GlobalContext));
				cursorX = (short)(ChartState.OffsetX);
				cursorY = (short)(ChartState.OffsetY);
				// The main cursor's color comes from MinValueY, masked to 32 bits.
				color = (long)(MinValueY & 4294967295L);
				pass = (short)(0);
				for (;;)
				{
					if (pass > 1) break;
					{
						// Cursor types 0, 1 and 3 draw a vertical line at the cursor X across the
						// full height of TooltipHandle.
						if (AxisConfig.CursorType == 0 | AxisConfig.CursorType == 1 | AxisConfig.CursorType == 3)
						{
							start.X = (short)(cursorX);
							end.X = (short)(cursorX);
							start.Y = (short)(ChartState.TooltipHandle.TopLeft.Y);
							end.Y = (short)(ChartState.TooltipHandle.BottomRight.Y);
							ctx.Visufplot.DrawLine(paintContext, start, end, color, (short)(1), lineStyle, drawFlag, GlobalContext);
						}
						// Type 3 adds a horizontal tick for each enabled, unfilled curve. The tick
						// is placed at the pixel the curve's Y axis gives for its value at cursorX
						// and runs from cursorX - 10 to cursorX + 10.
						if (AxisConfig.CursorType == 3)
						{
							{
								curveNo = (short)(0);
								for (;;)
								{
									if (curveNo > CurveCount - 1) break;
									{
										curve = (CurveWorkingData)(DataProvider.GetPntWorkingDataCurve(curveNo, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
										if ((object)curve != ctx.Visuelembase.Constants2.NullObject)
										{
											if (curve.Enabled & !curve.VisuData.Filled)
											{
												axisIndex = (short)(GetCurveAxisIndex(curveNo, GlobalContext));
												if (axisIndex != -1)
												{
													axis = (XyChartAxisWorkingData)(DataProvider.GetPntWorkingDataAxis(axisIndex, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
													if ((object)axis != ctx.Visuelembase.Constants2.NullObject)
													{
														plot = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement)(axis.CurrentPlotSettings);
														if ((object)plot != ctx.Visuelembase.Constants2.NullObject)
														{
															value = (float)(ScaleCurveValue(curveNo, cursorX, GlobalContext));
															pixel = (short)(plot.GetIndexAt(value, GlobalContext));
															start.Y = (short)(pixel);
															end.Y = (short)(pixel);
															start.X = (short)((int)(cursorX) - 10);
															end.X = (short)((int)(cursorX) + 10);
															ctx.Visufplot.DrawLine(paintContext, start, end, color, (short)(1), lineStyle, drawFlag, GlobalContext);
														}
													}
												}
											}
										}
									}
									curveNo = (short)((int)(curveNo) + 1);
								}
							}
						}
						// Type 1 adds a horizontal line at cursorY that ends one pixel before the
						// right edge. With auto-scale on, it is shortened by one more pixel at
						// each end.
						if (AxisConfig.CursorType == 1)
						{
							start.Y = (short)(cursorY);
							end.Y = (short)(cursorY);
							start.X = (short)(ChartState.TooltipHandle.TopLeft.X);
							end.X = (short)((int)(ChartState.TooltipHandle.BottomRight.X) - 1);
							if (AutoScaleEnabled)
							{
								start.X = (short)((int)(start.X) + 1);
								end.X = (short)((int)(end.X) - 1);
							}
							ctx.Visufplot.DrawLine(paintContext, start, end, color, (short)(1), lineStyle, drawFlag, GlobalContext);
						}
						// Type 2 draws a cross at the focused curve's value: a vertical stroke
						// from pixel - 10 to pixel + 10 at cursorX, and a horizontal one from
						// cursorX - 10 to cursorX + 10.
						if (AxisConfig.CursorType == 2)
						{
							if (!AxisConfig.FocusName.Equals(""))
							{
								focusCurve = (short)(FindCurveIndex(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(AxisConfig.FocusName), GlobalContext));
								axisIndex = (short)(GetCurveAxisIndex(focusCurve, GlobalContext));
								if (axisIndex != -1)
								{
									axis = (XyChartAxisWorkingData)(DataProvider.GetPntWorkingDataAxis(axisIndex, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
									if ((object)axis != ctx.Visuelembase.Constants2.NullObject)
									{
										plot = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement)(axis.CurrentPlotSettings);
										if ((object)plot != ctx.Visuelembase.Constants2.NullObject)
										{
											value = (float)(ScaleCurveValue(focusCurve, cursorX, GlobalContext));
											pixel = (short)(plot.GetIndexAt(value, GlobalContext));
											start.Y = (short)((int)(pixel) - 10);
											end.Y = (short)((int)(pixel) + 10);
											start.X = (short)(cursorX);
											end.X = (short)(cursorX);
											ctx.Visufplot.DrawLine(paintContext, start, end, color, (short)(1), lineStyle, drawFlag, GlobalContext);
											start.Y = (short)(pixel);
											end.Y = (short)(pixel);
											start.X = (short)((int)(cursorX) - 10);
											end.X = (short)((int)(cursorX) + 10);
											ctx.Visufplot.DrawLine(paintContext, start, end, color, (short)(1), lineStyle, drawFlag, GlobalContext);
										}
									}
								}
							}
						}
						// A single cursor ends after the first pass. Otherwise the lines below
						// switch to the second cursor's values before pass 1.
						if (AxisConfig.CursorEnabled == 1)
						{
							break;
						}
						// The second pass uses the secondary style, the DeltaX and DeltaY
						// position, and a color taken from MaxValueY.
						lineStyle = (short)(NormalizeMode(AxisConfig.CursorStyleSecondary, GlobalContext));
						cursorX = (short)(ChartState.DeltaX);
						cursorY = (short)(ChartState.DeltaY);
						color = (long)(MaxValueY & 4294967295L);
					}
					pass = (short)((int)(pass) + 1);
				}
			}
		}

		public virtual  bool HasDataChanged(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
			
			bool result = (bool)(false);
			short index = (short)(0);
			long offset = (long)(0);
			long checksum = (long)(0);
			XyChartAxisWorkingData axis = (XyChartAxisWorkingData)(null);
			CurveWorkingData curve = (CurveWorkingData)(null);
			bool changed = (bool)(false);
			
			// The checksum is built only when some curve has more than one sample, and the outer
			// loop stops after the first such curve. If no curve qualifies, false is returned and
			// CurrentTicks is left unchanged.
			offset = (long)(0L);
			{
				index = (short)(0);
				for (;;)
				{
					if (index > CurveCount - 1) break;
					{
						curve = (CurveWorkingData)(DataProvider.GetPntWorkingDataCurve(index, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
						if ((object)curve != ctx.Visuelembase.Constants2.NullObject)
						{
							if (curve.SampleCount > 1)
							{
								{
									index = (short)(0);
									for (;;)
									{
										if (index > AxisCount) break;
										{
											axis = (XyChartAxisWorkingData)(DataProvider.GetPntWorkingDataAxis(index, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
											if ((object)axis != ctx.Visuelembase.Constants2.NullObject)
											{
												// Each axis offset is folded into checksum through
												// VisuFctAddChecksum, and both are kept as 32-bit
												// unsigned values.
												offset = (long)(GetAxisOffset(axis.VisuSettings, GlobalContext) & 4294967295L);
												checksum = (long)(ctx.Visuelembase.VisuFctAddChecksum(checksum, offset, GlobalContext) & 4294967295L);
											}
										}
										index = (short)((int)(index) + 1);
									}
								}
								// CurrentTicks keeps the last checksum. A different value is
								// stored and reported as a change, so a second call with unchanged
								// axes returns false.
								if (CurrentTicks != checksum)
								{
									CurrentTicks = (long)(checksum & 4294967295L);
									changed = (bool)(true);
								}
								break;
							}
						}
					}
					index = (short)((int)(index) + 1);
				}
			}
			result = (bool)(changed);
			return result;
		}


		/// <summary>
		/// Handles the event in stages: the base handler, measurement answers on bve events,
		/// gesture conversion, pointer handling inside or outside the plot, the deferred action,
		/// EndInputHandling, and finally the fallback handlers when nothing has handled the event
		/// yet. The return value says whether the event was handled.
		/// </summary>
		public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
			
			bool handled = (bool)(false);
			bool success = (bool)(false);
			bool consumed = (bool)(false);
			ChartLabel label = (ChartLabel)(null);
			ChartLabel2 axisLabel = (ChartLabel2)(null);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabel plotLabel = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabel)(null);
			short index = (short)(0);
			short subIndex = (short)(0);
			short previous = (short)(0);
			short span = (short)(0);
			short maxSpan = (short)(0);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tooltipArea = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots axisArea = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext));
			short action = (short)(0);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext));
			long eventType = (long)(0);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase inputs = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)(InputsAlias);
			XyChartAxisWorkingData axis = (XyChartAxisWorkingData)(null);
			CurveWorkingData curve = (CurveWorkingData)(null);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OperationData operation = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OperationData)(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OperationData(GlobalContext));
			TextPair range = (TextPair)(new TextPair(GlobalContext));
			short direction = (short)(0);
			ChartStyle style = (ChartStyle)(null);
			// actionNone, actionUpdate and actionAlign name the deferred action carried out after
			// pointer handling. The gesture values 1 to 6 name the touch gesture that was
			// recognised.
			short actionNone = (short)(0);
			short actionUpdate = (short)(1);
			short actionAlign = (short)(2);
			short gestureDown = (short)(1);
			short gestureMove = (short)(2);
			short gestureUp = (short)(3);
			short gestureZoom = (short)(4);
			short gesturePan = (short)(5);
			short gestureReset = (short)(6);
			
			// The base class receives every event first, before any chart-specific handling.
			base.HandleInput((PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent), GlobalContext);
			// style is the provider's data object; a click on an axis writes the new focus name
			// into it as well as into AxisConfig.
			style = (ChartStyle)DataProvider.GetPntData((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			handled = false;
			action = actionNone;
			// Every stage checks ChartState against ctx.Visuelembase.Constants2.NullObject, because none of them
			// may touch ChartState unless that check passes.
			if ((object)ChartState != ctx.Visuelembase.Constants2.NullObject)
			{
				// On a bve event with ShowGrid set, the answers for pending axis label
				// measurements are read in. A label with Length other than -1 has a request
				// pending.
				if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source == ctx.Cmpvisuhandler.EventKind.bve && ChartState.ShowGrid)
				{
					{
						index = (short)(0);
						for (;;)
						{
							// index runs up to AxisCount inclusive, because AxisCount holds the
							// highest axis index after Initialize2.
							if (index > AxisCount) break;
							{
								axis = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis(index, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
								if ((object)axis != ctx.Visuelembase.Constants2.NullObject)
								{
									{
										subIndex = (short)(1);
										for (;;)
										{
											if (subIndex > ctx.Visuelemxychart.ChartSizeLimits.MaxSize) break;
											{
												if (ChartState.AxisSettings[index].Labels[subIndex - 1].Length != -1)
												{
													axisLabel = (ChartLabel2)(ChartState.AxisSettings[index].Labels[subIndex - 1]);
													plotLabel = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabel)(ChartState.AxisSettings[index].Curves[subIndex - 1]);
													// Style + 1 values are read into SeriesValues. The
													// entries at Style and Style - 1 then become the
													// plot label's Level and Index, converted through
													// ForwardCode and ForwardLimit.
													success = (bool)(ctx.Visuelembase.ReadWordArray(Data, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent, axisLabel.Length, ChartState.SeriesValues, (short)(axisLabel.Style + 1), GlobalContext));
													// Length is set to -1 whether or not the read
													// succeeds, so each pending request is answered only
													// once.
													axisLabel.Length = (short)(-1);
													if (success)
													{
														plotLabel.Level = (short)(ChartState.SeriesValues[axisLabel.Style]);
														plotLabel.Index = (short)(ChartState.SeriesValues[axisLabel.Style - 1]);
														plotLabel.Level = (short)(Data.GlobalData.ChartMath.ForwardCode(plotLabel.Level, GlobalContext));
														plotLabel.Index = (short)(Data.GlobalData.ChartMath.ForwardLimit(plotLabel.Index, GlobalContext));
													}
												}
											}
											subIndex = (short)((int)(subIndex) + 1);
										}
									}
								}
							}
							index = (short)((int)(index) + 1);
						}
					}
					// ShowGrid is cleared after one pass over all axis labels, and the chart is
					// marked for redraw.
					ChartState.ShowGrid = (bool)(false);
					ChartState.NeedsRedraw = (bool)(true);
				}
				if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source == ctx.Cmpvisuhandler.EventKind.bve && ChartState.IsDirty)
				{
					// Reads the answer to the text measurement that MeasureText queued, using the
					// ChangeCount and SeriesLength it stored. ChangeCount and IsDirty are then
					// cleared, so the answer is applied only once.
					success = (bool)(ctx.Visuelembase.ReadWordArray(Data, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent, ChartState.ChangeCount, ChartState.SeriesValues, ChartState.SeriesLength, GlobalContext));
					ChartState.ChangeCount = (short)(-1);
					ChartState.IsDirty = (bool)(false);
					if ((object)ChartState.Label != ctx.Visuelembase.Constants2.NullObject)
					{
						label = (ChartLabel)(ChartState.Label);
						if (success)
						{
							// Height comes from SeriesValues[Column]. The width values are treated
							// as running totals, so a single-line text takes its width from
							// SeriesValues[Column - 1]; for a 5-character text that is
							// SeriesValues[4], with Height from SeriesValues[5].
							label.Height = (short)(ChartState.SeriesValues[label.Column]);
							if (label.Row <= 0)
							{
								label.Width = (short)(ChartState.SeriesValues[label.Column - 1]);
							}
							else
							{
								// For multi-line text, each MarkerValues entry minus 1 marks the
								// end of a line, and each line's width is the difference from the
								// previous line end. For example, with Row 1, marker 4 and
								// SeriesValues[3] = 30, then SeriesValues[Column - 1] = 50 gives a
								// last line of 20, so Width is 30.
								previous = (short)((int)(-1));
								{
									index = (short)(0);
									for (;;)
									{
										if (index > label.Row - 1) break;
										{
											subIndex = (short)(ChartState.MarkerValues[index]);
											subIndex = (short)((int)(subIndex) - 1);
											// A marker at position 1 or less counts from index 0.
											if (subIndex <= 0)
											{
												subIndex = (short)(0);
												span = (short)((int)(ChartState.SeriesValues[subIndex]));
											}
											else
											{
												if (previous == -1)
												{
													span = (short)((int)(ChartState.SeriesValues[subIndex]));
												}
												else
												{
													span = (short)((int)(ChartState.SeriesValues[subIndex]) - (int)(ChartState.SeriesValues[previous]));
												}
											}
											previous = (short)((int)(subIndex));
											maxSpan = (short)(System.Math.Max(maxSpan, span));
										}
										index = (short)((int)(index) + 1);
									}
								}
								span = (short)((int)(ChartState.SeriesValues[label.Column - 1]) - (int)(ChartState.SeriesValues[previous]));
								label.Width = (short)(System.Math.Max(maxSpan, span));
							}
						}
						else
						{
							// A failed read leaves the label with zero width and height.
							label.Width = (short)(0);
							label.Height = (short)(0);
						}
						// Both dimensions pass through the same ForwardLimit and ForwardCode
						// conversion that MeasureText uses when it measures directly.
						label.Width = (short)(Data.GlobalData.ChartMath.ForwardLimit(label.Width, GlobalContext));
						label.Height = (short)(Data.GlobalData.ChartMath.ForwardCode(label.Height, GlobalContext));
						ChartState.NeedsRedraw = (bool)(true);
					}
				}
			}
			// akf (no event) acts as "no pointer event yet". The next stage replaces it with the raw event
			// source if the gesture stage did not set a pointer type.
			eventType = (long)(ctx.Cmpvisuhandler.EventKind.akf & 4294967295L);
			action = actionNone;
			if ((object)ChartState != ctx.Visuelembase.Constants2.NullObject)
			{
				// Gesture handling, and the pointer handling after it, run only while the element
				// is neither enabled nor focused.
				if (!Toggle.IsEnabled & !Toggle.IsFocused)
				{
					if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source == ctx.Cmpvisuhandler.EventKind.bno | ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source == ctx.Cmpvisuhandler.EventKind.bnp)
					{
						operation.Anchor1.Level = (short)(0);
						if (operation.Anchor1.Level > 0)
						{
							if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source == ctx.Cmpvisuhandler.EventKind.bno)
							{
								if (operation.Anchor1.Items[0].Index != 3)
								{
									HighlightMode = (short)(operation.Anchor1.Level);
									if (HighlightMode == 1)
									{
										action = (short)(gestureDown);
									}
									else
									{
										action = (short)(gestureZoom);
									}
								}
								else
								{
									if (HighlightMode == 1)
									{
										action = (short)(gestureUp);
									}
									else
									{
										action = (short)(gestureReset);
									}
									HighlightMode = (short)(0);
								}
							}
							else
							{
								if (operation.Anchor1.Level == HighlightMode)
								{
									if (HighlightMode == 1)
									{
										action = (short)(gestureMove);
									}
									else
									{
										action = (short)(gesturePan);
									}
								}
								else
								{
									if (HighlightMode == 1)
									{
										action = (short)(gestureUp);
									}
									else
									{
										action = (short)(gestureReset);
									}
								}
							}
						}
						// A recognised gesture first goes through ScaleBuffer. It is then either
						// turned into a mouse event, with the position taken from the first touch
						// item, or handled here as a zoom, pan or reset.
						if (action != actionNone)
						{
							ScaleBuffer(operation.Anchor1, GlobalContext);
							// Down, move and up gestures become MouseDown, MouseMove and MouseUp,
							// and the pointer stage below handles them exactly like real mouse
							// events.
							if (action == gestureDown)
							{
								eventType = (long)(ctx.Cmpvisuhandler.EventKind.MouseDown & 4294967295L);
								position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)operation.Anchor1.Items[0].Origin.__getDeepCopy(GlobalContext);
							}
							else if (action == gestureMove)
							{
								eventType = (long)(ctx.Cmpvisuhandler.EventKind.MouseMove & 4294967295L);
								position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)operation.Anchor1.Items[0].Origin.__getDeepCopy(GlobalContext);
							}
							else if (action == gestureUp)
							{
								eventType = (long)(ctx.Cmpvisuhandler.EventKind.MouseUp & 4294967295L);
								position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)operation.Anchor1.Items[0].Origin.__getDeepCopy(GlobalContext);
							}
							else if (action == gestureZoom)
							{
								// A zoom whose touch points all lie inside the plot copies the
								// first two touch items into range. HighlightMode 2 starts a range
								// through InitializeRange; any other mode clears HighlightMode and
								// resets the chart state.
								ChartState.AutoScale = (bool)(false);
								if (IsWithinBounds(operation.Anchor1, GlobalContext))
								{
									range.TitleText = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4)operation.Anchor1.Items[0].__getDeepCopy(GlobalContext);
									range.SubtitleText = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4)operation.Anchor1.Items[1].__getDeepCopy(GlobalContext);
									if (HighlightMode == 2)
									{
										InitializeRange(range, GlobalContext);
									}
									else
									{
										HighlightMode = (short)(0);
										ResetChartState(GlobalContext);
									}
								}
							}
							else if (action == gesturePan)
							{
								// A pan inside the plot behaves like a zoom but hands range to
								// SetPendingState, and it leaves AutoScale unchanged.
								if (IsWithinBounds(operation.Anchor1, GlobalContext))
								{
									if (HighlightMode == 2)
									{
										range.TitleText = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4)operation.Anchor1.Items[0].__getDeepCopy(GlobalContext);
										range.SubtitleText = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4)operation.Anchor1.Items[1].__getDeepCopy(GlobalContext);
										SetPendingState(range, GlobalContext);
									}
									else
									{
										HighlightMode = (short)(0);
										ResetChartState(GlobalContext);
									}
								}
							}
							else if (action == gestureReset)
							{
								// A reset gesture turns AutoScale off and resets the chart state,
								// without any bounds check.
								ChartState.AutoScale = (bool)(false);
								ResetChartState(GlobalContext);
							}
							// A pending AllowZoom is used once. A direction of 2 from
							// ComputeDirection is treated as 1, and any nonzero direction sets
							// IsAnimated.
							if (ChartState.AllowZoom)
							{
								ChartState.AllowZoom = (bool)(false);
								direction = (short)(ComputeDirection(GlobalContext));
								if (direction == 2)
								{
									direction = (short)(1);
								}
								if (direction != 0)
								{
									ChartState.IsAnimated = (bool)(true);
								}
							}
						}
					}
				}
			}
			// Any action set during the gesture stage is dropped here, so only actions from the
			// pointer stage reach the deferred step below.
			action = actionNone;
			if ((object)ChartState != ctx.Visuelembase.Constants2.NullObject)
			{
				if (!Toggle.IsEnabled & !Toggle.IsFocused)
				{
					if (eventType == ctx.Cmpvisuhandler.EventKind.akf)
					{
						if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source == ctx.Cmpvisuhandler.EventKind.MouseDown || ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source == ctx.Cmpvisuhandler.EventKind.MouseUp || ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source == ctx.Cmpvisuhandler.EventKind.MouseMove)
						{
							eventType = (long)(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source & 4294967295L);
							// The point is read from the event and then passed through
							// ChartMath.ResolveVisuHandle before the hit tests below.
							position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(ctx.Visuelembase.GetEventPoint((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent, GlobalContext));
							position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(Data.GlobalData.ChartMath.ResolveVisuHandle(position, GlobalContext));
						}
					}
					if (eventType == ctx.Cmpvisuhandler.EventKind.MouseDown | eventType == ctx.Cmpvisuhandler.EventKind.MouseUp | eventType == ctx.Cmpvisuhandler.EventKind.MouseMove)
					{
						consumed = (bool)(false);
						// TooltipHandle's corners define the plot region used for the hit test.
						ctx.Visuelembase.SetRectangleCorners(ChartState.TooltipHandle.TopLeft, ChartState.TooltipHandle.BottomRight, (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(tooltipArea), GlobalContext);
						if (ctx.Visuelembase.IsPointInRegion(position, tooltipArea, GlobalContext))
						{
							// While SlotCount is nonzero and ZAxisLabel refers to this client's Data,
							// every pointer event inside the plot only moves the main cursor.
							if (SlotCount != 0 & (object)ZAxisLabel == (object)Data)
							{
								ChartState.OffsetX = (short)(position.X);
								ChartState.OffsetY = (short)(position.Y);
								CheckReady(eventType, GlobalContext);
								UpdateAxisLayout(GlobalContext);
								handled = (bool)(true);
								consumed = (bool)(true);
							}
							else
							{
								// A press inside the plot calls NotifyChanged, makes this client
								// active and sets AutoScale. The move and release handling below
								// runs only while AutoScale is set.
								if (eventType == ctx.Cmpvisuhandler.EventKind.MouseDown)
								{
									NotifyChanged(GlobalContext);
									SetActiveClient((bool)(true), GlobalContext);
									ChartState.AutoScale = (bool)(true);
									handled = (bool)(true);
									if (ChartState.ShowLegend)
									{
										// With ShowLegend set, Rotation picks what the drag does.
										// 1 starts a rectangle in the Padding fields, 2 a
										// rectangle in the Clip fields after snapshotting the axis
										// ranges, and any other value places a cursor.
										if (Rotation == 1)
										{
											ChartState.IsCustom = (bool)(true);
											ChartState.PaddingLeft = (short)(position.X);
											ChartState.PaddingTop = (short)(position.Y);
											// The right and bottom edges start equal to the left
											// and top edges, so a press without movement gives a
											// zero-size rectangle.
											ChartState.PaddingRight = (short)(ChartState.PaddingLeft);
											ChartState.PaddingBottom = (short)(ChartState.PaddingTop);
											action = (short)(actionAlign);
											ShiftHistory(GlobalContext);
											IsInitialized = (bool)(true);
										}
										else
										{
											if (Rotation == 2)
											{
												ChartState.IsLogScale = (bool)(true);
												ChartState.ClipLeft = (short)(position.X);
												ChartState.ClipTop = (short)(position.Y);
												ChartState.ClipRight = (short)(ChartState.ClipLeft);
												ChartState.ClipBottom = (short)(ChartState.ClipTop);
												SnapshotAxisRanges(GlobalContext);
												EnableZoom = (bool)(true);
											}
											else
											{
												if (AxisConfig.CursorEnabled != 0)
												{
													// CursorMode 0, or a single cursor (CursorEnabled
													// 1), moves the main cursor; otherwise the press
													// moves the second cursor in DeltaX and DeltaY. The
													// actionUpdate set here makes the deferred step
													// refresh the layout and values.
													if (AxisConfig.CursorMode == 0 | AxisConfig.CursorEnabled == 1)
													{
														ChartState.OffsetX = (short)(position.X);
														ChartState.OffsetY = (short)(position.Y);
													}
													else
													{
														ChartState.DeltaX = (short)(position.X);
														ChartState.DeltaY = (short)(position.Y);
													}
													action = (short)(actionUpdate);
													consumed = (bool)(true);
												}
											}
										}
									}
								}
								if (eventType == ctx.Cmpvisuhandler.EventKind.MouseMove)
								{
									if (ChartState.AutoScale)
									{
										handled = (bool)(true);
										if (ChartState.ShowLegend)
										{
											if (Rotation == 1 & ChartState.IsCustom)
											{
												// Dragging moves only the far corner; the anchor set
												// by the press stays where it is.
												ChartState.PaddingRight = (short)(position.X);
												ChartState.PaddingBottom = (short)(position.Y);
												action = (short)(actionAlign);
											}
											else
											{
												if (Rotation == 2 & ChartState.IsLogScale)
												{
													// For a clip rectangle, the far corner follows the
													// pointer and IsHidden is set on each move.
													ChartState.ClipRight = (short)(position.X);
													ChartState.ClipBottom = (short)(position.Y);
													ChartState.IsHidden = (bool)(true);
												}
												else
												{
													if (AxisConfig.CursorEnabled != 0)
													{
														if (AxisConfig.CursorMode == 0 | AxisConfig.CursorEnabled == 1)
														{
															ChartState.OffsetX = (short)(position.X);
															ChartState.OffsetY = (short)(position.Y);
														}
														else
														{
															ChartState.DeltaX = (short)(position.X);
															ChartState.DeltaY = (short)(position.Y);
														}
														action = (short)(actionUpdate);
													}
												}
											}
										}
									}
								}
							}
						}
						else
						{
							// A press outside the plot tests each enabled axis's area. The first
							// curve whose Category equals the axis that was hit becomes the focus
							// curve, and both loops stop.
							if (eventType == ctx.Cmpvisuhandler.EventKind.MouseDown)
							{
								success = (bool)(false);
								{
									index = (short)(0);
									for (;;)
									{
										// The loop stops at AxisCount - 1, so the last axis, which
										// Initialize2 makes the X axis, is never tested.
										if (index > AxisCount - 1) break;
										{
											axis = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis(index, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
											if ((object)axis != ctx.Visuelembase.Constants2.NullObject)
											{
												if (axis.IsEnabled)
												{
													ctx.Visuelembase.SetRectangleCorners(ChartState.AxisSettings[index].AxisVisuHandler.TopLeft, ChartState.AxisSettings[index].AxisVisuHandler.BottomRight, (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(axisArea), GlobalContext);
													if (ctx.Visuelembase.IsPointInRegion(position, axisArea, GlobalContext))
													{
														{
															subIndex = (short)(0);
															for (;;)
															{
																if (subIndex > CurveCount - 1) break;
																{
																	curve = (CurveWorkingData)DataProvider.GetPntWorkingDataCurve(subIndex, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
																	if ((object)curve != ctx.Visuelembase.Constants2.NullObject)
																	{
																		// Setting the focus name turns AutoScale on and
																		// marks the clients dirty, and the press is counted
																		// as consumed.
																		if (curve.Category == index)
																		{
																			AxisConfig.FocusName = curve.VisuData.CurveName;
																			if ((object)style != ctx.Visuelembase.Constants2.NullObject)
																			{
																				style.FocusName = AxisConfig.FocusName;
																			}
																			ChartState.AutoScale = (bool)(true);
																			MarkDirtyClients((bool)(false), (bool)(true), GlobalContext);
																			handled = (bool)(true);
																			success = (bool)(true);
																			consumed = (bool)(true);
																			break;
																		}
																	}
																}
																subIndex = (short)((int)(subIndex) + 1);
															}
														}
													}
												}
											}
											if (success)
											{
												break;
											}
										}
										index = (short)((int)(index) + 1);
									}
								}
							}
						}
						if (eventType == ctx.Cmpvisuhandler.EventKind.MouseUp)
						{
							if (ChartState.AutoScale)
							{
								ChartState.AutoScale = (bool)(false);
								handled = (bool)(true);
								if (Rotation == 1 & ChartState.IsCustom)
								{
									// A rectangle narrower or shorter than Precision is dropped.
									// For example, with Precision 5, a drag 3 pixels wide clears
									// IsCustom and sets EnablePan, so the release falls into the
									// else branch below.
									if ((short)System.Math.Abs(ChartState.PaddingRight - ChartState.PaddingLeft) < ctx.Visuelemxychart.ChartDiagnosticInfo.Precision | (short)System.Math.Abs(ChartState.PaddingBottom - ChartState.PaddingTop) < ctx.Visuelemxychart.ChartDiagnosticInfo.Precision)
									{
										ChartState.IsCustom = (bool)(false);
										EnablePan = (bool)(true);
										ClearDirtyFlags(GlobalContext);
									}
								}
								// A rectangle that passed the size check ends by setting
								// ShowAxisLabels. Every other release resets the layout and cursor
								// state.
								if (Rotation == 1 & ChartState.IsCustom)
								{
									ChartState.IsCustom = (bool)(false);
									ChartState.ShowAxisLabels = (bool)(true);
								}
								else
								{
									// EnablePan, set by a rectangle that was too small, is used up
									// here: it is cleared and the clients are marked dirty once.
									ResetLayout(ChartState, GlobalContext);
									ResetCursorState(ChartState, GlobalContext);
									if (EnablePan)
									{
										EnablePan = (bool)(false);
										MarkDirtyClients((bool)(false), (bool)(true), GlobalContext);
									}
								}
							}
						}
						// DefaultClient keeps the Data of the last client that pressed. A change of client
						// on an unconsumed press forces a redraw.
						if (!consumed & eventType == ctx.Cmpvisuhandler.EventKind.MouseDown)
						{
							if ((object)DefaultClient == ctx.Visuelembase.Constants2.NullObject)
							{
								DefaultClient = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(Data);
							}
							else
							{
								if ((object)DefaultClient != (object)Data)
								{
									DefaultClient = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(Data);
									ChartState.NeedsRedraw = (bool)(true);
								}
							}
						}
						// A consumed press always records this client as DefaultClient, without
						// forcing a redraw.
						if (consumed & eventType == ctx.Cmpvisuhandler.EventKind.MouseDown)
						{
							DefaultClient = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(Data);
						}
					}
				}
			}
			if ((object)ChartState != ctx.Visuelembase.Constants2.NullObject)
			{
				// The deferred action runs after all pointer stages. actionUpdate refreshes the
				// axis layout, sets IsFrozen and updates the values; actionAlign aligns the linked
				// curves and sets IsVisible.
				if (action == actionUpdate)
				{
					UpdateAxisLayout(GlobalContext);
					ChartState.IsFrozen = (bool)(true);
					UpdateChartValues(GlobalContext);
				}
				else
				{
					if (action == actionAlign)
					{
						AlignLinkedCurves(GlobalContext);
						ChartState.IsVisible = (bool)(true);
					}
				}
			}
			// EndInputHandling always runs, with handled as it stands at this point.
			ctx.Visuelembase.EndInputHandling(handled, (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent, Data, this, GlobalContext);
			// Unhandled events go to inputs.DispatchMouseEvent when InputsAlias is set and
			// InfoIndex is non-negative, and to DefaultHandleInput when InputsAlias is null. When
			// InputsAlias is set but InfoIndex is negative, the event stays unhandled.
			if (!handled)
			{
				if ((object)ChartState != ctx.Visuelembase.Constants2.NullObject)
				{
					if ((object)InputsAlias != ctx.Visuelembase.Constants2.NullObject)
					{
						if (InfoIndex >= 0)
						{
							handled = (bool)(inputs.DispatchMouseEvent((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent, Data, this, InfoIndex, GlobalContext));
						}
					}
					else
					{
						handled = (bool)(ctx.Visuelembase.DefaultHandleInput((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent, Data, Owner, GlobalContext));
					}
				}
			}
			return handled;
		}

		/// <summary>
		/// Benachrichtigt den Client-Manager über dieses Element.
		/// </summary>
		/// <returns>Zurückgegebene Werte: false</returns>
		public virtual bool NotifyChanged(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			// Deklaration der Rückgabevariablen
			bool result = false;
			// Deklaration der internen Variablen;
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element = default(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC);
			XYChartElement self = this;
			element = self;
			// OpenElement is called only when this client's animation element is not already this
			// element, so repeated calls do not open it again. The method always returns false.
			if ((self != null) && (object)Data.InputData.Animation.Element != (object)element)
			{
				globals.Visuelembase.Commands.ItemHolder.OpenElement(Data, (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)element, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			}
			return result;
		}

		/// <summary>
		/// Prüft ob das gegebene Anzeigesegment im Zeichenbereich liegt.
		/// </summary>
		/// <param name="segment">zu prüfendes Anzeigesegment</param>
		/// <returns>Wahr, wenn das Anzeigesegment im Zeichenbereich ist bzw. Falsch bei Fehler oder wenn das Anzeigesegment ganz oder teilweise außerhalb des Zeichenbereichs ist.
		/// Zurückgegebene Werte: false, true</returns>
		public virtual bool IsWithinBounds(ItemList2 segment, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			segment = segment.__getDeepCopy(globals) as ItemList2;
			// Deklaration der Rückgabevariablen
			bool result = false;
			// Deklaration der internen Variablen;
			bool inside = false;
			ChildSlots area = new ChildSlots(GlobalContext);
			short index = (short)0;
			globals.Visuelembase.SetRectangleCorners(ChartState.TooltipHandle.TopLeft, ChartState.TooltipHandle.BottomRight, area, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			// The result starts as true and turns false at the first item whose Origin lies
			// outside the TooltipHandle rectangle. A segment with Level 0 has no items to test and
			// counts as inside.
			inside = true;
			index = (short)0;
			while ( ! (index > segment.Level - 1))
			{
				if ( ! globals.Visuelembase.IsPointInRegion(segment.Items[(int)index].Origin, area, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext))
				{
					inside = false;
					break;
				}
				index = (short)(index + 1);
			}
			result = inside;
			return result;
		}

		public virtual  void SnapshotAxisRanges(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
			
			short axisIndex = (short)(0);
			XyChartAxisWorkingData axis = (XyChartAxisWorkingData)(null);
		
			{
				// For each axis up to AxisCount inclusive, MinLimit and MaxLimit are copied into
				// TickLength and TickSpacing. LabelOffset and LabelSpacing receive them too only
				// while EnableZoom is false; HandleInput calls this method before setting
				// EnableZoom, so on the first such press they are still written.
				axisIndex = (short)(0);
				for (;;)
				{
					if (axisIndex > AxisCount) break;
					{
						axis = (XyChartAxisWorkingData)(DataProvider.GetPntWorkingDataAxis(axisIndex, (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
						if ((object)axis != ctx.Visuelembase.Constants2.NullObject)
						{
							axis.TickLength = (float)((float)(axis.MinLimit));
							axis.TickSpacing = (float)((float)(axis.MaxLimit));
							if (!EnableZoom)
							{
								axis.LabelOffset = (float)((float)(axis.MinLimit));
								axis.LabelSpacing = (float)((float)(axis.MaxLimit));
							}
						}
					}
					axisIndex = (short)((int)(axisIndex) + 1);
				}
			}
			// ShowAxes is set after every snapshot, even when no axis data was found.
			ShowAxes = (bool)(true);
		}
	}
}
