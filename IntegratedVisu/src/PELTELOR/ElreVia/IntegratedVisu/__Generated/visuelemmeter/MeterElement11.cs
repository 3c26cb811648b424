/*
 * Draws a meter element that plots a range of values from an online variable as bars, short marks
 * or a connected line on a vertical value scale, with major ticks, sub-ticks, tick labels,
 * coloured legend bands and a horizontal marker line. Settings arrive as a hashtable through
 * SetValuesGeneric. ReadConfiguration then turns them into pixel layout fields such as PlotBottom,
 * InnerLeft and TickCount, which every draw method reads, and it must run before ComputeMarkerPos.
 * GetUpdateRects compares checksums of the settings and of the series data for each client, to
 * decide when to re-read the layout and which area to invalidate. Paint then redraws in a fixed
 * order, and the two-point LinePoints array is shared scratch space that several draw methods
 * overwrite.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
	using System;

	public class MeterElement11 : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StatefulVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC3, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ISubscriber, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
	{
		
		/// <summary>
		/// Line colour scheme for tick lines, the frame and the marker line; ReadConfiguration sets
		/// both of its colours from Scale.BarColor.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ValueLine;
		
		/// <summary>
		/// Line look passed to most polygon and region drawing calls; Paint sets its Version to the
		/// thickness returned by GetBarThickness(1).
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook XAxis;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook YAxis;
		
		/// <summary>
		/// Line look used only for the connected line in ScaleMode 2; Paint sets its Version from
		/// GetBarThickness(DivisionCount).
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ScaleAxis;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FormatText;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString AltFormatText;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts LabelText;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts ValueText;
		
		/// <summary>
		/// Number of major ticks including both ends of the scale, derived in ReadConfiguration;
		/// loops run from index 0 to TickCount - 1.
		/// </summary>
		public short TickCount;
		
		public short SubTickCount;
		
		/// <summary>
		/// Value distance between two major ticks, (MaxValue - CurrentValue) / (TickCount - 1).
		/// </summary>
		public float TickStep;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots ClipRect;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealVariable Formatter;
		
		/// <summary>
		/// Set by SetStaticState and passed to PaintsInThisPass on every Paint call.
		/// </summary>
		public bool StaticStateSet;
		
		public int InfoIndex;
		
		/// <summary>
		/// Y pixel, relative to the element, at which the lower scale end (Scale.CurrentValue) is
		/// drawn; the upper end is drawn at LabelOffset.
		/// </summary>
		public short PlotBottom;
		
		public short PlotWidth;
		
		/// <summary>
		/// Two-point scratch buffer reused by DrawTickMarks, DrawTickLabels, GetBarThickness,
		/// DrawMarker and DrawBars; each caller overwrites both points before drawing, so no value
		/// survives between those calls.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] LinePoints;
		
		/// <summary>
		/// InnerLeft and InnerRight are the x limits of the plot area; InnerTop and InnerBottom,
		/// set in ReadConfiguration, are x limits of the left and right label columns.
		/// </summary>
		public short InnerLeft;
		
		public short InnerRight;
		
		public short LabelOffset;
		
		public short InnerTop;
		
		public short InnerBottom;
		
		/// <summary>
		/// Scale value at which the marker line is drawn and around which ScaleMode 0 bars start;
		/// it is Scale.MinValue, clamped to the scale range.
		/// </summary>
		public float MarkerValue;
		
		/// <summary>
		/// Pixel row of the marker, computed by ComputeMarkerPos so that it can coincide with a
		/// drawn tick or sub-tick.
		/// </summary>
		public short MarkerPos;
		
		/// <summary>
		/// Scratch rectangle that GetUpdateRects fills with the plot strip to invalidate;
		/// IsOverlapping later passes it to PartNeedsRepaint.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle ScratchRect;
		
		/// <summary>
		/// Result of GetVisuMode; DrawMarkerLines draws alternating bands only when this is 8, 9 or
		/// 10.
		/// </summary>
		public short ThemeIndex;
		
		/// <summary>
		/// ColorA and ColorB are the two alternating band colours read from the style in
		/// ReadConfiguration, masked to 32 bits.
		/// </summary>
		public long ColorA;
		
		public long ColorB;
		
		/// <summary>
		/// True when the style string read in ReadConfiguration equals "TRUE"; gates
		/// DrawMarkerLines.
		/// </summary>
		public bool IsFlagged;
		
		/// <summary>
		/// Its Timestamp holds the last configuration checksum from ComputeDataChecksum, so
		/// GetUpdateRects can tell when settings changed.
		/// </summary>
		public MeterSample ChecksumCache;
		
		/// <summary>
		/// -1 means no client data is registered; Initialize, GetUpdateRects and ReleaseClientData
		/// all test against -1.
		/// </summary>
		public int ClientDataHandle;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2 Binding;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IPaintable BindingRef;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IObserver CallHandler;
		
		/// <summary>
		/// Optional callback invoked from Initialize with code 0 and from Update with code 3; null
		/// means no call.
		/// </summary>
		public PELTELOR.ElreVia.VisuGenerated.IComplexElementCall ElementCaller;
		
		/// <summary>
		/// Source of the plotted values; SetValuesGeneric sets its variable name, data type and
		/// index range, and DrawBars reads one value per index.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValueSource Series;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString UnitText;
		
		/// <summary>
		/// When AlarmActive is true, its LowLimit and HighLimit replace Series.StartIndex and
		/// EndIndex as the index range that GetSeriesCount and DrawBars use.
		/// </summary>
		public MeterAlarmState Range;
		
		/// <summary>
		/// Selects the plot style in DrawBars: 0 draws bars from the marker line, 1 draws short
		/// marks and skips values outside the scale, 2 draws a connected line.
		/// </summary>
		public short ScaleMode;
		
		public short DivisionCount;
		
		public bool ShowSubTicks;
		
		/// <summary>
		/// Percentage of each slot's width taken by a bar; the rest becomes the gap.
		/// </summary>
		public float BarPercent;
		
		public short ElementIndex;
		
		/// <summary>
		/// X and Y give the element's top-left corner, Extra1 its width and Extra2 its height, as
		/// the layout code reads them.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint Bounds;
		
		/// <summary>
		/// CurrentValue acts as the lower scale end and MaxValue as the upper one; WarnValue is the
		/// major tick spacing in value units, DangerValue the sub-tick spacing, and MinValue the
		/// marker value.
		/// </summary>
		public MeterRange Scale;
		
		public MeterElement3 LabelStyle;
		
		/// <summary>
		/// Legend bands (Legend.Segments, first Legend.Index entries), threshold colouring for the
		/// values (Scale.Position, Divisions, LineColor, FillColor) and the Visible switch for
		/// bands.
		/// </summary>
		public MeterDisplay2 CurveData;
		
		/// <summary>
		/// Non-zero values feed GetUpdateCounter, GetTooltip and the error frame in Paint.
		/// </summary>
		protected long ErrorCode = 0;
		
		protected string ErrorText = "???";
		
		/// <summary>
		/// The base constructor runs first, then Activate calls __init, so a new instance has every
		/// field set up; __getDeepCopy depends on this before it overwrites fields with __MOVE.
		/// </summary>
		public MeterElement11(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
		        base(GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			this.Activate(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Resets every field to its start value after the base initialisation; any later call
		/// through Activate throws away all configuration and layout, including the registered
		/// ClientDataHandle value.
		/// </summary>
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			this.ValueLine = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.XAxis = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			this.YAxis = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			this.ScaleAxis = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			this.FormatText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(globals.Visuelemmeter.MeterThresholds.LowLimit);
			this.AltFormatText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(globals.Visuelemmeter.MeterThresholds.LowLimit);
			this.LabelText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
			this.ValueText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
			this.TickCount = 0;
			this.SubTickCount = 0;
			this.TickStep = (float) (0);
			this.ClipRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			this.Formatter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealVariable(GlobalContext);
			this.StaticStateSet = false;
			this.InfoIndex = -1;
			this.PlotBottom = 0;
			this.PlotWidth = 0;
			MeterElement11 self = this;
			int[] dimensions = new int[1];
			dimensions[0] = 2;
			// The array is created with two entries and both are filled right away, because every
			// line-drawing method writes into exactly LinePoints[0] and LinePoints[1].
			self.LinePoints = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(dimensions, GlobalContext);
			LinePoints[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			LinePoints[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			this.InnerLeft = 0;
			this.InnerRight = 0;
			this.LabelOffset = 0;
			this.InnerTop = 0;
			this.InnerBottom = 0;
			this.MarkerValue = (float) (0);
			this.MarkerPos = 0;
			this.ScratchRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			this.ThemeIndex = 0;
			this.ColorA = 0;
			this.ColorB = 0;
			this.IsFlagged = false;
			this.ChecksumCache = new MeterSample(GlobalContext);
			this.ClientDataHandle = -1;
			this.Binding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2(GlobalContext);
			// BindingRef refers to the same object as Binding at this point.
			this.BindingRef = this.Binding;
			this.CallHandler = null;
			this.ElementCaller = ((PELTELOR.ElreVia.VisuGenerated.IComplexElementCall) (null));
			this.Series = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValueSource(GlobalContext);
			this.UnitText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			this.Range = new MeterAlarmState(GlobalContext);
			this.ScaleMode = 0;
			// DivisionCount 1 and BarPercent 60 are the defaults used until SetValuesGeneric
			// supplies other values.
			this.DivisionCount = 1;
			this.ShowSubTicks = false;
			this.BarPercent = (float) (60);
			this.ElementIndex = 0;
			this.Bounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
			this.Scale = new MeterRange(GlobalContext);
			this.LabelStyle = new MeterElement3(GlobalContext);
			this.CurveData = new MeterDisplay2(GlobalContext);
		}
		
		/// <summary>
		/// Builds a fresh instance (fully initialised by its constructor) and then copies this
		/// instance's state into it with __MOVE.
		/// </summary>
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			MeterElement11 copy = new MeterElement11(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		
		/// <summary>
		/// Copies state from another MeterElement11. Most nested objects are deep-copied, the
		/// strings and LinePoints are copied into this instance's existing objects, and Data,
		/// Visualisation, Owner, ChecksumCache, BindingRef, CallHandler and ElementCaller are
		/// shared by reference with the source.
		/// </summary>
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			MeterElement11 source = (MeterElement11) (obj);
			this.Data = source.Data;
			this.Visualisation = source.Visualisation;
			this.Owner = source.Owner;
			this.Toggle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2) (source.Toggle.__getDeepCopy(GlobalContext)));
			this.ValueLine = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) (source.ValueLine.__getDeepCopy(GlobalContext)));
			this.XAxis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) (source.XAxis.__getDeepCopy(GlobalContext)));
			this.YAxis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) (source.YAxis.__getDeepCopy(GlobalContext)));
			this.ScaleAxis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) (source.ScaleAxis.__getDeepCopy(GlobalContext)));
			this.FormatText.__MOVE(source.FormatText);
			this.AltFormatText.__MOVE(source.AltFormatText);
			this.LabelText = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts) (source.LabelText.__getDeepCopy(GlobalContext)));
			this.ValueText = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts) (source.ValueText.__getDeepCopy(GlobalContext)));
			this.TickCount = source.TickCount;
			this.SubTickCount = source.SubTickCount;
			this.TickStep = ((float) (source.TickStep));
			this.ClipRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) (source.ClipRect.__getDeepCopy(GlobalContext)));
			this.Formatter = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RealVariable) (source.Formatter.__getDeepCopy(GlobalContext)));
			this.StaticStateSet = source.StaticStateSet;
			this.InfoIndex = source.InfoIndex;
			this.PlotBottom = source.PlotBottom;
			this.PlotWidth = source.PlotWidth;
			// Copies the source points into this instance's own two-element array, so scratch
			// writes on one element do not reach the other.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.LinePoints, this.LinePoints, GlobalContext);
			this.InnerLeft = source.InnerLeft;
			this.InnerRight = source.InnerRight;
			this.LabelOffset = source.LabelOffset;
			this.InnerTop = source.InnerTop;
			this.InnerBottom = source.InnerBottom;
			this.MarkerValue = ((float) (source.MarkerValue));
			this.MarkerPos = source.MarkerPos;
			this.ScratchRect = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) (source.ScratchRect.__getDeepCopy(GlobalContext)));
			this.ThemeIndex = source.ThemeIndex;
			this.ColorA = source.ColorA;
			this.ColorB = source.ColorB;
			this.IsFlagged = source.IsFlagged;
			// Shared reference: GetUpdateRects on either instance updates the same Timestamp
			// afterwards.
			this.ChecksumCache = source.ChecksumCache;
			this.ClientDataHandle = source.ClientDataHandle;
			this.Binding = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) (source.Binding.__getDeepCopy(GlobalContext)));
			// Taken from the source, so after a move BindingRef refers to the source's binding
			// object, not to this.Binding, which was just deep-copied.
			this.BindingRef = source.BindingRef;
			this.CallHandler = source.CallHandler;
			this.ElementCaller = source.ElementCaller;
			this.Series = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValueSource) (source.Series.__getDeepCopy(GlobalContext)));
			this.UnitText.__MOVE(source.UnitText);
			this.Range = ((MeterAlarmState) (source.Range.__getDeepCopy(GlobalContext)));
			this.ScaleMode = source.ScaleMode;
			this.DivisionCount = source.DivisionCount;
			this.ShowSubTicks = source.ShowSubTicks;
			this.BarPercent = ((float) (source.BarPercent));
			this.ElementIndex = source.ElementIndex;
			this.Bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) (source.Bounds.__getDeepCopy(GlobalContext)));
			this.Scale = ((MeterRange) (source.Scale.__getDeepCopy(GlobalContext)));
			this.LabelStyle = ((MeterElement3) (source.LabelStyle.__getDeepCopy(GlobalContext)));
			this.CurveData = ((MeterDisplay2) (source.CurveData.__getDeepCopy(GlobalContext)));
		}
		
		/// <summary>
		/// Applies settings from a hashtable keyed by numeric ids. Each id is checked with
		/// ContainsKey and converted in its own try block, so a bad value only skips that one
		/// setting and leaves the field as it was. Missing ids leave fields untouched. Numeric
		/// settings accept either a string, parsed with TryParse (a parse failure changes nothing),
		/// or any other value, converted with System.Convert (a failure is caught).
		/// </summary>
		public virtual void SetValuesGeneric(System.Collections.Hashtable values)
		{
			// Avoid compiler warning "possible use of unassigned variable"
			object hashval = null;
			object val = null;
			
			try
			{
				// The value is cast to IComplexElementCall, so an object of another type throws,
				// is caught, and leaves ElementCaller unchanged.
				hashval = 1518820177L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						ElementCaller = (PELTELOR.ElreVia.VisuGenerated.IComplexElementCall)val;
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 2700714660L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						// Assigning the variable name also makes this element the series owner; a
						// non-string value fails the cast, and neither field is set.
						Series.VariableName = (string)val;
						Series.Owner = this;
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 4129603265L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						long parsedLong;
						// A string such as "12" is parsed; a string such as "abc" fails TryParse
						// and is ignored, while a non-string such as 12.0 goes through
						// Convert.ToInt64.
						if(val is string && long.TryParse(((string)val), out parsedLong))
							Series.DataType = parsedLong;
						else if(!(val is string))
							Series.DataType = System.Convert.ToInt64(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 3474540816L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						short parsedShort;
						if(val is string && short.TryParse(((string)val), out parsedShort))
							Series.StartIndex = parsedShort;
						else if(!(val is string))
							Series.StartIndex = System.Convert.ToInt16(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 48782508L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						short parsedShort;
						if(val is string && short.TryParse(((string)val), out parsedShort))
							Series.EndIndex = parsedShort;
						else if(!(val is string))
							Series.EndIndex = System.Convert.ToInt16(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 102497268L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						UnitText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)val));
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 672777607L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						// Only a real bool is accepted; a string "true" or an integer 1 is
						// silently ignored.
						if(val is bool)
							Range.AlarmActive = (bool)val;
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 2971241536L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						short parsedShort;
						if(val is string && short.TryParse(((string)val), out parsedShort))
							Range.LowLimit = parsedShort;
						else if(!(val is string))
							Range.LowLimit = System.Convert.ToInt16(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 2968286615L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						short parsedShort;
						if(val is string && short.TryParse(((string)val), out parsedShort))
							Range.HighLimit = parsedShort;
						else if(!(val is string))
							Range.HighLimit = System.Convert.ToInt16(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 2990785078L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						short parsedShort;
						if(val is string && short.TryParse(((string)val), out parsedShort))
							ScaleMode = parsedShort;
						else if(!(val is string))
							ScaleMode = System.Convert.ToInt16(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 4107784757L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						short parsedShort;
						if(val is string && short.TryParse(((string)val), out parsedShort))
							DivisionCount = parsedShort;
						else if(!(val is string))
							DivisionCount = System.Convert.ToInt16(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 1806233620L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						if(val is bool)
							ShowSubTicks = (bool)val;
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 708186566L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						// Convert.ToSingle accepts numbers and numeric strings alike; anything it
						// cannot convert throws and is caught by the inner catch.
						BarPercent = System.Convert.ToSingle(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 3549563837L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						short parsedShort;
						if(val is string && short.TryParse(((string)val), out parsedShort))
							ElementIndex = parsedShort;
						else if(!(val is string))
							ElementIndex = System.Convert.ToInt16(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 1649127785L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						short parsedShort;
						if(val is string && short.TryParse(((string)val), out parsedShort))
							Bounds.X = parsedShort;
						else if(!(val is string))
							Bounds.X = System.Convert.ToInt16(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 357335551L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						short parsedShort;
						if(val is string && short.TryParse(((string)val), out parsedShort))
							Bounds.Y = parsedShort;
						else if(!(val is string))
							Bounds.Y = System.Convert.ToInt16(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 2422045748L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						short parsedShort;
						if(val is string && short.TryParse(((string)val), out parsedShort))
							Bounds.Extra1 = parsedShort;
						else if(!(val is string))
							Bounds.Extra1 = System.Convert.ToInt16(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 2134141914L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						short parsedShort;
						if(val is string && short.TryParse(((string)val), out parsedShort))
							Bounds.Extra2 = parsedShort;
						else if(!(val is string))
							Bounds.Extra2 = System.Convert.ToInt16(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 3719097617L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						short parsedShort;
						if(val is string && short.TryParse(((string)val), out parsedShort))
							Bounds.Extra3 = parsedShort;
						else if(!(val is string))
							Bounds.Extra3 = System.Convert.ToInt16(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 1404881523L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						Scale.CurrentValue = System.Convert.ToSingle(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 3837067714L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						Scale.MaxValue = System.Convert.ToSingle(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 2867424708L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						Scale.WarnValue = System.Convert.ToSingle(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 440407611L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						Scale.DangerValue = System.Convert.ToSingle(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 1527935698L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						long parsedLong;
						if(val is string && long.TryParse(((string)val), out parsedLong))
							Scale.BarColor = parsedLong;
						else if(!(val is string))
							Scale.BarColor = System.Convert.ToInt64(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 459247385L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						Scale.MinValue = System.Convert.ToSingle(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 2431819421L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						short parsedShort;
						if(val is string && short.TryParse(((string)val), out parsedShort))
							LabelStyle.Mode = parsedShort;
						else if(!(val is string))
							LabelStyle.Mode = System.Convert.ToInt16(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 518627256L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						// Label.Chars and Label.Text are set from separate ids; Update and
						// DrawTitle read only Chars.
						LabelStyle.Label.Chars = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 2750573338L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						LabelStyle.Label.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)val));
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 2798229494L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						LabelStyle.Element.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)val));
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 942122628L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						short parsedShort;
						if(val is string && short.TryParse(((string)val), out parsedShort))
							LabelStyle.Element.Height = parsedShort;
						else if(!(val is string))
							LabelStyle.Element.Height = System.Convert.ToInt16(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 3057670479L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						long parsedLong;
						if(val is string && long.TryParse(((string)val), out parsedLong))
							LabelStyle.Element.Style = parsedLong;
						else if(!(val is string))
							LabelStyle.Element.Style = System.Convert.ToInt64(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 4249794590L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						long parsedLong;
						if(val is string && long.TryParse(((string)val), out parsedLong))
							LabelStyle.Element.Weight = parsedLong;
						else if(!(val is string))
							LabelStyle.Element.Weight = System.Convert.ToInt64(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 3675475996L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						long parsedLong;
						if(val is string && long.TryParse(((string)val), out parsedLong))
							LabelStyle.Element.Color = parsedLong;
						else if(!(val is string))
							LabelStyle.Element.Color = System.Convert.ToInt64(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 1500670465L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						LabelStyle.Caption.Chars = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__toCharArray((string)val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 637329562L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						LabelStyle.Caption.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((string)val));
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 993465544L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						short parsedShort;
						if(val is string && short.TryParse(((string)val), out parsedShort))
							LabelStyle.Width = parsedShort;
						else if(!(val is string))
							LabelStyle.Width = System.Convert.ToInt16(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 743178379L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						short parsedShort;
						if(val is string && short.TryParse(((string)val), out parsedShort))
							LabelStyle.Height = parsedShort;
						else if(!(val is string))
							LabelStyle.Height = System.Convert.ToInt16(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 4034249374L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						long parsedLong;
						if(val is string && long.TryParse(((string)val), out parsedLong))
							CurveData.FillColor = parsedLong;
						else if(!(val is string))
							CurveData.FillColor = System.Convert.ToInt64(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 615379712L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						CurveData.Scale.Position = System.Convert.ToSingle(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 3157976506L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						short parsedShort;
						if(val is string && short.TryParse(((string)val), out parsedShort))
							CurveData.Scale.Divisions = parsedShort;
						else if(!(val is string))
							CurveData.Scale.Divisions = System.Convert.ToInt16(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 1233680996L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						long parsedLong;
						if(val is string && long.TryParse(((string)val), out parsedLong))
							CurveData.Scale.LineColor = parsedLong;
						else if(!(val is string))
							CurveData.Scale.LineColor = System.Convert.ToInt64(val);
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 707429771L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						if(val is bool)
							CurveData.Visible = (bool)val;
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 2264771898L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						// The array object from the hashtable is stored directly, not copied;
						// DrawCurves and ComputeDataChecksum read its first Legend.Index entries.
						CurveData.Legend.Segments = ((MeterSegment[]) (val));
					}
					catch(Exception ex)
					{
					}
				}
				hashval = 27094815L;
				if(values.ContainsKey(hashval))
				{
					try
					{
						val = values[hashval];
						short parsedShort;
						if(val is string && short.TryParse(((string)val), out parsedShort))
							CurveData.Legend.Index = parsedShort;
						else if(!(val is string))
							CurveData.Legend.Index = System.Convert.ToInt16(val);
					}
					catch(Exception ex)
					{
					}
				}
				
			}
			catch(Exception ex)
			{
				// Reached only by errors outside the per-key blocks, for example a null hashtable,
				// whose first ContainsKey call throws; hashval then still holds the id being
				// checked.
				System.Console.WriteLine("Invalid assignment: id = " + hashval + ", value = " + val);
				System.Console.WriteLine(ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Has nothing to create for this element: the hashtable is ignored and the empty try never
		/// throws.
		/// </summary>
		public virtual void CreateAnimationInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Avoid compiler warning "possible use of unassigned variable"
			object hashval = null;
			
			try
			{
			}
			catch(Exception ex)
			{
				System.Console.WriteLine(ex.StackTrace);
			}
		}
		
		public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Avoid compiler warning "possible use of unassigned variable"
			object hashval = null;
			
			try
			{
			}
			catch(Exception ex)
			{
				System.Console.WriteLine(ex.StackTrace);
			}
		}
		
		/// <summary>
		/// The code set here is folded into GetUpdateCounter, so a change triggers an invalidation
		/// on the next GetUpdateRects.
		/// </summary>
		public void SetErrorState(long dwError)
		{
			this.ErrorCode = dwError;
		}
		
		public void SetErrorText(string stError)
		{
			this.ErrorText = stError;
		}
		
		/// <summary>
		/// Re-initialises all fields through __init whatever the arguments are, and always returns
		/// false.
		/// </summary>
		public override bool Activate(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}
		
		/// <summary>
		/// Decides for one client whether the element needs repainting and marks the affected area
		/// invalid; it always returns false. Order matters: the configuration check runs first, so
		/// a re-read layout is already in place when the invalidation rectangle is built from
		/// InnerLeft and InnerRight.
		/// </summary>
		public override bool GetUpdateRects(short clientId, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 state = null;
			long checksum = 0;
			long dataChecksum = 0;
			// Nothing is checked or invalidated unless the base logic says this client needs an
			// update for the current command counter.
			if(!globals.Visuelembase.IsUpdateRequired(clientId, globals.Visuelembase.Commands.Counter, GlobalContext))
			{
				return false;
			}
			// The configuration check only runs once client data is registered, i.e. after
			// Initialize has replaced -1.
			if(!(this.ClientDataHandle == -1))
			{
				// A changed checksum means scale or legend settings changed: the layout is
				// recalculated, flag 2 is set in Data.Flags, a client redraw is requested and the
				// chart buffers are cleared. Changes to fields outside ComputeDataChecksum, such
				// as Bounds or LabelStyle sizes, do not trigger this.
				dataChecksum = (this.ComputeDataChecksum(GlobalContext) & 0xFFFFFFFF);
				if(!(dataChecksum == this.ChecksumCache.Timestamp))
				{
					this.ChecksumCache.Timestamp = (dataChecksum & 0xFFFFFFFF);
					this.ReadConfiguration(GlobalContext);
					PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper flags = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
					flags.value = this.Data.Flags;
					globals.Visuelembase.Visu_FctSetByteFlag(flags, 2, GlobalContext);
					this.Data.Flags = flags.value;
					globals.Visuelembase.SetClientRedraw(this.Data, true, GlobalContext);
					this.Data.GlobalData.ChartMath.ClearBuffers(GlobalContext);
				}
			}
			checksum = (this.GetUpdateCounter(GlobalContext) & 0xFFFFFFFF);
			// The per-client state entry is indexed directly by clientId, which must be a valid
			// index into Data.Info.Items.
			state = this.Data.Info.Items[clientId];
			if(!(checksum == state.Flags))
			{
				// The invalidated strip spans the full element height and the plot area between
				// InnerLeft + 1 and InnerRight - 1; for Bounds.X 10, InnerLeft 60 and InnerRight
				// 340 that is x 71 to 349.
				this.ScratchRect.TopLeft.Y = this.Bounds.Y;
				this.ScratchRect.TopLeft.X = ((short) ((this.Bounds.X + this.InnerLeft) + 1));
				this.ScratchRect.BottomRight.Y = ((short) (this.Bounds.Y + this.Bounds.Extra2));
				this.ScratchRect.BottomRight.X = ((short) ((this.Bounds.X + this.InnerRight) - 1));
				this.ScratchRect = this.Data.GlobalData.ChartMath.CloneBounds(this.ScratchRect, GlobalContext);
				this.Data.GlobalData.Canvas.Invalidate(this.ScratchRect, GlobalContext);
				state.Flags = (checksum & 0xFFFFFFFF);
				// If a previous rectangle was stored for this client and differs from the new one,
				// the old area is invalidated too, so a moved or resized strip leaves nothing
				// stale behind; the new rectangle is stored as a copy.
				if(!(state.Bounds == globals.Visuelembase.Constants2.NullObject))
				{
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle previousRect = state.Bounds;
					PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle currentRect = this.ScratchRect;
					bool sameRect;
					sameRect = globals.Visuelembase.RectsEqual(previousRect, currentRect, GlobalContext);
					if(!sameRect)
					{
						this.Data.GlobalData.Canvas.Invalidate(state.Bounds, GlobalContext);
					}
					state.Bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) (this.ScratchRect.__getDeepCopy(GlobalContext)));
				}
			}
			return result;
		}
		
		/// <summary>
		/// Combines the series checksum with ErrorCode, so the counter changes when the plotted
		/// data or the error state changes; GetUpdateRects compares it with the value stored for
		/// each client.
		/// </summary>
		public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			long result = 0;
			result = (this.Series.ComputeChecksum(GlobalContext) & 0xFFFFFFFF);
			result = globals.Visuelembase.VisuFctAddChecksum(result, this.ErrorCode, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Works on a copy of the point, builds the inclusive bounds region, offsets it through
		/// ChartMath and tests whether the point lies inside.
		/// </summary>
		public override bool ContainsPoint(PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			point = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) (((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) (point)).__getDeepCopy(GlobalContext)));
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots transformed = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			this.GetBoundsRect(this.Bounds, slots, GlobalContext);
			transformed = this.Data.GlobalData.ChartMath.GetRegionOffset(slots, GlobalContext);
			result = globals.Visuelembase.IsPointInRegion(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) (point)), transformed, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Linear map from the value range to pixels: (value - minimum) * pixelRange / (maximum -
		/// minimum), converted with REAL_TO_INT. With range 270, scale 0 to 100 and value 40 the
		/// result is 108; callers subtract it from PlotBottom because screen y grows downwards.
		/// </summary>
		public virtual short ScaleToPixel(short pixelRange, float minimum, float maximum, float value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short result = 0;
			result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float) (((((value - minimum) * pixelRange) / (maximum - minimum))))));
			return result;
		}
		
		/// <summary>
		/// Only records that the static state was set; PaintsInThisPass reads the flag.
		/// </summary>
		public override bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			this.StaticStateSet = true;
			return result;
		}
		
		/// <summary>
		/// Refreshes the captions from the label and caption characters before calling the optional
		/// element callback with code 3.
		/// </summary>
		public override bool Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			bool result = false;
			this.LabelText.Caption = this.LabelStyle.Label.Chars;
			this.ValueText.Caption = this.LabelStyle.Caption.Chars;
			if(!(this.ElementCaller == globals.Visuelembase.Constants2.NullObject))
			{
				this.ElementCaller.ElementCall(((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) (this)), ((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC) (null)), 3, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) (GlobalContext)));
			}
			return result;
		}
		
		/// <summary>
		/// Returns null when there is no error, otherwise the converted text for ErrorCode.
		/// </summary>
		public override char[] GetTooltip(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			char[] result = null;
			result = ((char[]) (null));
			if(!(this.ErrorCode == 0))
			{
				result = globals.Visuelembase.Visu_FctGetErrorTextConverted(this.ErrorCode, GlobalContext);
			}
			return result;
		}
		
		/// <summary>
		/// Draws the same text twice, centred vertically on position with LabelStyle.Height: once
		/// in the left column from x 0 to InnerTop, and once in the right column from InnerBottom
		/// to PlotWidth, with different alignment codes. A null text draws nothing.
		/// </summary>
		public virtual bool DrawLabel(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, short position, char[] text, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			if(!(text == globals.Visuelembase.Constants2.NullObject))
			{
				rect.TopLeft.X = 0;
				rect.TopLeft.Y = ((short) ((position - (this.LabelStyle.Height / 2))));
				rect.BottomRight.X = this.InnerTop;
				rect.BottomRight.Y = ((short) ((position + (this.LabelStyle.Height / 2))));
				globals.Visuelembase.SetRectangleCorners(rect.TopLeft, rect.BottomRight, slots, GlobalContext);
				this.Data.GlobalData.ChartMath.DrawCharText(slots, this.LabelStyle.Element, text, globals.Visuelembase.Commands.IsPaused, 6, true, this.Data, target, GlobalContext);
				rect.TopLeft.X = this.InnerBottom;
				rect.TopLeft.Y = ((short) ((position - (this.LabelStyle.Height / 2))));
				rect.BottomRight.X = this.PlotWidth;
				rect.BottomRight.Y = ((short) ((position + (this.LabelStyle.Height / 2))));
				globals.Visuelembase.SetRectangleCorners(rect.TopLeft, rect.BottomRight, slots, GlobalContext);
				this.Data.GlobalData.ChartMath.DrawCharText(slots, this.LabelStyle.Element, text, globals.Visuelembase.Commands.IsPaused, 4, true, this.Data, target, GlobalContext);
			}
			return result;
		}
		
		/// <summary>
		/// Draws SubTickCount - 1 short sub-tick lines above position, spaced by step, on both plot
		/// edges. The tick length is 1 percent of PlotWidth: with PlotWidth 400 it is 4, so lines
		/// run from InnerLeft to InnerLeft - 4 and from InnerRight to InnerRight + 4.
		/// </summary>
		public virtual bool DrawTickMarks(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, short position, float step, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			short tickLength = 0;
			short leftEnd = 0;
			short rightEnd = 0;
			short index = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList points = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			tickLength = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float) (0.01 * this.PlotWidth)));
			leftEnd = ((short) ((this.InnerLeft - tickLength)));
			rightEnd = ((short) ((this.InnerRight + tickLength)));
			index = 1;
			// With SubTickCount 4 the loop draws indices 1 to 3; SubTickCount 0 or 1 draws
			// nothing.
			for(; !(index > (this.SubTickCount - 1)); index++)
			{
				this.LinePoints[0].X = this.InnerLeft;
				// Adding 0.5 before REAL_TO_INT places each sub-tick at position - index * step,
				// so with position 172 and step 13.55 the first sub-tick is computed from 158.95.
				this.LinePoints[0].Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float) ((position - (index * step)) + 0.5f)));
				this.LinePoints[1].X = leftEnd;
				this.LinePoints[1].Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float) ((position - (index * step)) + 0.5f)));
				points.Count = 2;
				points.Points = this.LinePoints;
				this.Data.GlobalData.ChartMath.DrawPolygonEdges(points, 0, this.XAxis, this.ValueLine, true, false, this.Data, target, GlobalContext);
				this.LinePoints[0].X = this.InnerRight;
				this.LinePoints[0].Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float) ((position - (index * step)) + 0.5f)));
				this.LinePoints[1].X = rightEnd;
				this.LinePoints[1].Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float) ((position - (index * step)) + 0.5f)));
				this.Data.GlobalData.ChartMath.DrawPolygonEdges(points, 0, this.XAxis, this.ValueLine, true, false, this.Data, target, GlobalContext);
			}
			return result;
		}
		
		/// <summary>
		/// Asks the canvas whether the element's surrounding rectangle overlaps an area needing
		/// repaint, passing ScratchRect for both rectangle arguments.
		/// </summary>
		public virtual bool IsOverlapping(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle surrounding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			surrounding = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) (this.GetSurroundingRect(GlobalContext)));
			result = this.Data.GlobalData.Canvas.PartNeedsRepaint(surrounding, this.ScratchRect, this.ScratchRect, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Builds a diagonal from (1,1) to (1 + thickness, 1 + thickness), lets DrawPolyline
		/// process LinePoints, and reads back the y difference minus 1, with a floor of 1. If the
		/// points come back unchanged, thickness 3 gives 3 - 1 = 2 and thickness 1 gives 0, which
		/// is raised to 1.
		/// </summary>
		public virtual short GetBarThickness(short thickness, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short result = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList points = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			this.LinePoints[0].X = 1;
			this.LinePoints[0].Y = 1;
			this.LinePoints[1].X = ((short) ((1 + thickness)));
			this.LinePoints[1].Y = ((short) ((1 + thickness)));
			points.Count = 2;
			points.Points = this.LinePoints;
			this.Data.GlobalData.ChartMath.DrawPolyline(points, GlobalContext);
			result = ((short) (((this.LinePoints[1].Y - this.LinePoints[0].Y) - 1)));
			if(result < 1)
			{
				result = 1;
			}
			return result;
		}
		
		public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			this.Data = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) (clientData));
			return result;
		}
		
		public override PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData GetClientData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData result = null;
			result = this.Data;
			return result;
		}
		
		/// <summary>
		/// Repaints the whole meter when the base check PaintsInThisPass allows it for these flags and the static
		/// state. The error overlay is handled separately afterwards.
		/// </summary>
		public override bool Paint(long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The layout fields used here come from ReadConfiguration, and Paint always returns
			// false.
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle surroundRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			bool drawBackground = false;
			bool drawForeground = false;
			bool overlapping = false;
			if(globals.Visuelembase.PaintsInThisPass(flags, this.StaticStateSet, GlobalContext))
			{
				target = this.Data.PaintBuffer;
				this.GetBoundsRect(this.Bounds, slots, GlobalContext);
				// The line thickness for both looks is recalculated on every paint, before any
				// drawing uses XAxis or ScaleAxis.
				this.XAxis.Version = this.GetBarThickness(1, GlobalContext);
				this.ScaleAxis.Version = this.GetBarThickness(this.DivisionCount, GlobalContext);
				overlapping = this.IsOverlapping(GlobalContext);
				// Both flags are true whenever IsOverlapping is true, otherwise each depends on
				// the DrawRegion result for the element's bounds.
				drawBackground = (overlapping | this.Data.GlobalData.ChartMath.DrawRegion(slots, this.Data, GlobalContext));
				drawForeground = (overlapping | this.Data.GlobalData.ChartMath.DrawRegion(slots, this.Data, GlobalContext));
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rectCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
				// rectCopy and sizeCopy are assigned the original objects, so the rectangle and
				// size that InitializeSurround fills are the same ones later passed to
				// DrawHandleFrame.
				rectCopy = surroundRect;
				PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sizeCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
				sizeCopy = size;
				this.InitializeSurround(target, rectCopy, sizeCopy, GlobalContext);
				// Background order matters: legend-independent bands, legend bands, frame, ticks
				// and labels, then the marker line drawn on top. The marker line is skipped when
				// the marker sits at the lower scale end.
				if(drawBackground)
				{
					this.DrawMarkerLines(target, GlobalContext);
					this.DrawCurves(target, GlobalContext);
					this.DrawFrame(target, GlobalContext);
					this.DrawTickLabels(target, overlapping, GlobalContext);
					if(!(this.MarkerValue == this.Scale.CurrentValue))
					{
						this.DrawMarker(target, GlobalContext);
					}
				}
				if(drawForeground)
				{
					// Values are plotted only while the running flag is set; the title is drawn in
					// either case.
					if(globals.Visuelembase.Commands.IsRunning)
					{
						this.DrawBars(target, GlobalContext);
					}
					this.DrawTitle(target, GlobalContext);
				}
				this.Data.GlobalData.ChartMath.DrawHandleFrame(size, surroundRect, false, true, false, target, GlobalContext);
			}
			// The error frame is checked outside the paint-pass gate: it needs a non-zero
			// ErrorCode with bit 31 clear and bit 1 set in flags, so 0x80000005 never draws it and
			// 5 draws it only when flags contains 2.
			if(((this.ErrorCode != 0) && ((this.ErrorCode & 0x80000000) == 0)) && ((flags & 2) == 2))
			{
				globals.Visuelembase.DrawErrorFrame(this.Data, this.ClipRect, this.ErrorText, GlobalContext);
			}
			return result;
		}
		
		/// <summary>
		/// Fills alternating horizontal bands between consecutive major tick rows, only when
		/// IsFlagged is set and ThemeIndex is 8, 9 or 10. Index 0 only records its pixel row, and
		/// each later index fills from its row down to the previous row, between InnerLeft + 1 and
		/// InnerRight - 1.
		/// </summary>
		public virtual void DrawMarkerLines(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			short index = 0;
			short pixel = 0;
			short previousPixel = 0;
			float tickValue = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			if(this.IsFlagged)
			{
				if(((8 == this.ThemeIndex) || (9 == this.ThemeIndex)) || (10 == this.ThemeIndex))
				{
					index = 0;
					for(; !(index > (this.TickCount - 1)); index++)
					{
						tickValue = ((float) ((((float) (this.Scale.CurrentValue)) + (index * this.TickStep))));
						pixel = ((short) ((this.PlotBottom - this.ScaleToPixel(((short) ((this.PlotBottom - this.LabelOffset))), ((float) (this.Scale.CurrentValue)), ((float) (this.Scale.MaxValue)), ((float) (tickValue)), GlobalContext))));
						if(0 < index)
						{
							rect.TopLeft.X = ((short) ((this.InnerLeft + 1)));
							rect.TopLeft.Y = pixel;
							rect.BottomRight.X = ((short) ((this.InnerRight - 1)));
							rect.BottomRight.Y = previousPixel;
							globals.Visuelembase.SetRectangleCorners(rect.TopLeft, rect.BottomRight, slots, GlobalContext);
							// Bands ending at an even tick index use ColorB and odd ones ColorA,
							// so with six ticks the five bands alternate A, B, A, B, A from the
							// bottom.
							if(((index % 2) == 0))
							{
								colors.PrimaryColor = (this.ColorB & 0xFFFFFFFF);
								colors.SecondaryColor = (this.ColorB & 0xFFFFFFFF);
							}
							else
							{
								colors.PrimaryColor = (this.ColorA & 0xFFFFFFFF);
								colors.SecondaryColor = (this.ColorA & 0xFFFFFFFF);
							}
							this.Data.GlobalData.ChartMath.DrawRegionEdges(slots, 0, this.XAxis, colors, true, this.Data, target, GlobalContext);
						}
						previousPixel = pixel;
					}
				}
			}
		}
		
		/// <summary>
		/// Stores a single observer; a second call replaces the first.
		/// </summary>
		public virtual void Subscribe(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IObserver observer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.CallHandler = observer;
		}
		
		/// <summary>
		/// Counts the indices in the active range, end - start + 1, taking the range from Range
		/// when AlarmActive is set and from Series otherwise. Start 0 and end 9 give 10; a result
		/// of 0 is turned into 1, and an end below the start yields a negative count such as -2 for
		/// start 5 and end 2.
		/// </summary>
		public virtual short GetSeriesCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short result = 0;
			short first = 0;
			short last = 0;
			first = this.Series.StartIndex;
			last = this.Series.EndIndex;
			if(this.Range.AlarmActive)
			{
				first = this.Range.LowLimit;
				last = this.Range.HighLimit;
			}
			if(((last - first) + 1) != 0)
			{
				result = ((short) (((last - first) + 1)));
			}
			else
			{
				result = 1;
			}
			return result;
		}
		
		/// <summary>
		/// This element supplies no text of its own, so the result is always null.
		/// </summary>
		public override char[] GetText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			char[] result = null;
			result = ((char[]) (null));
			return result;
		}
		
		public override bool GetTextProperties(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont font, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper textFlags, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}
		
		/// <summary>
		/// Draws the closed plot frame through four corners: (InnerLeft, LabelOffset), (InnerLeft,
		/// PlotBottom), (InnerRight, PlotBottom), (InnerRight, LabelOffset).
		/// </summary>
		public virtual bool DrawFrame(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList points = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] corners;
			int[] dimensions = new int[1];
			dimensions[0] = 4;
			corners = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(dimensions, GlobalContext);
			corners[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			corners[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			corners[2] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			corners[3] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			corners[0].X = this.InnerLeft;
			corners[0].Y = this.LabelOffset;
			corners[1].X = this.InnerLeft;
			corners[1].Y = this.PlotBottom;
			corners[2].X = this.InnerRight;
			corners[2].Y = this.PlotBottom;
			corners[3].X = this.InnerRight;
			corners[3].Y = this.LabelOffset;
			points.Count = 4;
			points.Points = corners;
			this.Data.GlobalData.ChartMath.DrawPolygonEdges(points, 1, this.XAxis, this.ValueLine, true, false, this.Data, target, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Calls the optional element callback with code 0, sets the client-data handle to 0 while
		/// running, and then builds the layout with ReadConfiguration, so drawing and update checks
		/// see valid pixel fields.
		/// </summary>
		public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			bool result = false;
			if(!(this.ElementCaller == globals.Visuelembase.Constants2.NullObject))
			{
				this.ElementCaller.ElementCall(((PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) (this)), ((PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC) (visualisation)), 0, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) (GlobalContext)));
			}
			// The handle is only set when still -1 and the running flag is on; once set,
			// GetUpdateRects starts its configuration checks and ReleaseClientData can return it.
			if(((this.ClientDataHandle == -1) & globals.Visuelembase.Commands.IsRunning))
			{
				this.ClientDataHandle = 0;
				if(this.ClientDataHandle == -1)
				{
					globals.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(75, "Visu.VisuFbElemMeterBase.Initialize: Registering clientspecific data failed"), globals.Cmplog.EventFlags.FlagC, GlobalContext);
				}
			}
			this.ReadConfiguration(GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Fills each of the first Legend.Index legend segments as a horizontal band across the
		/// plot width, in the segment's colour, when CurveData.Visible is set. Bands are clipped to
		/// the scale range, and any segment lying fully outside it is skipped.
		/// </summary>
		public virtual bool DrawCurves(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			short index = 0;
			float lower = 0;
			float upper = 0;
			float swap = 0;
			if(this.CurveData.Visible)
			{
				if(this.CurveData.Legend.Index > 0)
				{
					index = 0;
					for(; !(index > (this.CurveData.Legend.Index - 1)); index++)
					{
						lower = ((float) (this.CurveData.Legend.Segments[index].RangeBegin));
						upper = ((float) (this.CurveData.Legend.Segments[index].RangeEnd));
						// Reversed ranges are accepted: a segment 120 to 80 is handled as 80 to
						// 120.
						if(upper < lower)
						{
							swap = ((float) (upper));
							upper = ((float) (lower));
							lower = ((float) (swap));
						}
						// Clamping to the scale: on a 0 to 100 scale the segment 80 to 120 becomes
						// 80 to 100, while 110 to 130 keeps lower 110, fails the test below and is
						// not drawn.
						if(lower < this.Scale.CurrentValue)
						{
							lower = ((float) (this.Scale.CurrentValue));
						}
						if(upper > this.Scale.MaxValue)
						{
							upper = ((float) (this.Scale.MaxValue));
						}
						if((((lower <= this.Scale.MaxValue) & (lower >= this.Scale.CurrentValue)) & (upper <= this.Scale.MaxValue)) & (upper >= this.Scale.CurrentValue))
						{
							rect.BottomRight.X = this.InnerRight;
							// The lower value maps to the bottom edge and the upper value to the
							// top edge, because pixel rows are PlotBottom minus the scaled offset.
							rect.BottomRight.Y = ((short) ((this.PlotBottom - this.ScaleToPixel(((short) ((this.PlotBottom - this.LabelOffset))), ((float) (this.Scale.CurrentValue)), ((float) (this.Scale.MaxValue)), ((float) (lower)), GlobalContext))));
							rect.TopLeft.X = this.InnerLeft;
							rect.TopLeft.Y = ((short) ((this.PlotBottom - this.ScaleToPixel(((short) ((this.PlotBottom - this.LabelOffset))), ((float) (this.Scale.CurrentValue)), ((float) (this.Scale.MaxValue)), ((float) (upper)), GlobalContext))));
							colors.SecondaryColor = (this.CurveData.Legend.Segments[index].Color & 0xFFFFFFFF);
							colors.PrimaryColor = (this.CurveData.Legend.Segments[index].Color & 0xFFFFFFFF);
							globals.Visuelembase.SetRectangleCorners(rect.TopLeft, rect.BottomRight, slots, GlobalContext);
							this.Data.GlobalData.ChartMath.DrawRegionEdges(slots, 0, this.XAxis, colors, true, this.Data, target, GlobalContext);
						}
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Releases the client-data handle through the command pump and resets it to -1, but only
		/// outside copy code and while running; otherwise the handle is kept.
		/// </summary>
		public virtual bool ReleaseClientData(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			bool result = false;
			if(((!inCopyCode & globals.Visuelembase.Commands.IsRunning)))
			{
				if(!(this.ClientDataHandle == -1))
				{
					globals.Visuelembase.Commands.Pump.Release(this.ClientDataHandle, GlobalContext);
					this.ClientDataHandle = -1;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Returns the inclusive bounds rectangle (right and bottom edges at X + Extra1 - 1 and Y +
		/// Extra2 - 1) after passing it through CloneBounds.
		/// </summary>
		public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			this.GetBoundsRect(this.Bounds, slots, GlobalContext);
			rect = globals.Visuelembase.RegionToRect(slots, GlobalContext);
			result = this.Data.GlobalData.ChartMath.CloneBounds(rect, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Plain linear pixel row of MarkerValue; unlike ComputeMarkerPos it does not snap to tick
		/// or sub-tick rows.
		/// </summary>
		public virtual short GetMarkerPixel(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short result = 0;
			result = ((short) ((this.PlotBottom - this.ScaleToPixel(((short) ((this.PlotBottom - this.LabelOffset))), ((float) (this.Scale.CurrentValue)), ((float) (this.Scale.MaxValue)), ((float) (this.MarkerValue)), GlobalContext))));
			return result;
		}
		
		/// <summary>
		/// Builds a 32-bit checksum over the legend segment bounds and the four scale values, each
		/// multiplied by 1e6 and converted with LREAL_TO_UDINT before being folded in. Values
		/// differing by less than about one millionth can give the same input, and the order of
		/// folding is part of the result.
		/// </summary>
		public virtual long ComputeDataChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			long result = 0;
			short index = 0;
			if(this.CurveData.Legend.Index > 0)
			{
				index = 0;
				for(; !(index > (this.CurveData.Legend.Index - 1)); index++)
				{
					result = (globals.Visuelembase.VisuFctAddChecksum(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_UDINT((this.CurveData.Legend.Segments[index].RangeBegin * 1e+06f)), result, GlobalContext) & 0xFFFFFFFF);
					result = (globals.Visuelembase.VisuFctAddChecksum(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_UDINT((this.CurveData.Legend.Segments[index].RangeEnd * 1e+06f)), result, GlobalContext) & 0xFFFFFFFF);
				}
			}
			result = (globals.Visuelembase.VisuFctAddChecksum(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_UDINT((this.Scale.CurrentValue * 1e+06f)), result, GlobalContext) & 0xFFFFFFFF);
			result = (globals.Visuelembase.VisuFctAddChecksum(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_UDINT((this.Scale.MaxValue * 1e+06f)), result, GlobalContext) & 0xFFFFFFFF);
			result = (globals.Visuelembase.VisuFctAddChecksum(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_UDINT((this.Scale.WarnValue * 1e+06f)), result, GlobalContext) & 0xFFFFFFFF);
			result = (globals.Visuelembase.VisuFctAddChecksum(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_UDINT((this.Scale.DangerValue * 1e+06f)), result, GlobalContext) & 0xFFFFFFFF);
			return result;
		}
		
		/// <summary>
		/// Draws each major tick row: short tick lines between the plot edges and the label
		/// columns, an optional full-width grid line, then the formatted value label and the
		/// sub-ticks up to the next tick. Labels and sub-ticks are drawn only when drawLabels is
		/// true and LabelStyle.Width is positive; Paint passes the overlap result as drawLabels.
		/// </summary>
		public virtual bool DrawTickLabels(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, bool drawLabels, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			bool result = false;
			float tickSpacing = 0;
			float subTickSpacing = 0;
			short pixel = 0;
			char[] text;
			short index = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList points = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			float tickValue = 0;
			index = 0;
			for(; !(index > (this.TickCount - 1)); index++)
			{
				// The pixel span of one major step: with PlotBottom 280, LabelOffset 10 and 6
				// ticks it is 271 / 5 = 54.2, and with 4 sub-ticks each sub-tick step is 13.55;
				// zero sub-ticks give spacing 0.
				tickSpacing = ((float) ((((float)(this.PlotBottom - this.LabelOffset + 1)) / ((float)(this.TickCount - 1)))));
				if(!(this.SubTickCount == 0))
				{
					subTickSpacing = ((float) ((tickSpacing / ((float) (this.SubTickCount)))));
				}
				else
				{
					subTickSpacing = 0;
				}
				tickValue = ((float) ((((float) (this.Scale.CurrentValue)) + (index * this.TickStep))));
				// Tick values step from Scale.CurrentValue by TickStep: with 0 to 100 and TickStep
				// 20, index 2 is value 40 at row 280 - 108 = 172.
				pixel = ((short) ((this.PlotBottom - this.ScaleToPixel(((short) ((this.PlotBottom - this.LabelOffset))), ((float) (this.Scale.CurrentValue)), ((float) (this.Scale.MaxValue)), ((float) (tickValue)), GlobalContext))));
				this.LinePoints[0].X = this.InnerLeft;
				this.LinePoints[0].Y = pixel;
				this.LinePoints[1].X = this.InnerTop;
				this.LinePoints[1].Y = pixel;
				points.Count = 2;
				points.Points = this.LinePoints;
				this.Data.GlobalData.ChartMath.DrawPolygonEdges(points, 0, this.XAxis, this.ValueLine, true, false, this.Data, target, GlobalContext);
				this.LinePoints[0].X = this.InnerRight;
				this.LinePoints[0].Y = pixel;
				this.LinePoints[1].X = this.InnerBottom;
				this.LinePoints[1].Y = pixel;
				this.Data.GlobalData.ChartMath.DrawPolygonEdges(points, 0, this.XAxis, this.ValueLine, true, false, this.Data, target, GlobalContext);
				// When ShowSubTicks is set, an extra full-width line is drawn across the plot at
				// each major tick row.
				if(this.ShowSubTicks)
				{
					this.LinePoints[0].X = this.InnerLeft;
					this.LinePoints[0].Y = pixel;
					this.LinePoints[1].X = this.InnerRight;
					this.LinePoints[1].Y = pixel;
					this.Data.GlobalData.ChartMath.DrawPolygonEdges(points, 0, this.XAxis, this.ValueLine, true, false, this.Data, target, GlobalContext);
				}
				if((drawLabels & (this.LabelStyle.Width > 0)))
				{
					PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper valueWrapper = new PELTELOR.ElreVia.ConvertedIECCode.FloatWrapper();
					valueWrapper.value = tickValue;
					this.Formatter.SetVariable(valueWrapper, GlobalContext);
					tickValue = ((float) (valueWrapper.value));
					if(globals.Visuelembase.Commands.IsPaused)
					{
						this.Formatter.PrintfText = this.AltFormatText.value;
						this.Formatter.TextFlags = (globals.Visuelemmeter.MeterThresholds.HighLimit & 0xFFFFFFFF);
						this.Formatter.Measure(this.ValueText.Caption, GlobalContext);
					}
					else
					{
						this.Formatter.PrintfText = this.FormatText.value;
						this.Formatter.TextFlags = (globals.Visuelemmeter.MeterThresholds.LowLimit & 0xFFFFFFFF);
						this.Formatter.Printf(this.ValueText.Caption, GlobalContext);
					}
					text = this.Formatter.PrintfText;
					this.DrawLabel(target, pixel, text, GlobalContext);
					// The last tick is the top of the scale, so it gets no sub-ticks above it.
					if(!(index == (this.TickCount - 1)))
					{
						this.DrawTickMarks(target, pixel, ((float) (subTickSpacing)), GlobalContext);
					}
				}
			}
			return result;
		}
		
		public override bool Destruct(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}
		
		/// <summary>
		/// Fills slots with the inclusive rectangle of the given shape, working on a copy so the
		/// caller's shape is not changed. X 10 with width 400 gives a right edge at 409.
		/// </summary>
		public virtual bool GetBoundsRect(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint shape, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			shape = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) (shape.__getDeepCopy(GlobalContext)));
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			topLeft.X = shape.X;
			topLeft.Y = shape.Y;
			bottomRight.X = ((short) ((shape.X + shape.Extra1) - 1));
			bottomRight.Y = ((short) ((shape.Y + shape.Extra2) - 1));
			globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, slots, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Sets rect to one pixel outside the element on the top and left (X - 1, Y - 1) and at X +
		/// Extra1, Y + Extra2 on the other side, and size to the element size. It then draws the
		/// handle outline; Paint reuses both objects for DrawHandleFrame.
		/// </summary>
		public virtual bool InitializeSurround(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			rect.TopLeft.X = ((short) ((this.Bounds.X - 1)));
			rect.TopLeft.Y = ((short) ((this.Bounds.Y - 1)));
			rect.BottomRight.X = ((short) ((this.Bounds.X + this.Bounds.Extra1)));
			rect.BottomRight.Y = ((short) ((this.Bounds.Y + this.Bounds.Extra2)));
			size.X = this.Bounds.Extra1;
			size.Y = this.Bounds.Extra2;
			this.Data.GlobalData.ChartMath.DrawHandleOutline(size, rect, false, true, false, target, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Converts the shape directly to a rectangle without CloneBounds, unlike
		/// GetSurroundingRect.
		/// </summary>
		public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			globals.Visuelembase.ShapeToRectangle(this.Bounds, slots, GlobalContext);
			result = globals.Visuelembase.RegionToRect(slots, GlobalContext);
			return result;
		}
		
		public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Input is passed to the default handler only when GetSeriesCount is positive, so a range
		/// whose end lies before its start makes the element ignore input.
		/// </summary>
		public override bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent inputEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			bool result = false;
			if(this.GetSeriesCount(GlobalContext) > 0)
			{
				result = globals.Visuelembase.DefaultHandleInput(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) (inputEvent)), this.Data, this.Owner, GlobalContext);
			}
			return result;
		}
		
		/// <summary>
		/// Recomputes theme, colours and the whole pixel layout from Bounds, Scale and LabelStyle,
		/// then snaps the marker. It runs from Initialize and again from GetUpdateRects whenever
		/// the configuration checksum changes.
		/// </summary>
		public virtual bool ReadConfiguration(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint bottomRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint topLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			short margin = 0;
			long errorCode = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString settingValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString defaultText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			this.ThemeIndex = globals.Visuelembase.GetVisuMode(GlobalContext);
			this.ColorA = (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementHistogramBackgroundFirstColor.GetString(), ((long) (4293322470)), null, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) (GlobalContext))) & 0xFFFFFFFF);
			this.ColorB = (globals.Visuelembase.Commands.Style.GetColor(globals.Visuelembase.StyleKeys.ElementHistogramBackgroundSecondColor.GetString(), ((long) (4290690750)), null, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) (GlobalContext))) & 0xFFFFFFFF);
			defaultText.__MOVE(__GlobalContext.FalseText);
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper resultWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			resultWrapper.value = errorCode;
			string settingText = globals.Visuelembase.Commands.Style.GetString(globals.Visuelembase.StyleKeys.ElementHistogramOpaqueBackground.GetString(), defaultText.GetString(), resultWrapper, ((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext) (GlobalContext)));
			errorCode = resultWrapper.value;
			settingValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(settingText);
			// IsFlagged is only updated when the style lookup reports the success code; on any
			// other code it keeps its previous value.
			if((globals.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 == errorCode))
			{
				this.IsFlagged = settingValue.Equals("TRUE");
			}
			topLeft.X = this.Bounds.X;
			topLeft.Y = this.Bounds.Y;
			bottomRight.X = ((short) (this.Bounds.X + this.Bounds.Extra1));
			bottomRight.Y = ((short) (this.Bounds.Y + this.Bounds.Extra2));
			// ClipRect right and bottom edges are X + Extra1 and Y + Extra2, one pixel beyond the
			// inclusive edges GetBoundsRect uses; Paint passes ClipRect to the error frame.
			globals.Visuelembase.SetRectangleCorners(topLeft, bottomRight, this.ClipRect, GlobalContext);
			this.ValueLine.SecondaryColor = (this.Scale.BarColor & 0xFFFFFFFF);
			this.ValueLine.PrimaryColor = (this.Scale.BarColor & 0xFFFFFFFF);
			// Vertical layout example: height 300 and label height 20 give PlotBottom 280 and
			// LabelOffset 10, so values map onto the 270 pixel rows between them.
			this.PlotBottom = ((short) ((this.Bounds.Extra2 - this.LabelStyle.Height)));
			this.PlotWidth = this.Bounds.Extra1;
			this.LabelOffset = ((short) ((this.LabelStyle.Height / 2)));
			// Major ticks: range 0 to 100 with WarnValue 20 gives REAL_TO_INT(5) + 1 = 6 ticks and
			// TickStep 100 / 5 = 20.
			this.TickCount = ((short) ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float) ((((this.Scale.MaxValue - this.Scale.CurrentValue) / this.Scale.WarnValue))))) + 1)));
			this.TickStep = ((float) ((((this.Scale.MaxValue - this.Scale.CurrentValue) / (this.TickCount - 1)))));
			if(!(this.Scale.DangerValue == 0))
			{
				// Sub-ticks per major step: TickStep 20 with DangerValue 5 gives 4; DangerValue 0
				// disables sub-ticks.
				this.SubTickCount = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float) ((((float) (this.TickStep)) / this.Scale.DangerValue))));
			}
			else
			{
				this.SubTickCount = 0;
			}
			// Horizontal layout example: width 400 and label width 50 give margin 10, InnerTop 50,
			// InnerLeft 60, InnerBottom 350 and InnerRight 340, so the plot lies between label
			// columns of equal width.
			margin = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float) ((0.025 * this.PlotWidth))));
			this.InnerTop = this.LabelStyle.Width;
			this.InnerLeft = ((short) ((this.InnerTop + margin)));
			this.InnerBottom = ((short) ((this.PlotWidth - this.LabelStyle.Width)));
			this.InnerRight = ((short) ((this.InnerBottom - margin)));
			// A marker value outside the scale is replaced by the lower end, CurrentValue, so a
			// MinValue of -10 on a 0 to 100 scale puts the marker at 0.
			this.MarkerValue = ((float) (this.Scale.MinValue));
			if(((this.MarkerValue < this.Scale.CurrentValue) | (this.MarkerValue > this.Scale.MaxValue)))
			{
				this.MarkerValue = ((float) (this.Scale.CurrentValue));
			}
			// ComputeMarkerPos reads PlotBottom, LabelOffset, TickCount, TickStep and
			// SubTickCount, so it has to run after they are set above.
			this.ComputeMarkerPos(GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Plots one sample per series index across the plot width, each in its own slot. Each
		/// value is clamped to the scale and coloured against the threshold
		/// CurveData.Scale.Position, then drawn in the style ScaleMode selects. The ScaleMode 2
		/// line is drawn segment by segment from the previous sample to the current one, and split
		/// where it crosses the threshold row.
		/// </summary>
		public virtual bool DrawBars(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle barRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			float slotWidth = 0;
			short barHeight = 0;
			float elementWidth = 0;
			float gapWidth = 0;
			float position = 0;
			short index = 0;
			float value = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint previousPoint = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList points = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			short comparePixel = 0;
			short deltaY = 0;
			short offsetY = 0;
			short deltaX = 0;
			short crossX = 0;
			bool clipped = false;
			short seriesCount = 0;
			float factor = 0;
			// Slot layout example: plot from 60 to 340 with 10 samples gives slots of 278 / 10 =
			// 27.8 pixels, bars of 27.8 * 60 / 100 = 16.68 and a gap of 11.12 plus 11.12 / 10,
			// i.e. 12.232, so the extra share spreads the leftover space evenly.
			slotWidth = ((float) ((((float)(((this.InnerRight - this.InnerLeft) - 2)) / ((float)(this.GetSeriesCount(GlobalContext)))))));
			elementWidth = ((float) ((((float) (slotWidth)) * this.BarPercent / 100d)));
			if((((elementWidth < 1) && (slotWidth > 1))))
			{
				elementWidth = ((float) (1));
			}
			gapWidth = ((float) ((slotWidth - elementWidth)));
			gapWidth = ((float) ((gapWidth + (gapWidth / this.GetSeriesCount(GlobalContext)))));
			position = this.InnerLeft + 1;
			// Pixel row of the threshold value; ScaleMode 2 uses it to find where the line crosses
			// the threshold.
			comparePixel = ((short) ((this.PlotBottom - this.ScaleToPixel(((short) ((this.PlotBottom - this.LabelOffset))), ((float) (this.Scale.CurrentValue)), ((float) (this.Scale.MaxValue)), ((float) (this.CurveData.Scale.Position)), GlobalContext))));
			seriesCount = this.GetSeriesCount(GlobalContext);
			// When there are more samples than pixel columns, the series gets a reduction factor
			// of samples per pixel, e.g. 800 samples on 400 pixels gives 2; otherwise the factor
			// is 1.
			if((seriesCount > this.PlotWidth) && (this.PlotWidth > 0))
			{
				factor = ((float) (((float) (seriesCount) / (float)(this.PlotWidth))));
			}
			else
			{
				factor = ((float) (1));
			}
			this.Series.RFactor = factor;
			index = 0;
			while(index <= (this.GetSeriesCount(GlobalContext) - 1))
			{
				// The sample index is offset by the start of the active range, matching the range
				// GetSeriesCount counts.
				if(this.Range.AlarmActive)
				{
					value = ((float) (this.Series.GetValue(((short) ((index + this.Range.LowLimit))), GlobalContext)));
				}
				else
				{
					value = ((float) (this.Series.GetValue(((short) ((index + this.Series.StartIndex))), GlobalContext)));
				}
				clipped = false;
				// Values outside the scale are clamped to the nearest end; only ScaleMode 1 marks
				// them as clipped, and clipped samples are not drawn, while the slot position
				// still advances.
				if(value > this.Scale.MaxValue)
				{
					value = ((float) (this.Scale.MaxValue));
					if(this.ScaleMode == 1)
					{
						clipped = true;
					}
				}
				else
				{
					if(value < this.Scale.CurrentValue)
					{
						value = ((float) (this.Scale.CurrentValue));
						if(this.ScaleMode == 1)
						{
							clipped = true;
						}
					}
				}
				// The first bar is moved one pixel right so it does not touch the frame line at
				// InnerLeft + 1.
				barRect.TopLeft.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float) (position)));
				if(index == 0)
				{
					barRect.TopLeft.X = ((short) ((barRect.TopLeft.X + 1)));
				}
				barRect.TopLeft.Y = ((short) ((this.PlotBottom - this.ScaleToPixel(((short) ((this.PlotBottom - this.LabelOffset))), ((float) (this.Scale.CurrentValue)), ((float) (this.Scale.MaxValue)), ((float) (value)), GlobalContext))));
				// In ScaleMode 2 the sample becomes a point at the middle of the bar width;
				// position still ends up advanced by the full bar width, as in the other modes.
				if(this.ScaleMode == 2)
				{
					position = ((float) ((position + ((double)elementWidth / 2))));
					barRect.BottomRight.Y = barRect.TopLeft.Y;
					barRect.BottomRight.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float) (position)));
					position = ((float) (((position + elementWidth) - ((double)elementWidth / 2))));
				}
				else
				{
					position = ((float) ((position + elementWidth)));
					barRect.BottomRight.X = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float) (position)));
				}
				position = ((float) ((position + gapWidth)));
				if(clipped)
				{
				}
				else
				{
					// A bar that rounds to zero width is widened one pixel to the left on even
					// indices only, so neighbouring zero-width bars do not all land on the same
					// column.
					if(((short) (System.Math.Abs(barRect.TopLeft.X - barRect.BottomRight.X)) < 1))
					{
						if(((index % 2) == 0))
						{
							barRect.TopLeft.X = ((short) ((barRect.TopLeft.X - 1)));
						}
					}
					// The last bar ends one pixel earlier so it stays inside the right frame edge.
					if(index == (this.GetSeriesCount(GlobalContext) - 1))
					{
						barRect.BottomRight.X = ((short) ((barRect.BottomRight.X - 1)));
					}
					// ScaleMode 0 bars start at the marker line: a value below MarkerValue fills
					// from MarkerPos + 1 down to the value row, otherwise from the value row down
					// to MarkerPos - 1.
					if(this.ScaleMode == 0)
					{
						if(value < this.MarkerValue)
						{
							barRect.BottomRight.Y = barRect.TopLeft.Y;
							barRect.TopLeft.Y = ((short) ((this.MarkerPos + 1)));
						}
						else
						{
							barRect.BottomRight.Y = ((short) ((this.MarkerPos - 1)));
						}
					}
					else
					{
						if(this.ScaleMode == 1)
						{
							// ScaleMode 1 draws a short mark centred on the value row: with a 270
							// pixel span, 270 / 60 + 0.5 = 5, so the mark runs from 2 rows above
							// the value row to 2 rows below it.
							barRect.BottomRight.Y = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float) ((barRect.TopLeft.Y + (((1d / 60) * (this.PlotBottom - this.LabelOffset)) + 0.5)))));
							barHeight = ((short) (System.Math.Abs(barRect.BottomRight.Y - barRect.TopLeft.Y)));
							barRect.BottomRight.Y = ((short) ((barRect.BottomRight.Y - (barHeight / 2) - 1)));
							barRect.TopLeft.Y = ((short) ((barRect.TopLeft.Y - (barHeight / 2))));
						}
						else
						{
							if(this.ScaleMode == 2)
							{
								// The segment runs from the previous sample point to the current
								// one, and the current point becomes the previous point for the
								// next sample; the first sample only seeds previousPoint, since
								// drawing needs index > 0.
								this.LinePoints[0] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) (previousPoint.__getDeepCopy(GlobalContext)));
								this.LinePoints[1] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) (barRect.BottomRight.__getDeepCopy(GlobalContext)));
								previousPoint = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) (this.LinePoints[1].__getDeepCopy(GlobalContext)));
							}
						}
					}
					// Colour against the threshold: with Divisions 0, values below Position use
					// LineColor; with Divisions 1, values above it do; all others, and any other
					// Divisions value, use FillColor.
					colors.SecondaryColor = (this.CurveData.FillColor & 0xFFFFFFFF);
					if(this.CurveData.Scale.Divisions == 0)
					{
						if(value < this.CurveData.Scale.Position)
						{
							colors.SecondaryColor = (this.CurveData.Scale.LineColor & 0xFFFFFFFF);
						}
					}
					else
					{
						if(this.CurveData.Scale.Divisions == 1)
						{
							if(value > this.CurveData.Scale.Position)
							{
								colors.SecondaryColor = (this.CurveData.Scale.LineColor & 0xFFFFFFFF);
							}
						}
					}
					colors.PrimaryColor = (colors.SecondaryColor & 0xFFFFFFFF);
					// Rectangles are only drawn when their bottom lies below their top, so a
					// ScaleMode 0 bar whose value sits right at the marker row is skipped.
					if(!(this.ScaleMode == 2))
					{
						if(barRect.BottomRight.Y > barRect.TopLeft.Y)
						{
							globals.Visuelembase.SetRectangleCorners(barRect.TopLeft, barRect.BottomRight, slots, GlobalContext);
							this.Data.GlobalData.ChartMath.DrawRegionEdges(slots, 0, this.XAxis, colors, true, this.Data, target, GlobalContext);
						}
					}
					else
					{
						if(index > 0)
						{
							// A segment is split when one end lies strictly on one side of the
							// threshold row and the other end on it or beyond; each half gets the
							// colour of its own side.
							if(((this.LinePoints[0].Y < comparePixel) && (this.LinePoints[1].Y >= comparePixel)) || ((this.LinePoints[0].Y > comparePixel) && (this.LinePoints[1].Y <= comparePixel)))
							{
								if(this.CurveData.Scale.Divisions == 0)
								{
									if((this.LinePoints[0].Y <= comparePixel) && (this.LinePoints[1].Y >= comparePixel))
									{
										colors.SecondaryColor = (this.CurveData.FillColor & 0xFFFFFFFF);
									}
									else
									{
										colors.SecondaryColor = (this.CurveData.Scale.LineColor & 0xFFFFFFFF);
									}
								}
								else
								{
									if((this.LinePoints[0].Y >= comparePixel) && (this.LinePoints[1].Y <= comparePixel))
									{
										colors.SecondaryColor = (this.CurveData.FillColor & 0xFFFFFFFF);
									}
									else
									{
										colors.SecondaryColor = (this.CurveData.Scale.LineColor & 0xFFFFFFFF);
									}
								}
								colors.PrimaryColor = (colors.SecondaryColor & 0xFFFFFFFF);
								// Crossing point by linear interpolation: from (100,150) to
								// (120,110) with the threshold at row 130 gives 100 + (-20 / -40)
								// * 20 = 110.
								deltaY = ((short) ((this.LinePoints[1].Y - this.LinePoints[0].Y)));
								offsetY = ((short) ((comparePixel - this.LinePoints[0].Y)));
								deltaX = ((short) ((this.LinePoints[1].X - this.LinePoints[0].X)));
								if(deltaY == 0)
								{
									crossX = this.LinePoints[0].X;
								}
								else
								{
									crossX = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float) ((this.LinePoints[0].X + (((float) ((((float) (offsetY)) / ((float)(deltaY)))))) * deltaX))));
								}
								this.LinePoints[1].X = crossX;
								this.LinePoints[1].Y = comparePixel;
								points.Count = 2;
								points.Points = this.LinePoints;
								this.Data.GlobalData.ChartMath.DrawPolygonEdges(points, 1, this.ScaleAxis, colors, true, false, this.Data, target, GlobalContext);
								// The second half, from the crossing back to the current sample,
								// takes the other of the two threshold colours.
								if((colors.SecondaryColor == this.CurveData.FillColor))
								{
									colors.SecondaryColor = (this.CurveData.Scale.LineColor & 0xFFFFFFFF);
								}
								else
								{
									colors.SecondaryColor = (this.CurveData.FillColor & 0xFFFFFFFF);
								}
								colors.PrimaryColor = (colors.SecondaryColor & 0xFFFFFFFF);
								this.LinePoints[0].X = crossX;
								this.LinePoints[0].Y = comparePixel;
								this.LinePoints[1] = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) (previousPoint.__getDeepCopy(GlobalContext)));
								this.Data.GlobalData.ChartMath.DrawPolygonEdges(points, 1, this.ScaleAxis, colors, true, false, this.Data, target, GlobalContext);
							}
							else
							{
								points.Count = 2;
								points.Points = this.LinePoints;
								this.Data.GlobalData.ChartMath.DrawPolygonEdges(points, 1, this.ScaleAxis, colors, true, false, this.Data, target, GlobalContext);
							}
						}
					}
				}
				index += 1;
			}
			return result;
		}
		
		/// <summary>
		/// Passes InfoIndex through a wrapper to the shared element-info handler and keeps whatever
		/// index it returns for the next call.
		/// </summary>
		public override short ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			short result = 0;
			PELTELOR.ElreVia.ConvertedIECCode.IntWrapper indexWrapper = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(this.InfoIndex);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint bounds = this.Bounds;
			short infoResult = globals.Visuelembase.HandleElementInfo(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo) (info)), false, false, null, this, indexWrapper, bounds, GlobalContext);
			this.InfoIndex = indexWrapper.value;
			result = infoResult;
			return result;
		}
		
		/// <summary>
		/// Draws the title text inside the plot, from InnerLeft + 2 to InnerRight - 2 and from
		/// LabelOffset down by one label height; a null text draws nothing.
		/// </summary>
		public virtual bool DrawTitle(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) (GlobalContext);
			bool result = false;
			char[] text;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			if(!(this.LabelStyle.Label.Chars == globals.Visuelembase.Constants2.NullObject))
			{
				text = this.LabelStyle.Label.Chars;
				rect.TopLeft.X = ((short) (((this.InnerTop + 2) + this.InnerLeft - this.InnerTop)));
				rect.TopLeft.Y = this.LabelOffset;
				rect.BottomRight.X = ((short) ((this.InnerRight - 2)));
				rect.BottomRight.Y = ((short) ((this.LabelOffset + this.LabelStyle.Height)));
				globals.Visuelembase.SetRectangleCorners(rect.TopLeft, rect.BottomRight, slots, GlobalContext);
				this.Data.GlobalData.ChartMath.DrawCharText(slots, this.LabelStyle.Element, text, globals.Visuelembase.Commands.IsPaused, 4, true, this.Data, target, GlobalContext);
			}
			return result;
		}
		
		/// <summary>
		/// Sets MarkerPos so the marker line sits exactly on a drawn tick or sub-tick row when the
		/// marker value falls on the sub-tick grid. Otherwise it keeps the plain linear row.
		/// Snapping needs a non-zero DangerValue, and both TickStep and the marker offset must be
		/// whole multiples of DangerValue.
		/// </summary>
		public virtual bool ComputeMarkerPos(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			float offset = 0;
			float tickSpacing = 0;
			float subTickSpacing = 0;
			short tickIndex = 0;
			short tickPixel = 0;
			short startTick = 0;
			float tickValue = 0;
			float value = 0;
			short subIndex = 0;
			float ratio = 0;
			short rounded = 0;
			this.MarkerPos = ((short) ((this.PlotBottom - this.ScaleToPixel(((short) ((this.PlotBottom - this.LabelOffset))), ((float) (this.Scale.CurrentValue)), ((float) (this.Scale.MaxValue)), ((float) (this.MarkerValue)), GlobalContext))));
			// A marker at the lower scale end needs no snapping; its linear row is PlotBottom.
			if((this.MarkerValue == this.Scale.CurrentValue))
			{
				return result;
			}
			if(!(this.Scale.DangerValue == 0))
			{
				ratio = ((float) ((((float) (this.TickStep)) / ((float) (this.Scale.DangerValue)))));
				rounded = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float) (ratio)));
				// The multiple test compares the rounded and unrounded ratios: TickStep 20 with
				// DangerValue 5 gives 4 and passes, while a marker offset of 42 gives 8.4 and
				// keeps the linear position.
				if(((rounded * this.Scale.DangerValue) == (ratio * this.Scale.DangerValue)))
				{
					offset = ((float) ((((this.MarkerValue - this.Scale.CurrentValue)))));
					ratio = ((float) ((((float) (offset)) / ((float) (this.Scale.DangerValue)))));
					rounded = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float) (ratio)));
					if(((rounded * this.Scale.DangerValue) == (ratio * this.Scale.DangerValue)))
					{
						tickSpacing = ((float) ((((float) (this.PlotBottom - this.LabelOffset + 1)) / ((float) (this.TickCount - 1)))));
						if(!(this.SubTickCount == 0))
						{
							subTickSpacing = ((float) ((tickSpacing / ((float) (this.SubTickCount)))));
						}
						else
						{
							subTickSpacing = 0;
						}
						// The search starts one major tick below the tick nearest to the marker;
						// if that tick is the top one, the search starts from tick 0.
						startTick = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float) ((offset / ((float) (this.TickStep))))));
						if(startTick == (this.TickCount - 1))
						{
							startTick = 1;
						}
						tickIndex = ((short) ((startTick - 1)));
						// Walks tick rows upwards and stops at the first tick or sub-tick whose
						// value reaches the marker. Example on 0 to 100 with ticks every 20,
						// sub-ticks every 5 and marker 45: tick 40 at row 172 is too low, and its
						// first sub-tick (45) is chosen.
						for(; !(tickIndex > (this.TickCount - 1)); tickIndex++)
						{
							tickValue = ((float) ((((float) (this.Scale.CurrentValue)) + (tickIndex * this.TickStep))));
							tickPixel = ((short) ((this.PlotBottom - this.ScaleToPixel(((short) ((this.PlotBottom - this.LabelOffset))), ((float) (this.Scale.CurrentValue)), ((float) (this.Scale.MaxValue)), ((float) (tickValue)), GlobalContext))));
							value = ((float) (tickValue));
							if(value >= this.MarkerValue)
							{
								this.MarkerPos = tickPixel;
								return result;
							}
							subIndex = 1;
							for(; !(subIndex > (this.SubTickCount - 1)); subIndex++)
							{
								// Sub-tick rows use the same rounding as DrawTickMarks: for the
								// example, 172 - 13.55 + 0.5 = 158.95 is converted with
								// REAL_TO_INT, so marker and sub-tick share a row.
								this.MarkerPos = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float) ((tickPixel - (subIndex * subTickSpacing)) + 0.5f)));
								value = ((float) ((value + this.Scale.DangerValue)));
								if(value >= this.MarkerValue)
								{
									return result;
								}
							}
						}
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Draws the marker as a horizontal line across the plot area at MarkerPos, using the same
		/// line look and colours as the frame and ticks.
		/// </summary>
		public virtual bool DrawMarker(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList points = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PointList(GlobalContext);
			points.Count = 2;
			points.Points = this.LinePoints;
			this.LinePoints[0].X = this.InnerLeft;
			this.LinePoints[0].Y = this.MarkerPos;
			this.LinePoints[1].X = this.InnerRight;
			this.LinePoints[1].Y = this.MarkerPos;
			this.Data.GlobalData.ChartMath.DrawPolygonEdges(points, 0, this.XAxis, this.ValueLine, true, false, this.Data, target, GlobalContext);
			return result;
		}
	}
}
