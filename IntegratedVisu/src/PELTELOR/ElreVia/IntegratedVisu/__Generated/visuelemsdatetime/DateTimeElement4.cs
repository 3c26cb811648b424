/*
 * Keeps the state of a calendar-style date-time visual element and maps keyboard navigation onto
 * its cells. The state is a 6 by 7 point grid, twelve cell shapes, font and text helpers, and an
 * ArrowKeyOwner that holds selection, arrow, time and entry data. The constructor runs Activate,
 * which runs __init to allocate and reset every field; AttachVisualisation then binds a
 * visualisation, reads the visu mode and prepares styles and fonts. HandleNavigation hands a key
 * function code to a cell-stepping helper and moves focus to the resulting cell, or raises
 * Calendar.IsPending when focus cannot move; ConsumeDataChanged reads and clears that flag.
 * GetUpdateCounter folds the displayed values into a 32-bit checksum.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia;
using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	#region Types
	
	
	public partial class DateTimeElement4 : visuelembase.PositionedVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, visuelembase.IElementLayoutHandler, visuelembase.IElementLayout, visuelembase.IShortProvider
	{
		/// <summary>
		/// The base constructor runs first, then Activate calls __init, so every field below holds
		/// its start value by the time construction returns.
		/// </summary>
		public DateTimeElement4(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext GlobalContextLocal = (__GlobalContext)GlobalContext;
		    Activate(false , false , GlobalContext);    		
		}
		
		public DateTimeVisu Style;
		/// <summary>
		/// Holds the selection index, arrow-press flags, the Elapsed and Total time values, Row,
		/// Entries, Buffer, Bias, Shift and the IsPending flag. __MOVE copies this reference, so
		/// copies share one instance.
		/// </summary>
		public ArrowKeyOwner Calendar;
		/// <summary>
		/// Stays -1 until AttachVisualisation runs while visu commands are running; it then becomes
		/// 0, so that block runs at most once per instance.
		/// </summary>
		public int ClientIndex;
		public short StatusCode;
		/// <summary>
		/// Follows the same -1 to 0 rule as ClientIndex, checked separately in AttachVisualisation.
		/// </summary>
		public int SecondClientRegistrationState;
		public TimeSnapshot DateValue;
		public bool IsInitialized;
		public short KeyCode;
		public RangeBounds GridSize;
		public short CellCount;
		public short RowCount;
		public short ColumnCount;
		public short CellHeight;
		public short ColumnOffset;
		public short CellWidth;
		public short CellHeight2;
		public short CellWidth2;
		/// <summary>
		/// A jagged 6 by 7 array; __init creates the outer array and fills every inner slot with a
		/// new VisuPoint.
		/// </summary>
		public cmpvisuhandler.VisuPoint[][] CellGrid;
		/// <summary>
		/// Twelve shapes, each allocated in __init.
		/// </summary>
		public visuelembase.ShapePoint[] Cells;
		public short HeaderOffset;
		public short BodyRowStep;
		public short BodyColumnStep;
		public visuelembase.TextMeasurer Measurer;
		/// <summary>
		/// A one-element font array. AttachVisualisation refills slot 0 from Style and passes the
		/// array to Measurer.PrepareFonts with a count of 1.
		/// </summary>
		public visuelembase.FontSettings[] Snapshots;
		public visuelembase.TextFormatter2 Updater;
		public int DisplayYear;
		/// <summary>
		/// IsActiveFlag returns this value unchanged.
		/// </summary>
		public bool HasHit;
		public long CachedDate;
		public short ErrorCode;
		/// <summary>
		/// Index into Calendar.Buffer that TryDrawCell reads to get the width of its hit area.
		/// __init sets it to 12.
		/// </summary>
		public short LeadingSlot;
		public short HighlightRow;
		public short HighlightColumn;
		/// <summary>
		/// Starts as null. GetUpdateCounter adds the checksum of this source, and of Parent, only
		/// when the reference differs from Constants2.NullObject.
		/// </summary>
		public visuelembase.OnlineVariableElement TimeSource;
		public short ChildIndex;
		public DateTimeVisu BackupSettings;
		public visuelembase.DualElement Parent;
		

		/// <summary>
		/// base.__init runs first, so base-class state is reset before this class sets its own
		/// fields. A copy made by __getDeepCopy also passes through here before __MOVE overwrites
		/// it.
		/// </summary>
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    base.__init(GlobalContext);
		    __GlobalContext GlobalContextLocal = (__GlobalContext)GlobalContext;
		    Style = new DateTimeVisu(GlobalContext);
		    Calendar = new ArrowKeyOwner(GlobalContext);
		    // -1 marks registration as not yet done; AttachVisualisation tests for it.
		    ClientIndex = -1;
		    StatusCode = 0;
		    SecondClientRegistrationState = -1;
		    DateValue = new TimeSnapshot(GlobalContext);
		    IsInitialized = true;
		    KeyCode = 0;
		    GridSize = new RangeBounds(GlobalContext);
		    // These counts start at 1. With CellCount at 1, GetPreviousDayIndex treats every cell
		    // as part of block 0. ColumnCount is later used as a modulo divisor and must not be 0
		    // there.
		    CellCount = 1;
		    RowCount = 1;
		    ColumnCount = 1;
		    CellHeight = 0;
		    ColumnOffset = 0;
		    CellWidth = 0;
		    CellHeight2 = 0;
		    CellWidth2 = 0;
		    {
		    	int i, j;
		    	// __CREATE_60 gets the dimensions {6, 7}. The loops below must put a VisuPoint
		    	// into each of the 42 slots before the grid is used.
		    	this.CellGrid = __Predefined.__ArrayCopy.__CREATE_60(new int[2] {6, 7}, GlobalContext);
		    	for (i=0; i<6;++i)
		    	{
		    		for (j=0; j<7;++j)
		    		{
		    			CellGrid[(int)i][(int)j] = new cmpvisuhandler.VisuPoint(GlobalContext);
		    		}
		    	}
		    }
		    {
		    	int i;
		    	this.Cells = __Predefined.__ArrayCopy.__CREATE_36(new int[1] {12}, GlobalContext);
		    	for (i=0; i<12;++i)
		    	{
		    		Cells[(int)i] = new visuelembase.ShapePoint(GlobalContext);
		    	}
		    }
		    HeaderOffset = 0;
		    BodyRowStep = 0;
		    BodyColumnStep = 0;
		    Measurer = new visuelembase.TextMeasurer(GlobalContext);
		    this.Snapshots = __Predefined.__ArrayCopy.__CREATE_58(new int[1] {1}, GlobalContext);
		    Snapshots[0] = new visuelembase.FontSettings(GlobalContext);
		    Updater = new visuelembase.TextFormatter2(GlobalContext);
		    DisplayYear = 0;
		    HasHit = false;
		    CachedDate = (long)0;
		    ErrorCode = 0;
		    // These three start values are fixed indices. TryDrawCell uses LeadingSlot to index
		    // Calendar.Buffer.
		    LeadingSlot = 12;
		    HighlightRow = 13;
		    HighlightColumn = 14;
		    TimeSource = null;
		    ChildIndex = 0;
		    BackupSettings = new DateTimeVisu(GlobalContext);
		    Parent = null;
		}
		
		
		/// <summary>
		/// The new instance is fully set up by its own constructor, then __MOVE overwrites its
		/// state from this one.
		/// </summary>
		public override System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GlobalContextLocal = (__GlobalContext)GlobalContext;
		    DateTimeElement4 tempInst = new DateTimeElement4(GlobalContext);
		    tempInst.__MOVE(this, GlobalContext);
		    return tempInst;
		}
		
		/// <summary>
		/// The cast throws InvalidCastException when obj is not a DateTimeElement4.
		/// </summary>
		public override void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			DateTimeElement4 srcObj = (DateTimeElement4) obj;
		    // Data, Visualisation and Owner are copied as references. Toggle, Position and Bounds
		    // get their own deep copies.
		    Data = srcObj.Data;
		    Visualisation = srcObj.Visualisation;
		    Owner = srcObj.Owner;
		    Toggle = (visuelembase.ElementFlags2)srcObj.Toggle.__getDeepCopy(GlobalContext);
		    StaticStateSet = srcObj.StaticStateSet;
		    IsEnabled = srcObj.IsEnabled;
		    LineWidth = srcObj.LineWidth;
		    LastIndex = srcObj.LastIndex;
		    Position = (visuelembase.ShapePoint)srcObj.Position.__getDeepCopy(GlobalContext);
		    Bounds = (visuelembase.ChildSlots)srcObj.Bounds.__getDeepCopy(GlobalContext);
		    Style = (DateTimeVisu)srcObj.Style.__getDeepCopy(GlobalContext);
		    // Calendar is assigned, not deep-copied, so both instances then read and write the
		    // same selection, Shift and IsPending flag.
		    Calendar = srcObj.Calendar;
		    ClientIndex = srcObj.ClientIndex;
		    StatusCode = srcObj.StatusCode;
		    SecondClientRegistrationState = srcObj.SecondClientRegistrationState;
		    DateValue = (TimeSnapshot)srcObj.DateValue.__getDeepCopy(GlobalContext);
		    IsInitialized = srcObj.IsInitialized;
		    KeyCode = srcObj.KeyCode;
		    GridSize = (RangeBounds)srcObj.GridSize.__getDeepCopy(GlobalContext);
		    CellCount = srcObj.CellCount;
		    RowCount = srcObj.RowCount;
		    ColumnCount = srcObj.ColumnCount;
		    CellHeight = srcObj.CellHeight;
		    ColumnOffset = srcObj.ColumnOffset;
		    CellWidth = srcObj.CellWidth;
		    CellHeight2 = srcObj.CellHeight2;
		    CellWidth2 = srcObj.CellWidth2;
		    // The arrays are passed into __ArrayCopy.__MOVE, which cannot replace this instance's
		    // array fields. This instance keeps the array objects __init allocated for it.
		    __Predefined.__ArrayCopy.__MOVE(srcObj.CellGrid, CellGrid, GlobalContext);
		    __Predefined.__ArrayCopy.__MOVE(srcObj.Cells, Cells, GlobalContext);
		    HeaderOffset = srcObj.HeaderOffset;
		    BodyRowStep = srcObj.BodyRowStep;
		    BodyColumnStep = srcObj.BodyColumnStep;
		    Measurer = (visuelembase.TextMeasurer)srcObj.Measurer.__getDeepCopy(GlobalContext);
		    __Predefined.__ArrayCopy.__MOVE(srcObj.Snapshots, Snapshots, GlobalContext);
		    Updater = (visuelembase.TextFormatter2)srcObj.Updater.__getDeepCopy(GlobalContext);
		    DisplayYear = srcObj.DisplayYear;
		    HasHit = srcObj.HasHit;
		    CachedDate = srcObj.CachedDate;
		    ErrorCode = srcObj.ErrorCode;
		    LeadingSlot = srcObj.LeadingSlot;
		    HighlightRow = srcObj.HighlightRow;
		    HighlightColumn = srcObj.HighlightColumn;
		    // TimeSource and Parent are copied as references, like Calendar.
		    TimeSource = srcObj.TimeSource;
		    ChildIndex = srcObj.ChildIndex;
		    BackupSettings = (DateTimeVisu)srcObj.BackupSettings.__getDeepCopy(GlobalContext);
		    Parent = srcObj.Parent;
		}
		
		
		/// <summary>
		/// Whatever flags are passed, all state is reset through __init. The result is left at its
		/// default value.
		/// </summary>
		public override bool Activate(bool initRetains , bool inCopyCode , PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GlobalContextLocal = (__GlobalContext)GlobalContext;
			bool Activate = default(bool);
		
		
		    __init(GlobalContext);
		    
		
		    return Activate;
		}
		
		
		/// <summary>
		/// Builds the one-based label text for a day cell and hands it to ProcessCell.
		/// </summary>
		public virtual bool SetDayLabel(int dayIndex , DateTimeControl control , visuelembase.ChildSlots clipRect , PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		
			// clipRect is replaced by a deep copy, so ProcessCell works on a private rectangle and
			// the caller's object is left as it was.
			clipRect = (visuelembase.ChildSlots)clipRect.__getDeepCopy(GlobalContext);
     
		
			__GlobalContext GlobalContextLocal = (__GlobalContext)GlobalContext;
			bool SetDayLabel = default(bool);
				__Predefined.__IecString LocObjName = new __Predefined.__IecString();
		
		    // The label is the index plus one as text. dayIndex 0 gives "1" and dayIndex 30 gives
		    // "31".
		    LocObjName.__MOVE(__Predefined.__ConversionFunctions.INT_TO_STRING((short)(__Predefined.__ConversionFunctions.UINT_TO_INT(dayIndex) + (short)1)));
		    ProcessCell(LocObjName.value, control, clipRect, false , GlobalContext);
		
		
		    return SetDayLabel;
		}
		
		
		public virtual bool IsActiveFlag(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GlobalContextLocal = (__GlobalContext)GlobalContext;
			bool IsActiveFlag = default(bool);
				bool isSelected = default(bool);
		
		    isSelected = HasHit;
		    IsActiveFlag = isSelected;
		
		
		    return IsActiveFlag;
		}
		
		
		/// <summary>
		/// Returns the year of Calendar.Elapsed rounded down to a multiple of ten.
		/// </summary>
		public virtual short GetDateCode(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GlobalContextLocal = (__GlobalContext)GlobalContext;
			short GetDateCode = default(short);
				short y1 = default(short);
				systimertc.SystemTimeDateValues T_TS = new systimertc.SystemTimeDateValues(GlobalContext);
		
		    // Calendar.Elapsed is read as an LDATE and split into date parts by ToDateTimeValue.
		    T_TS = ToDateTimeValue(__Predefined.__ConversionFunctions.LWORD_TO_LDATE(Calendar.Elapsed), GlobalContext);
		    // The C# (int) cast truncates before DINT_TO_INT runs. Year 2024 gives 202.4, then
		    // 202, then 2020 after the multiply below.
		    y1 = __Predefined.__ConversionFunctions.DINT_TO_INT((int)(T_TS.Year * 0.1));
		    y1 *= (short)10;
		
			GetDateCode = y1;
		
		
		    return GetDateCode;
		}
		
		
		/// <summary>
		/// Stores a copy of the bounds as GridSize.
		/// </summary>
		public virtual bool SetLayout(RangeBounds bounds , PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		
			bounds = (RangeBounds)bounds.__getDeepCopy(GlobalContext);
     
		
			__GlobalContext GlobalContextLocal = (__GlobalContext)GlobalContext;
			bool SetLayout = default(bool);
		
		    // The parameter is already a private copy, and a second deep copy is stored, so later
		    // edits by the caller never reach GridSize.
		    GridSize = (RangeBounds)(bounds).__getDeepCopy(GlobalContext);
		
		
		    return SetLayout;
		}
		
		
		/// <summary>
		/// Binds the visualisation and prepares per-client state, styles and fonts. Each
		/// registration block runs only while Commands.IsRunning and only while its field is still
		/// -1.
		/// </summary>
		public override bool AttachVisualisation(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation , PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GlobalContextLocal = (__GlobalContext)GlobalContext;
			bool AttachVisualisation = default(bool);
		
		    Visualisation = visualisation;
		    // The non-short-circuit & evaluates both operands; the block runs only when
		    // registration is still pending and visu commands are running.
		    if ((ClientIndex == -1) & GlobalContextLocal.Visuelembase.Commands.IsRunning)
		    {
		        ClientIndex = 0;
		        if (ClientIndex == -1)
		        {
		            GlobalContextLocal.Visuelembase.LogMessage(new __Predefined.__IecString(74, "Visu.VisuFbCalendarBase.Initialize: Registering clientspecific data failed"), GlobalContextLocal.Cmplog.EventFlags.FlagC, GlobalContext);
		        } 				
		    } 
		    if ((SecondClientRegistrationState == -1) & GlobalContextLocal.Visuelembase.Commands.IsRunning)
		    {
		        SecondClientRegistrationState = 0;
		        if (SecondClientRegistrationState == -1)
		        {
		            GlobalContextLocal.Visuelembase.LogMessage(new __Predefined.__IecString(74, "Visu.VisuFbCalendarBase.Initialize: Registering clientspecific data failed"), GlobalContextLocal.Cmplog.EventFlags.FlagC, GlobalContext);
		        } 				
		    } 
		    // KeyCode holds the current visu mode, read on each attach.
		    KeyCode = GlobalContextLocal.Visuelembase.GetVisuMode(GlobalContext);
		    ApplyStyle(GlobalContext);
		    UpdateStyles(GlobalContext);
		    UpdateMaxYear(GlobalContext);
		    // Style is read only after ApplyStyle, UpdateStyles and UpdateMaxYear have run, so the
		    // font copy and PrepareFonts see whatever those calls left in Style.
		    Snapshots[0] = (visuelembase.FontSettings)(Style.Element.Base).__getDeepCopy(GlobalContext);
		    Measurer.PrepareFonts(Snapshots, 1, GlobalContext);
		    Updater.LoadMaxLength(GlobalContext);
		
		
		    return AttachVisualisation;
		}
		
		
		/// <summary>
		/// Raises Calendar.IsPending so that the next ConsumeDataChanged reports one change.
		/// Nothing is set when Calendar is Constants2.NullObject.
		/// </summary>
		public virtual bool MarkDataChanged(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GlobalContextLocal = (__GlobalContext)GlobalContext;
			bool MarkDataChanged = default(bool);
		
		    if ((object)Calendar != (object)GlobalContextLocal.Visuelembase.Constants2.NullObject)
		    {
		        Calendar.IsPending = true;
		    } 
		
		
		    return MarkDataChanged;
		}
		
		
		/// <summary>
		/// Builds a 32-bit checksum over the selection, arrow flags, both time values, Row, the
		/// selected entry offset, linked sources, Bias and Shift. A change in any of them changes
		/// the counter.
		/// </summary>
		public override long GetUpdateCounter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GlobalContextLocal = (__GlobalContext)GlobalContext;
			long GetUpdateCounter = default(long);
				long chkValue = default(long);
				long tmp = default(long);
		
		    // Each step masks with 4294967295, which keeps the running value inside the unsigned
		    // 32-bit range even though it is held in a long.
		    chkValue = __Predefined.__ConversionFunctions.INT_TO_UDINT(Calendar.Selected) & (long)4294967295;
		    chkValue = GlobalContextLocal.Visuelembase.VisuFctAddChecksum( chkValue,  __Predefined.__ConversionFunctions.BOOL_TO_UDINT(Calendar.LeftArrowPressed), GlobalContext) & (long)4294967295;
		    chkValue = GlobalContextLocal.Visuelembase.VisuFctAddChecksum( chkValue,  __Predefined.__ConversionFunctions.BOOL_TO_UDINT(Calendar.RightArrowPressed), GlobalContext) & (long)4294967295;
		    // The 64-bit Elapsed value goes in as two 32-bit halves. LWORD_TO_UDINT takes the low
		    // half, and the rotate swaps the halves so the high half comes next.
		    tmp = Calendar.Elapsed;
		    chkValue = GlobalContextLocal.Visuelembase.VisuFctAddChecksum( chkValue,  __Predefined.__ConversionFunctions.LWORD_TO_UDINT(tmp), GlobalContext) & (long)4294967295;
		    // Rotating left by 32 within 64 bits swaps the two halves: 0x0000000100000002 becomes
		    // 0x0000000200000001, so the next step reads 1.
		    tmp = __Predefined.__Rotate.rol(tmp, (short)32, (short)64);
		    chkValue = GlobalContextLocal.Visuelembase.VisuFctAddChecksum( chkValue,  __Predefined.__ConversionFunctions.LWORD_TO_UDINT(tmp), GlobalContext) & (long)4294967295;
		    chkValue = GlobalContextLocal.Visuelembase.VisuFctAddChecksum( chkValue,  DateValue.Marker, GlobalContext) & (long)4294967295;
		    tmp = __Predefined.__ConversionFunctions.LDATE_TO_LWORD(Calendar.Total);
		    chkValue = GlobalContextLocal.Visuelembase.VisuFctAddChecksum( chkValue,  __Predefined.__ConversionFunctions.LWORD_TO_UDINT(tmp), GlobalContext) & (long)4294967295;
		    tmp = __Predefined.__Rotate.rol(tmp, (short)32, (short)64);
		    chkValue = GlobalContextLocal.Visuelembase.VisuFctAddChecksum( chkValue,  __Predefined.__ConversionFunctions.LWORD_TO_UDINT(tmp), GlobalContext) & (long)4294967295;
		    chkValue = GlobalContextLocal.Visuelembase.VisuFctAddChecksum( chkValue,  __Predefined.__ConversionFunctions.INT_TO_UDINT(Calendar.Row), GlobalContext) & (long)4294967295;
		    // The entry offset is added only when there is a selection and its offset is not -1;
		    // this also avoids indexing Entries with -1.
		    if (Calendar.Selected != -1)
		    {
		        if (Calendar.Entries[(int)Calendar.Selected].Offset != -1)
		        {
		            chkValue = GlobalContextLocal.Visuelembase.VisuFctAddChecksum( chkValue,  __Predefined.__ConversionFunctions.INT_TO_UDINT(Calendar.Entries[(int)Calendar.Selected].Offset), GlobalContext) & (long)4294967295;
		        } 				
		    } 
		    // Folds in the checksums of the linked time source and parent, so a change in either
		    // also changes this element's counter.
		    if ((object)TimeSource != (object)GlobalContextLocal.Visuelembase.Constants2.NullObject)
		    {
		        chkValue = GlobalContextLocal.Visuelembase.VisuFctAddChecksum( chkValue,  TimeSource.GetChecksum(GlobalContext), GlobalContext) & (long)4294967295;
		    } 				
		    if ((object)Parent != (object)GlobalContextLocal.Visuelembase.Constants2.NullObject)
		    {
		        chkValue = GlobalContextLocal.Visuelembase.VisuFctAddChecksum( chkValue,  Parent.GetChecksum(GlobalContext), GlobalContext) & (long)4294967295;
		    } 				
		    // Shift is set by HandleNavigation to the focused cell, so moving focus changes the
		    // counter as well.
		    chkValue = GlobalContextLocal.Visuelembase.VisuFctAddChecksum( chkValue,  __Predefined.__ConversionFunctions.INT_TO_DWORD(Calendar.Bias), GlobalContext) & (long)4294967295;
		    chkValue = GlobalContextLocal.Visuelembase.VisuFctAddChecksum( chkValue,  __Predefined.__ConversionFunctions.INT_TO_DWORD(Calendar.Shift), GlobalContext) & (long)4294967295;
		    GetUpdateCounter = chkValue & (long)4294967295;
		
		
		    return GetUpdateCounter;
		}
		
		
		/// <summary>
		/// The result is always 0.
		/// </summary>
		public virtual short GetDefaultOffset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GlobalContextLocal = (__GlobalContext)GlobalContext;
			short GetDefaultOffset = default(short);
				short offset = default(short);
		
		    offset = 0;
		    GetDefaultOffset = offset;
		
		
		    return GetDefaultOffset;
		}
		
		
		/// <summary>
		/// Splits a nanosecond timestamp counted from 1970-01-01 into day, month and year on the
		/// snapshot. The time of day is dropped.
		/// </summary>
		public virtual bool SetDateFromTimestamp(TimeSnapshot snapshot , long timestamp , PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GlobalContextLocal = (__GlobalContext)GlobalContext;
			bool SetDateFromTimestamp = default(bool);
				long unixtime = default(long);
				systimertc.SystemTimeDateValues TimeDate = new systimertc.SystemTimeDateValues(GlobalContext);
				int sec = 0;
				int mon = 0;
				int y2 = 0;
		
		    // Integer division truncates to whole seconds. 1,000,000,000,000,000,000 ns becomes
		    // 1,000,000,000 s.
		    unixtime = (timestamp) / (long)1000000000;
		    // The DateTime has unspecified kind and no time zone is applied. 1,000,000,000 s lands
		    // on 2001-09-09. AddSeconds throws ArgumentOutOfRangeException when the result falls
		    // outside the DateTime range.
		    DateTime lcDateUTC = new DateTime(1970, 1, 1);
		    lcDateUTC = lcDateUTC.AddSeconds(unixtime);
		    y2 = (short)lcDateUTC.Year;
		    mon = (short)lcDateUTC.Month;
		    sec = (short)lcDateUTC.Day;
		    // The local named sec holds the day of the month. Each part is masked to 16 bits
		    // before it is stored.
		    snapshot.Days = sec & 65535;
		    snapshot.Month = mon & 65535;
		    snapshot.Year = y2 & 65535;
		
		
		    return SetDateFromTimestamp;
		}
		
		
		/// <summary>
		/// Moves focus inside the calendar in answer to a function code and returns a status masked
		/// to 32 bits. Each stepping helper returns -1 when it cannot move; that gives LevelOne and
		/// calls MarkDataChanged, while a valid cell gives LevelFive and moves focus to that cell.
		/// </summary>
		public virtual long HandleNavigation(visuelembase.ClientData2 clientData , visuelembase.VisualElementState state , visuelembase.VisualElementState refreshState , long functionType , long functionParam , short containerOffset , short scrollingOffset , short zOrder , PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GlobalContextLocal = (__GlobalContext)GlobalContext;
			long HandleNavigation = default(long);
				short y1 = default(short);
				visuelembase.ChildSlots cliprect_1 = new visuelembase.ChildSlots(GlobalContext);
				cmpvisuhandler.VisuRectangle clipRectangle = new cmpvisuhandler.VisuRectangle(GlobalContext);
				visuelembase.ShapePoint cellBox = new visuelembase.ShapePoint(GlobalContext);
				long value_0 = (long)0;
				PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC inst_1 = null;
		
		    // When ShouldRedraw is false, no cell is touched: the result is LevelOne and the
		    // change flag is raised.
		    if (ShouldRedraw(GlobalContext))
		    {
		        inst_1 = this;
		        // When the state matches the refresh state and already points at this element,
		        // focus is inside the calendar and gets stepped. Otherwise focus enters at cell 0.
		        if (((GlobalContextLocal.Visuelembase.StatesEqual(state, refreshState, containerOffset, scrollingOffset, zOrder, GlobalContext)) & ((object)state.Element == (object)inst_1)))
		        {
		            // The current cell index is read from state.PrimarySlots at the state's own
		            // Level.
		            y1 = state.PrimarySlots[(int)state.Level];
		            if (functionType == GlobalContextLocal.Visuelembase.Constants.StatusOne)
		            {
		                // Each branch follows the same pattern: step the cell, assume LevelFive,
		                // and fall back to LevelOne with a raised change flag when the step
		                // returns -1.
		                y1 = GetNextCell(y1, GlobalContext);
		                HandleNavigation = GlobalContextLocal.Visuelembase.Constants.LevelFive & 4294967295;
		                if (y1 == -1)
		                {
		                    HandleNavigation = GlobalContextLocal.Visuelembase.Constants.LevelOne & 4294967295;
		                    MarkDataChanged(GlobalContext);
		                } 								
		            }				
		            else if (functionType == GlobalContextLocal.Visuelembase.Constants.StatusTwo)
		            {
		                y1 = ComputePreviousCell(y1, GlobalContext);
		                HandleNavigation = GlobalContextLocal.Visuelembase.Constants.LevelFive & 4294967295;
		                if (y1 == -1)
		                {
		                    HandleNavigation = GlobalContextLocal.Visuelembase.Constants.LevelOne & 4294967295;
		                    MarkDataChanged(GlobalContext);
		                } 								
		            }				
		            else if (functionType == GlobalContextLocal.Visuelembase.Constants.StatusEight)
		            {
		                y1 = ResolveNavigationIndex(y1, GlobalContext);
		                HandleNavigation = GlobalContextLocal.Visuelembase.Constants.LevelFive & 4294967295;
		                if (y1 == -1)
		                {
		                    HandleNavigation = GlobalContextLocal.Visuelembase.Constants.LevelOne & 4294967295;
		                    MarkDataChanged(GlobalContext);
		                } 								
		            }				
		            else if (functionType == GlobalContextLocal.Visuelembase.Constants.StatusSix)
		            {
		                y1 = ResolvePreviousCell(y1, GlobalContext);
		                HandleNavigation = GlobalContextLocal.Visuelembase.Constants.LevelFive & 4294967295;
		                if (y1 == -1)
		                {
		                    HandleNavigation = GlobalContextLocal.Visuelembase.Constants.LevelOne & 4294967295;
		                    MarkDataChanged(GlobalContext);
		                } 								
		            }				
		            else if (functionType == GlobalContextLocal.Visuelembase.Constants.StatusFive)
		            {
		                y1 = GetPreviousDayIndex(y1, GlobalContext);
		                HandleNavigation = GlobalContextLocal.Visuelembase.Constants.LevelFive & 4294967295;
		                if (y1 == -1)
		                {
		                    HandleNavigation = GlobalContextLocal.Visuelembase.Constants.LevelOne & 4294967295;
		                    MarkDataChanged(GlobalContext);
		                } 								
		            }				
		            else if (functionType == GlobalContextLocal.Visuelembase.Constants.StatusSeven)
		            {
		                y1 = ResolveNextCell(y1, GlobalContext);
		                HandleNavigation = GlobalContextLocal.Visuelembase.Constants.LevelFive & 4294967295;
		                if (y1 == -1)
		                {
		                    HandleNavigation = GlobalContextLocal.Visuelembase.Constants.LevelOne & 4294967295;
		                    MarkDataChanged(GlobalContext);
		                } 								
		            }				
		            else
		            {
		                // Any other function code leaves the cell unchanged and reports LevelOne.
		                HandleNavigation = GlobalContextLocal.Visuelembase.Constants.LevelOne & 4294967295;
		                MarkDataChanged(GlobalContext);
		            } 							
		        }				
		        else
		        {
		            // Focus enters at cell 0. This path returns 0 at once and skips the common
		            // tail, so Calendar.Shift is not updated here.
		            y1 = 0;
		            cellBox = GetCellBox(0, GlobalContext);
		            GlobalContextLocal.Visuelembase.ShapeToRectangle(cellBox, cliprect_1, GlobalContext);
		            clipRectangle = GlobalContextLocal.Visuelembase.RegionToRect(cliprect_1, GlobalContext);
		            // SetFocusedItem gets the element's whole surrounding rectangle, and
		            // SetFocusedElement gets the cell rectangle one z-order level above.
		            GlobalContextLocal.Visuelembase.SetFocusedItem(Data, refreshState, (cmpvisuhandler.VisuRectangle)GetSurroundingRect(GlobalContext), containerOffset, scrollingOffset, zOrder, GlobalContext);
		            GlobalContextLocal.Visuelembase.SetFocusedElement(Data, refreshState, clipRectangle, y1, y1, (short)(zOrder + (short)1), this, GlobalContext);
		            return value_0;
		        } 								
		    }			
		    else
		    {
		        // Falls through to the common tail, which only acts on LevelZero or LevelFive.
		        HandleNavigation = GlobalContextLocal.Visuelembase.Constants.LevelOne & 4294967295;
		        MarkDataChanged(GlobalContext);
		    } 					
		    // In the stepping branches y1 is kept only when LevelFive was set, which happens when
		    // the helper did not return -1.
		    if ((HandleNavigation == GlobalContextLocal.Visuelembase.Constants.LevelZero) | (HandleNavigation == GlobalContextLocal.Visuelembase.Constants.LevelFive))
		    {
		        cellBox = GetCellBox(y1, GlobalContext);
		        // Shift records the focused cell. GetUpdateCounter includes it, so a focus move
		        // shows up as a change.
		        Calendar.Shift = y1;
		        GlobalContextLocal.Visuelembase.ShapeToRectangle(cellBox, cliprect_1, GlobalContext);
		        clipRectangle = GlobalContextLocal.Visuelembase.RegionToRect(cliprect_1, GlobalContext);
		        GlobalContextLocal.Visuelembase.SetFocusedItem(Data, refreshState, (cmpvisuhandler.VisuRectangle)GetSurroundingRect(GlobalContext), containerOffset, scrollingOffset, zOrder, GlobalContext);
		        GlobalContextLocal.Visuelembase.SetFocusedElement(Data, refreshState, clipRectangle, y1, y1, (short)(zOrder + (short)1), this, GlobalContext);
		    } 				
		
			// The result is cut to its low 32 bits.
			value_0 = HandleNavigation & 4294967295;
		    return value_0;
		}
		
		
		/// <summary>
		/// Reports whether MarkDataChanged ran since the last call, and clears the flag.
		/// </summary>
		public virtual bool ConsumeDataChanged(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GlobalContextLocal = (__GlobalContext)GlobalContext;
			bool ConsumeDataChanged = default(bool);
		    if ((object)Calendar != (object)GlobalContextLocal.Visuelembase.Constants2.NullObject)
		    {
		        if (Calendar.IsPending)
		        {
		            // Clearing right after reading means each raised flag is reported to exactly
		            // one caller.
		            ConsumeDataChanged = true;
		            Calendar.IsPending = false;
		        } 				
		    } 
		
		
		    return ConsumeDataChanged;
		}
		
		
		/// <summary>
		/// Converts Position into a region and deflates it with the argument set 0, 0, -1, 0 before
		/// turning it into a rectangle.
		/// </summary>
		public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GlobalContextLocal = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect = default(PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle);
				visuelembase.ChildSlots _arect_12 = new visuelembase.ChildSlots(GlobalContext);
		
		    GlobalContextLocal.Visuelembase.ShapeToRectangle(Position, _arect_12, GlobalContext);
		    GlobalContextLocal.Visuelembase.DeflateRegion(_arect_12, 0, 0, -1, 0, GlobalContext);
		    GetCompleteSurroundingRect = GlobalContextLocal.Visuelembase.RegionToRect(_arect_12, GlobalContext);
		
		
		    return GetCompleteSurroundingRect;
		}
		
		
		/// <summary>
		/// Hit test: returns true when the point lies inside a box that is as wide as
		/// Calendar.Buffer[LeadingSlot] allows and centred horizontally inside Position.
		/// </summary>
		public virtual bool TryDrawCell(cmpvisuhandler.VisuPoint point , PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		
			point = (cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
     
		
			__GlobalContext GlobalContextLocal = (__GlobalContext)GlobalContext;
			bool TryDrawCell = default(bool);
				visuelembase.ShapePoint locRect = new visuelembase.ShapePoint(GlobalContext);
				visuelembase.ChildSlots locRectClip = new visuelembase.ChildSlots(GlobalContext);
				short wdtCal = default(short);
				short x_offset = default(short);
				short wdtDiff = default(short);
		
		    // The buffered width is compared with Position.Extra1, which this method treats as the
		    // available width.
		    wdtCal = Calendar.Buffer[(int)LeadingSlot];
		    wdtDiff = (short)(Position.Extra1 - wdtCal);
		    if (wdtDiff > 0)
		    {
		        // Half the spare width centres the box. Width 200 with buffer 150 gives a
		        // difference of 50 and an offset of 25.
		        x_offset = (short)((wdtDiff) / (short)2);				
		    }			
		    else
		    {
		        x_offset = 0;
		    } 					
		    locRect = (visuelembase.ShapePoint)(Position).__getDeepCopy(GlobalContext);
		    // The box never grows past Position. When the buffer is at least as wide, the offset
		    // is 0 and the box equals Position.
		    locRect.Extra1 = Math.Min(Calendar.Buffer[(int)LeadingSlot], Position.Extra1);
		    locRect.X = (short)(locRect.X + x_offset);
		    GlobalContextLocal.Visuelembase.ShapeToRectangle(locRect, locRectClip, GlobalContext);
		    if (GlobalContextLocal.Visuelembase.IsPointInRegion(point, locRectClip, GlobalContext))
		    {
		        TryDrawCell = true;
		    } 				
		
		
		    return TryDrawCell;
		}
		
		
		/// <summary>
		/// Steps left from a cell and returns -1 when no cell lies further left. In Row 0 cells
		/// come in blocks of 46 per entry, and moving off a block's left edge jumps into the
		/// previous block; Rows 1 and 2 use small fixed lists of edge cells.
		/// </summary>
		public virtual short GetPreviousDayIndex(short cellIndex , PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GlobalContextLocal = (__GlobalContext)GlobalContext;
			short GetPreviousDayIndex = default(short);
				bool isValidNewElem = default(bool);
				bool isFirstInRow = default(bool);
				short yHex = default(short);
				short zYNew = default(short);
				bool isLast_1 = default(bool);
		
		    GetPreviousDayIndex = -1;
		    // Any Row other than 0, 1 or 2 matches no branch and leaves the result at -1.
		    if (Calendar.Row == 0)
		    {
		        // yHex is the block, and so the entry index. With one cell it is 0; otherwise
		        // cellIndex 50 gives block 1 at offset 4.
		        if (CellCount == 1)
		        {
		            yHex = 0;				
		        } 		
		        else
		        {
		            yHex = (short)(cellIndex / 46);
		        } 				
		        // These offsets within a block count as row starts. Every offset is tested because
		        // the non-short-circuit | evaluates all operands.
		        if ((0 == cellIndex % 46) | (4 == cellIndex % 46) | (11 == cellIndex % 46) | (18 == cellIndex % 46) | (25 == cellIndex % 46) | (32 == cellIndex % 46) | (39 == cellIndex % 46))
		        {
		            isFirstInRow = true;				
		        } 				
		        // The end check is made only when the day field does not repeat, or when it
		        // repeats and the entry's Minute is 0. An offset equal to Hour + 4 is treated as
		        // an edge.
		        if ((!Style.Layout.DayField.IsRepeating) | ((Style.Layout.DayField.IsRepeating) & (Calendar.Entries[(int)yHex].Minute == 0)))
		        {
		            if ((cellIndex % 46) == (short)3 + Calendar.Entries[(int)yHex].Hour + (short)1)
		            {
		                isLast_1 = true;
		            } 						
		        } 				
		        // An edge cell in the leftmost block column, or with a single cell, has no cell to
		        // its left, so the result is -1. ColumnCount must not be 0 here.
		        if (isFirstInRow | isLast_1)
		        {
		            if (CellCount == 1)
		            {
		                GetPreviousDayIndex = -1;
		                return GetPreviousDayIndex;
		            }			
		            else
		            {
		                // With ColumnCount 2, block 1 gives 1 % 2 = 1, so it may step back into
		                // block 0.
		                if (0 == yHex % ColumnCount)
		                {
		                    GetPreviousDayIndex = -1;
		                    return GetPreviousDayIndex;
		                } 								
		            } 					
		            isValidNewElem = true;
		        } 				
		        if (isValidNewElem)
		        {
		            // Offset 0 maps to offset 3 in the previous block. From block 1 that is cell
		            // 3.
		            if (0 == cellIndex % 46)
		            {
		                GetPreviousDayIndex = (short)(46 * (yHex - (short)1) + 3);
		                return GetPreviousDayIndex;
		            } 						
		            else
		            {
		                if ((32 == cellIndex % 46) | (39 == cellIndex % 46))
		                {
		                    // Offsets 32 and 39 move back six within the previous block, clamped
		                    // to 3 + Hour + Day of that block's entry. Cell 85 (block 1, offset
		                    // 39) gives 45; with Hour 2 and Day 30 the limit is 35, so the result
		                    // is 35.
		                    zYNew = (short)(cellIndex % 46);
		                    GetPreviousDayIndex = (short)(46 * (yHex - (short)1) + zYNew + (short)6);
		                    zYNew = (short)(3 + Calendar.Entries[yHex - (short)1].Hour + Calendar.Entries[yHex - (short)1].Day);
		                    if (GetPreviousDayIndex > 46 * (yHex - (short)1) + zYNew)
		                    {
		                        GetPreviousDayIndex = (short)(46 * (yHex - (short)1) + zYNew);					
		                    } 				
		                    return GetPreviousDayIndex;
		                }				
		                else
		                {
		                    // An end cell maps to offset 10 in the previous block.
		                    if (isLast_1)
		                    {
		                        GetPreviousDayIndex = (short)(46 * (yHex - (short)1) + 10);					
		                    }				
		                    else
		                    {
		                        // The remaining row starts move back six in the previous block.
		                        // Cell 50 (block 1, offset 4) becomes cell 10.
		                        zYNew = (short)(cellIndex % 46);
		                        GetPreviousDayIndex = (short)(46 * (yHex - (short)1) + zYNew + (short)6);					
		                    } 					
		                } 					
		            } 									
		        }			
		        else
		        {
		            // Cells that are neither row starts nor end cells step left through
		            // ComputePreviousCell.
		            GetPreviousDayIndex = ComputePreviousCell(cellIndex, GlobalContext);
		        } 					
		    } 		
		    else
		    {
		        // In Row 1, cells 0, 3, 7 and 11 are left edges; any other cell steps to the index
		        // one lower.
		        if (Calendar.Row == 1)
		        {
		            if ((0 == cellIndex) | (3 == cellIndex) | (7 == cellIndex) | (11 == cellIndex))
		            {
		                GetPreviousDayIndex = -1;				
		            } 						
		            else
		            {
		                GetPreviousDayIndex = (short)(cellIndex - (short)1);				
		            } 					
		        }			
		        else
		        {
		            // In Row 2 the left edges are 0, 2, 6 and 10.
		            if (Calendar.Row == 2)
		            {
		                if ((0 == cellIndex) | (2 == cellIndex) | (6 == cellIndex) | (10 == cellIndex))
		                {
		                    GetPreviousDayIndex = -1;					
		                }				
		                else
		                {
		                    GetPreviousDayIndex = (short)(cellIndex - (short)1);					
		                } 					
		            } 				
		        } 					
		    } 			
		
		
		    return GetPreviousDayIndex;
		}
		
		
		/// <summary>
		/// Builds the date of the selected entry. Day is Offset - Hour + 1; when that is below 1,
		/// the whole date comes from DateValue instead.
		/// </summary>
		public virtual systimertc.SystemTimeDateValues GetSelectedDateInfo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext GlobalContextLocal = (__GlobalContext)GlobalContext;
			systimertc.SystemTimeDateValues GetSelectedDateInfo = new systimertc.SystemTimeDateValues(GlobalContext);
				systimertc.SystemTimeDateValues yD = new systimertc.SystemTimeDateValues(GlobalContext);
				short yDys = default(short);
				short aye = default(short);
		
		    aye = Calendar.Selected;
		    // With no selection the result is a freshly built SystemTimeDateValues whose fields
		    // are left as they were created.
		    if (aye == -1)
		    {
		        return GetSelectedDateInfo;
		    } 				
		    yD.Year = Calendar.Entries[(int)aye].Year & 65535;
		    yD.Month = Calendar.Entries[(int)aye].Month & 65535;
		    // Offset 5 and Hour 2 give day 4. Offset 1 and Hour 3 give -1, which uses the fallback
		    // below.
		    yDys = (short)((Calendar.Entries[(int)aye].Offset - Calendar.Entries[(int)aye].Hour) + 1);
		    // The fallback replaces month and year too, so the returned date never mixes an
		    // entry's month with DateValue's day.
		    if (yDys < 1)
		    {
		        yD.Day = DateValue.Days & 65535;
		        yD.Month = DateValue.Month & 65535;
		        yD.Year = DateValue.Year & 65535;
		    }			
		    else
		    {
		        yD.Day = (__Predefined.__ConversionFunctions.INT_TO_UINT(yDys)) & 65535;
		    } 					
		    GetSelectedDateInfo = yD;
		
			// The caller gets its own deep copy, separate from the locals built above.
			GetSelectedDateInfo = (systimertc.SystemTimeDateValues)GetSelectedDateInfo.__getDeepCopy(GlobalContext);
		    return GetSelectedDateInfo;
		}

		/// <summary>
		/// Told on the footer when the date picker's dropdown first opens, after its cursor is reset
		/// (visuelemsdatetime_.cs, the one caller, then updates the footer). It changes nothing,
		/// and the footer's Update that follows does the work.
		/// </summary>
		public virtual void OnDropdownOpened(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
	}
	
	#endregion
}
