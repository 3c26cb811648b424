/*
 * Implements an alarm table visual element that holds sort comparers, row and layout layers,
 * paging settings and a reference to a list element whose layout and list control carry scroll,
 * sort and header values. Construction calls Activate, which runs __init to allocate and reset the
 * fields, and __getDeepCopy builds a fresh instance and then pulls the source's state into it with
 * __MOVE. ComputeChecksum2 folds scroll, sort and scrollbar values into a 32-bit sum, MapRowColumn
 * turns a pixel position into a row index plus an offset inside that row, and FillAlarmInfo
 * resolves font and fill color for one alarm through a complex element call. Several query methods
 * return fixed defaults such as false or 0.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
using PELTELOR.ElreVia.VisuGenerated;

#pragma warning disable 109

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	public partial class AlarmElement : PositionedVisualElement, IVisualElementIEC, IVisualElementIEC2, ISubscriber, IElementLayoutHandler, IAlarmView, IElementArrayProvider, IClientManagerListener, IFlagSource, IAlarmScrollable
	{
		/// <summary>
		/// Parameter block reused by FillAlarmInfo; its stub and call codes are overwritten on each
		/// call before it is dispatched.
		/// </summary>
		public AlarmTableElementCallParam CallData;
		public AlarmScrollBox Rows;
		public AlarmElement2 BorderProvider;
		public long AlarmClassId;
		/// <summary>
		/// Shared list element read by the checksum, sorting, row mapping and column count; each
		/// reader except ShowDetails and part of MapRowColumn checks it against the null object
		/// first.
		/// </summary>
		public AlarmListElement SelectionState;
		public int ActiveRow;
		public short StateCode;
		public int FocusColumnIndex;
		/// <summary>
		/// Allocated with dimension 14 in __init, but its entries are not filled there, unlike
		/// CellElements.
		/// </summary>
		public IAlarmComparer[] ColumnCells;
		public TextAlarmComparer HeaderCell;
		public TextAlarmComparer[] CellElements;
		public LastTimestampComparer FilterElement;
		public ActiveTimestampComparer Filter;
		public InactiveTimestampComparer Formatter;
		public AcknowledgeTimestampComparer PageElement;
		public PriorityAlarmComparer TitleElement;
		public GroupAlarmComparer Binder;
		public NameComparer Notifier;
		public StateComparer ButtonElement;
		public AlarmRecord Behavior;
		public bool IsActive;
		public ChildSlots BaseBounds;
		public short ClientDataCount;
		public int RetryCount;
		public __IecString TitleText;
		public __IecString MessageText;
		public bool IsEnabled3;
		public char[] TextBuffer;
		public IAlarmView AlarmElement2;
		public IClientManagerListener ClientListener;
		public short ActiveIndex;
		public ElementText TimerState;
		public VisuRectangle[] CacheEntries;
		public ElementLayer2 FirstDescriptor;
		public ElementLayer2 SecondDescriptor;
		public ElementLayer2 ThirdDescriptor;
		public ElementLayer2 FourthDescriptor;
		public ElementLayer2 FifthDescriptor;
		public ElementLayer2 BottomLink;
		public ElementLayer2 SeventhDescriptor;
		public ElementLayer2 EighthDescriptor;
		
		/// <summary>
		/// Holds the __getDeepCopy results of the eight layer fields in declaration order, so
		/// BottomLink's copy sits at index 5.
		/// </summary>
		public IPaintable[] DescriptorSlots;
		public IObserver Handler;
		public bool IsActive2;
		public bool IsLocked;
		public short ModeCode;
		public short InputPhase;
		public long Offset;
		public short LastAlarmStamp;
		public short Group;
		public bool HasSelection;
		public long CellWidthSum;
		public long CellHeightSum;
		public int PageIndex;
		/// <summary>
		/// Defaults to 200 in __init, alongside a default PageSize of 10.
		/// </summary>
		public int MaxRecords;
		public int PageSize;
		public __IecString Caption;
		public __IecString Tooltip;
		public AlarmFilter Timer;
		public short RowCount;
		public TextStyle DefaultState;
		/// <summary>
		/// Initialization happens here through Activate rather than in the field declarations, so
		/// every constructed instance, including those made by __getDeepCopy, starts from the
		/// values __init assigns.
		/// </summary>
		public AlarmElement(IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			Activate(false,false,GlobalContext);
		}
		public override void __init(IGlobalContext GlobalContext)
		{
			// Base state is set up first so that fields inherited from PositionedVisualElement
			// exist before this class's own members are built.
			base.__init(GlobalContext);
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			CallData = new AlarmTableElementCallParam(GlobalContext);
			Rows = new AlarmScrollBox(GlobalContext);
			BorderProvider = new AlarmElement2(GlobalContext);
			AlarmClassId = 16L;
			SelectionState = new AlarmListElement(GlobalContext);
			ActiveRow = -1;
			StateCode = 0;
			FocusColumnIndex = -1;
			AlarmElement self = this;
			int i;
			// Each array is created from a one-entry dimension array; here the single dimension is
			// 14.
			int[] temp0 = new int[1];
			temp0[0] = 14;
			self.ColumnCells = __ArrayCopy.__CREATE_50(temp0, GlobalContext);
			HeaderCell = new TextAlarmComparer(GlobalContext);
			AlarmElement self1 = this;
			int[] temp1 = new int[1];
			temp1[0] = 9;
			self1.CellElements = __ArrayCopy.__CREATE_51(temp1, GlobalContext);
			// Fills all 9 cells with their own comparer objects, so later code can call into any
			// index without a null check.
			i = 0;
			while( i<9 ) {
				CellElements[i] = new TextAlarmComparer(GlobalContext);
				i++;
			}
			FilterElement = new LastTimestampComparer(GlobalContext);
			Filter = new ActiveTimestampComparer(GlobalContext);
			Formatter = new InactiveTimestampComparer(GlobalContext);
			PageElement = new AcknowledgeTimestampComparer(GlobalContext);
			TitleElement = new PriorityAlarmComparer(GlobalContext);
			Binder = new GroupAlarmComparer(GlobalContext);
			Notifier = new NameComparer(GlobalContext);
			ButtonElement = new StateComparer(GlobalContext);
			Behavior = new AlarmRecord(GlobalContext);
			IsActive = false;
			BaseBounds = new ChildSlots(GlobalContext);
			ClientDataCount = 0;
			RetryCount = 0;
			TitleText = new __IecString();
			MessageText = new __IecString();
			IsEnabled3 = false;
			AlarmElement self2 = this;
			int[] temp2 = new int[1];
			temp2[0] = 201;
			// The character buffer is created with dimension 201.
			self2.TextBuffer = __ArrayCopy.__CREATE_29(temp2, GlobalContext);
			// Both interface fields start out pointing at this element itself.
			AlarmElement2 = this;
			ClientListener = this;
			ActiveIndex = 0;
			TimerState = new ElementText(GlobalContext);
			AlarmElement self3 = this;
			int[] temp3 = new int[1];
			temp3[0] = 10;
			// Ten rectangles are created and then each slot is given its own VisuRectangle in the
			// loop below.
			self3.CacheEntries = __ArrayCopy.__CREATE_5(temp3, GlobalContext);
			i = 0;
			while( i<10 ) {
				CacheEntries[i] = new VisuRectangle(GlobalContext);
				i++;
			}
			FirstDescriptor = new ElementLayer2(GlobalContext);
			SecondDescriptor = new ElementLayer2(GlobalContext);
			ThirdDescriptor = new ElementLayer2(GlobalContext);
			FourthDescriptor = new ElementLayer2(GlobalContext);
			FifthDescriptor = new ElementLayer2(GlobalContext);
			BottomLink = new ElementLayer2(GlobalContext);
			SeventhDescriptor = new ElementLayer2(GlobalContext);
			EighthDescriptor = new ElementLayer2(GlobalContext);
			AlarmElement self4 = this;
			int[] temp4 = new int[1];
			temp4[0] = 8;
			self4.DescriptorSlots = __ArrayCopy.__CREATE_34(temp4, GlobalContext);
			// Slots are filled from the layer fields just created above, so the order of these
			// assignments must follow the field order to keep slot indexes stable.
			DescriptorSlots[0] = (ElementLayer2)FirstDescriptor.__getDeepCopy(GlobalContext);
			DescriptorSlots[1] = (ElementLayer2)SecondDescriptor.__getDeepCopy(GlobalContext);
			DescriptorSlots[2] = (ElementLayer2)ThirdDescriptor.__getDeepCopy(GlobalContext);
			DescriptorSlots[3] = (ElementLayer2)FourthDescriptor.__getDeepCopy(GlobalContext);
			DescriptorSlots[4] = (ElementLayer2)FifthDescriptor.__getDeepCopy(GlobalContext);
			DescriptorSlots[5] = (ElementLayer2)BottomLink.__getDeepCopy(GlobalContext);
			DescriptorSlots[6] = (ElementLayer2)SeventhDescriptor.__getDeepCopy(GlobalContext);
			DescriptorSlots[7] = (ElementLayer2)EighthDescriptor.__getDeepCopy(GlobalContext);
			Handler = null;
			IsActive2 = true;
			IsLocked = false;
			ModeCode = 0;
			InputPhase = 0;
			Offset = 0L;
			LastAlarmStamp = 0;
			Group = 0;
			HasSelection = false;
			CellWidthSum = 0L;
			CellHeightSum = 0L;
			PageIndex = 0;
			MaxRecords = 200;
			PageSize = 10;
			Caption = new __IecString("");
			Tooltip = new __IecString();
			Timer = new AlarmFilter(GlobalContext);
			RowCount = 0;
			// Takes the shared text style from the global commands rather than creating one;
			// FillAlarmInfo copies its font as the fallback.
			DefaultState = globals.Visuelembase.Commands.Texts;
		}
		
		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			// The new instance is fully initialized by its constructor before __MOVE overwrites
			// its state with this element's values.
			AlarmElement temp = new AlarmElement(GlobalContext);
			temp.__MOVE(this,GlobalContext);
			return temp;
		}
		
		/// <summary>
		/// Copies state from another AlarmElement into this one. Some members are shared by
		/// reference (Data, Visualisation, Owner, SelectionState, Handler, DefaultState, the two
		/// interface fields), object members are replaced by __getDeepCopy results, arrays are
		/// moved into the arrays this instance already owns, and strings are moved into its
		/// existing __IecString objects.
		/// </summary>
		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			AlarmElement _src_ = (AlarmElement)obj;
			Data = _src_.Data;
			Visualisation = _src_.Visualisation;
			Owner = _src_.Owner;
			Toggle = (ElementFlags2)_src_.Toggle.__getDeepCopy(GlobalContext);
			StaticStateSet = _src_.StaticStateSet;
			IsEnabled = _src_.IsEnabled;
			LineWidth = _src_.LineWidth;
			LastIndex = _src_.LastIndex;
			Position = (ShapePoint)_src_.Position.__getDeepCopy(GlobalContext);
			Bounds = (ChildSlots)_src_.Bounds.__getDeepCopy(GlobalContext);
			CallData = (AlarmTableElementCallParam)_src_.CallData.__getDeepCopy(GlobalContext);
			Rows = (AlarmScrollBox)_src_.Rows.__getDeepCopy(GlobalContext);
			BorderProvider = (AlarmElement2)_src_.BorderProvider.__getDeepCopy(GlobalContext);
			AlarmClassId = _src_.AlarmClassId;
			SelectionState = _src_.SelectionState;
			ActiveRow = _src_.ActiveRow;
			StateCode = _src_.StateCode;
			FocusColumnIndex = _src_.FocusColumnIndex;
			// Array moves target the destination's existing arrays, which __init must already have
			// allocated with matching sizes.
			__ArrayCopy.__MOVE(_src_.ColumnCells, ColumnCells, GlobalContext);
			HeaderCell = (TextAlarmComparer)_src_.HeaderCell.__getDeepCopy(GlobalContext);
			__ArrayCopy.__MOVE(_src_.CellElements, CellElements, GlobalContext);
			FilterElement = (LastTimestampComparer)_src_.FilterElement.__getDeepCopy(GlobalContext);
			Filter = (ActiveTimestampComparer)_src_.Filter.__getDeepCopy(GlobalContext);
			Formatter = (InactiveTimestampComparer)_src_.Formatter.__getDeepCopy(GlobalContext);
			PageElement = (AcknowledgeTimestampComparer)_src_.PageElement.__getDeepCopy(GlobalContext);
			TitleElement = (PriorityAlarmComparer)_src_.TitleElement.__getDeepCopy(GlobalContext);
			Binder = (GroupAlarmComparer)_src_.Binder.__getDeepCopy(GlobalContext);
			Notifier = (NameComparer)_src_.Notifier.__getDeepCopy(GlobalContext);
			ButtonElement = (StateComparer)_src_.ButtonElement.__getDeepCopy(GlobalContext);
			Behavior = (AlarmRecord)_src_.Behavior.__getDeepCopy(GlobalContext);
			IsActive = _src_.IsActive;
			BaseBounds = (ChildSlots)_src_.BaseBounds.__getDeepCopy(GlobalContext);
			ClientDataCount = _src_.ClientDataCount;
			RetryCount = _src_.RetryCount;
			TitleText.__MOVE(_src_.TitleText);
			MessageText.__MOVE(_src_.MessageText);
			IsEnabled3 = _src_.IsEnabled3;
			__ArrayCopy.__MOVE(_src_.TextBuffer, TextBuffer, GlobalContext);
			// These two take the source's values, so after a move they point wherever the source's
			// fields point rather than at this instance.
			AlarmElement2 = _src_.AlarmElement2;
			ClientListener = _src_.ClientListener;
			ActiveIndex = _src_.ActiveIndex;
			TimerState = (ElementText)_src_.TimerState.__getDeepCopy(GlobalContext);
			__ArrayCopy.__MOVE(_src_.CacheEntries, CacheEntries, GlobalContext);
			FirstDescriptor = (ElementLayer2)_src_.FirstDescriptor.__getDeepCopy(GlobalContext);
			SecondDescriptor = (ElementLayer2)_src_.SecondDescriptor.__getDeepCopy(GlobalContext);
			ThirdDescriptor = (ElementLayer2)_src_.ThirdDescriptor.__getDeepCopy(GlobalContext);
			FourthDescriptor = (ElementLayer2)_src_.FourthDescriptor.__getDeepCopy(GlobalContext);
			FifthDescriptor = (ElementLayer2)_src_.FifthDescriptor.__getDeepCopy(GlobalContext);
			BottomLink = (ElementLayer2)_src_.BottomLink.__getDeepCopy(GlobalContext);
			SeventhDescriptor = (ElementLayer2)_src_.SeventhDescriptor.__getDeepCopy(GlobalContext);
			EighthDescriptor = (ElementLayer2)_src_.EighthDescriptor.__getDeepCopy(GlobalContext);
			__ArrayCopy.__MOVE(_src_.DescriptorSlots, DescriptorSlots, GlobalContext);
			Handler = _src_.Handler;
			IsActive2 = _src_.IsActive2;
			IsLocked = _src_.IsLocked;
			ModeCode = _src_.ModeCode;
			InputPhase = _src_.InputPhase;
			Offset = _src_.Offset;
			LastAlarmStamp = _src_.LastAlarmStamp;
			Group = _src_.Group;
			HasSelection = _src_.HasSelection;
			CellWidthSum = _src_.CellWidthSum;
			CellHeightSum = _src_.CellHeightSum;
			PageIndex = _src_.PageIndex;
			MaxRecords = _src_.MaxRecords;
			PageSize = _src_.PageSize;
			Caption.__MOVE(_src_.Caption);
			Tooltip.__MOVE(_src_.Tooltip);
			Timer = (AlarmFilter)_src_.Timer.__getDeepCopy(GlobalContext);
			RowCount = _src_.RowCount;
			DefaultState = _src_.DefaultState;
		}
		
		/// <summary>
		/// Runs __init on every call, whatever initRetains and inCopyCode say, and returns false.
		/// </summary>
		public override bool Activate(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __Activate__ = default(bool);
			{
			}
			__exit:
			return __Activate__;
		}
		
		public  virtual long ComputeSeed(IGlobalContext GlobalContext)
		{
			// Returns 0.
			long __ComputeSeed__ = default(long);
			{
			}
			__exit:
			return __ComputeSeed__;
		}
		
		public  virtual __IecString GetDisplayText(IGlobalContext GlobalContext)
		{
			// Returns the contents of a freshly constructed local string moved into the result.
			__IecString __GetDisplayText__ = new __IecString();
			__IecString text = new __IecString();
			{
				__GetDisplayText__.__MOVE(text);
			}
			__exit:
			return __GetDisplayText__;
		}
		
		/// <summary>
		/// Builds a 32-bit checksum of everything that affects how the table is scrolled and
		/// sorted; each step feeds the running sum and one value to VisuFctAddChecksum and masks
		/// the result with 4294967295 so it stays within the low 32 bits.
		/// </summary>
		public  virtual long ComputeChecksum2(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			long __ComputeChecksum2__ = -1;
			long checksum = -1;
			{
				checksum = 0L;
				// Sort order and sort direction are only included when a list element is present,
				// and its scroll offsets only when its layout is enabled.
				if(SelectionState != globals.Visuelembase.Constants2.NullObject)
				{
					if(SelectionState.Layout.IsEnabled)
					{
						checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, __ConversionFunctions.DINT_TO_UDINT(SelectionState.Layout.ScrollY), GlobalContext) & 4294967295L;
						checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, __ConversionFunctions.DINT_TO_UDINT(SelectionState.Layout.ScrollX), GlobalContext) & 4294967295L;
					}
					checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, __ConversionFunctions.INT_TO_UDINT(SelectionState.SortOrder), GlobalContext) & 4294967295L;
					checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, __ConversionFunctions.BOOL_TO_UDINT(SelectionState.IsSorted), GlobalContext) & 4294967295L;
				}
				// Values from the row view are always included, whether or not a list element
				// exists.
				checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, __ConversionFunctions.INT_TO_UDINT(GetFirstRow(GlobalContext)), GlobalContext) & 4294967295L;
				checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, __ConversionFunctions.DINT_TO_UDINT(Rows.__getFirstVisibleRow2(GlobalContext)), GlobalContext) & 4294967295L;
				checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, __ConversionFunctions.DINT_TO_UDINT(Rows.GetVerticalOffset(GlobalContext)), GlobalContext) & 4294967295L;
				checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, __ConversionFunctions.INT_TO_UDINT(Rows.GetSelectedRow(GlobalContext)), GlobalContext) & 4294967295L;
				checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, __ConversionFunctions.INT_TO_UDINT(Rows.__getCountVisibleRowsForChecksum(GlobalContext)), GlobalContext) & 4294967295L;
				checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, __ConversionFunctions.BOOL_TO_UDINT(Rows.IsColumnScrollBarVisible(GlobalContext)), GlobalContext) & 4294967295L;
				checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, __ConversionFunctions.BOOL_TO_UDINT(Rows.IsRowScrollBarVisible(GlobalContext)), GlobalContext) & 4294967295L;
				// Scrollbar update counters count only when the scroll box returns a scrollbar
				// object; a missing one adds nothing to the sum.
				if(Rows.GetRowScrollBar(GlobalContext) != globals.Visuelembase.Constants2.NullObject)
				{
					checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, Rows.GetRowScrollBar(GlobalContext).GetUpdateCounter(GlobalContext), GlobalContext) & 4294967295L;
				}
				if(Rows.GetColumnScrollBar(GlobalContext) != globals.Visuelembase.Constants2.NullObject)
				{
					checksum = globals.Visuelembase.VisuFctAddChecksum(checksum, Rows.GetColumnScrollBar(GlobalContext).GetUpdateCounter(GlobalContext), GlobalContext) & 4294967295L;
				}
				__ComputeChecksum2__ = checksum;
			}
			__exit:
			return __ComputeChecksum2__;
		}
		
		/// <summary>
		/// Returns the row count of the current table data, or 0 when GetTableData yields the null
		/// object.
		/// </summary>
		public  virtual int GetAlarmCount2(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			int __GetAlarmCount2__ = default(int);
			IAlarmTableData tableData = null;
			{
				__GetAlarmCount2__ = 0;
				tableData = GetTableData(GlobalContext);
				if(tableData != globals.Visuelembase.Constants2.NullObject)
				{
					__GetAlarmCount2__ = tableData.GetDataCount(GlobalContext);
				}
			}
			__exit:
			return __GetAlarmCount2__;
		}
		
		/// <summary>
		/// Leaves flag untouched and returns false.
		/// </summary>
		public  virtual bool TryGetFlag(BoolWrapper flag, IGlobalContext GlobalContext)
		{
			bool __TryGetFlag__ = default(bool);
			long flagValue = default(long);
			{
			}
			__exit:
			return __TryGetFlag__;
		}
		
		/// <summary>
		/// Returns false.
		/// </summary>
		public  virtual bool IsAlarmActive(IGlobalContext GlobalContext)
		{
			bool __IsAlarmActive__ = default(bool);
			bool result = default(bool);
			{
				result = false;
				__IsAlarmActive__ = result;
			}
			__exit:
			return __IsAlarmActive__;
		}
		
		/// <summary>
		/// Returns false.
		/// </summary>
		public  virtual bool IsSelectable(IGlobalContext GlobalContext)
		{
			bool __IsSelectable__ = default(bool);
			bool result = default(bool);
			{
				result = false;
				__IsSelectable__ = result;
			}
			__exit:
			return __IsSelectable__;
		}
		
		/// <summary>
		/// Returns 0; MapRowColumn uses this value as its divisor when rows are not acknowledged.
		/// </summary>
		public  virtual short GetFirstVisibleRow(IGlobalContext GlobalContext)
		{
			short __GetFirstVisibleRow__ = default(short);
			short result = default(short);
			{
				result = 0;
				__GetFirstVisibleRow__ = result;
			}
			__exit:
			return __GetFirstVisibleRow__;
		}
		
		/// <summary>
		/// Returns 0, unlike GetAlarmCount2, which asks the table data.
		/// </summary>
		public  virtual short GetAlarmCount(IGlobalContext GlobalContext)
		{
			short __GetAlarmCount__ = default(short);
			short result = default(short);
			{
				result = 0;
				__GetAlarmCount__ = result;
			}
			__exit:
			return __GetAlarmCount__;
		}
		
		/// <summary>
		/// Returns false.
		/// </summary>
		public  virtual bool IsEditable(IGlobalContext GlobalContext)
		{
			bool __IsEditable__ = default(bool);
			bool result = default(bool);
			{
				result = false;
				__IsEditable__ = result;
			}
			__exit:
			return __IsEditable__;
		}
		
		/// <summary>
		/// Only when the element's Toggle is not enabled can a redraw be requested, and then only
		/// while scrolling with at least one alarm in the table data. The non-short-circuit &amp;
		/// means GetAlarmCount2 runs even when IsScrolling is false.
		/// </summary>
		public  virtual bool ShouldRedraw(IGlobalContext GlobalContext)
		{
			bool __ShouldRedraw__ = default(bool);
			bool result = default(bool);
			{
				result = false;
				if(!Toggle.IsEnabled)
				{
					result = IsScrolling(GlobalContext) & (GetAlarmCount2(GlobalContext) > 0);
				}
				__ShouldRedraw__ = result;
			}
			__exit:
			return __ShouldRedraw__;
		}
		
		/// <summary>
		/// Returns 0.
		/// </summary>
		public  virtual short GetSelectedRow(IGlobalContext GlobalContext)
		{
			short __GetSelectedRow__ = default(short);
			short result = default(short);
			{
				result = 0;
				__GetSelectedRow__ = result;
			}
			__exit:
			return __GetSelectedRow__;
		}
		
		/// <summary>
		/// Both input checks are evaluated on every call because &amp; does not short-circuit.
		/// </summary>
		public  virtual bool IsPagingEnabled(IGlobalContext GlobalContext)
		{
			bool __IsPagingEnabled__ = default(bool);
			bool result = default(bool);
			{
				result = CanReceiveInput(GlobalContext) & CanHandleInput(GlobalContext);
				__IsPagingEnabled__ = result;
			}
			__exit:
			return __IsPagingEnabled__;
		}
		
		/// <summary>
		/// Picks the list control's scrollbar slots while a list element is present and dragging,
		/// otherwise BaseBounds, and returns an object obtained through __getDeepCopy instead of
		/// the stored field reference.
		/// </summary>
		public  virtual ChildSlots CloneCurrentState(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			ChildSlots __CloneCurrentState__ = default(ChildSlots);
			ChildSlots copy = default(ChildSlots);
			ChildSlots source = default(ChildSlots);
			{
				source = new ChildSlots(GlobalContext);
				if((SelectionState != globals.Visuelembase.Constants2.NullObject) && SelectionState.ListControl.IsDragging)
				{
					source = (ChildSlots)SelectionState.ListControl.Scrollbar.__getDeepCopy(GlobalContext);
				}
				else
				{
					source = (ChildSlots)BaseBounds.__getDeepCopy(GlobalContext);
				}
				copy = (ChildSlots)source.__getDeepCopy(GlobalContext);
				__CloneCurrentState__ = (ChildSlots)copy.__getDeepCopy(GlobalContext);
			}
			__exit:
			return __CloneCurrentState__;
		}
		
		/// <summary>
		/// Asks the complex element call for one alarm's display options, then writes the font and
		/// fill color. The call codes are set on the shared CallData before dispatch, so the call
		/// always sees this alarm's stub.
		/// </summary>
		public  virtual void FillAlarmInfo(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 alarmStub, FontSettings font, LongWrapper fillColor, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			CallData.AlarmMetaObjectStub = alarmStub;
			CallData.CallType = globals.Visuelemsalarm.AlarmTableCallCodes.uzj;
			CallData.DataType = globals.Visuelemsalarm.AlarmTableCallCodes.uzz;
			GetComplexCall(GlobalContext).ElementCall(this,Visualisation,CallData,GlobalContext);
			// Defaults are set after the call: the font from DefaultState and a fill color of
			// 4294967295; both stay as they are when no display options come back.
			font.__MOVE(DefaultState.Font,GlobalContext);
			fillColor.value = 4294967295L;
			if(CallData.DisplayOptions != globals.Visuelembase.Constants2.NullObject)
			{
				font.FaceName.__MOVE(CallData.DisplayOptions.FontName);
				font.Height = CallData.DisplayOptions.FontHeight;
				// Style, color and background are masked to 32 bits so they fit an unsigned 32-bit
				// color or flag value.
				font.Style = CallData.DisplayOptions.FontFlags & 4294967295L;
				font.Color = CallData.DisplayOptions.FontColor & 4294967295L;
				fillColor.value = CallData.DisplayOptions.BackgroundColor & 4294967295L;
			}
		}
		
		public  virtual void OnStateChanged(short state, ClientData2 clientData, IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Writes the row into the header's X value when a list element exists, and returns false
		/// in both cases.
		/// </summary>
		public  virtual bool TryShowRow(short row, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			bool __TryShowRow__ = default(bool);
			{
				if(SelectionState != globals.Visuelembase.Constants2.NullObject)
				{
					SelectionState.ListControl.Header.X = row;
				}
			}
			__exit:
			return __TryShowRow__;
		}
		
		public  virtual void OnValueChanged(short value, IGlobalContext GlobalContext)
		{
		}
		
		public  virtual void OnSelectionChanged(short row, bool selected, IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Returns null.
		/// </summary>
		public  virtual IComplexElementCall GetComplexCall(IGlobalContext GlobalContext)
		{
			IComplexElementCall __GetComplexCall__ = default(IComplexElementCall);
			IComplexElementCall result = default(IComplexElementCall);
			{
				result = null;
				__GetComplexCall__ = result;
			}
			__exit:
			return __GetComplexCall__;
		}
		
		public  virtual void OnRefresh3(IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Converts a vertical pixel position into a row index and an offset within that row. With
		/// paging off, the position itself is taken as the row and offset is not written.
		/// </summary>
		public  virtual void MapRowColumn(int position, IntWrapper row, IntWrapper offset, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			int index = default(int);
			int heightSum = default(int);
			short rowHeight = default(short);
			int difference = default(int);
			IAlarmTableData tableData = null;
			IAlarmScroller scroller = null;
			IAlarmTableView tableView = null;
			{
				int lastIndex;
				// When IsAcknowledged holds, rows can differ in height, so heights are summed row
				// by row; otherwise rows are found with one division.
				if(IsPagingEnabled(GlobalContext))
				{
					if(IsAcknowledged(GlobalContext))
					{
						tableData = GetTableData(GlobalContext);
						scroller = tableData as IAlarmScroller;
						if((tableData != globals.Visuelembase.Constants2.NullObject) && (scroller != globals.Visuelembase.Constants2.NullObject))
						{
							// The loop runs only when the table data also implements
							// IAlarmScroller and reports alarms; if not, row and offset keep the
							// caller's values.
							if(((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)tableData).HasAlarms(GlobalContext))
							{
								lastIndex = scroller.GetRowCount(GlobalContext) - 1;
								index = 0;
								// Row heights are added until the running sum passes position.
								// With heights of 20 and position 45: the sums are 20 and 40 (not
								// past), then 60, giving difference 15, row 2 and offset 20 - 15 =
								// 5. If position lies past the last row, nothing is written.
								while( index <= lastIndex )
								{
									rowHeight = GetRowRange(index, 0, GlobalContext);
									heightSum += rowHeight;
									difference = heightSum - position;
									if(difference > 0)
									{
										row.value = index;
										offset.value = rowHeight - difference;
										// With HasTooltip set, the offset is stored negated, so
										// the same example gives -5.
										if(SelectionState.ListControl.HasTooltip)
										{
											offset.value = difference - rowHeight;
										}
										__exit_for:
										break;
									}
									index++;
								}
							}
						}
					}
					else
					{
						// Position is split by division and remainder, for example 45 with a
						// divisor of 20 gives row 2 and offset 5, negated when HasTooltip is set.
						row.value = position / GetFirstVisibleRow(GlobalContext);
						offset.value = position % GetFirstVisibleRow(GlobalContext);
						if(SelectionState.ListControl.HasTooltip)
						{
							offset.value = -offset.value;
						}
					}
				}
				else
				{
					row.value = position;
				}
			}
		}
		
		/// <summary>
		/// Commands 7 and 201 are allowed when the alarm state is set. Commands 102 to 110 map to a
		/// pending state by subtracting 100, for example 105 checks IsPending(5), and are allowed
		/// outright when the state is not an IAlarmStateMachine. Any other command returns false.
		/// </summary>
		public  virtual bool IsCommandAllowed(short command, PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.IAlarmStateBase alarmState, IGlobalContext GlobalContext)
		{
			bool __IsCommandAllowed__ = default(bool);
			IAlarmStateMachine stateMachine = null;
			short pendingState = default(short);
			{
				if((7 == command) || (201 == command))
				{
					__IsCommandAllowed__ = alarmState.IsSet(GlobalContext);
				}
				else if((102 <= command) && (command <= 110))
				{
					if((stateMachine = alarmState as IAlarmStateMachine) != null)
					{
						pendingState = (short)(command - 100);
						__IsCommandAllowed__ = stateMachine.IsPending(pendingState, GlobalContext);
					}
					else 
					{
						__IsCommandAllowed__ = true;
					}
				}
			}
			__exit:
			return __IsCommandAllowed__;
		}
		
		/// <summary>
		/// Sorts the current table data between first and last with the given comparer, descending
		/// when the list element's IsSorted flag is set; SelectionState is used without a
		/// null-object check here.
		/// </summary>
		public  virtual void ShowDetails(int first, int last, IAlarmComparer comparer, IGlobalContext GlobalContext)
		{
			AlarmSorter sorter = new AlarmSorter(GlobalContext);
			{
				sorter.Comparer = comparer;
				sorter.Rows = GetTableData(GlobalContext);
				sorter.Descending = SelectionState.IsSorted;
				sorter.Sort(first, last, GlobalContext);
			}
		}
		
		/// <summary>
		/// Reads the column count from the header's Y value, and returns 0 when no list element
		/// exists.
		/// </summary>
		public  virtual short GetColumnCount(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			short __GetColumnCount__ = default(short);
			short result = default(short);
			short columns = -1;
			{
				columns = 0;
				if(SelectionState != globals.Visuelembase.Constants2.NullObject)
				{
					columns = SelectionState.ListControl.Header.Y;
				}
				result = columns;
				__GetColumnCount__ = result;
			}
			__exit:
			return __GetColumnCount__;
		}
		
		/// <summary>
		/// Returns false and sets no state.
		/// </summary>
		public override bool SetStaticState(IGlobalContext GlobalContext)
		{
			bool __SetStaticState__ = default(bool);
			{
			}
			__exit:
			return __SetStaticState__;
		}
		
		public  virtual void OnDispose(IGlobalContext GlobalContext)
		{
		}
	}
}
