/*
 * Drives a time-based trend view. It keeps a data span and a visible window in ViewRange,
 * exchanges requests and replies with a trace provider through Trace.ElementCall on the shared
 * TraceData block, and advances a state machine held in TraceData.ComplexCallState. Update steps
 * that machine once per call: it leaves range work to RefreshTraceRange and window requests to
 * ApplyTraceAction, and it applies the scroll and zoom requests stored by SetRange and SetValue
 * only in state 9. GetUpdateRects and IsReady build a checksum with GetUpdateCounter, test it and
 * two window snapshots through HasStateChanged, and record PreviousViewRange, which Update and
 * RefreshTraceRange later compare against. Initialize hands the provider its config and error
 * objects and connects the StartTime, EndTime and Schedule child parts.
 */
using System;
using System.Collections;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using Math = System.Math;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	/// <summary>
	/// Each ChildElements part may be Constants2.NullObject and is tested before most uses. The
	/// layout methods GetAxisEndPosition, GetLeftBorderPosition and DrawTrendPolygon instead rely
	/// on the ElementBindings channel flags to say that a part is there. Window values are longs.
	/// With TimeUnitMode 2 they are scaled by 1000 between the zoom width given to SetValue and the
	/// width sent to EndTime.SetDate.
	/// </summary>
	public class TrendElement:TraceElement2,ITimeRangeSetter,ITimeAxisEditor,IDateTimeSetter,IVisuDataProvider,IElementBinding,IElementBase,IVisualElementIECGenericAccess,PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider
	{
		/// <summary>
		/// Activate only runs __init and returns false, so a new element leaves the constructor
		/// with every field at its __init value and Trace not yet set. The GlobalContext must be a
		/// __GlobalContext, because the cast throws otherwise.
		/// </summary>
		public TrendElement(IGlobalContext GlobalContext)
			:base(GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			Activate(false, false, GlobalContext);
		}
		public VisuTraceComplexElement TraceData;
		public TraceConfigHelper ClientInfo;
		public TraceColorSettings AxisGeometry;
		public TraceChannelSet ElementBindings;
		public TrendTimeFormatter TimeAxisFormatter;
		public RenderState RenderState;
		public int ClientDataIndex;
		/// <summary>
		/// Working range. rvy..rvz are the data limits and rvv..rvw the visible window. rwa tells
		/// whether the window ends before the data does, and rwb holds the tick of the last
		/// throttled request. rdv is the index from OnIndexChanged, and rvx is the cursor position
		/// on the time axis.
		/// </summary>
		public ViewRange ViewRange;
		/// <summary>
		/// Record of ViewRange taken by GetUpdateRects and IsReady. Update and RefreshTraceRange
		/// detect window or limit movement by comparing against it, and RefreshTraceRange zeroes
		/// its window to force that detection.
		/// </summary>
		public ViewRange PreviousViewRange;
		/// <summary>
		/// Holds the packet start applied by the last RefreshTraceRange in mode 0. Other modes
		/// leave it at its previous value.
		/// </summary>
		public long TimeOffset;
		public bool IsNotifyingCurve;
		/// <summary>
		/// SetRange stores a scroll here. Update applies it only in state 9, after any pending
		/// zoom, so the scroll's start and end replace whatever start the zoom set.
		/// </summary>
		public bool HasPendingScroll;
		public long PendingScrollStart;
		public long PendingScrollEnd;
		/// <summary>
		/// SetValue stores a zoom here, with PendingZoomWidth already scaled for TimeUnitMode 2.
		/// Update passes it to SetTimeWindow in state 9 and then clears the flag.
		/// </summary>
		public bool HasPendingZoom;
		public long PendingZoomWidth;
		public bool PendingZoomFromEnd;
		/// <summary>
		/// Set by SetStep. Value 2 multiplies zoom widths by 1000 in SetValue and divides the
		/// window width by 1000 before EndTime.SetDate, so the two conversions undo each other.
		/// </summary>
		public short TimeUnitMode;
		/// <summary>
		/// Given to the provider as ErrorContainer in Initialize. Update overwrites its ErrorState
		/// with a copy of TraceData.Error at the end of each call, and HasStateChanged reads that
		/// stored code on the next check.
		/// </summary>
		public TraceErrorList TraceManagerState;
		/// <summary>
		/// Width the window takes when it snaps to the end of the data. It starts at 10,000,000 and
		/// is changed only by SetTimeWindow while StartTime is Constants2.NullObject.
		/// </summary>
		public long DefaultWidth;
		/// <summary>
		/// Set through SetErrorState. GetUpdateCounter folds it into every checksum, so any change
		/// forces a redraw check, and Paint draws ErrorText for it.
		/// </summary>
		protected long ErrorCode = 0;
		protected string ErrorText = "???";
		/// <summary>
		/// Both refer to this element after __init. Initialize hands them to StartTime.SetSource
		/// and EndTime.SetSetter.
		/// </summary>
		public ITimeRangeSetter ElementSink;
		public IDateTimeSetter TimeSource;
		public short TimeFormatFlags;
		public __IecString TitleText;
		public __IecString UnitText;
		public __IecString FormatText;
		public IComplexElementCall Trace;
		public bool HasLiveData;
		public bool ShowTimeStamps;
		/// <summary>
		/// Characters set by SetValuesGeneric. GetLineText passes them to FormatTraceValue with
		/// each value, and Initialize gives them to Schedule when it implements ITraceTextData.
		/// </summary>
		public char[] ValueBuffer;
		/// <summary>
		/// mode 0 makes the window relative to the packet start, and mode 1 switches the formatter
		/// and StartTime to absolute timestamps. active and the two texts go to
		/// SetDateTimeFormattingOptions.
		/// </summary>
		public TraceOptions TimeSettings;
		/// <summary>
		/// Child parts StartTime, EndTime and Schedule, set through SetValuesGeneric. Each may
		/// remain Constants2.NullObject.
		/// </summary>
		public ScheduleRecord ChildElements;
		/// <summary>
		/// Resets every field, including Trace to null and ClientDataIndex to -1, which means
		/// unassigned. Because Activate calls this, activating again discards the trace connection,
		/// the window and all pending requests.
		/// </summary>
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init( GlobalContext);
			__GlobalContext f = (__GlobalContext)GlobalContext;
			TraceData = new VisuTraceComplexElement(GlobalContext);
			ClientInfo = new TraceConfigHelper(GlobalContext);
			AxisGeometry = new TraceColorSettings(GlobalContext);
			ElementBindings = new TraceChannelSet(GlobalContext);
			TimeAxisFormatter = new TrendTimeFormatter(GlobalContext);
			RenderState = new RenderState(GlobalContext);
			ClientDataIndex = -1;
			ViewRange = new ViewRange(GlobalContext);
			PreviousViewRange = new ViewRange(GlobalContext);
			TimeOffset = 0;
			IsNotifyingCurve = false;
			HasPendingScroll = false;
			PendingScrollStart = 0;
			PendingScrollEnd = 0;
			HasPendingZoom = false;
			PendingZoomWidth = 0;
			PendingZoomFromEnd = false;
			TimeUnitMode = 0;
			TraceManagerState = new TraceErrorList(GlobalContext);
			DefaultWidth = 10000000;
			ElementSink = this;
			TimeSource = this;
			TimeFormatFlags = 0;
			TitleText = new __IecString("");
			UnitText = new __IecString();
			FormatText = new __IecString();
			Trace = null;
			HasLiveData = false;
			ShowTimeStamps = false;
			TimeSettings = new TraceOptions(GlobalContext);
			ChildElements = new ScheduleRecord(GlobalContext);
		}
		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			// The constructor already runs __init through Activate. __MOVE then overwrites those
			// fresh parts.
			TrendElement tmp = new TrendElement(GlobalContext);
			tmp.__MOVE(this, GlobalContext);
			return tmp;
		}
		/// <summary>
		/// obj must be a TrendElement, or the cast throws. Composite parts are deep-copied with
		/// __getDeepCopy. Data, Visualisation, inputHandler, RenderState, Trace, ValueBuffer,
		/// ElementSink and TimeSource are assigned by reference, so the copy shares those objects
		/// with obj.
		/// </summary>
		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			TrendElement f = (TrendElement)obj;
			Graph = (FPlotBlock)f.Graph.__getDeepCopy( GlobalContext);
			LineCount = f.LineCount;
			Toggle = (ElementFlags2)f.Toggle.__getDeepCopy( GlobalContext);
			Data = f.Data;
			tooltip = (ElementTexts)f.tooltip.__getDeepCopy( GlobalContext);
			Visualisation = f.Visualisation;
			InfoIndex = f.InfoIndex;
			marker = (PlotCursor)f.marker.__getDeepCopy( GlobalContext);
			inputHandler = f.inputHandler;
			hoverPoint = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)f.hoverPoint.__getDeepCopy( GlobalContext);
			defaultPoint = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)f.defaultPoint.__getDeepCopy( GlobalContext);
			ShowGraph = f.ShowGraph;
			errorSource = f.errorSource;
			measureState = f.measureState;
			ClientDataHandle2 = f.ClientDataHandle2;
			ElementFlags = f.ElementFlags;
			ErrorHandle = f.ErrorHandle;
			LineWidth = f.LineWidth;
			FillColor = f.FillColor;
			BackColor = f.BackColor;
			IsEnabled = f.IsEnabled;
			Bounds = (ShapePoint)f.Bounds.__getDeepCopy( GlobalContext);
			Bounds = (ShapePoint)f.Bounds.__getDeepCopy( GlobalContext);
			IsDirty = f.IsDirty;
			WorkingRect = (ChildSlots)f.WorkingRect.__getDeepCopy( GlobalContext);
			TraceData = (VisuTraceComplexElement)f.TraceData.__getDeepCopy( GlobalContext);
			ClientInfo = (TraceConfigHelper)f.ClientInfo.__getDeepCopy( GlobalContext);
			AxisGeometry = (TraceColorSettings)f.AxisGeometry.__getDeepCopy( GlobalContext);
			ElementBindings = (TraceChannelSet)f.ElementBindings.__getDeepCopy( GlobalContext);
			TimeAxisFormatter = (TrendTimeFormatter)f.TimeAxisFormatter.__getDeepCopy( GlobalContext);
			RenderState = f.RenderState;
			ClientDataIndex = f.ClientDataIndex;
			ViewRange = (ViewRange)f.ViewRange.__getDeepCopy( GlobalContext);
			PreviousViewRange = (ViewRange)f.PreviousViewRange.__getDeepCopy( GlobalContext);
			TimeOffset = f.TimeOffset;
			IsNotifyingCurve = f.IsNotifyingCurve;
			HasPendingScroll = f.HasPendingScroll;
			PendingScrollStart = f.PendingScrollStart;
			PendingScrollEnd = f.PendingScrollEnd;
			HasPendingZoom = f.HasPendingZoom;
			PendingZoomWidth = f.PendingZoomWidth;
			PendingZoomFromEnd = f.PendingZoomFromEnd;
			TimeUnitMode = f.TimeUnitMode;
			TraceManagerState = (TraceErrorList)f.TraceManagerState.__getDeepCopy( GlobalContext);
			DefaultWidth = f.DefaultWidth;
			ElementSink = f.ElementSink;
			TimeSource = f.TimeSource;
			TimeFormatFlags = f.TimeFormatFlags;
			// The three texts go through __MOVE on this element's own __IecString instances,
			// whereas the reference fields around them are assigned directly.
			TitleText.__MOVE(f.TitleText);
			UnitText.__MOVE(f.UnitText);
			FormatText.__MOVE(f.FormatText);
			Trace = f.Trace;
			HasLiveData = f.HasLiveData;
			ShowTimeStamps = f.ShowTimeStamps;
			ValueBuffer = f.ValueBuffer;
			TimeSettings = (TraceOptions)f.TimeSettings.__getDeepCopy( GlobalContext);
			ChildElements = (ScheduleRecord)f.ChildElements.__getDeepCopy( GlobalContext);return;
		}
		/// <summary>
		/// Only two keys are known, matched after ToLowerInvariant, and any other key is ignored. A
		/// null key, a value of the wrong type or an Int32 overflow throws inside the try and is
		/// only written to the console, so the field keeps its old value.
		/// </summary>
		public void SetValueGeneric(String key, Object value)
		{
			try
			{
				String m = key.ToLowerInvariant();
				// Because of the case folding, "M_FPlot" and "m_fplot" both set Graph. A null
				// value casts to a null Graph without error.
				if (m.Equals("m_fplot")) Graph = (FPlotBlock)(value);
				else if (m.Equals("m_ntracevarinfos")) LineCount = System.Convert.ToInt32(value);
			}
			catch (System.Exception exception)
			{
				System.Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
				System.Console.WriteLine(exception.StackTrace);
			}
		}
		/// <summary>
		/// Reads the same two keys as SetValueGeneric and returns null for any other. Unlike the
		/// setter, it does not catch a null key, so ToLowerInvariant throws to the caller.
		/// </summary>
		public Object GetValueGeneric(String key)
		{
			String key_lc = key.ToLowerInvariant();
			if (key_lc.Equals("m_fplot")) return Graph;
			else if (key_lc.Equals("m_ntracevarinfos")) return LineCount;
			return null;
		}
		/// <summary>
		/// Each id present in values overwrites one setting, in the fixed order below. Ids are
		/// boxed as long, and boxed values of different types are not equal, so an id stored as a
		/// boxed int of the same number does not match. The first failing cast or conversion ends
		/// the method: earlier assignments stay, later ones are skipped, and the console line names
		/// the failing id and value.
		/// </summary>
		public virtual void SetValuesGeneric(Hashtable values)
		{
            Object k = null;
            Object v = null;
			try
			{
                k = (long)1482570235;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    // Each text id replaces the __IecString object instead of writing into it, so
                    // a reference to the old TitleText held elsewhere keeps the old text.
                    TitleText = new __IecString((String)v);
                }
                k = (long)3740455951;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    UnitText = new __IecString((String)v);
                }
                k = (long)2833066001;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    FormatText = new __IecString((String)v);
                }
                k = (long)4036688549;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    // Trace is null after __init and gets a provider only through this entry.
                    // NotifyTraceElement, GetUpdateCounter and SyncTraceVisibility all call it.
                    Trace = (IComplexElementCall)v;
                }
                k = (long)325780468;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    HasLiveData = (bool)v;
                }
                k = (long)1390634011;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    ShowTimeStamps = (bool)v;
                }
                k = (long)1134531926;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    // Stored as a char array through __IecString.__toCharArray and used as given
                    // by GetLineText and Initialize.
                    ValueBuffer = __IecString.__toCharArray((String)v);
                }
                k = (long)4292870773;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    // Int16 conversions throw OverflowException for values outside
                    // -32,768..32,767. Like a bad cast, that ends the pass over the remaining ids.
                    TimeSettings.mode = System.Convert.ToInt16(v);
                }
                k = (long)381367344;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    TimeSettings.enabled = (bool)v;
                }
                k = (long)1973930811;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    TimeSettings.active = (bool)v;
                }
                k = (long)758368661;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    TimeSettings.texts.text1 = new __IecString((String)v);
                }
                k = (long)2423372160;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    TimeSettings.texts.text2 = new __IecString((String)v);
                }
                k = (long)2059293862;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    ChildElements.Title = new __IecString((String)v);
                }
                k = (long)2541140726;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    ChildElements.Label = new __IecString((String)v);
                }
                k = (long)1690078355;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    ChildElements.Hint = new __IecString((String)v);
                }
                k = (long)3838792408;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    // The three child parts are cast to their interfaces. A value that does not
                    // implement the interface throws InvalidCastException and stops the remaining
                    // ids.
                    ChildElements.StartTime = (visuelemsdatetimeinterfaces.IDateTimeView)v;
                }
                k = (long)209788432;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    ChildElements.EndTime = (visuelemsdatetimeinterfaces.ITimeEditor)v;
                }
                k = (long)1350601281;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    ChildElements.Schedule = (ITraceData)v;
                }
                k = (long)1649127785;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    // X and Y place the element, and Extra1 and Extra2 give its width and height,
                    // as GetDataSource shows. Example: X 10 with Extra1 400 gives a right edge of
                    // 410.
                    Bounds.X = System.Convert.ToInt16(v);
                }
                k = (long)357335551;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    Bounds.Y = System.Convert.ToInt16(v);
                }
                k = (long)2422045748;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    Bounds.Extra1 = System.Convert.ToInt16(v);
                }
                k = (long)2134141914;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    Bounds.Extra2 = System.Convert.ToInt16(v);
                }
                k = (long)3719097617;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    Bounds.Extra3 = System.Convert.ToInt16(v);
                }
                k = (long)84403240;
                if(values.ContainsKey(k))
                {
                    v = values[k];
                    // IsDirty gates the cursor. Initialize places it, Update moves it, and
                    // HasStateChanged compares its x only when this is true.
                    IsDirty = (bool)v;
                }
			}
			catch (System.Exception exception)
			{
				// k and v still hold the id and value being processed when the exception was
				// raised.
				System.Console.WriteLine("Invalid assignment: id = " + k + ", value = " + v);
				System.Console.WriteLine(exception.StackTrace);
			}

		}
		public virtual void CreateAnimationInstances(Hashtable values, IGlobalContext GlobalContext)
		{
			Object v = null;
			try
			{
            }
            catch(System.Exception e)
            {
                System.Console.WriteLine(e.StackTrace);
            }
		}
		public virtual void CreateMultipleUsageInstances(Hashtable values, IGlobalContext GlobalContext)
		{
			Object v = null;
			try
			{
            }
            catch(System.Exception e)
            {
                System.Console.WriteLine(e.StackTrace);
            }
		}
		public void SetErrorState(long dwError)
		{
			ErrorCode = dwError;
		}
		public void SetErrorText(String stError)
		{
			ErrorText = stError;
		}
		/// <summary>
		/// Ignores dff and baj, calls __init and always returns false. Calling it on a live element
		/// therefore clears Trace, the window and the pending requests.
		/// </summary>
		public override bool Activate(bool dff, bool baj, IGlobalContext GlobalContext)
		{
			__init( GlobalContext);
			bool result = false;

			return result;
		}
		/// <summary>
		/// Redraw check for the item at index acb of Data.Info.Items, whose Flags hold the checksum
		/// from the previous call. It returns false in every case, so a change shows only as an
		/// invalidated rectangle on Data.GlobalData.Canvas.
		/// </summary>
		public override bool GetUpdateRects(short acb, IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			bool result = false;
			cmpvisuhandler.VisuRectangle nd1 = new cmpvisuhandler.VisuRectangle(GlobalContext);
			cmpvisuhandler.VisuRectangle nd2 = new cmpvisuhandler.VisuRectangle(GlobalContext);
			bool xRectChanged = false;
			long lorg;
			VisuElement2 ce;
			// mzd takes this pass's window before HasStateChanged, and mzm is refreshed only after
			// it. The test therefore compares this pass's window with the one seen by the previous
			// GetUpdateRects or IsReady.
			RenderState.mzd = (ViewRange)(ViewRange.__getDeepCopy(GlobalContext));
			// Masked to 32 bits, as the stored value is, so the equality test in HasStateChanged
			// compares like with like.
			lorg = GetUpdateCounter( GlobalContext) & (0xFFFFFFFF);
			ce = Data.Info.Items[acb];if ((this.HasStateChanged(lorg, ce.Flags, GlobalContext)))
			{
				if (Data.GlobalData.ChartMath.DrawElementHandle(nd2, GlobalContext))
				{
					xRectChanged = true;
				}
				// The invalidated area is the element's WorkingRect region after GetRegionOffset,
				// turned into a rectangle.
				nd1 = f.Visuelembase.RegionToRect(Data.GlobalData.ChartMath.GetRegionOffset(WorkingRect, GlobalContext), GlobalContext);
				// The bottom-right corner grows by one pixel in each direction. Example: a
				// rectangle ending at (100, 50) is invalidated up to (101, 51).
				nd1.BottomRight.X = (short)(nd1.BottomRight.X + 1);
				nd1.BottomRight.Y = (short)(nd1.BottomRight.Y + 1);
				if (xRectChanged)
				{
					// Intersected with nd2 only when DrawElementHandle reported true for it.
					// Otherwise the full widened rectangle is invalidated.
					nd1 = f.Visuelembase.IntersectRects(nd1, nd2, GlobalContext);
				}
				Data.GlobalData.Canvas.Invalidate(nd1, GlobalContext);
			}
			RenderState.mzm = (ViewRange)(RenderState.mzd.__getDeepCopy(GlobalContext));
			// The previous cursor and window are recorded only in ComplexCallState states 8, 4, 2, 6 and 9. In
			// other states the next comparison still sees the older values.
			if (TraceData.ComplexCallState == 8 || TraceData.ComplexCallState == 4 || TraceData.ComplexCallState == 2 || TraceData.ComplexCallState == 6 || TraceData.ComplexCallState == 9)
			{
				defaultPoint = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(hoverPoint.__getDeepCopy(GlobalContext));
				PreviousViewRange.rvv = ViewRange.rvv;
				PreviousViewRange.rvw = ViewRange.rvw;
				PreviousViewRange.rvz = ViewRange.rvz;
				PreviousViewRange.rvy = ViewRange.rvy;
				PreviousViewRange.rwa = ViewRange.rwa;
			}
			// Stored after the redraw decision, so the next call compares against this checksum.
			ce.Flags = (lorg) & (0xFFFFFFFF);
			return result;
		}
		/// <summary>
		/// Builds the change checksum read by GetUpdateRects and IsReady. Visibility queries go
		/// through the scratch block u, so TraceData keeps the variable list that ValueTwelve has
		/// just refreshed.
		/// </summary>
		public override long GetUpdateCounter(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			long result = 0;

            long lcrc = 0;
            long lnext = 0;
            short i = 0;
            VisuTraceComplexElement u = new VisuTraceComplexElement(GlobalContext);
            __IecString nbuf = null;
            VisuInterfaceExtensions.Trace.ITraceMgrVariable2 ivx = null;
            lnext = 0;
            if(f.Visuelembase.Constants2.NullObject != Trace)
            {
                // The checksum is built only in ComplexCallState 8, 4 or 9. ValueTwelve refreshes pwa and qsi first.
                // Each variable's IsVariableVisible answer is then folded in as 0 or 1. With pwa 0 the loop does
                // not run.
                if (TraceData.ComplexCallState == 8 || TraceData.ComplexCallState == 4 || TraceData.ComplexCallState == 9)
                {
                    NotifyTraceElement(f.Visuelemtrace.ValueCodeTable.ValueTwelve, GlobalContext);
                    // i runs from 0 to CountVariables - 1, with one ValueFifteen query per
                    // variable.
                    for (i = 0; !(i > TraceData.CountVariables - 1); i++)
                    {
                        u.CallType = f.Visuelemtrace.ValueCodeTable.ValueFifteen;
                        if ((ivx = TraceData.TraceMgrVariables[i] as VisuInterfaceExtensions.Trace.ITraceMgrVariable2) != null)
                        {
                            nbuf = new __IecString(255, ivx.GetVariableName(GlobalContext));
                        }
                        // The query names the variable through FileName, taken from the name the
                        // variable reports through ITraceMgrVariable2.
                        u.FileName = nbuf.GetString();
                        u.IsVariableVisible = true;
                        Trace.ElementCall(this, Visualisation, u, GlobalContext);
                        lnext = __ConversionFunctions.BOOL_TO_UDINT(u.IsVariableVisible) & (0xFFFFFFFF);
                        lcrc = f.Visuelembase.VisuFctAddChecksum(lcrc, lnext, GlobalContext) & (0xFFFFFFFF);
                    }
                }
            }
            // The error code is added after the loop in every state. A change in ErrorCode alone
            // therefore alters the checksum, even when Trace is not set.
            lcrc = f.Visuelembase.VisuFctAddChecksum(lcrc, ErrorCode, GlobalContext);
            result = lcrc;
			return result;
		}
		/// <summary>
		/// Hands out TraceData's measurer, the same one UpdatePlot passes to rhx.
		/// </summary>
		public override VisuGenerated.IStringApproxMeasurer GetTextMeasurer(IGlobalContext GlobalContext)
		{
			VisuGenerated.IStringApproxMeasurer result = null;
			result = TraceData.StringApproxMeasurer;
			return result;
		}
		/// <summary>
		/// Called by Update with (2, 0) in state 2 and (9, 9) in state 6. It reads the data limits
		/// from TraceData, makes them relative in mode 0 and moves the window if the limits
		/// changed. It ends by passing sct to SetComplexCallState, or scu on the early return.
		/// </summary>
		public virtual bool RefreshTraceRange(short sct, short scu, IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			bool result = false;
			bool xmodifiedmz = false;
			bool xmzextended = false;
			long ldiff = 0;
			bool xnewtimeline = false;
			long otick = 0;
            long lnewy = 0;
            // When qye reads as 30435, the range is left untouched. Only scu is passed on to SetComplexCallState,
            // and the result stays false.
            if (30435 == __ConversionFunctions.UDINT_TO_INT(TraceData.Error.ErrorCode))
            {
                f.Visuelemtrace.SetComplexCallState(TraceData, scu, GlobalContext);
                return result;
            }
            // The limits come from LiTimestampFrom and LiTimestampTo. ApplyTraceAction fills these
            // same fields with the window before it requests data.
            ViewRange.rvy = TraceData.LiTimestampFrom;
            ViewRange.rvz = TraceData.LiTimestampTo;
            // With TimeSettings.mode 0, the data limits are made relative to TraceData.rul. Example: rul 5,000,
            // rtc 5,200 and rtd 9,000 give rvy 200 and rvz 4,000. Any other mode keeps the values
            // as they are and clears rul.
            if (0 == TimeSettings.mode)
            {
                TimeOffset = TraceData.AbsPacketStartTime;
                ViewRange.rvy = ViewRange.rvy - TimeOffset;
                ViewRange.rvz = ViewRange.rvz - TimeOffset;
            }
            else
            {
                TraceData.AbsPacketStartTime = 0;
            }
            // The window moves only when the limits changed since PreviousViewRange was recorded.
            // With unchanged limits, only a missing StartTime leads to a new request.
            if (!(PreviousViewRange.rvz == ViewRange.rvz) || !(PreviousViewRange.rvy == ViewRange.rvy))
            {
                xnewtimeline = TraceData.ComplexCallState == 2;
                // The window snaps to the data end and takes DefaultWidth. This happens on a new
                // timeline (ComplexCallState 2), or when rzi is f.Visuelembase.Constants2.NullObject and no zoom is pending.
                // Example: rvz 30,000,000 and DefaultWidth 10,000,000 give rvv 20,000,000 and rvw
                // 30,000,000.
                if (xnewtimeline || (f.Visuelembase.Constants2.NullObject == ChildElements.StartTime && !HasPendingZoom))
                {
                    ViewRange.rvw = ViewRange.rvz;
                    ViewRange.rvv = ViewRange.rvw - DefaultWidth;
                    if (f.Visuelembase.Constants2.NullObject != ChildElements.EndTime && xnewtimeline)
                    {
                        // Width for EndTime. With TimeUnitMode 2 it is divided by 1000, so
                        // 10,000,000 is sent as 10,000, the reverse of the scaling in SetValue.
                        lnewy = ViewRange.rvw - ViewRange.rvv;
                        if (2 == TimeUnitMode)
                        {
                            lnewy /= 1000;
                        }
                        ChildElements.EndTime.SetDate(lnewy, false, GlobalContext);
                    }
                    // Zeroing the recorded window makes Update's comparisons against
                    // PreviousViewRange see a moved window, unless the new window is itself 0..0.
                    // The cursor value, the variable list and the values are then fetched again.
                    PreviousViewRange.rvv = 0;
                    PreviousViewRange.rvw = 0; 
                    xmodifiedmz = true;
                }
                // Follow mode: when the window ended exactly at the previous data end, it slides
                // by the growth. Example: previous rvz 30,000,000 and rvw 30,000,000 with a new
                // rvz of 30,500,000 give ldiff 500,000, and the window moves to end at 30,500,000.
                // A shrinking or unchanged end leaves the window where it is.
                if (PreviousViewRange.rvz == ViewRange.rvw)
                {
                    ldiff = ViewRange.rvz - PreviousViewRange.rvz;
                    if (0 < ldiff)
                    {
                        ViewRange.rvv += ldiff;
                        ViewRange.rvw += ldiff;
                        xmodifiedmz = true;
                        xmzextended = true;
                    }
                }
                if(f.Visuelembase.Constants2.NullObject != ChildElements.StartTime)
                {
                    // IsNotifyingCurve is true only while rzi is handed the new data and window
                    // ranges. SetViewRange is called only when this pass actually moved the window.
                    IsNotifyingCurve = true;
                    ChildElements.StartTime.SetRangeLimits(ViewRange.rvy, ViewRange.rvz, xnewtimeline, GlobalContext);
                    if (xmodifiedmz)
                    {
                        // xmzextended is true only when the follow step above moved the window.
                        ChildElements.StartTime.SetViewRange(ViewRange.rvv, ViewRange.rvw, xmzextended, GlobalContext);
                    }
                    IsNotifyingCurve = false;
                }
                else
                {
                    otick = System.Environment.TickCount;
                    // Throttle. ApplyTraceAction runs only when at least TimeoutSettings.Timeout ticks have passed
                    // since rwb. Example: Timeout 500, rwb 10,000 and TickCount 10,300 skip this pass.
                    if (xmodifiedmz && otick - ViewRange.rwb >= f.Visuelemtrace.TimeoutSettings.Timeout)
                    {
                        ViewRange.rwb = otick;
                        ApplyTraceAction(7, GlobalContext);
                    }
                }
            }
            else
            {
                // With unchanged limits and no StartTime, a window request is sent on every call,
                // without the tick throttle used above.
                if (f.Visuelembase.Constants2.NullObject == ChildElements.StartTime)
                {
                    ApplyTraceAction(7, GlobalContext);
                }
            }
            // The state is set only after all window work, so sct takes effect even when the
            // throttle skipped the request.
            f.Visuelemtrace.SetComplexCallState(TraceData, sct, GlobalContext);
            // True only when qye is exactly 0 after SetComplexCallState has run.
            result = 0 == TraceData.Error.ErrorCode;
            return result;
        }
        /// <summary>
        /// Returns true when HasStateChanged sees a change, and invalidates nothing.
        /// RenderState.mzm is shared with GetUpdateRects, so when both run in one pass the second
        /// compares against the first one's snapshot.
        /// </summary>
        public override bool IsReady(IGlobalContext GlobalContext)
        {
			__GlobalContext f = (__GlobalContext)GlobalContext;

			bool result = false;
			long lorg;
            // Same snapshot order as GetUpdateRects, but the checksum is stored in measureState.Timestamp.
            RenderState.mzd = (ViewRange)(ViewRange.__getDeepCopy(GlobalContext));
            lorg = GetUpdateCounter( GlobalContext) & (0xFFFFFFFF);
			if ((this.HasStateChanged(lorg, measureState.Timestamp, GlobalContext)))
			{
				result = true;
			}
			RenderState.mzm = (ViewRange)(RenderState.mzd.__getDeepCopy(GlobalContext));
			// PreviousViewRange is recorded here too, so whichever of IsReady or GetUpdateRects
			// runs last sets the values that Update compares against.
			if (TraceData.ComplexCallState == 8 || TraceData.ComplexCallState == 4 || TraceData.ComplexCallState == 2 || TraceData.ComplexCallState == 6 || TraceData.ComplexCallState == 9)
			{
				defaultPoint = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(hoverPoint.__getDeepCopy(GlobalContext));
				PreviousViewRange.rvv = ViewRange.rvv;
				PreviousViewRange.rvw = ViewRange.rvw;
				PreviousViewRange.rvz = ViewRange.rvz;
				PreviousViewRange.rvy = ViewRange.rvy;
				PreviousViewRange.rwa = ViewRange.rwa;
			}
			measureState.Timestamp = (lorg) & (0xFFFFFFFF);
			return result;
		}
		/// <summary>
		/// Right end of the plot area, used by DrawTrendPolygon. Example: Bounds.X 10 and Extra1
		/// 400 give 410 when neither channel has order 3.
		/// </summary>
		public virtual short GetAxisEndPosition(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;

			short result = 0;
            short lright;
            cmpvisuhandler.VisuRectangle labelRect = new cmpvisuhandler.VisuRectangle(GlobalContext);
            lright = (short)(Bounds.X + Bounds.Extra1);
            // The default right end is Bounds.X + Bounds.Extra1. A bound SecondChannel with order 3 takes
            // precedence over ThirdChannel. The left edge uses the same precedence with order 2.
            if (3 == ElementBindings.SecondChannel.order && ElementBindings.SecondChannel.isEnabled)
            {
                // EndTime is used without a Constants2.NullObject check, so a bound SecondChannel
                // with order 3 needs EndTime set. The same holds for Schedule and ThirdChannel
                // below.
                labelRect = f.Visuelembase.ToVisuRectangle(ChildElements.EndTime.GetDataSource(GlobalContext), GlobalContext);
                lright = labelRect.BottomRight.X;
            }
            else if (3 == ElementBindings.ThirdChannel.order && ElementBindings.ThirdChannel.isEnabled)
            {
                labelRect = f.Visuelembase.ToVisuRectangle(ChildElements.Schedule.GetDataSource(GlobalContext), GlobalContext);
                lright = labelRect.BottomRight.X;
            }
            result = lright;
			return result;
		}
		/// <summary>
		/// True only while HasLiveData is set and the window ends before the data does. Both
		/// operands are evaluated, because &amp; does not short-circuit.
		/// </summary>
		public virtual bool IsLiveVisible(IGlobalContext GlobalContext)
		{
			bool result = false;
			result = HasLiveData & ViewRange.rwa;
			return result;
		}
		/// <summary>
		/// Only stores the request. A second call before Update reaches state 9 replaces the first.
		/// </summary>
		public virtual void SetRange(long rtp, long rtq, IGlobalContext GlobalContext)
		{
			HasPendingScroll = true;
			PendingScrollStart = rtp;
			PendingScrollEnd = rtq;
		}
		/// <summary>
		/// Formats cursor time rix into cy with the prefix fdm, which is copied first so the
		/// caller's prefix stays unchanged. The tick mask for TimeAxisFormatter is chosen from the
		/// window width per pixel. The result is always false, and the length comes back through
		/// qyh.
		/// </summary>
		public virtual bool FormatCursorText(__IecString fdm, long rix, __IecString cy, LongWrapper qyh, IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			fdm = fdm.__getDeepCopy();

			bool result = false;
			bool flags = false;
			char[] stext;
			bool boolVar594 = false;
			__IecString ibuf = null;
			__IecString nbuf = null;
            __IecString wbuf = new __IecString();
			long otime = 0;
            bool[] xnew = __ArrayCopy.__CREATE_4(new int[]{8}, GlobalContext);
            short lact;
            short i;
			long usecperpixel;
			long oldtimeinusec = 1000;
            long oldut2 = 1000;
            long oldt2 = 60;
			long oldt3 = 60;
            long oldt4 = 24;
            long oldt5 = 30;
            long oldut7 = 12;
            // The step limits multiply out to 1,000,000, 60,000,000, 3,600,000,000,
            // 86,400,000,000, 2,592,000,000,000 and 31,104,000,000,000. Together with the lower
            // limit 1,000 they split usecperpixel into bands.
            long utstep2 = oldtimeinusec * oldut2;
            long utstep3 = utstep2 * oldt2;
            long utstep4 = utstep3 * oldt3;
            long utstep5 = utstep4 * oldt4;
            long utstep6 = utstep5 * oldt5;
            long utstep7 = utstep6 * oldut7;
            short full7 = 0;
            short c2 = 1;
            short c3 = 2;
            short c4 = 3;
            short c5 = 4;
            short c6 = 5;
            short c7 = 6;
            short off = 7;
			if (!(f.Visuelembase.Constants2.NullObject == TraceData.TraceMgrPacket))
			{
				otime = TraceData.TraceMgrPacket.GetPacketFlags(GlobalContext);
				// flags is set only from bit 32 of the packet flags, and only when rum is not
				// f.Visuelembase.Constants2.NullObject.
				flags = !(0 == (otime & (short)32));
			}
			// Bounds.Extra1 must be non-zero, because integer division throws otherwise. Example: a
			// window of 10,000,000 over 500 pixels gives 20,000.
			usecperpixel = (ViewRange.rvw - ViewRange.rvv) / Bounds.Extra1;
			TimeAxisFormatter.SetMicroseconds(flags, GlobalContext);
			// Each band picks lact, the highest index set below. Example: 20,000 falls in the
			// first band, giving lact 6 and indices 0 to 6 all true. 2,000,000 gives lact 5 and
			// leaves index 6 false. Below 1,000, or from 31,104,000,000,000 up, only index 0 is
			// set.
			if (oldtimeinusec <= usecperpixel && 
                    usecperpixel < utstep2)
			{
				lact = c7;
			}
			else if (utstep2 <= usecperpixel && 
                    usecperpixel < utstep3)
			{
				lact = c6;
			}
			else if (utstep3 <= usecperpixel && 
                    usecperpixel < utstep4)
			{
				lact = c5;
			}
			else if (utstep4 <= usecperpixel && 
                    usecperpixel < utstep5)
			{
				lact = c4;
			}
			else if (utstep5 <= usecperpixel && 
                    usecperpixel < utstep6)
			{
				lact = c3;
			}
			else if (utstep6 <= usecperpixel && 
                    usecperpixel < utstep7)
			{
				lact = c2;
			}
			else
			{
				lact = full7;
			}
			i = lact;
			// Marks indices lact down to 0 as true. Index 7 of the eight entries is never set.
			while(!(i < full7))
			{
                xnew[(int)i] = true;
				i--;
			}
			// The last flag is true only for 1,000 or fewer per pixel while the packet flag bit
			// was found. Example: a window of 400,000 over 500 pixels gives 800 per pixel, so the
			// flag is true when that bit is set.
			TimeAxisFormatter.SetTickMask(xnew[(int)full7], xnew[(int)c2], xnew[(int)c3], xnew[(int)c4], xnew[(int)c5], xnew[(int)c6], xnew[(int)c7], (usecperpixel <= oldtimeinusec && flags), GlobalContext);
            BoolWrapper boolVar597 = new BoolWrapper(false);
            // TValueToStr2 reports through boolVar597 whether its text must pass through
            // WSTRING_TO_STRING. Otherwise the characters are used directly.
            char[] charArr2 = TimeAxisFormatter.TValueToStr2(rix, 1, 0, boolVar597, GlobalContext);
            boolVar594 = boolVar597.value;
            stext = charArr2;
			if (boolVar594)
			{
				ibuf = new __IecString(stext);
				wbuf.__MOVE(__ConversionFunctions.WSTRING_TO_STRING(ibuf));
			}
			else
			{
				nbuf = new __IecString(stext);
				wbuf.__MOVE(nbuf);
			}
			// AppendMessage combines fdm and the time text into cy, with TraceData.BufferSize and
			// qyh passed on. BuildCursorChars reads qyh back.
			AppendMessage(fdm, wbuf, cy, false, TraceData.BufferSize, qyh, GlobalContext);
			return result;
		}
		/// <summary>
		/// Returns WorkingRect through __getDeepCopy rather than the field itself.
		/// </summary>
		public virtual ChildSlots GetElementDataCopy(short vf, IGlobalContext GlobalContext)
		{
			ChildSlots result = new ChildSlots(GlobalContext);
			result = (ChildSlots)(WorkingRect.__getDeepCopy(GlobalContext));
			return result;
		}
		/// <summary>
		/// eog is the fresh checksum and agu the stored one. The window part of the test relies on
		/// the caller having set RenderState.mzd to the current window while mzm still holds the
		/// previous one.
		/// </summary>
		public virtual bool HasStateChanged(long eog, long agu, IGlobalContext GlobalContext)
		{
			bool result = false;
			bool lorgmatch;
			bool lorgmatch2;
			lorgmatch = !(RenderState.mzm.rvv == RenderState.mzd.rvv);
			lorgmatch2 = !(RenderState.mzm.rvw == RenderState.mzd.rvw);
			// True when any of these differ: the snapshot ends rvv or rvw, the cursor x (only when
			// IsDirty), or rdv. It is also true when the stored ErrorState.ErrorCode reads as 30440, or when the
			// checksum differs from the stored one.
			if ((lorgmatch || lorgmatch2 || (IsDirty && !(hoverPoint.X == defaultPoint.X)) || !(ViewRange.rdv == PreviousViewRange.rdv) || (30440 == __ConversionFunctions.UDINT_TO_INT(TraceManagerState.ErrorState.ErrorCode)) || !(eog == agu)))
			{
				result = true;
			}
			return result;
		}
        public override VisuGenerated.IComplexElementCall GetComplexCall(IGlobalContext GlobalContext)
		{
			VisuGenerated.IComplexElementCall result = null;
			result = Trace;
			return result;
		}
        public override __IecString GetForeColorName(IGlobalContext GlobalContext)
		{
			__IecString result = new __IecString();
			result.__MOVE(__GlobalContext.TrendBackgroundSecondColorElement);
			return result;
		}
		/// <summary>
		/// Element rectangle from Bounds, with Extra1 as width and Extra2 as height. Example: X 10,
		/// Y 20, Extra1 400 and Extra2 200 give (10, 20) to (410, 220).
		/// </summary>
		public virtual PointRange GetDataSource(IGlobalContext GlobalContext)
		{
			PointRange result = new PointRange(GlobalContext);
			result.StartPoint.X = Bounds.X;
			result.StartPoint.Y = Bounds.Y;
			result . EndPoint . X = ( short )( Bounds . X + Bounds . Extra1 ) ;
			result . EndPoint . Y = ( short )( Bounds . Y + Bounds . Extra2 ) ;
			return result;
		}
        /// <summary>
        /// Without a provider nothing changes, including rdv, so HasStateChanged sees no index
        /// change.
        /// </summary>
        public override void OnIndexChanged(short vf, IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;

            if (!(f.Visuelembase.Constants2.NullObject == Trace))
            {
                // qzv must be set before ValueSeventeen is sent. rdv is what HasStateChanged compares against
                // PreviousViewRange.
                TraceData.Position = vf;
                NotifyTraceElement(f.Visuelemtrace.ValueCodeTable.ValueSeventeen, GlobalContext);
                ViewRange.rdv = vf;
            }
		}
        /// <summary>
        /// The argument is cast to ClientData2 for the base call, so other client data types throw.
        /// The result is always false.
        /// </summary>
        public override bool SetClientData(VisuGenerated.IVisuStructClientData qo, IGlobalContext GlobalContext)
		{
			bool result = false;
			base.SetClientData( (ClientData2)qo, GlobalContext);
			return result;
		}
		public override __IecString GetLineText(long qxu, bool qxv, BoolWrapper qxm, IGlobalContext GlobalContext)
		{
            __GlobalContext f = (__GlobalContext)GlobalContext;

			__IecString result = new __IecString();
			__IecString nbuf = null;
			// qxu must be below LineCount. Out of range, or with run equal to f.Visuelembase.Constants2.NullObject, the
			// text stays empty and qxm is set to true.
			if ((!(f.Visuelembase.Constants2.NullObject == TraceData.ParValues) && (qxu < LineCount)))
			{
                // The value at qxu is cast to float for both the formatting with ValueBuffer and
                // the null-value test, so both see the same value. qxm set to false means a real
                // value is shown, which BuildCursorChars uses to decide whether to show cursor
                // text.
                result.__MOVE(f.Visuelemtrace.FormatTraceValue((float)TraceData.ParValues[qxu], ValueBuffer, GlobalContext));
				qxm.value = f.Visufplot.PlotElements.Legend.IsNullValue((float)(TraceData.ParValues[qxu]), GlobalContext);
			}
			else
			{
                qxm.value = true;
			}
			return result;
		}
		/// <summary>
		/// Left-edge counterpart of GetAxisEndPosition. It returns Bounds.X unless SecondChannel,
		/// or else ThirdChannel, is bound with order 2, in which case that part's left edge is
		/// used. EndTime or Schedule must then be set, because neither is checked for
		/// Constants2.NullObject.
		/// </summary>
		public virtual short GetLeftBorderPosition(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;

			short result = 0;
			short lleft;
            cmpvisuhandler.VisuRectangle labelRect = new cmpvisuhandler.VisuRectangle(GlobalContext);
			lleft = Bounds.X;
			if (2 == ElementBindings.SecondChannel.order && ElementBindings.SecondChannel.isEnabled)
			{
				labelRect = f.Visuelembase.ToVisuRectangle(ChildElements.EndTime.GetDataSource(GlobalContext), GlobalContext);
				lleft = labelRect.TopLeft.X;
			}
			else if (2 == ElementBindings.ThirdChannel.order && ElementBindings.ThirdChannel.isEnabled)
			{
				labelRect = f.Visuelembase.ToVisuRectangle(ChildElements.Schedule.GetDataSource(GlobalContext), GlobalContext);
				lleft = labelRect.TopLeft.X;
			}
			result = lleft;
			return result;
		}
		/// <summary>
		/// Only later SetValue calls and width conversions use the new mode. A zoom already pending
		/// keeps the width as it was scaled when stored.
		/// </summary>
		public virtual void SetStep(short rtx, IGlobalContext GlobalContext)
		{
			TimeUnitMode = rtx;
		}
		/// <summary>
		/// UpdatePlot runs before base.Paint, and only in the measure-string pass while
		/// measureState.IsArmed. The frame from DrawTrendPolygon follows base.Paint. The result is
		/// always false.
		/// </summary>
		public override bool Paint(long nb, IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			bool result = false;
			if (f.Visuelembase.IsPaintInitMeasureString(nb, GlobalContext) && measureState.IsArmed)
			{
				UpdatePlot( GlobalContext);
			}
			base.Paint( nb, GlobalContext);
			if (f.Visuelembase.PaintsInThisPass(nb, false, GlobalContext))
			{
				if (ShowTimeStamps)
				{
					DrawTrendPolygon(GlobalContext);
				}
			}
			// Only errors with bit 0x80000000 clear are drawn, and only when bit 2 of nb is set.
			// Errors with that bit set still count in GetUpdateCounter.
			if ((ErrorCode != 0))
			{if (0 == (ErrorCode & (0x80000000))) {if ((nb & 2) == 2) {
				{
					f.Visuelembase.DrawErrorFrame(Data, WorkingRect, ErrorText, GlobalContext);
				}
			}}}
			return result;
		}
		/// <summary>
		/// Sets CallType on the shared TraceData and passes the whole block to the provider. Input
		/// fields must therefore be written to TraceData before the call, as GetErrorLine and
		/// UpdateTraceValues do. Returns the provider's answer, or false when Trace equals
		/// Constants2.NullObject.
		/// </summary>
		public virtual bool NotifyTraceElement( short lpj, IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;

			bool result = false;
			if (!(f.Visuelembase.Constants2.NullObject == Trace))
			{
                TraceData.CallType = lpj;
                result = Trace.ElementCall(this, Visualisation, TraceData, GlobalContext);
			}
			return result;
		}
		/// <summary>
		/// Stores a zoom for Update's state 9. Example: rtu 5,000 with TimeUnitMode 2 is stored as
		/// 5,000,000. With rtv set, SetTimeWindow takes the span from StartTime instead of using
		/// the width.
		/// </summary>
		public virtual void SetValue(long rtu, bool rtv, IGlobalContext GlobalContext)
		{
			HasPendingZoom = true;
			PendingZoomWidth = rtu;
			PendingZoomFromEnd = rtv;
			if (2 == TimeUnitMode)
			{
				PendingZoomWidth *= 1000;
			}
		}
		/// <summary>
		/// Runs once per cycle. It copies Bounds to the graph, refreshes the plot, steps the
		/// ComplexCallState machine and recomputes rwa. It then follows up on cursor and window
		/// changes against PreviousViewRange, and it always returns false.
		/// </summary>
		public override bool Update(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;

			bool result = false;
            IPlotAxis iaPtr;
            IPlotAxis3 ia3Ptr;
            PlotVector v = new PlotVector(GlobalContext);
            long oldensecgap = 0;
            long oldelen = 0;
            long ocur = 0;
            bool xrightbound = false;
            // IsEnabled is read before base.Update runs, so the decision uses its value from before that
            // call.
            xrightbound = IsEnabled;
            base.Update( GlobalContext);
            if (xrightbound)
            {
                // Graph.ElementBase receives its own copy of Bounds, so later edits to Bounds
                // reach the graph only at the next enabled Update.
                Graph.ElementBase = (ShapePoint)(Bounds.__getDeepCopy(GlobalContext));
            }
            ShowGraph = true;
            if (!(f.Visuelembase.Constants2.NullObject == Trace))
            {
                if (!f.Visuelembase.Commands.IsRunning)
                {
                    // The plot is refreshed here only when Commands.IsRunning is false.
                    UpdatePlot(GlobalContext);
                }
                // ComplexCallState is re-read before every test instead of being switched on once. A handler
                // that changes it lets a later branch run in the same call.
                if (TraceData.ComplexCallState == 0)
                {
                    UpdateTraceSettings(GlobalContext);
                    ocur = System.Environment.TickCount;
                    if (!(ocur - ViewRange.rwb < f.Visuelemtrace.TimeoutSettings.Timeout))
                    {
                        ViewRange.rwb = ocur;
                        f.Visuelemtrace.SetComplexCallState(TraceData, 1, GlobalContext);
                        NotifyTraceElement(f.Visuelemtrace.ValueCodeTable.ValueThirteen, GlobalContext);
                    }
                }
                // State 1 repeats ValueThirteen on every call. When state 0 has just moved here,
                // the request is sent twice in that call.
                if (TraceData.ComplexCallState == 1)
                {
                    NotifyTraceElement(f.Visuelemtrace.ValueCodeTable.ValueThirteen, GlobalContext);
                }
                if (TraceData.ComplexCallState == 2)
                {
                    // State 2: RefreshTraceRange passes 2 again, or 0 on its 30435 early return.
                    // Only when TraceData.Error is 0 does ApplyTraceAction(3) request data,
                    // passing 3, or 4 for an empty window.
                    if (this.RefreshTraceRange(2, 0, GlobalContext))
                    {
                        ApplyTraceAction( 3, GlobalContext);
                    }
                }
                if (TraceData.ComplexCallState == 3)
                {
                    // State 3, like state 7 below, sends lpx on every call without changing the
                    // state itself.
                    NotifyTraceElement(f.Visuelemtrace.ValueCodeTable.lpx, GlobalContext);
                }
                if (TraceData.ComplexCallState == 4)
                {
                    // State 4 passes 9 through RequestTraceRedraw, so the state-9 test below can
                    // run in the same call.
                    RequestTraceRedraw( GlobalContext);
                }
                if (TraceData.ComplexCallState == 9)
                {
                    // The pending zoom is applied before the pending scroll, so a scroll's ends
                    // override the start the zoom set. Either request leads to
                    // ApplyTraceAction(7), which passes 7, or 8 for an empty window.
                    if (HasPendingScroll || HasPendingZoom)
                    {
                        if (HasPendingZoom)
                        {
                            SetTimeWindow( PendingZoomWidth, PendingZoomFromEnd, GlobalContext);
                            HasPendingZoom = false;
                        }
                        if (HasPendingScroll)
                        {
                            ViewRange.rvv = PendingScrollStart;
                            ViewRange.rvw = PendingScrollEnd;
                            HasPendingScroll = false;
                        }
                        ApplyTraceAction( 7, GlobalContext);
                    }
                    else
                    {
                        // Without StartTime, state 5 and ValueThirteen follow at once. With
                        // StartTime, an unchanged window waits for the throttle, and a moved
                        // window is requested again with ApplyTraceAction(7).
                        if (f.Visuelembase.Constants2.NullObject == ChildElements.StartTime)
                        {
                            f.Visuelemtrace.SetComplexCallState(TraceData, 5, GlobalContext);
                            NotifyTraceElement(f.Visuelemtrace.ValueCodeTable.ValueThirteen, GlobalContext);
                        }
                        else
                        {
                            if (ViewRange.rvv == PreviousViewRange.rvv && ViewRange.rvw == PreviousViewRange.rvw)
                            {
                                ocur = System.Environment.TickCount;
                                if (!(ocur - ViewRange.rwb < f.Visuelemtrace.TimeoutSettings.Timeout))
                                {
                                    ViewRange.rwb = ocur;
                                    f.Visuelemtrace.SetComplexCallState(TraceData, 5, GlobalContext);
                                    NotifyTraceElement(f.Visuelemtrace.ValueCodeTable.ValueThirteen, GlobalContext);
                                }
                            }
                            else
                            {
                                ApplyTraceAction( 7, GlobalContext);
                            }
                        }
                    }
                }
                if (TraceData.ComplexCallState == 7)
                {
                    NotifyTraceElement(f.Visuelemtrace.ValueCodeTable.lpx, GlobalContext);
                }
                // State 5 sends ValueThirteen on each call. State 8 below passes 9, which the
                // later state-9 test of this call then handles.
                if (TraceData.ComplexCallState == 5)
                {
                    NotifyTraceElement(f.Visuelemtrace.ValueCodeTable.ValueThirteen, GlobalContext);
                }
                if (TraceData.ComplexCallState == 8)
                {
                    RequestTraceRedraw( GlobalContext);
                }
                if (TraceData.ComplexCallState == 6)
                {
                    // RefreshTraceRange with (9, 9) passes 9 on both of its paths.
                    this.RefreshTraceRange(9, 9, GlobalContext);
                }
            }
            // rwa is recomputed on every call, even without a provider. Example: rvw 20,000,000
            // and rvz 30,000,000 give true, a window that does not reach the data end.
            ViewRange.rwa = ViewRange.rvw < ViewRange.rvz;
            // After the dispatch, state 9 also checks variable visibility. If SyncTraceVisibility
            // requests an empty window, ApplyTraceAction passes 8, which is turned straight back
            // into 9 here.
            if (TraceData.ComplexCallState == 9)
            {
                SyncTraceVisibility(GlobalContext);
                if (TraceData.ComplexCallState == 8)
                {
                    RequestTraceRedraw( GlobalContext);
                }
            }
            if (IsDirty)
            {
                // The cursor is added when rwa turns true and removed when it turns false,
                // compared with the rwa recorded in PreviousViewRange.
                if (ViewRange.rwa && !PreviousViewRange.rwa)
                {
                    Graph.AddCursor(marker, Bounds.X, GlobalContext);
                }
                else if (!ViewRange.rwa && PreviousViewRange.rwa)
                {
                    Graph.RemoveCursor(marker, GlobalContext);
                }
            }
            // When the cursor x or the window moved in state 8, 4 or 9, and IsDirty and rwa hold,
            // the x position is converted to the time axis value rvx. IPlotAxis3 gives the value
            // directly, while a plain IPlotAxis gives a float that REAL_TO_LINT converts.
            if ((!(hoverPoint.X == defaultPoint.X) || !(PreviousViewRange.rvv == ViewRange.rvv) || !(PreviousViewRange.rvw == ViewRange.rvw)) && (TraceData.ComplexCallState == 8 || TraceData.ComplexCallState == 4 || TraceData.ComplexCallState == 9))
            {
                if (IsDirty && ViewRange.rwa)
                {
                    iaPtr = Graph.GetAxisX(GlobalContext);
                    v.X = hoverPoint.X;
                    if ((ia3Ptr = iaPtr as IPlotAxis3) != null)
                    {
                        ViewRange.rvx = ia3Ptr.GlobalToAxis2(v, GlobalContext);
                    }
                    else
                    {
                        ViewRange.rvx = __ConversionFunctions.REAL_TO_LINT((float)iaPtr.GlobalToAxis(v, GlobalContext));
                    }
                    marker.MoveCursor(hoverPoint.X, GlobalContext);
                }
            }
            // A moved window end refreshes the variable list with ValueTwelve. Schedule then
            // receives the variables and relevance flags before the values are fetched.
            if (!(ViewRange.rvw == PreviousViewRange.rvw) && (TraceData.ComplexCallState == 8 || TraceData.ComplexCallState == 4 || TraceData.ComplexCallState == 9))
            {
                NotifyTraceElement(f.Visuelemtrace.ValueCodeTable.ValueTwelve, GlobalContext);
                if (f.Visuelembase.Constants2.NullObject != ChildElements.Schedule)
                {
                    ChildElements.Schedule.SetVariables(TraceData.TraceMgrVariables, TraceData.RelevantVariables, TraceData.CountVariables, GlobalContext);
                    UpdateTraceValues(GlobalContext);
                }
            }
            if (!(ViewRange.rvv == PreviousViewRange.rvv) && (TraceData.ComplexCallState == 8 || TraceData.ComplexCallState == 4 || TraceData.ComplexCallState == 9))
            {
                UpdateTraceValues(GlobalContext);
            }
            // Several of these conditions can hold at once, and UpdateTraceValues then runs once
            // for each of them in the same call.
            if (IsDirty)
            {
                if (!(hoverPoint.X == defaultPoint.X))
                {
                    UpdateTraceValues(GlobalContext);
                }
            }
            if (f.Visuelembase.Constants2.NullObject != ChildElements.StartTime)
            {
                // StartTime is enabled only with more than 10 data points: 10 disables it and 11
                // enables it.
                ChildElements.StartTime.SetEnabled(10 < TraceData.CountDataPoints, GlobalContext);
            }
            // The provider's error is copied at the very end, so HasStateChanged sees the error
            // from this Update on its next run.
            TraceManagerState.ErrorState = (VisuElementCallError)(TraceData.Error.__getDeepCopy(GlobalContext));
            return result;
		}
        public override VisuGenerated.IVisualElementIEC GetVisualElement(IGlobalContext GlobalContext)
		{
			VisuGenerated.IVisualElementIEC result = null;
			result = this;
			return result;
		}
		/// <summary>
		/// Connects the provider and the child parts, sending ValueZero, ValueTen and ValueEighteen
		/// in that order. Returns false in every case.
		/// </summary>
		public override bool Initialize(VisuGenerated.IVisualisationIEC adv, IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;

			bool result = false;
            IPlotAxis iaPtr;
            PlotVector phl;
            float drw;
            ITraceTextData txa;
			base.Initialize(adv, GlobalContext);
			AxisGeometry.Initialize( GlobalContext);
			// -1 marks an index not yet assigned. UnregisterClientData releases the index only when it
			// is not -1.
			if (-1 == ClientDataIndex)
			{
				// A fresh element gets index 0 here, and an index already assigned is kept.
				ClientDataIndex = 0;
			}
			if (!(f.Visuelembase.Constants2.NullObject == Trace))
			{
				// FbConfigHelper and IsOnline must be set before ValueZero is sent, and ErrorContainer before ValueTen. errorSource then refers
				// to the same TraceManagerState object.
				TraceData.FbConfigHelper = ClientInfo;
				TraceData.IsOnline = f.Visuelembase.Commands.IsRunning;
				NotifyTraceElement(f.Visuelemtrace.ValueCodeTable.ValueZero, GlobalContext);
				TraceData.ErrorContainer = TraceManagerState;
				errorSource = TraceData.ErrorContainer;
				NotifyTraceElement(f.Visuelemtrace.ValueCodeTable.ValueTen, GlobalContext);
				// mode 1 switches the time formatter to absolute timestamps, and StartTime gets
				// the same setting below.
				TimeAxisFormatter.SetAbsoluteTimestamps(1 == TimeSettings.mode, GlobalContext);
				TimeAxisFormatter.SetDateTimeFormattingOptions(false, TimeSettings.active, TimeSettings.texts.text1.GetString(), TimeSettings.texts.text2.GetString(), GlobalContext);
				// qzw and qzx are cut to 32 bits before ValueEighteen is sent.
				TraceData.FirstColor = FillColor & (0xFFFFFFFF);
				TraceData.SecondColor = BackColor & (0xFFFFFFFF);
                NotifyTraceElement(f.Visuelemtrace.ValueCodeTable.ValueEighteen, GlobalContext);
			}
			if (IsDirty && !f.Visuelembase.Commands.IsRunning)
			{
				// The cursor is placed only when IsDirty is set and Commands.IsRunning is false.
				Graph.AddCursor(marker, Bounds.X, GlobalContext);
                iaPtr = Graph.GetAxisX(GlobalContext);
                phl = (PlotVector)iaPtr.GetOrigin(GlobalContext);
                drw = (float)(iaPtr.GetLength(GlobalContext));
				// The cursor starts at the axis origin plus its length. defaultPoint.X 0 makes the first
				// comparison see a cursor move whenever that sum is not 0.
				hoverPoint.X = __ConversionFunctions.REAL_TO_INT((float)(phl.X + drw));
				defaultPoint.X = 0;
				marker.MoveCursor(hoverPoint.X, GlobalContext);
            }
			EnsureErrorHandle( GlobalContext);
            if (f.Visuelembase.Constants2.NullObject != ChildElements.StartTime)
			{
				// StartTime gets this element as its source, absolute mode and the timestamp mode.
				// It also gets ShowTimeStamps with the axis colors and line style as converted by
				// sdh and sdi.
				ChildElements.StartTime.SetSource(ElementSink, GlobalContext);
				ChildElements.StartTime.SetAbsolute(true, GlobalContext);
				ChildElements.StartTime.SetAbsoluteTimestamps(1 == TimeSettings.mode, GlobalContext);
				ChildElements.StartTime.SetTimeMode(ShowTimeStamps, f.Visuelembase.sdh(AxisGeometry.GetColors(GlobalContext), GlobalContext), f.Visuelembase.sdi(AxisGeometry.GetLineStyle(GlobalContext), GlobalContext), GlobalContext);
			}
			if (f.Visuelembase.Constants2.NullObject != ChildElements.EndTime )
			{
				ChildElements.EndTime.SetSetter(TimeSource, GlobalContext);
				ChildElements.EndTime.SetConfig(false, f.Visuelembase.sdh(AxisGeometry.GetColors(GlobalContext), GlobalContext), f.Visuelembase.sdi(AxisGeometry.GetLineStyle(GlobalContext), GlobalContext), GlobalContext);
			}
			if (f.Visuelembase.Constants2.NullObject != ChildElements.Schedule)
			{
				if ((txa = ChildElements.Schedule as ITraceTextData) != null)
				{
					// Schedule receives ValueBuffer only when it implements ITraceTextData.
					txa.SetText(ValueBuffer, GlobalContext);
				}
			}
			return result;
		}
		/// <summary>
		/// Every code except 30435, compared as an int, counts as one to show, including 0.
		/// </summary>
		public override bool IsErrorToVisualize(long qye, IGlobalContext GlobalContext)
		{
			bool result = false;
			result = !(((30435)) == __ConversionFunctions.UDINT_TO_INT(qye));
			return result;
		}
		/// <summary>
		/// Only passes 9 to SetComplexCallState. The work happens in Update's state-9 branch.
		/// </summary>
		public virtual void RequestTraceRedraw(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;

			f.Visuelemtrace.SetComplexCallState( TraceData, 9, GlobalContext);
		}
		public override __IecString GetBackColorName(IGlobalContext GlobalContext)
		{
			__IecString result = new __IecString();
			result.__MOVE(__GlobalContext.TrendBackgroundFirstColorElement);
			return result;
		}
		/// <summary>
		/// Requests data for the current window with state sda, which is 3 from Update's state 2
		/// and 7 from the other callers. A non-empty window is copied into LiTimestampFrom and
		/// LiTimestampTo before lpx is sent.
		/// </summary>
		public virtual void ApplyTraceAction(short sda, IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;

			long lActX;
			long lActEndX;
			bool same;
            long lyrange;
			// TraceData is updated only for a non-empty window (rvv < rvw). Otherwise sda 3 passes
			// 4 to SetComplexCallState and sda 7 passes 8, and any other sda does nothing.
			if (ViewRange.rvv < ViewRange.rvw)
			{
				TraceData.LiTimestampFrom = ViewRange.rvv;
				TraceData.LiTimestampTo = ViewRange.rvw;
				f.Visuelemtrace.SetComplexCallState(TraceData, sda, GlobalContext);
				NotifyTraceElement(f.Visuelemtrace.ValueCodeTable.lpx, GlobalContext);
				if (f.Visuelembase.Constants2.NullObject != ChildElements.EndTime)
				{
					same = false;
					if (f.Visuelembase.Constants2.NullObject != ChildElements.StartTime)
					{
						lActX = ChildElements.StartTime.GetTimestamp(GlobalContext);
						lActEndX = ChildElements.StartTime.GetOffset(GlobalContext);
						// same is true when StartTime already shows exactly this window. It is
						// passed to EndTime together with the width.
						same = lActX == ViewRange.rvv && lActEndX == ViewRange.rvw;
					}
					if (f.Visuelembase.Constants2.NullObject != ChildElements.StartTime && f.Visuelembase.Constants2.NullObject != ChildElements.EndTime)
					{
						// Example: rvv 20,000,000 and rvw 30,000,000 give 10,000,000, which is
						// sent as 10,000 with TimeUnitMode 2.
						lyrange = ViewRange.rvw - ViewRange.rvv;
						if (2 == TimeUnitMode)
						{
							lyrange /= 1000;
						}
						ChildElements.EndTime.SetDate(lyrange, same, GlobalContext);
					}
				}
			}
			else
			{
				if (3 == sda)
				{
					f.Visuelemtrace.SetComplexCallState(TraceData, 4, GlobalContext);
				}
				else if (7 == sda)
				{
					f.Visuelemtrace.SetComplexCallState(TraceData, 8, GlobalContext);
				}
			}
		}
		/// <summary>
		/// True only when the variable at qxu is both marked relevant and visible. Without a
		/// RelevantVariables array the answer is false, and a variable that is not
		/// ITraceMgrVariable3 counts as visible. qxu must lie within both arrays, or indexing
		/// throws.
		/// </summary>
		public override bool ShouldDrawLine(short qxu, IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;

			bool result = false;
            bool xflag = false;
            bool xv = false;
            VisuInterfaceExtensions.Trace.ITraceMgrVariable3 ct = null;
            if (!(f.Visuelembase.Constants2.NullObject == TraceData.RelevantVariables))
            {
                xflag = TraceData.RelevantVariables[qxu];
            }
            xv = true;
            if (!(f.Visuelembase.Constants2.NullObject == TraceData.TraceMgrVariables))
            {
                if ((ct = TraceData.TraceMgrVariables[qxu] as VisuInterfaceExtensions.Trace.ITraceMgrVariable3) != null)
                {
                    xv = ct.IsVisible(GlobalContext);
                }
            }
            result = xflag && xv;
			return result;
		}
		public virtual void UpdateTraceValues(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			// LiTimestamp must hold the cursor value before ValueEleven is sent.
			TraceData.LiTimestamp = ViewRange.rvx;
			NotifyTraceElement( f.Visuelemtrace.ValueCodeTable.ValueEleven, GlobalContext);
			// The tooltip text is rebuilt only while live data is shown and the window ends before
			// the data end.
			if (HasLiveData && ViewRange.rwa)
			{
				if (f.Visuelembase.Constants2.NullObject != Data)
				{
					VisuInputData jg = Data.InputData;
					Data.InputData.Bindings.Reset( jg, GlobalContext);
				}
				tooltip.Hint = BuildCursorChars(ViewRange.rvx, IsDirty, GlobalContext);
			}
			if (f.Visuelembase.Constants2.NullObject != ChildElements.Schedule && IsDirty)
			{
				// Schedule receives the values only with IsDirty set, along with LineCount as the
				// count and rwa.
				ChildElements.Schedule.SetSamples(TraceData.ParValues, __ConversionFunctions.UINT_TO_INT(LineCount), ViewRange.rwa, GlobalContext);
			}
		}
		/// <summary>
		/// Draws the frame around the trend when ShowTimeStamps is set. Once FirstChannel is
		/// enabled, StartTime is used without a Constants2.NullObject check.
		/// </summary>
		public virtual void DrawTrendPolygon(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;

            PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] verts = __ArrayCopy.__CREATE_0(new int[]{6}, GlobalContext);
            verts[0] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            verts[1] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            verts[2] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            verts[3] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            verts[4] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            verts[5] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
            PointList mce = new PointList(GlobalContext);
            short w1x;
            short w2y;
            short x1x;
            short w2x;
            cmpvisuhandler.VisuRectangle posRect;
            cmpvisuhandler.VisuRectangle posRect2;
            // A six-point outline is drawn around the parts when FirstChannel is bound. FirstChannel.order 1 or 4
            // selects which edge the outline starts from. Without FirstChannel the plain WorkingRect rectangle is
            // drawn.
            if (ElementBindings.FirstChannel.isEnabled)
            {
                posRect = f.Visuelembase.ToVisuRectangle(ChildElements.StartTime.GetScale(GlobalContext), GlobalContext);
                mce.Count = 6;
                mce.Points = verts;
                if (ElementBindings.FirstChannel.order == 1)
                {
                    // The order-1 outline is anchored at the top. It runs from the left of
                    // StartTime's scale along Bounds.Y to the left border, down to w2y, across to
                    // the axis end, back up to Bounds.Y and on to the right of the scale. w2y is
                    // EndTime's bottom edge when SecondChannel has order 4, and otherwise the
                    // bottom of Bounds.
                    verts[0].X = posRect.TopLeft.X;
                    verts[0].Y = Bounds.Y;
                    w1x = this.GetLeftBorderPosition(GlobalContext);
                    verts[1].X = w1x;
                    verts[1].Y = verts[0].Y;
                    if (4 == ElementBindings.SecondChannel.order && ElementBindings.FirstChannel.isEnabled)
                    {
                        posRect2 = f.Visuelembase.ToVisuRectangle(ChildElements.EndTime.GetDataSource(GlobalContext), GlobalContext);
                        w2y = posRect2.BottomRight.Y;
                    }
                    else
                    {
                        w2y = (short)(Bounds.Y + Bounds.Extra2);
                    }
                    verts[2].X = w1x;
                    verts[2].Y = w2y;
                    x1x = this.GetAxisEndPosition(GlobalContext);
                    verts[3].X = x1x;
                    verts[3].Y = w2y;
                    verts[4].X = x1x;
                    verts[4].Y = Bounds.Y;
                    verts[5].X = posRect.BottomRight.X;
                    verts[5].Y = Bounds.Y;
                }
                else if (ElementBindings.FirstChannel.order == 4)
                {
                    // Order 4 mirrors that outline along the bottom edge Bounds.Y + Extra2, rising
                    // to w2x instead of descending.
                    verts[0].X = posRect.TopLeft.X;
                    verts[0].Y = (short)(Bounds.Y + Bounds.Extra2);
                    w1x = this.GetLeftBorderPosition(GlobalContext);
                    verts[1].X = w1x;
                    verts[1].Y = verts[0].Y;
                    if (1 == ElementBindings.SecondChannel.order && ElementBindings.FirstChannel.isEnabled)
                    {
                        posRect2 = f.Visuelembase.ToVisuRectangle(ChildElements.EndTime.GetDataSource(GlobalContext), GlobalContext);
                        // w2x is EndTime's top y. With ThirdChannel also at order 1, the smaller
                        // top y of EndTime and Schedule is used. Example: 300 and 280 give 280.
                        w2x = posRect2.TopLeft.Y;
                        if (1 == ElementBindings.ThirdChannel.order)
                        {
                            x1x = f.Visuelembase.ToVisuRectangle(ChildElements.Schedule.GetDataSource(GlobalContext), GlobalContext).TopLeft.Y;
                            w2x = Math.Min(w2x, x1x);
                        }
                    }
                    else
                    {
                        w2x = Bounds.Y;
                    }
                    verts[2].X = w1x;
                    verts[2].Y = w2x;
                    x1x = this.GetAxisEndPosition(GlobalContext);
                    verts[3].X = x1x;
                    verts[3].Y = w2x;
                    verts[4].X = x1x;
                    verts[4].Y = verts[0].Y;
                    verts[5].X = posRect.BottomRight.X;
                    verts[5].Y = verts[0].Y;
                }
                Data.GlobalData.ChartMath.DrawPolygon(mce, 1, AxisGeometry.GetLineStyle(GlobalContext), AxisGeometry.GetColors(GlobalContext), Data, Data.PaintBuffer, GlobalContext);
            }
            else
            {
                // Without FirstChannel, WorkingRect is drawn as the frame, with the same style and
                // colors.
                Data.GlobalData.ChartMath.DrawElementFrame(WorkingRect, 0, AxisGeometry.GetLineStyle(GlobalContext), AxisGeometry.GetColors(GlobalContext), Data, Data.PaintBuffer, GlobalContext);
            }
        }
        /// <summary>
        /// Asks the provider for the text of line qxu, with qxu cut to 32 bits as VariableIndex.
        /// </summary>
        public override __IecString GetErrorLine(long qxu, IGlobalContext GlobalContext)
        {
            __GlobalContext f = (__GlobalContext)GlobalContext;
            __IecString nbuf = new __IecString(255);
            __IecString wbuf = null;

            if (!(f.Visuelembase.Constants2.NullObject == Trace))
            {
                // If the ValueFour notify fails, the empty 255-character buffer is returned.
                TraceData.VariableIndex = qxu & (0xFFFFFFFF);
                if (NotifyTraceElement(f.Visuelemtrace.ValueCodeTable.ValueFour, GlobalContext))
                {
                    wbuf = new __IecString(TraceData.ValueChars);
                    nbuf.__MOVE(wbuf);
                }
            }
            return nbuf;
        }
		/// <summary>
		/// With baj set nothing is released and the index stays assigned. Returns false.
		/// </summary>
		public override bool UnregisterClientData(bool baj, IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			bool result = false;
			if (!baj)
			{
				if (!(ClientDataIndex == -1))
				{
					// After release the index becomes -1 again.
					f.Visuelembase.Commands.Pump.Release(ClientDataIndex, GlobalContext);
					ClientDataIndex = -1;
				}
			}
			return result;
		}
		/// <summary>
		/// Builds the cursor text in TraceData.Text and allocates a 4096-character buffer on first
		/// use. With sdl false, the existing text is returned untouched and the marker is not
		/// changed.
		/// </summary>
		public virtual char[] BuildCursorChars(long sdk, bool sdl, IGlobalContext GlobalContext)
		{
			char[] result = null;
            long length = 0;
			bool cont;
			short i;
            bool ok;
			if (TraceData.Text == null)
			{
				TraceData.Text = new __IecString(4096);
			}
			if (sdl)
			{
				cont = false;
				i = 0;
				// The scan stops at the first visible variable whose GetLineText reported
				// false through qxm.
				while (!cont && (i < __ConversionFunctions.UINT_TO_INT(LineCount)))
				{

                    if (this.ShouldDrawLine(i, GlobalContext))
                    {
                        BoolWrapper boolVar601 = new BoolWrapper(false);
                        this.GetLineText(__ConversionFunctions.INT_TO_DWORD(i), false, boolVar601, GlobalContext);
                        ok = boolVar601.value;
                        cont = !ok;
                    }
					i++;
				}
				// When at least one visible line had a value, the time text is formatted with the
				// "Cursor : " prefix; otherwise the text is cleared. The marker is selected only
				// in the first case.
				if (cont)
				{
                    LongWrapper len = new LongWrapper(length);
					this.FormatCursorText(new __IecString(9, "Cursor : "), sdk, TraceData.Text, len, GlobalContext);
					length = len.value;
				}
				else
				{
					TraceData.Text.__MOVE(new __IecString(4096, ""));
				}
				marker.SetSelected(cont, GlobalContext);
			}
			result = TraceData.Text.value;
			return result;
		}
		public virtual void ResetElement(IGlobalContext GlobalContext)
		{
        }
		public virtual void UpdatePlot( IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			// Skipped when Data equals Constants2.NullObject. Otherwise Graph, the measurer and
			// the measure characters go to f.Visufplot.rhx.
			if (f.Visuelembase.Constants2.NullObject != Data){f.Visufplot.rhx(Graph, TraceData.StringApproxMeasurer, GetMeasureChars(GlobalContext), Data, GlobalContext);}
		}
		/// <summary>
		/// Refreshes each variable's visibility from the provider. ValueTwelve is sent on the fresh
		/// block param, so TraceData's own variable list is left as it was. Only variables
		/// implementing ITraceMgrVariable6 are updated, and any difference triggers a single
		/// ApplyTraceAction(7) after the loop.
		/// </summary>
		public virtual void SyncTraceVisibility(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;

            short i;
            VisuTraceComplexElement param = new VisuTraceComplexElement(GlobalContext);
            VisuTraceComplexElement param2 = new VisuTraceComplexElement(GlobalContext);
            __IecString nbuf = null;
            VisuInterfaceExtensions.Trace.ITraceMgrVariable2 ivx = null;
            VisuInterfaceExtensions.Trace.ITraceMgrVariable6 l2a = null;
            bool xchanged = false;
            if (!(f.Visuelembase.Constants2.NullObject == Trace))
            {
                param.CallType = f.Visuelemtrace.ValueCodeTable.ValueTwelve;
                Trace.ElementCall(this, Visualisation, param, GlobalContext);
                for (i = 0; !(i > param.CountVariables - 1); i++)
                {
                    param2.CallType = f.Visuelemtrace.ValueCodeTable.ValueFifteen;
                    if ((ivx = param.TraceMgrVariables[i] as VisuInterfaceExtensions.Trace.ITraceMgrVariable2) != null)
                    {
                        nbuf = new __IecString(255, ivx.GetVariableName(GlobalContext));
                    }
                    param2.FileName = nbuf.GetString();
                    // IsVariableVisible is set to true before every query, so each reply starts from true.
                    param2.IsVariableVisible = true;
                    Trace.ElementCall(this, Visualisation, param2, GlobalContext);
                    if ((l2a = param.TraceMgrVariables[i] as VisuInterfaceExtensions.Trace.ITraceMgrVariable6) != null)
                    {
                        if (((VisuInterfaceExtensions.Trace.ITraceMgrVariable3)l2a).IsVisible(GlobalContext) != param2.IsVariableVisible)
                        {
                            xchanged = true;
                        }
                        l2a.SetVisibility(param2.IsVariableVisible, GlobalContext);
                    }
                }
                if (xchanged)
                {
                    this.ApplyTraceAction(7, GlobalContext);
                }
            }
        }
		public override short GetRegisterCount(IGlobalContext GlobalContext)
		{
			short result = 0;
			result = 0;
			return result;
		}
        public override short ElementInfo(VisuGenerated.IVisu_StructElementInfo nd, IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			short result = 0;
			bool q;
			ShapePoint sactrec;
			// The base result is returned unchanged. nd must be an ElementInfo, or the casts
			// throw.
			result = base.ElementInfo((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)nd, GlobalContext);
			if (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)nd).RequestedInfo == f.Visuelembase.InfoCodeSet.yy)
			{
				q = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)nd).Param1 == 1 || ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)nd).Param1 == 3;
				// Only the element-info kind InfoCodeSet.yy is handled. IsHidden is true unless Param1 is 1 or 3.
				TraceData.IsHidden = !q ? true : false;
				NotifyTraceElement(f.Visuelemtrace.ValueCodeTable.ValueSixteen, GlobalContext);
			}
			return result;
		}
		/// <summary>
		/// With rtv, the window takes StartTime's timestamp and offset, and these are set as both
		/// its limits and its view; without StartTime, rtv leaves the window unchanged. Otherwise
		/// the window keeps its end and starts rtu earlier. Example: rvw 30,000,000 and rtu
		/// 5,000,000 give rvv 25,000,000.
		/// </summary>
		public virtual void SetTimeWindow(long rtu, bool rtv, IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;

			long lactX;
			long lactEndX;
			if (rtv)
			{
				if (f.Visuelembase.Constants2.NullObject != ChildElements.StartTime)
				{
					lactX = ChildElements.StartTime.GetTimestamp(GlobalContext);
					lactEndX = ChildElements.StartTime.GetOffset(GlobalContext);
					ViewRange.rvv = lactX;
					ViewRange.rvw = lactEndX;
					ChildElements.StartTime.SetRangeLimits(lactX, lactEndX, true, GlobalContext);
					ChildElements.StartTime.SetViewRange(lactX, lactEndX, false, GlobalContext);
				}
			}
			else
			{
				ViewRange.rvv = ViewRange.rvw - rtu;
				if (f.Visuelembase.Constants2.NullObject != ChildElements.StartTime)
				{
					ChildElements.StartTime.SetViewRange(ViewRange.rvv, ViewRange.rvw, false, GlobalContext);
				}
			}
			// DefaultWidth changes only when rzi is f.Visuelembase.Constants2.NullObject. With rtv it becomes the
			// whole span rvz - rvy, otherwise rtu.
			if (f.Visuelembase.Constants2.NullObject == ChildElements.StartTime)
			{
				if (rtv)
				{
					DefaultWidth = ViewRange.rvz - ViewRange.rvy;
				}
				else
				{
					DefaultWidth = rtu;
				}
			}
		}
		/// <summary>
		/// Passes each child part with Bounds and its channel to f.Visuelembase.Hw, StartTime with
		/// 51 and the other two with 244. Update calls this on every call in state 0, before the
		/// throttle.
		/// </summary>
		public virtual void UpdateTraceSettings(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;


            f.Visuelembase.Hw(ChildElements.StartTime, Bounds, ElementBindings.FirstChannel, 51, GlobalContext);
            f.Visuelembase.Hw(ChildElements.EndTime, Bounds, ElementBindings.SecondChannel, 244, GlobalContext);
            f.Visuelembase.Hw(ChildElements.Schedule, Bounds, ElementBindings.ThirdChannel, 244, GlobalContext);
        }
	}
}
