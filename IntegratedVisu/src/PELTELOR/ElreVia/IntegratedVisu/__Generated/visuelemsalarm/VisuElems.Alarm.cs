/*
 * Sorts and serves alarm rows for an alarm table. NameComparer and StateComparer order two alarm
 * stubs by message text or by state, and they hand ties to the inherited Compare. AlarmSorter runs
 * a quicksort that keeps pending ranges on an explicit stack; it reads and swaps rows through an
 * IAlarmScroller and ranks them through an IAlarmComparer. AlarmDataBlock holds the alarm array,
 * gives bounds-checked reads, in-place swaps and scroll arithmetic, and implements both interfaces
 * the sorter needs from its rows. AlarmRecord, AlarmFilter, AlarmEndpoints and AlarmViewSet hold
 * data, and AlarmSeverity2 holds level constants. Every class except AlarmSeverity2 has the same
 * life cycle: the constructor calls Reset or Configure, that calls __init to set defaults, and
 * __getDeepCopy builds a fresh instance and fills it with __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	using PELTELOR.ElreVia.IntegratedVisu.__Generated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;

	// Comparer that orders two alarms by their message text.
	public class NameComparer : TimestampComparer, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmComparer
	{
		public NameComparer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
				base(GlobalContext)
		{
			// The cast throws InvalidCastException unless the caller passes the program's
			// __GlobalContext; the same holds for each such cast in this file.
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// Reset re-runs __init, and through it the base __init, so a new comparer starts from
			// its defaults.
			this.Reset(false, false, GlobalContext);
		}

		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The base __init runs first so the inherited fields get their defaults; this override
			// sets nothing further.
			base.__init(GlobalContext);
			__GlobalContext context = (__GlobalContext)GlobalContext;

		}

		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// A deep copy is a freshly constructed comparer, already reset, whose inherited fields
			// __MOVE then overwrites from this instance.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.NameComparer copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.NameComparer(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException if obj is not a NameComparer. The four
			// inherited fields are assigned directly; none of them is deep-copied.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.NameComparer source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.NameComparer)obj;
			this.VisualElement = source.VisualElement;
			this.Visualisation = source.Visualisation;
			this.ElementCaller = source.ElementCaller;
			this.AlarmData = source.AlarmData;
		}

		// Implements the Reset method for type "NameComparer".
		public override bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// initRetains and inCopyCode are ignored: Reset only re-runs __init and reports false.
			bool fbOk;

			this.__init(GlobalContext);
			fbOk = false;

			return fbOk;
		}

		// Implements the Refresh method for type "NameComparer".
		public override void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

		}

		/// <summary>
		/// Orders two alarms by their text, with the inherited Compare as tie-breaker; the short
		/// result is read against the AlarmSortConstants values.
		/// </summary>
		public override short Compare(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 leftAlarm, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 rightAlarm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;

			short result = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString left = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString right = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tempLeft = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tempRight = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();

			// Both buffers start as the shared empty text, so a side whose text is not moved in
			// below is compared as empty text.
			tempLeft.__MOVE(__GlobalContext.EmptyText);
			tempRight.__MOVE(__GlobalContext.EmptyText);
			// The text is requested with the AlarmTableCallCodes.vad call code and wrapped in a
			// new __IecString before the check against Constants2.NullObject.
			left = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.RequestAlarmText(__globCtx.Visuelemsalarm.AlarmTableCallCodes.vad, leftAlarm, GlobalContext));
			if (!((object)left == __globCtx.Visuelembase.Constants2.NullObject))
			{
				tempLeft.__MOVE(left);
			}
			right = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.RequestAlarmText(__globCtx.Visuelemsalarm.AlarmTableCallCodes.vad, rightAlarm, GlobalContext));
			if (!((object)right == __globCtx.Visuelembase.Constants2.NullObject))
			{
				tempRight.__MOVE(right);
			}
			// CompareStrings decides the order. Only when it reports AlarmSortConstants.Equal does
			// the inherited Compare run, so two alarms with identical text are still ordered by
			// the base comparison.
			result = __globCtx.Stringutils.CompareStrings(tempLeft.value, tempRight.value, GlobalContext);
			if (result == __globCtx.Visuelemsalarm.AlarmSortConstants.Equal)
			{
				result = base.Compare(leftAlarm, rightAlarm, GlobalContext);
			}

			return result;

		}

	}

	// Comparer that orders two alarms by their state.
	public class StateComparer : TimestampComparer, IAlarmComparer
	{
		public StateComparer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
				base(GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// As in NameComparer, construction ends with Reset, which runs __init.
			this.Reset(false, false, GlobalContext);
		}

		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext context = (__GlobalContext)GlobalContext;

		}

		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.StateComparer copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.StateComparer(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// As in NameComparer, the inherited fields are assigned directly and are not
			// deep-copied.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.StateComparer source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.StateComparer)obj;
			this.VisualElement = source.VisualElement;
			this.Visualisation = source.Visualisation;
			this.ElementCaller = source.ElementCaller;
			this.AlarmData = source.AlarmData;
		}

		// Implements the Reset method for type "StateComparer".
		public override bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool fbOk;

			this.__init(GlobalContext);
			fbOk = false;


			return fbOk;
		}

		// Implements the Refresh method for type "StateComparer".
		public override void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

		}

		/// <summary>
		/// Orders by the short value from GetState. The larger state yields
		/// AlarmSortConstants.Greater and the smaller yields Less. Equal states fall through to the
		/// inherited Compare. For example, states 3 and 1 give Greater without consulting the base
		/// class.
		/// </summary>
		public override short Compare(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 leftAlarm, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 rightAlarm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;

			short result = 0;
			short leftState = 0;
			short rightState = 0;

			leftState = leftAlarm.GetState(GlobalContext);
			rightState = rightAlarm.GetState(GlobalContext);
			if (leftState == rightState)
			{
				result = base.Compare(leftAlarm, rightAlarm, GlobalContext);
			}

			else if (leftState > rightState)
			{
				result = __globCtx.Visuelemsalarm.AlarmSortConstants.Greater;
			}

			else
			{
				result = __globCtx.Visuelemsalarm.AlarmSortConstants.Less;
			}

			return result;

		}

	}
	

	/// <summary>
	/// Holds an index, a value array and a payload. Apart from the shared init and copy life cycle,
	/// IsReady and SetClientData both return false, and Initialize and Finish do nothing.
	/// </summary>
	public class AlarmRecord
	{

		// -------------------- Construction ------------------------------------------------------
		public AlarmRecord(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.Configure(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;

			this.Index = 0;
			// Values is created through __ArrayCopy.__CREATE_13 with the single dimension 1, and
			// each record gets its own new AlarmElementCallError as Payload.
			this.Values = __ArrayCopy.__CREATE_13(new int[] {1}, GlobalContext);
			this.Payload = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementCallError(GlobalContext);
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmRecord copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmRecord(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException if obj is not an AlarmRecord.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmRecord source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmRecord)obj;
			this.Index = source.Index;
			// Values is assigned by reference, so after __getDeepCopy the original and the copy
			// share one array and a write through either is seen by both. Payload, by contrast, is
			// deep-copied on the next line.
			this.Values = source.Values;
			this.Payload = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementCallError)source.Payload.__getDeepCopy(GlobalContext);
		}

		// Implements the Configure method for type "AlarmRecord".
		public virtual bool Configure(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool fbOk;

			this.__init(GlobalContext);
			fbOk = false;


			return fbOk;
		}

		// Implements the Initialize method for type "AlarmRecord".
		public virtual void Initialize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

		}

		// Implements the IsReady method for type "AlarmRecord".
		public virtual bool IsReady(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool nob;

			nob = false;


			return nob;
		}

		// Implements the Finish method for type "AlarmRecord".
		public virtual void Finish(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

		}

		public virtual bool SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool Ret = false;

			return Ret;
		}

		// -------------------- Properties ------------------------------------------------------
		public int Index;

		/// <summary>
		/// Created by __init and shared rather than copied between a record and its deep copies.
		/// </summary>
		public long[] Values;

		/// <summary>
		/// Owned per instance: __MOVE replaces it with a deep copy of the source's payload.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementCallError Payload;

	}


	/// <summary>
	/// Filter settings: a name filter and a target name, a state window from MinState to MaxState,
	/// and the endpoint and view-set holders the filter owns.
	/// </summary>
	public class AlarmFilter
	{

		// -------------------- Construction ------------------------------------------------------
		public AlarmFilter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.Configure(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;

			// Both strings are constructed with 255 and "__All", and the state window defaults to
			// 0 through 255.
			this.NameFilter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255,"__All");
			this.MinState = 0;
			this.MaxState = 255;
			this.TargetName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255,"__All");
			this.Endpoints = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmEndpoints(GlobalContext);
			this.ViewSet = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmViewSet(GlobalContext);
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmFilter copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmFilter(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmFilter source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmFilter)obj;
			// The strings are moved into this instance's existing __IecString objects instead of
			// taking the source's references, so the copy keeps its own string objects.
			this.NameFilter.__MOVE(source.NameFilter);
			this.MinState = source.MinState;
			this.MaxState = source.MaxState;
			this.TargetName.__MOVE(source.TargetName);
			// Endpoints and ViewSet are replaced by deep copies, so each filter owns its holders;
			// the members inside those holders are still assigned plainly by their own __MOVE.
			this.Endpoints = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmEndpoints)source.Endpoints.__getDeepCopy(GlobalContext);
			this.ViewSet = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmViewSet)source.ViewSet.__getDeepCopy(GlobalContext);
		}

		// Implements the Configure method for type "AlarmFilter".
		public virtual bool Configure(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool fbOk;

			this.__init(GlobalContext);
			fbOk = false;


			return fbOk;
		}

		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString NameFilter;

		/// <summary>
		/// Lower end of the state window; __init sets 0.
		/// </summary>
		public short MinState;
		/// <summary>
		/// Upper end of the state window; __init sets 255.
		/// </summary>
		public short MaxState;

		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TargetName;

		/// <summary>
		/// Deep-copied by __MOVE and created afresh by __init.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmEndpoints Endpoints;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmViewSet ViewSet;

	}

	/// <summary>
	/// Pairs an online variable binding with an online value; __init sets both to null.
	/// </summary>
	public class AlarmEndpoints
	{
		
		// -------------------- Construction ------------------------------------------------------
		public AlarmEndpoints(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.Configure(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;

			this.Handle = null;
			this.Reference = null;
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmEndpoints copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmEndpoints(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmEndpoints source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmEndpoints)obj;
			// Plain assignment: no __getDeepCopy is called on Handle or Reference.
			this.Handle = source.Handle;
			this.Reference = source.Reference;
		}

		// Implements the Configure method for type "AlarmEndpoints".
		public virtual bool Configure(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool fbOk;

			this.__init(GlobalContext);
			fbOk = false;


			return fbOk;
		}

		public OnlineVariableBinding Handle;

		public OnlineVariableValue Reference;

	}

	/// <summary>
	/// Holds two online variables and an online value; __init sets all three to null.
	/// </summary>
	public class AlarmViewSet
	{

		// -------------------- Construction ------------------------------------------------------
		public AlarmViewSet(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.Configure(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;

			this.First = null;
			this.Second = null;
			this.Reference = null;
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmViewSet copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmViewSet(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmViewSet source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmViewSet)obj;
			// Plain assignment, as in AlarmEndpoints: the members are not deep-copied.
			this.First = source.First;
			this.Second = source.Second;
			this.Reference = source.Reference;
		}

		// Implements the Configure method for type "AlarmViewSet".
		public virtual bool Configure(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool fbOk;

			this.__init(GlobalContext);
			fbOk = false;


			return fbOk;
		}

		public OnlineVariable First;

		public OnlineVariable Second;

		public OnlineVariableValue Reference;
	}

	/// <summary>
	/// Sorts rows in place with a quicksort that keeps pending sub-ranges on a fixed stack (Ranges
	/// and Top) instead of recursing. Sort takes Source from Rows and pushes the full range. It
	/// then loops: PopRange takes a range, Partition places a pivot, and PushRange queues each side
	/// that still has two or more rows. Stack growth is capped by MaxDepth. When a push is refused,
	/// the sort stops and leaves the rows partly ordered.
	/// </summary>
	public class AlarmSorter
	{
		
		// -------------------- Construction ------------------------------------------------------
		public AlarmSorter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.Configure(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// Ranges is built from the dimensions {30,2}. Each slot holds a low bound at LowIndex
			// and a high bound at HighIndex, and Top -1 marks an empty stack.
			this.Ranges = __ArrayCopy.__CREATE_52(new int[] {30,2}, GlobalContext);
			this.Top = -1;
			this.Source = null;
			this.Threshold = 100000f;
			// MaxDepth is 5·log2(Threshold)/3, converted to an integer, plus one. With Threshold
			// 100000, log10 gives 5 and 5/log10(2) is about 16.61, so 5·16.61/3 is about 27.68;
			// after REAL_TO_INT and the +1 this is 28 or 29, depending on whether that function
			// rounds or truncates. It is computed only here, so changing Threshold later does not
			// change MaxDepth.
			this.MaxDepth = (int)(__ConversionFunctions.REAL_TO_INT(5f * ( (float)Math.Log10((double)this.Threshold) / (float)Math.Log10(2)) / 3f) + 1);
			this.LowIndex = 0;
			this.HighIndex = 1;
			this.Comparer = null;
			this.Rows = null;
			this.Descending = false;
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmSorter copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmSorter(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmSorter source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmSorter)obj;
			// The contents of Ranges go through __ArrayCopy.__MOVE into this sorter's own array.
			// Comparer and Rows are assigned directly, so a copied sorter works on the same
			// comparer and row data as the original.
			__ArrayCopy.__MOVE(source.Ranges,this.Ranges, GlobalContext);
			this.Top = source.Top;
			this.Source = source.Source;
			this.Threshold = (float)source.Threshold;
			this.MaxDepth = source.MaxDepth;
			this.LowIndex = source.LowIndex;
			this.HighIndex = source.HighIndex;
			this.Comparer = source.Comparer;
			this.Rows = source.Rows;
			this.Descending = source.Descending;
		}

		// Implements the Configure method for type "AlarmSorter".
		public virtual bool Configure(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool fbOk;

			this.__init(GlobalContext);
			fbOk = false;


			return fbOk;
		}

		// Implements the PopRange method for type "AlarmSorter".
		public virtual void PopRange(PELTELOR.ElreVia.ConvertedIECCode.IntWrapper low, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper high, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Reads the top slot and then drops it. There is no empty check: with Top at -1 the
			// index throws IndexOutOfRangeException, so callers must test IsEmpty first, as Sort
			// does.
			low.value  = this.Ranges[this.Top][this.LowIndex];
			high.value = this.Ranges[this.Top][this.HighIndex]; 
			this.Top--;
		}

		// Implements the Sort method for type "AlarmSorter".
		public virtual bool Sort(int low, int high, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;
			bool Ret = false;
			int part = 0;
			// The as cast yields null when Rows does not implement IAlarmScroller; that case and a
			// missing Comparer are tested against Constants2.NullObject before any work.
			this.Source = this.Rows as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmScroller;
			if ((object)this.Comparer == __globCtx.Visuelembase.Constants2.NullObject || (object)this.Source == __globCtx.Visuelembase.Constants2.NullObject)
			{
				return Ret;
			}
			// Each call starts with an empty stack, which drops any ranges left by an earlier call
			// that stopped early.
			this.Top = -1; // reset/clear stack
			this.PushRange(low, high, GlobalContext); // push first stack element
			while (!this.IsEmpty(GlobalContext))
			{
				PELTELOR.ElreVia.ConvertedIECCode.IntWrapper left = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(0); // left parameter of next partion
				PELTELOR.ElreVia.ConvertedIECCode.IntWrapper right = new PELTELOR.ElreVia.ConvertedIECCode.IntWrapper(0); // right parameter of next partion

				// get next partition data
				this.PopRange(left, right, GlobalContext);

				// low and high are reused as the bounds of the range being processed.
				low = left.value; // adapt left parameter
				high = right.value; // adapt right parameter

				// Partition returns the pivot's final index, and a side is pushed only if it spans
				// at least two rows. Range 0..9 with the pivot at 4 pushes 0..3 and 5..9. With the
				// pivot at 1, it pushes only 2..9, because 0 > 0 is false.
				part = this.Partition(low, high, GlobalContext);

				if (part - 1 > low)
				{
					if (!this.PushRange(low, part - 1, GlobalContext))
					{
						// A refused push ends the sort at once with some ranges still unsorted.
						// Sort returns false on this path and on every other one.
						return Ret;
					}
				}
				if (part + 1 < high)
				{
					if (!this.PushRange(part + 1, high, GlobalContext))
					{
						return Ret;
					}
				}
			}

			return Ret;
		}

		// Implements the Finish method for type "AlarmSorter".
		public virtual void Finish(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

		}


		// Implements the Partition method for type "AlarmSorter".
		public virtual int Partition(int low, int high, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Lomuto-style partition around the middle element. With low 2 and high 6, index
			// 2+(6-2)/2 = 4 is swapped to 6, and the pivot stays there while indices 2..5 are
			// scanned.
			__GlobalContext __globCtx = (__GlobalContext)GlobalContext;

			int Ret = 0;
			int alarmPart = 0;
			int i = 0;
			bool doEx = false;
			PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 rightBuffer = null;
			PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 partitionBuffer = null;

			Ret = low + ( high - low ) / 2;
			this.Source.SwapItems(Ret, high, GlobalContext); // move the middle element to the end as pivot
			Ret = high;

			// alarmPart is the last index of the front group; starting at low-1 means the group is
			// empty.
			alarmPart = low - 1;
			
			i = low;
			while ( ! (i > ( high - 1 )) )
			{
				rightBuffer = this.Source.GetAlarmAt(i, 0, GlobalContext);
				// The pivot is re-read from index high on every pass. Swaps in the loop touch only
				// indices up to high-1, so it stays in place.
				partitionBuffer = this.Source.GetAlarmAt(Ret, 0, GlobalContext);
				// If either read returns null, the element is left where it is and the scan moves
				// on.
				if ((object)rightBuffer == __globCtx.Visuelembase.Constants2.NullObject || (object)partitionBuffer == __globCtx.Visuelembase.Constants2.NullObject)
				{
					// programmer error. Both params have to be valid
				}
				else
				{
					// have to change with > or < sign depending if we get ascending / descending alarms
					doEx = false;
					// Descending only chooses which comparison admits an item to the front group.
					// When it is false, items that compare not less than the pivot go there; when
					// it is true, items that compare not greater do. Items equal to the pivot join
					// the front group in both modes.
					if (this.Descending)
					{
						if ( ! ( this.Comparer.Compare(rightBuffer,partitionBuffer, GlobalContext) > 0))
						{
							doEx = true;
						}
					}
					else
					{
						if ( ! ( this.Comparer.Compare(rightBuffer, partitionBuffer, GlobalContext) < 0 ))
						{
							doEx = true;
						}
					}

					if (doEx )
					{
						alarmPart++;
						Source.SwapItems(alarmPart, i, GlobalContext);
					}
				}

				i++;
			}

			// The pivot is swapped in just after the front group, and that index is returned. If
			// three of the items at 2..5 qualified, alarmPart ends at 4 and the pivot moves from 6
			// to 5.
			Source.SwapItems(alarmPart + 1, Ret, GlobalContext);
			Ret = alarmPart + 1;
			return Ret;

		}

		/// <summary>
		/// Refuses once Top has reached MaxDepth, so at most MaxDepth+1 ranges are held at once. On
		/// success it advances Top and writes the pair into that slot.
		/// </summary>
		public virtual bool PushRange(int low, int high, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool Ret = false;

			if ( ( this.Top >= this.MaxDepth) )
			{
				Ret = false;
				return Ret;
			}

			this.Top++;
			this.Ranges[this.Top][this.LowIndex] = low;
			this.Ranges[this.Top][this.HighIndex] = high;

			Ret = true;

			return Ret;
		}

		/// <summary>
		/// The stack is empty exactly when Top is negative, which holds after __init and after Sort
		/// resets it.
		/// </summary>
		public virtual bool IsEmpty(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool Ret = false;

			bool empty = false;
			empty =  ( this.Top < 0 ) ;
			Ret = empty;

			return Ret;
		}


		// -------------------- Properties ------------------------------------------------------
		public int[][] Ranges;

		/// <summary>
		/// Index of the top occupied slot in Ranges, or -1 when the stack is empty.
		/// </summary>
		public int Top;

		/// <summary>
		/// Overwritten from Rows at the start of every Sort, so a value assigned here directly does
		/// not survive a Sort call.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmScroller Source;

		/// <summary>
		/// Used only by __init to derive MaxDepth.
		/// </summary>
		public float Threshold;

		/// <summary>
		/// Highest value PushRange lets Top reach.
		/// </summary>
		public int MaxDepth;

		/// <summary>
		/// Column in each Ranges slot that holds the low bound.
		/// </summary>
		public int LowIndex;

		/// <summary>
		/// Column in each Ranges slot that holds the high bound.
		/// </summary>
		public int HighIndex;

		/// <summary>
		/// Must be set before Sort, which returns at once without it.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmComparer Comparer;

		/// <summary>
		/// Must also implement IAlarmScroller for Sort to do any work.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData Rows;

		/// <summary>
		/// Read by Partition to choose the comparison; see the note there.
		/// </summary>
		public bool Descending;

	}
	
	/// <summary>
	/// Severity levels as short constants; instances carry no state.
	/// </summary>
	public class AlarmSeverity2
	{

		// -------------------- Construction ------------------------------------------------------
		public AlarmSeverity2()
		{

		}

		/// <summary>
		/// Unspecified is 0; Low, Medium and High rise from 1 to 3.
		/// </summary>
		public const short Unspecified = 0;

		public const short Low = 1;

		public const short Medium = 2;

		public const short High = 3;

	}

	/// <summary>
	/// Holds the alarm array and its count, and implements the row access used by the sorter and
	/// the table. GetAlarmAt reads with a bounds check against AlarmCount, SwapItems exchanges two
	/// entries in place, and the scroll helpers compare positions against RowCount. SetAlarms
	/// supplies the array and count that reads and swaps work on.
	/// </summary>
	public class AlarmDataBlock : AlarmDataBlockBase, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlock2, PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmScroller, PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.IAlarmBase, PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider
	{
		public AlarmDataBlock(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
				: base(GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// Configure runs __init, which defers entirely to the base __init.
			this.Configure(false, false, GlobalContext);
		}

		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext context = (__GlobalContext)GlobalContext;

		}

		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmDataBlock copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmDataBlock(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmDataBlock source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmDataBlock)obj;
			// Alarms is assigned by reference, so when either a deep copy or its source is sorted,
			// both see the same reordered array.
			this.Alarms = source.Alarms;
			this.AlarmCount = source.AlarmCount;
			this.RowCount = source.RowCount;
		}

		public void SetValueGeneric(string key, object value)
		{
			try
			{
				// A null key makes ToLowerInvariant throw a NullReferenceException. The catch
				// turns it into console lines with the key, value and stack trace instead of
				// passing it to the caller.
				string lowercaseKey = key.ToLowerInvariant();

			}
			catch (System.Exception ex)
			{
				System.Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
				System.Console.WriteLine(ex.StackTrace);
			}
		}

		// Implements the Configure method for type "AlarmDataBlock".
		public override bool Configure(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool fbOk;

			this.__init(GlobalContext);
			fbOk = false;


			return fbOk;
		}
		// Implements the SetAlarms method for type "AlarmDataBlock".
		public override void SetAlarms(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3[] alarms, int count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The array is stored as given, not copied. count, not the array length, bounds
			// GetAlarmAt, so entries beyond count cannot be reached by index even if the array is
			// longer.
			this.Alarms = alarms;
			this.AlarmCount = count;

		}

		// Implements the SwapItems method for type "AlarmDataBlock".
		public override void SwapItems(int first, int second, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 alm = null;

			// No bounds check: both indices must lie inside the Alarms array, or the indexer
			// throws IndexOutOfRangeException.
			alm = this.Alarms[first];
			this.Alarms[first] = this.Alarms[second];
			this.Alarms[ second ] = alm;
		}

		// Implements the IsValidIndex method for type "AlarmDataBlock".
		public virtual bool IsValidIndex(short index, short offset, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool isValid = false;


			// Delegates to TryScrollTo, so here valid means only that index plus offset is below
			// RowCount.
			isValid = this.TryScrollTo(index, offset, GlobalContext);

			return isValid;
		}

		// Implements the GetDataCount method for type "AlarmDataBlock".
		public virtual int GetDataCount(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			int rows = 0;


			// Reports GetRowCount, not AlarmCount, so the table's row count and the readable alarm
			// count can differ.
			rows = this.GetRowCount(GlobalContext);

			return rows;
		}

		// Implements the SetTotalCountRows method for type "AlarmDataBlock".
		public virtual bool SetTotalCountRows(int count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// count is ignored, and the result is false.
			bool fbOk = false;

			return fbOk;
		}

		// Implements the GetAlarmMetaObjectStub method for type "AlarmDataBlock".
		public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 GetAlarmMetaObjectStub(short index, short offset, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 alarm = null;
			// Same lookup as GetAlarmAt, so out-of-range positions give null.
			alarm = this.GetAlarmAt(index, offset, GlobalContext);

			return alarm;
		}

		// Implements the GetLastVisibleRow method for type "AlarmDataBlock".
		public virtual short GetLastVisibleRow(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper scrollingHelper, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short Ret = 0;
			int rowsCount = 0;
			

			rowsCount = GetRowCount(GlobalContext);
			// The cast throws InvalidCastException if the helper does not implement
			// IAlarmScrollingHelper3. DINT_TO_INT narrows the int result to the short the table
			// expects.
			Ret = __ConversionFunctions.DINT_TO_INT(this.GetScrolledIndex((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper3)scrollingHelper, rowsCount, GlobalContext));

			return Ret;
		}

		// Implements the GetScrolledIndex method for type "AlarmDataBlock".
		public virtual int GetScrolledIndex(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper3 scrollingHelper, int rowCount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			int Ret = 0;
			int maxRow = 0;

			// Computes the index of the last visible row. The visible count is capped at rowCount,
			// the first visible row is added, the sum is capped at rowCount again, and one is
			// subtracted to turn a count into an index. With 50 rows, 10 visible and the first
			// visible row at 45, this gives min(50,10)=10 and then min(50,55)-1=49. With the first
			// visible row at 5, it gives min(50,15)-1=14. With no rows, the result is -1.
			maxRow = Math.Min(rowCount, __ConversionFunctions.INT_TO_DINT(((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmScrollingHelper)scrollingHelper).__getCountVisibleRowsForChecksum(GlobalContext)));
			maxRow = Math.Min(rowCount, maxRow + scrollingHelper.__getFirstVisibleRow2(GlobalContext)) - 1;
			Ret = maxRow;

			return Ret;
		}

		// Implements the Swap method for type "AlarmDataBlock".
		public virtual void Swap(short first, short second, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Widens the short indices for SwapItems, so the same rule applies: both must lie
			// inside the array.
			this.SwapItems(first, second, GlobalContext);
		}

		// Implements the Finish method for type "AlarmDataBlock".
		public override void Finish(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

		}

		// Implements the GetAlarmAt method for type "AlarmDataBlock".
		public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 GetAlarmAt(int index, int offset, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 Ret = null;
			int position = 0;

			// Index and offset are added before the range check, so a negative index with a large
			// enough offset still reaches an entry. Any position outside 0..AlarmCount-1 yields
			// null instead of throwing.
			position = index + offset;
			if (position >= 0 && position < this.AlarmCount)
			{
				{
					Ret = this.Alarms[position];
				}
			}
			return Ret;
		}

		// Implements the TryScrollTo method for type "AlarmDataBlock".
		public virtual bool TryScrollTo(int index, int offset, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool vex = false;

			// Only the upper bound is tested, against RowCount rather than AlarmCount, so a
			// negative sum counts as valid here.
			vex = (bool)( ( index + offset < this.RowCount ) );

			return vex;
		}


	}

}
