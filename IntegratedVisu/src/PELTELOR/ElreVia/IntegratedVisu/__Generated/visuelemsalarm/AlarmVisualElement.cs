/*
 * Drives an alarm display element that reads an alarm data block, keeps a current alarm index and
 * steps through the alarms, either on a timer or through forward and back buttons. Construction
 * calls ResetState, which runs __init to create the item collection, item array, client binding
 * and animation bindings. CreateAnimationInstances, CreateMultipleUsageInstances and
 * SetValuesGeneric then fill these members from hashtables keyed by numeric ids. UpdateAlarmList
 * is the per-update routine: it counts alarms, moves the index held in ipx.sus.suu, pushes that
 * index into sqp and, while commands are running, makes the complex element call. Most per-item
 * overrides forward to the entry at the given index in ItemArray.mrd, many other overrides return
 * a fixed false, zero or null, and __MOVE and __getDeepCopy copy state between instances.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
    using System;

    public class AlarmVisualElement : VisualElementBase, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess {

		/// <summary>
		/// Target of the complex element call made in UpdateAlarmList through GetComplexCall.
		/// __init sets it to null and only SetValuesGeneric supplies a value, and __MOVE copies the
		/// reference, so a copy shares the same target.
		/// </summary>
		public PELTELOR.ElreVia.VisuGenerated.IComplexElementCall ElementCallTarget;
		/// <summary>
		/// Created in __init. SetValuesGeneric writes only its uno value, and __MOVE deep-copies
		/// it.
		/// </summary>
		public ItemCollectionElement ItemCollection;
		/// <summary>
		/// Holds the item array mrd and the count jws. Every per-item method indexes mrd directly
		/// with no range check, so an index outside the array throws IndexOutOfRangeException.
		/// </summary>
		public ItemArrayElement ItemArray;
		/// <summary>
		/// SetValuesGeneric binds this to a variable name with this element as owner.
		/// SendClientData writes Data through it, and IsAlarmActive reads a bool from it.
		/// </summary>
		public OnlineVariableElement ClientBinding;
		/// <summary>
		/// unw chooses between timed scrolling and button scrolling in UpdateAlarmList. The
		/// sub-bindings unx, uny, unz and uoa are created in CreateAnimationInstances and
		/// configured in SetValuesGeneric.
		/// </summary>
		public AnimationBindingSet AnimationBindings;
		/// <summary>
		/// Starts at 0, and ErrorText starts at "???". They change only through SetErrorState and
		/// SetErrorText.
		/// </summary>
		protected long ErrorCode = 0L;
		protected string ErrorText = "???";

        #region Constructors

		/// <summary>
		/// The base constructor runs first. ResetState(false, false) then calls __init, so every
		/// member created there exists before the constructor returns.
		/// </summary>
		public AlarmVisualElement( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base( GlobalContext) {
			// The cast throws InvalidCastException if the context is not a __GlobalContext.
			__GlobalContext __Global = (__GlobalContext)GlobalContext;
			this.ResetState( false, false, GlobalContext);

		}

		#endregion

		/// <summary>
		/// Base initialisation runs before the members of this class are created. A new instance
		/// replaces every member, so values given earlier by SetValuesGeneric are discarded and
		/// configuration has to follow initialisation.
		/// </summary>
		public override void __init(  PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			base.@__init( GlobalContext);

		__GlobalContext __Global = (__GlobalContext)GlobalContext;
			
			// Until SetValuesGeneric supplies the complex-call key, GetComplexCall returns null.
			ElementCallTarget = null;
			
			ItemCollection = new ItemCollectionElement( GlobalContext);
			
			ItemArray = new ItemArrayElement( GlobalContext);
			
			ClientBinding = new OnlineVariableElement( GlobalContext);
			
			AnimationBindings = new AnimationBindingSet( GlobalContext);
		}

		/// <summary>
		/// The constructor already runs __init on the new instance. __MOVE then overwrites its
		/// state with this element's state, so the copy matches the source while owning its own
		/// deep-copied parts.
		/// </summary>
		public override System.Object __getDeepCopy( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __Global = (__GlobalContext)GlobalContext;
			 
			AlarmVisualElement __tmpVar_int = new AlarmVisualElement( GlobalContext);
			
			// Copies from this instance into the new one; the argument order is source first,
			// receiver as target.
			__tmpVar_int.@__MOVE( this, GlobalContext);
			return __tmpVar_int;
		}

		/// <summary>
		/// The cast throws InvalidCastException if obj is not an AlarmVisualElement. Members are
		/// copied in three ways: direct assignment, which shares any referenced object;
		/// __getDeepCopy, which gives this element its own instance; and __ArrayCopy.__MOVE, which
		/// is passed this element's existing arrays as the destination instead of reassigning them.
		/// </summary>
		public override void __MOVE( System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		    AlarmVisualElement __Source_int = (AlarmVisualElement)obj;

			// These members are assigned directly, with no deep copy.
			Data = __Source_int.Data;
			
			StaticStateSet = __Source_int.StaticStateSet;
			
			IsEnabled = __Source_int.IsEnabled;
			
			LineWidth = __Source_int.LineWidth;
			
			Visualisation = __Source_int.Visualisation;
			
			LastIndex = __Source_int.LastIndex;
			
			Owner = __Source_int.Owner;
			// Position and Bounds are deep-copied, so moving or resizing the copy leaves the
			// source's geometry unchanged.
			Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Rect) __Source_int.Position.@__getDeepCopy( GlobalContext);
			Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) __Source_int.Bounds.@__getDeepCopy( GlobalContext);
			bff = (Smu) __Source_int.bff.@__getDeepCopy( GlobalContext);
			sqp = (Sqq) __Source_int.sqp.@__getDeepCopy( GlobalContext);
			isl = (Sve) __Source_int.isl.@__getDeepCopy( GlobalContext);
			
			sxo = __Source_int.sxo;
			ipx = __Source_int.ipx;
			irq = __Source_int.irq;
			qvv = __Source_int.qvv;
			qvw = __Source_int.qvw;
			// The destination is this element's own sxp array, so the field itself is not
			// reassigned.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE( __Source_int.sxp, sxp, GlobalContext);
			sxu = (AlarmElementSxv) __Source_int.sxu.@__getDeepCopy( GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE( __Source_int.tav, tav, GlobalContext);
			taw = (Tax) __Source_int.taw.@__getDeepCopy( GlobalContext);
			tay = (Taz) __Source_int.tay.@__getDeepCopy( GlobalContext);
			tba = (Tbb) __Source_int.tba.@__getDeepCopy( GlobalContext);
			tbc = (Tbd) __Source_int.tbc.@__getDeepCopy( GlobalContext);
			tbe = (Tbf) __Source_int.tbe.@__getDeepCopy( GlobalContext);
			tbi = (Tbj) __Source_int.tbi.@__getDeepCopy( GlobalContext);
			tbk = (Tbl) __Source_int.tbk.@__getDeepCopy( GlobalContext);
			tbm = (Tbn) __Source_int.tbm.@__getDeepCopy( GlobalContext);
			ltf = (Tbr) __Source_int.ltf.@__getDeepCopy( GlobalContext);
			ltc = __Source_int.ltc;
			lpg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) __Source_int.lpg.@__getDeepCopy( GlobalContext);
			tbv = __Source_int.tbv;
			tbw = __Source_int.tbw;
			// tbx and tby use their own __MOVE and are updated in place rather than replaced by
			// new objects.
			tbx.@__MOVE(__Source_int.tbx);
			tby.@__MOVE(__Source_int.tby);
			tbz = __Source_int.tbz;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE( __Source_int.tca, tca, GlobalContext);
			tcb = __Source_int.tcb;
			
			nad = __Source_int.nad;
			lot = __Source_int.lot;
			tcc = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Bh) __Source_int.tcc.@__getDeepCopy( GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE( __Source_int.tcd, tcd, GlobalContext);
			lux = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iwp) __Source_int.lux.@__getDeepCopy( GlobalContext);
			luy = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iwp) __Source_int.luy.@__getDeepCopy( GlobalContext);
			luz = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iwp) __Source_int.luz.@__getDeepCopy( GlobalContext);
			tce = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iwp) __Source_int.tce.@__getDeepCopy( GlobalContext);
			jap = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iwp) __Source_int.jap.@__getDeepCopy( GlobalContext);
			lve = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Iwp) __Source_int.lve.@__getDeepCopy( GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE( __Source_int.tcf, tcf, GlobalContext);
			jao = __Source_int.jao;
			tcg = __Source_int.tcg;
			tch = __Source_int.tch;
			tci = __Source_int.tci;
			tcj = __Source_int.tcj;
			tck = __Source_int.tck;
			tcl = __Source_int.tcl;
			tcm = __Source_int.tcm;
			tcn = __Source_int.tcn;
			// Like tbx, rea and reb are updated in place through __MOVE.
			rea.@__MOVE(__Source_int.rea);
			reb.@__MOVE(__Source_int.reb);
			tdg = (Tdh) __Source_int.tdg.@__getDeepCopy( GlobalContext);
			lwq = __Source_int.lwq;
			hzt = __Source_int.hzt;
			hzu = __Source_int.hzu;
			iad = __Source_int.iad;
			// Only the reference is copied, so both elements make their complex call through the
			// same target.
			ElementCallTarget = __Source_int.ElementCallTarget;
			// The four members created in __init are deep-copied last, replacing the instances
			// that the constructor of the receiving element created.
			ItemCollection = (ItemCollectionElement) __Source_int.ItemCollection.@__getDeepCopy( GlobalContext);
			ItemArray = (ItemArrayElement) __Source_int.ItemArray.@__getDeepCopy( GlobalContext);
			ClientBinding = (OnlineVariableElement) __Source_int.ClientBinding.@__getDeepCopy( GlobalContext);
			AnimationBindings = (AnimationBindingSet) __Source_int.AnimationBindings.@__getDeepCopy( GlobalContext);
		}

		#region Abstract method implementations

		/// <summary>
		/// Neither flag changes what happens. The method reruns __init, which recreates all members
		/// of this class, and always returns false because the result is never assigned.
		/// </summary>
		public override bool ResetState( 
			bool initRetains, 
			bool inCopyCode, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __Return_int = default( bool);

			// Ein paar Inits für diese Klasse
			this.@__init( GlobalContext);
			
			bool __Result_int = default( bool);
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Always returns false, whatever the index.
		/// </summary>
		public override bool HasPendingUpdate( 
			short index, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __Return_int = default( bool);

			bool __Result_int = default( bool);
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Stores flag in the item's mtp, which GetItemFlag reads back. The return value is always
		/// false.
		/// </summary>
		public override bool SetItemFlag( 
			short itemIndex, 
			bool flag, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __Return_int = default( bool);

			bool __Result_int = default( bool);
			ItemArray.@mrd[itemIndex].@mtp = flag;
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Always reports no pending changes.
		/// </summary>
		public override bool HasPendingChanges( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __Return_int = default( bool);

			bool __Result_int = default( bool);
			bool __LOK_int;
			__LOK_int = false;
			
			__Result_int = __LOK_int;
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Passes ipx to the item together with the client data, so the item sees this element's
		/// shared state as well as the new data.
		/// </summary>
		public override void SetItemClientData( 
			short itemIndex, 
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			ItemArray.@mrd[itemIndex].@SetClientData( clientData, ipx, GlobalContext);
		}

		/// <summary>
		/// Returns the item's sye value.
		/// </summary>
		public override short GetItemState( 
			short itemIndex, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short __Return_int = default( short);

			short __Result_int = default( short);
			__Result_int = ItemArray.@mrd[itemIndex].@sye;
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Builds the item's child slots by passing position and offset, the row span from
		/// GetRowDifference, the data block from tis and the first visible row from sqp to the
		/// item's ugv, with false and 0 as fixed arguments.
		/// </summary>
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots CreateItemElement( 
			short position, 
			short itemIndex, 
			short offset, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots __Return_int = default( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots);

			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots __Result_int = default( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots);
			AlarmDataBlock __DataBlock_int;
			
			// The data block is fetched on each call, so the item is built from whatever block tis
			// returns at that moment.
			__DataBlock_int = tis( GlobalContext);
			
			__Result_int = ItemArray.@mrd[itemIndex].@ugv( position, GetRowDifference( GlobalContext), false, __DataBlock_int, sqp.@__getFirstVisibleRow2( GlobalContext), 0, offset, GlobalContext);
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Forwards to the item's own Initialize.
		/// </summary>
		public override void InitializeItem( 
			short itemIndex, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			ItemArray.@mrd[itemIndex].@Initialize( GlobalContext);
		}

		/// <summary>
		/// Always returns null, so callers must handle a null text.
		/// </summary>
		public override char[] GetItemText( 
			short itemIndex, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __Global = (__GlobalContext)GlobalContext;
			char[] __Return_int = default( char[]);

			char[] __Result_int = null;
			__Result_int = null; 
			
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Always false.
		/// </summary>
		public override bool IsItemVisible( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __Return_int = default( bool);

			bool __Result_int = default( bool);
			bool __LOK_int;
			__LOK_int = false;__Return_int = __LOK_int;
			__Result_int = __LOK_int;
			return __Return_int;
		}

		/// <summary>
		/// Always false for any index.
		/// </summary>
		public override bool IsItemSelected( 
			short itemIndex, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __Return_int = default( bool);

			bool __Result_int = default( bool);
			__Result_int = false;
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Always false for any index.
		/// </summary>
		public override bool IsItemActive( 
			short itemIndex, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __Return_int = default( bool);

			bool __Result_int = default( bool);
			__Result_int = false;
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Returns the opposite of Commands.IsRunning. CalculateItemLayout passes this to the
		/// items, and UpdateAlarmList makes its complex call only in the opposite case, while
		/// commands are running.
		/// </summary>
		public override bool IsOnline( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __Global = (__GlobalContext)GlobalContext;
			bool __Return_int = default( bool);

			bool __Result_int = default( bool);
			bool __Value_int;
			
			__Value_int = !__Global.Visuelembase.Commands.IsRunning;
			__Result_int = __Value_int;
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Forwards the update flag to the item's ugq.
		/// </summary>
		public override void ApplyItemUpdate( 
			short itemIndex, 
			bool update, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			ItemArray.@mrd[itemIndex].@ugq( update, GlobalContext);
		}

		/// <summary>
		/// Writes Data through the client binding first and resets its value afterwards, so the
		/// reset does not happen before the write.
		/// </summary>
		public override void SendClientData( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			ClientBinding.@SetClientData( Data, GlobalContext);
			ClientBinding.@ResetValue( GlobalContext);
		}

		/// <summary>
		/// Does nothing after an update.
		/// </summary>
		public override void OnAfterUpdate( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}

		/// <summary>
		/// Always false.
		/// </summary>
		public override bool HasAlarmPending( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __Return_int = default( bool);

			bool __Result_int = default( bool);
			bool __LOK_int;
			__LOK_int = false;__Return_int = __LOK_int;
			__Result_int = __LOK_int;
			return __Return_int;
		}

		/// <summary>
		/// Runs the per-update alarm cycle: fetch the data block, mark it with tnr, count alarms,
		/// keep the index within range, scroll by timer or buttons with wrap-around, then publish
		/// the index to sqp and enable the buttons when there are at least two alarms.
		/// </summary>
		public override void UpdateAlarmList( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __Global = (__GlobalContext)GlobalContext;
			
			AlarmDataBlock DataBlock_int = null;
			AlarmDataBlockBase DataBlockBase_int = null;
			int Count_int = 0;
			bool ScrollForward_int = false;
			bool ScrollBack_int = false;
			short CurrentLevel_int = 0;
			long CurrentTime_int = 0L;
			long Interval_int = 0L;
			
			// The same block is read through two views: the concrete block for HasAlarms and its
			// AlarmDataBlockBase view for counting.
			DataBlock_int = tis( GlobalContext);
			
			// The `as` cast yields null instead of throwing when the block is not an
			// AlarmDataBlockBase.
			DataBlockBase_int = (((object)DataBlock_int) as AlarmDataBlockBase);
			
			// Marks -1 before counting. This stays when the block is not valid or has no alarms,
			// and becomes 0 only once alarms are found.
			tnr( -1, GlobalContext);
			
			// Number of alarms, only with a valid data block
			if( (((object)DataBlock_int) != ((object)__Global.Visuelembase.E.@yd)) && (((object)DataBlockBase_int) != ((object)__Global.Visuelembase.E.@yd)))
			{
				// The explicit cast to IAlarmDataBlockBase2 throws InvalidCastException if the
				// block does not implement that interface.
				if( ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)DataBlock_int).HasAlarms( GlobalContext))
				{
					// Count_int stays 0 unless both checks above pass.
					Count_int = DataBlockBase_int.tet( GlobalContext);
					
					tnr( 0, GlobalContext);
				}
			}
			
			// Resets the index when it is no longer below the count. With 3 alarms, index 3
			// becomes 0 and index 2 stays. With 0 alarms, any index becomes 0.
			if( !(Count_int > ipx.@sus.@suu))
			{
				ipx.@sus.@suu = 0;
			}
			
			// With no alarms nothing scrolls, and the index is already 0 from the check above.
			if( Count_int > 0)
			{
				// unw, set from the scroll-buttons key in SetValuesGeneric, selects timed
				// scrolling; otherwise the buttons decide.
				if( AnimationBindings.@unw)
				{
					// Scroll automatically after the configured number of seconds
					CurrentLevel_int = AnimationBindings.@uog( GlobalContext);
					
					// A level of 0 or less turns timed scrolling off for this pass.
					if( (0 < CurrentLevel_int))
					{
						// The level is scaled from seconds to milliseconds to match
						// Environment.TickCount below, e.g. a level of 5 gives 5000. The product
						// is kept as a DINT, so a level of 40 gives 40000.
						Interval_int = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_TIME( 1000 * CurrentLevel_int);
						// Environment.TickCount gives milliseconds since system start.
						CurrentTime_int = System.Environment.TickCount;
						
						// Scrolls once the interval has passed since the last step in suv. With
						// suv 10000 and a 5000 interval, tick 14999 does nothing, and tick 15000
						// scrolls and moves suv to 15000, so the next step is due at 20000.
						if( !(ipx.@sus.@suv + Interval_int > CurrentTime_int))
						{
							ScrollForward_int = true;
							ipx.@sus.@suv = CurrentTime_int;
						}
					}
				}
				else
				{
					// Scroll by the buttons
					if( AnimationBindings.@uof( GlobalContext))
					{
						// Calls uoc with Data before scrolling forward.
						AnimationBindings.@uoc( Data, GlobalContext);
						ScrollForward_int = true;
					}
					
					// Both buttons can report in the same pass, but the forward branch below is
					// tested first, so forward wins.
					if( AnimationBindings.@uob( GlobalContext))
					{
						AnimationBindings.@uoe( Data, GlobalContext);
						ScrollBack_int = true;
					}
				}
				
				// Forward wraps from the last alarm to the first: with 4 alarms, index 3 goes to 0
				// and index 1 goes to 2.
				if( ScrollForward_int)
				{
					if( (ipx.@sus.@suu == Count_int - 1))
					{
						ipx.@sus.@suu = 0;
					}
					else
					{
						ipx.@sus.@suu = ipx.@sus.@suu + 1;
					}
				}
				else if( ScrollBack_int)
				{
					// Back wraps from the first alarm to the last: with 4 alarms, index 0 goes to
					// 3.
					if( (ipx.@sus.@suu == 0))
					{
						ipx.@sus.@suu = Count_int - 1;
					}
					else
					{
						ipx.@sus.@suu = ipx.@sus.@suu - 1;
					}
				}
			}
			
			// The index is written to sqp even with no alarms, in which case it is 0.
			sqp.@__setFirstVisibleRow2( ipx.@sus.@suu, GlobalContext);
			
			// The same index is passed to sqp's sxd as well.
			sqp.@sxd( ipx.@sus.@suu, GlobalContext);
			
			// Buttons only when there is more than one alarm
			AnimationBindings.@uod( (1 < Count_int), Data, GlobalContext);
			
			// bff gets soi 2 and lpj from Qzz.spc before the call. GetComplexCall returns
			// ElementCallTarget, and if that is still null the call throws NullReferenceException.
			if( __Global.Visuelembase.Commands.IsRunning)
			{
				bff.@soi = 2;
				bff.@lpj = __Global.Visuelemsalarm.Qzz.@spc;
				GetComplexCall( GlobalContext).@ElementCall( (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)this, Visualisation, (object)bff, GlobalContext);
				
				// When the call returns an ebg that differs from tcj, its low 32 bits are stored
				// in tcj and tch is set to 1.
				if( !(tcj == bff.@ebg))
				{
					tcj = bff.@ebg & 0xFFFFFFFF;
					tch = 1;
				}
			}
		
		}

		/// <summary>
		/// Returns ElementCallTarget unchanged, which is null until SetValuesGeneric has set it.
		/// </summary>
		public override PELTELOR.ElreVia.VisuGenerated.IComplexElementCall GetComplexCall( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.VisuGenerated.IComplexElementCall __Return_int = default( PELTELOR.ElreVia.VisuGenerated.IComplexElementCall);
			PELTELOR.ElreVia.VisuGenerated.IComplexElementCall __Result_int = default( PELTELOR.ElreVia.VisuGenerated.IComplexElementCall);
					
			__Result_int = ElementCallTarget;
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Does nothing before an update.
		/// </summary>
		public override void OnBeforeUpdate( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

		}

		/// <summary>
		/// Forwards to the item's ugw.
		/// </summary>
		public override bool IsItemActivated( 
			short itemIndex, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __Return_int = default( bool);

			bool __Result_int = default( bool);
			__Result_int = ItemArray.@mrd[itemIndex].@ugw( GlobalContext);
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Returns a deep copy of the item's ugp slots, so the caller can change it without
		/// touching the item. The ChildSlots created first is replaced by that copy.
		/// </summary>
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots CreateItemCopy( 
			short itemIndex, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots __Return_int = default( PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots __Result_int = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots( GlobalContext);

			__Result_int = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(ItemArray.@mrd[itemIndex].@ugp( GlobalContext).@__getDeepCopy( GlobalContext));
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Always false.
		/// </summary>
		public override bool IsSuspended( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __Return_int = default( bool);

			bool __Result_int = default( bool);
			bool __LOK_int;
			__LOK_int = false;__Return_int = __LOK_int;
			__Result_int = __LOK_int;
			return __Return_int;
		}

		/// <summary>
		/// Keeps the low 32 bits of value and ignores the index, so -1 becomes 4294967295.
		/// </summary>
		public override long MaskToDword( 
			short itemIndex, 
			long value, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			long __Return_int = default( long);

			long __Result_int = default( long);
			__Result_int = value & 0xFFFFFFFF;
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Returns the item's bye value.
		/// </summary>
		public override short GetItemByteState( 
			short itemIndex, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short __Return_int = default( short);

			short __Result_int = default( short);
			__Result_int = ItemArray.@mrd[itemIndex].@bye;
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Always false.
		/// </summary>
		public override bool HasBlinking( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __Return_int = default( bool);

			bool __Result_int = default( bool);
			bool __LOK_int;
			__LOK_int = false;__Return_int = __LOK_int;
			__Result_int = __LOK_int;
			return __Return_int;
		}

		/// <summary>
		/// Returns the item's mwr value.
		/// </summary>
		public override short GetItemWordState( 
			short itemIndex, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short __Return_int = default( short);

			short __Result_int = default( short);
			__Result_int = ItemArray.@mrd[itemIndex].@mwr;
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Forwards visible to the item's arn and always returns false.
		/// </summary>
		public override bool SetItemArn( 
			short itemIndex, 
			bool visible, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __Return_int = default( bool);

			bool __Result_int = default( bool);
			ItemArray.@mrd[itemIndex].@arn( visible, GlobalContext);
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Always false.
		/// </summary>
		public override bool IsPrimaryAlarm( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __Return_int = default( bool);

			bool __Result_int = default( bool);
			bool __LOK_int;
			__LOK_int = false;__Return_int = __LOK_int;
			__Result_int = __LOK_int;
			return __Return_int;
		}

		/// <summary>
		/// Returns jws, which SetValuesGeneric sets from its own key separately from the array mrd,
		/// so the count is the configured value and not read from the array length.
		/// </summary>
		public override short GetItemCount( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short __Return_int = default( short);

			short __Result_int = default( short);
			short __Value_int;
			__Value_int = ItemArray.@jws;
			__Result_int = __Value_int;
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Always 0.
		/// </summary>
		public override short GetSecondaryIndex( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short __Return_int = default( short);

			short __Result_int = default( short);
			short __Value_int;
			__Value_int = ((short)0);
			__Result_int = __Value_int;
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Forwards the mask to the item's moz, which decides the result.
		/// </summary>
		public override bool HasItemFlag( 
			short itemIndex, 
			short flagMask, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __Return_int = default( bool);

			bool __Result_int = default( bool);
			__Result_int = ItemArray.@mrd[itemIndex].@moz( flagMask, GlobalContext);
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Masks value to its low 32 bits, for example 0x123456789 becomes 0x23456789, whatever the
		/// index.
		/// </summary>
		public override long ToUnsigned32Value( 
			short itemIndex, 
			long value, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			long __Return_int = default( long);

			long __Result_int = default( long);
			__Result_int = value & 0xFFFFFFFF;
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Changes nothing and always returns false.
		/// </summary>
		public override bool ApplyVisibility( 
			bool visible, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __Return_int = default( bool);

			bool __Result_int = default( bool);
			__Result_int = false;
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Only uny and unz are switched to prepared values, and each only when it differs from
		/// E.yd. unx and uoa are left as they are.
		/// </summary>
		public override void UpdatePreparedValues( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __Global = (__GlobalContext)GlobalContext;

			if( ((object)__Global.Visuelembase.E.@yd) != ((object)AnimationBindings.@uny))
			{
				AnimationBindings.@uny.@SetUsePreparedValue( true, GlobalContext);
			}
						
			if( ((object)__Global.Visuelembase.E.@yd) != ((object)AnimationBindings.@unz))
			{
				AnimationBindings.@unz.@SetUsePreparedValue( true, GlobalContext);
			}
			
		}

		/// <summary>
		/// Always false.
		/// </summary>
		public override bool IsWritable( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __Return_int = default( bool);

			bool __Result_int = default( bool);
			bool __LOK_int;
			__LOK_int = false;__Return_int = __LOK_int;
			__Result_int = __LOK_int;
			return __Return_int;
		}

		/// <summary>
		/// Always 0.
		/// </summary>
		public override short GetLevel( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short __Return_int = default( short);

			short __Result_int = default( short);
			short __Value_int;
			__Value_int = ((short)0);
			__Result_int = __Value_int;
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Always returns the default AlarmTable2.
		/// </summary>
		public override AlarmTable2 GetAlarmTable( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			AlarmTable2 __Return_int = default( AlarmTable2);
			AlarmTable2 __Result_int = default( AlarmTable2);
			AlarmTable2 __Value_int;
			__Value_int = default( AlarmTable2);
			__Result_int = __Value_int;
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Does nothing with the new index.
		/// </summary>
		public override void OnIndexChanged( 
			int index, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}

		/// <summary>
		/// Subtracts the vg of the slot at index E.apr from the vg of the slot at index E.apu, for
		/// example 120 - 20 = 100. CreateItemElement passes this span to the item.
		/// </summary>
		public override short GetRowDifference( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __Global = (__GlobalContext)GlobalContext;
			short __Return_int = default( short);

			short __Result_int = default( short);
			short __Value_int;
			
			__Value_int = (short)(Bounds.@Slots[(int)__Global.Visuelembase.E.@apu].@vg - Bounds.@Slots[(int)__Global.Visuelembase.E.@apr].@vg);
			__Result_int = __Value_int;
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// True whenever mrd differs from E.yd.
		/// </summary>
		public override bool HasItemArray( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __Global = (__GlobalContext)GlobalContext;
			bool __Return_int = default( bool);

			bool __Result_int = default( bool);
			bool __Value_int;
			
			__Value_int = !(ItemArray.@mrd == __Global.Visuelembase.E.@yd);__Return_int = __Value_int;
			__Result_int = __Value_int;
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Always returns 0.
		/// </summary>
		public override long GetTimeStamp( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			long __Return_int = default( long);

			long __Result_int = default( long);
			long __Value_int = 0;
			
			__Result_int = __Value_int & 0xFFFFFFFF;
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Replaces the target slot with a deep copy of the source item, so later changes to one do
		/// not reach the other.
		/// </summary>
		public override void CopyItem( 
			short targetIndex, 
			short sourceIndex, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			ItemArray.@mrd[targetIndex] = (ItemElement)ItemArray.@mrd[sourceIndex].@__getDeepCopy( GlobalContext);
		}

		/// <summary>
		/// Passes the current IsOnline result as the first argument. The item can write its outcome
		/// into the given BoolWrapper.
		/// </summary>
		public override short CalculateItemLayout( 
			short itemIndex, 
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots, 
			short value1, 
			short value2, 
			short value3, 
			PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper result, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short __Return_int = default( short);

			short __Result_int = default( short);
			__Result_int = ItemArray.@mrd[itemIndex].@mpc( IsOnline( GlobalContext), slots, value1, value2, value3, result, GlobalContext);
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Reads back the mtp flag that SetItemFlag writes.
		/// </summary>
		public override bool GetItemFlag( 
			short itemIndex, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __Return_int = default( bool);

			bool __Result_int = default( bool);
			__Result_int = ItemArray.@mrd[itemIndex].@mtp;
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Returns the bool read through the client binding that SetValuesGeneric configured.
		/// </summary>
		public override bool IsAlarmActive( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __Return_int = default( bool);

			bool __Result_int = default( bool);
			bool __Value_int;
			
			__Value_int = ClientBinding.@ReadBool( GlobalContext);
			__Result_int = __Value_int;
			__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Always false for any index.
		/// </summary>
		public override bool IsAcknowledged( 
			short itemIndex, 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __Return_int = default( bool);

			bool __Result_int = default( bool);
			__Result_int = false;__Return_int = __Result_int;
			return __Return_int;
		}

		/// <summary>
		/// Always 0.
		/// </summary>
		public override long GetTimeout( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			long __Return_int = default( long);

			long __Result_int = default( long);
			long __Value_int;
			
			__Value_int = 0;__Return_int = __Value_int;
			__Result_int = __Value_int;
			return __Return_int;
		}

		/// <summary>
		/// Always 0.
		/// </summary>
		public override long GetTimeoutValue( 
			PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			long __Return_int = default( long);

			long __Result_int = default( long);
			long __Value_int = 0;
			
			__Result_int = __Value_int & 0xFFFFFFFF;
			__Return_int = __Result_int;
			return __Return_int;
		}

		#endregion

		#region methods called by frameworkcode

		/// <summary>
		/// For each known id, assigns the converted value when the hashtable contains it.
		/// Everything runs in one try block, so the first failing conversion logs the id and value
		/// and skips all later ids, while assignments made before the failure stay in place.
		/// </summary>
		public virtual void SetValuesGeneric( System.Collections.Hashtable values) {
			System.Object __Key_int = null;
			System.Object __Value_int = null;

			try {
				#region __ComplexElementCall
				// The key is a boxed long, and a boxed long never equals a boxed int, so only
				// entries stored under Int64 keys of the same value match.
				__Key_int = 3096880908L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					// A value of another type throws InvalidCastException, which the catch below
					// logs.
					ElementCallTarget = (PELTELOR.ElreVia.VisuGenerated.IComplexElementCall)(__Value_int);
				}
				#endregion
				
				#region __ModifyStyle
				__Key_int = 3664729065L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					// Convert.ToInt16 throws OverflowException outside -32768..32767, so a value
					// of 40000 stops processing here.
					ItemCollection.@uno = System.Convert.ToInt16(__Value_int);
				}
				#endregion
				
				#region __DataElements
				__Key_int = 2702530833L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					// The array reference is stored as given, so this element and the supplier
					// share the same item array.
					ItemArray.@mrd = (ItemElement[])(__Value_int);
				}
				#endregion
				
				#region __NoOfDataElements
				__Key_int = 1217457711L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					ItemArray.@jws = System.Convert.ToInt16(__Value_int);
				}
				#endregion
				
				#region __Sort
				__Key_int = 428520879L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					// Sets the variable name and binds the client binding to this element.
					ClientBinding.@VariableName = (System.String)(__Value_int);
					ClientBinding.@Element = this;
				}
				#endregion
				
				#region __ScrollButtons
				__Key_int = 327898218L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					// An unboxing cast accepts only a boxed bool, so a boxed int 1 throws
					// InvalidCastException.
					AnimationBindings.@unw = (System.Boolean)(__Value_int);
				}
				#endregion
				
				#region __Sub2Display
				__Key_int = 1584889895L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					// Needs unx to exist. CreateAnimationInstances creates it for the same key, so
					// that method must run first or this line throws and the remaining ids are
					// skipped.
					AnimationBindings.@unx.@dy = (System.String)(__Value_int);
					AnimationBindings.@unx.@ea = this;
				}
				#endregion
				
				#region __Sub2Hide
				__Key_int = 2778587649L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					// uny is created by CreateAnimationInstances for this key, so the same order
					// rule holds.
					AnimationBindings.@uny.@dy = (System.String)(__Value_int);
					AnimationBindings.@uny.@ea = this;
				}
				#endregion
				
				#region __Sub2ColorDisplay
				__Key_int = 283356076L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					// unz likewise has to be created by CreateAnimationInstances first.
					AnimationBindings.@unz.@dy = (System.String)(__Value_int);
					AnimationBindings.@unz.@ea = this;
				}
				#endregion
				
				#region __Sub2ColorHide
				__Key_int = 566741098L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					// uoa likewise has to be created by CreateAnimationInstances first.
					AnimationBindings.@uoa.@dy = (System.String)(__Value_int);
					AnimationBindings.@uoa.@ea = this;
				}
				#endregion
				
				#region __LastScript
				__Key_int = 1482570235L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					// Replaces rea with a new __IecString, whereas __MOVE updates rea in place.
					rea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString( ((System.String)(__Value_int)));
				}
				#endregion
				
				#region __ScriptResult
				__Key_int = 3740455951L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					reb = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString( ((System.String)(__Value_int)));
				}
				#endregion
				
				#region __7550310
				__Key_int = 1521930926L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					// tdg is not replaced here, so these keys write into the instance already
					// held.
					tdg.@tdi = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString( ((System.String)(__Value_int)));
				}
				#endregion
				
				#region __7324225
				__Key_int = 4057817052L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					tdg.@tdj = System.Convert.ToInt16(__Value_int);
				}
				#endregion
				
				#region __7590134
				__Key_int = 1975773446L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					tdg.@tdk = System.Convert.ToInt16(__Value_int);
				}
				#endregion
				
				#region __869169177861
				__Key_int = 1663851261L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					tdg.@tdl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString( ((System.String)(__Value_int)));
				}
				#endregion
				
				#region __TableWindow_SetVisibilityExpression
				__Key_int = 1270697658L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					// tdg.tdm.tdo is created by CreateAnimationInstances for this key, so this
					// depends on that method having run.
					tdg.@tdm.@tdo.@dy = (System.String)(__Value_int);
					tdg.@tdm.@tdo.@ea = this;
				}
				#endregion
				
				#region __TableWindow_ClrNormal
				__Key_int = 2836870055L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					tdg.@tdm.@tdp.@dy = (System.String)(__Value_int);
					tdg.@tdm.@tdp.@ea = this;
				}
				#endregion
				
				#region __TimeElapsed_Elapsed
				__Key_int = 3174985530L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					// The unboxing cast requires a boxed Int64, so a boxed int throws
					// InvalidCastException.
					tdg.@tdq.@tds.@bwb = (System.Int64)(__Value_int);
				}
				#endregion
				
				#region __TimeElapsed_Resolution
				__Key_int = 385833877L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					tdg.@tdq.@tdt.@bwb = (System.Int64)(__Value_int);
				}
				#endregion
				
				#region __TimeElapsed_Text
				__Key_int = 1046689941L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					tdg.@tdq.@tdu.@dy = (System.String)(__Value_int);
					tdg.@tdq.@tdu.@ea = this;
				}
				#endregion
				
				#region __155897072
				__Key_int = 1890135627L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					// Convert.ToInt16 applies the same -32768..32767 range as the other short
					// values.
					lwq = System.Convert.ToInt16(__Value_int);
				}
				#endregion
				
				#region __OrnamentOuterSize_x
				__Key_int = 2340015797L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					// CreateMultipleUsageInstances assigns a new hzt for these keys, so calling it
					// after this method discards every hzt value set here.
					hzt.@Kind = System.Convert.ToInt16(__Value_int);
				}
				#endregion
				
				#region __OrnamentOuterSize_y
				__Key_int = 2565699834L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					hzt.@Size = System.Convert.ToInt16(__Value_int);
				}
				#endregion
				
				#region __OrnamentSeparatorLineWidth
				__Key_int = 4134387352L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					hzt.@Flags = System.Convert.ToInt16(__Value_int);
				}
				#endregion
				
				#region __OrnamentBounds_Pattern
				__Key_int = 1603690730L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					hzt.@Style.@aha = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString( ((System.String)(__Value_int)));
				}
				#endregion
				
				#region __OrnamentBounds_Level
				__Key_int = 4253639993L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					hzt.@Style.@ahb = System.Convert.ToInt16(__Value_int);
				}
				#endregion
				
				#region __OrnamentBounds_foreground
				__Key_int = 2729990903L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					// The colour values are converted with Convert.ToInt64, so any numeric type
					// that fits in a long is accepted.
					hzt.@Style.@agl = System.Convert.ToInt64(__Value_int);
				}
				#endregion
				
				#region __OrnamentBounds_backcolor
				__Key_int = 1213979116L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					hzt.@Style.@ahc = System.Convert.ToInt64(__Value_int);
				}
				#endregion
				
				#region __OrnamentBounds_bottomShadow
				__Key_int = 3488306084L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					hzt.@Style.@ahd = System.Convert.ToInt64(__Value_int);
				}
				#endregion
				
				#region __5154441
				__Key_int = 3560616238L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					// hzu is created by CreateAnimationInstances for these keys, so that method
					// must run first.
					hzu.@fj.@ahq.@vf = System.Convert.ToInt16(__Value_int);
				}
				#endregion
				
				#region __5154442
				__Key_int = 2738717112L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					hzu.@fj.@ahq.@vg = System.Convert.ToInt16(__Value_int);
				}
				#endregion
				
				#region __5154443
				__Key_int = 2277200375L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					hzu.@fj.@ahr = System.Convert.ToInt16(__Value_int);
				}
				#endregion
				
				#region __5154444
				__Key_int = 1097714728L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					hzu.@fj.@ahs = System.Convert.ToInt16(__Value_int);
				}
				#endregion
				
				#region __5154445
				__Key_int = 2858320360L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					hzu.@fj.@aht = System.Convert.ToInt16(__Value_int);
				}
				#endregion
				
				#region __NoTableMessageText_Visible
				__Key_int = 2880254039L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					// iad is created by CreateAnimationInstances for these keys, so that method
					// must run first.
					iad.@ei.@ue = (System.Boolean)(__Value_int);
				}
				#endregion
				
				#region __NoTableMessageText_Alignment_Horizontal
				__Key_int = 2496894244L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					iad.@ei.@agy = (System.Boolean)(__Value_int);
				}
				#endregion
				
				#region __NoTableMessage_Icon
				__Key_int = 1992176533L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					// Converted with Convert.ToInt32.
					iad.@ej = System.Convert.ToInt32(__Value_int);
				}
				#endregion
				
				#region __7750167339
				__Key_int = 1649127785L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					// Each Position field has its own key, so a partial hashtable leaves the other
					// fields unchanged.
					Position.@Left = System.Convert.ToInt16(__Value_int);
				}
				#endregion
				
				#region __7750167339
				__Key_int = 357335551L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					Position.@Top = System.Convert.ToInt16(__Value_int);
				}
				#endregion
				
				#region __YPosRelativeUpperLeft
				__Key_int = 2422045748L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					Position.@Width = System.Convert.ToInt16(__Value_int);
				}
				#endregion
				
				#region __XPosRelativeUpperLeft
				__Key_int = 2134141914L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					Position.@Height = System.Convert.ToInt16(__Value_int);
				}
				#endregion
				
				#region __Zorder
				__Key_int = 3719097617L;
				if( values.ContainsKey( __Key_int))
				{
					__Value_int = values[__Key_int];
					Position.@Rotation = System.Convert.ToInt16(__Value_int);
				}
				#endregion
				
			} catch(System.Exception excep) {
				// The log holds the last key tried and its value, which identifies the entry whose
				// conversion failed.
				System.String logmessage = "Invalid assignment: id = " + __Key_int + ", value = " + __Value_int;
				System.Console.WriteLine( logmessage);
				System.Console.WriteLine( excep.StackTrace);
			}

		}

		/// <summary>
		/// Creates each animation sub-binding only when it is still null, so several ids that lead
		/// to the same member create it once, and existing instances with their settings are kept.
		/// </summary>
		public virtual void CreateAnimationInstances( 
				System.Collections.Hashtable values, 
				PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

			System.Object __Key_int = null;
			try {
				#region __1584889895
				__Key_int = 1584889895L;
				if( values.ContainsKey( __Key_int))
				{
					// This id and the next both lead to unx, and the null check lets either create
					// it.
					if( null == AnimationBindings.@unx)
						AnimationBindings.@unx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue( GlobalContext);
				}
				#endregion

				#region __2607857948
				__Key_int = 2607857948L;
				if( values.ContainsKey( __Key_int))
				{
					if( null == AnimationBindings.@unx)
						AnimationBindings.@unx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue( GlobalContext);
				}
				#endregion

				#region __2778587649
				__Key_int = 2778587649L;
				if( values.ContainsKey( __Key_int))
				{
					if( null == AnimationBindings.@uny)
						AnimationBindings.@uny = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable( GlobalContext);
				}
				#endregion

				#region __2938816401
				__Key_int = 2938816401L;
				if( values.ContainsKey( __Key_int))
				{
					if( null == AnimationBindings.@uny)
						AnimationBindings.@uny = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable( GlobalContext);
				}
				#endregion

				#region __283356076
				__Key_int = 283356076L;
				if( values.ContainsKey( __Key_int))
				{
					if( null == AnimationBindings.@unz)
						AnimationBindings.@unz = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable( GlobalContext);
				}
				#endregion

				#region __441749052
				__Key_int = 441749052L;
				if( values.ContainsKey( __Key_int))
				{
					if( null == AnimationBindings.@unz)
						AnimationBindings.@unz = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable( GlobalContext);
				}
				#endregion

				#region __566741098
				__Key_int = 566741098L;
				if( values.ContainsKey( __Key_int))
				{
					if( null == AnimationBindings.@uoa)
						AnimationBindings.@uoa = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable( GlobalContext);
				}
				#endregion

				#region __728821242
				__Key_int = 728821242L;
				if( values.ContainsKey( __Key_int))
				{
					if( null == AnimationBindings.@uoa)
						AnimationBindings.@uoa = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable( GlobalContext);
				}
				#endregion

				#region __1270697658
				__Key_int = 1270697658L;
				if( values.ContainsKey( __Key_int))
				{
					// Three different ids lead to tdo, and the null check keeps the first
					// instance.
					if( null == tdg.@tdm.@tdo)
						tdg.@tdm.@tdo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding( GlobalContext);
				}
				#endregion

				#region __1091201834
				__Key_int = 1091201834L;
				if( values.ContainsKey( __Key_int))
				{
					if( null == tdg.@tdm.@tdo)
						tdg.@tdm.@tdo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding( GlobalContext);
				}
				#endregion

				#region __974395497
				__Key_int = 974395497L;
				if( values.ContainsKey( __Key_int))
				{
					if( null == tdg.@tdm.@tdo)
						tdg.@tdm.@tdo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding( GlobalContext);
				}
				#endregion

				#region __2836870055
				__Key_int = 2836870055L;
				if( values.ContainsKey( __Key_int))
				{
					if( null == tdg.@tdm.@tdp)
						tdg.@tdm.@tdp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue( GlobalContext);
				}
				#endregion

				#region __914042016
				__Key_int = 914042016L;
				if( values.ContainsKey( __Key_int))
				{
					if( null == tdg.@tdm.@tdp)
						tdg.@tdm.@tdp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue( GlobalContext);
				}
				#endregion

				#region __3174985530
				__Key_int = 3174985530L;
				if( values.ContainsKey( __Key_int))
				{
					// tds and tdt each have one id and are created only when that id is present.
					if( null == tdg.@tdq.@tds)
						tdg.@tdq.@tds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cui( GlobalContext);
				}
				#endregion

				#region __385833877
				__Key_int = 385833877L;
				if( values.ContainsKey( __Key_int))
				{
					if( null == tdg.@tdq.@tdt)
						tdg.@tdq.@tdt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cui( GlobalContext);
				}
				#endregion

				#region __1046689941
				__Key_int = 1046689941L;
				if( values.ContainsKey( __Key_int))
				{
					if( null == tdg.@tdq.@tdu)
						tdg.@tdq.@tdu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue( GlobalContext);
				}
				#endregion

				#region __1466145814
				__Key_int = 1466145814L;
				if( values.ContainsKey( __Key_int))
				{
					if( null == tdg.@tdq.@tdu)
						tdg.@tdq.@tdu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue( GlobalContext);
				}
				#endregion

				#region __3560616238
				__Key_int = 3560616238L;
				if( values.ContainsKey( __Key_int))
				{
					// Five ids lead to hzu, and whichever appears first creates it.
					if( null == hzu)
						hzu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShadow( GlobalContext);
				}
				#endregion

				#region __2738717112
				__Key_int = 2738717112L;
				if( values.ContainsKey( __Key_int))
				{
					if( null == hzu)
						hzu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShadow( GlobalContext);
				}
				#endregion

				#region __2277200375
				__Key_int = 2277200375L;
				if( values.ContainsKey( __Key_int))
				{
					if( null == hzu)
						hzu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShadow( GlobalContext);
				}
				#endregion

				#region __1097714728
				__Key_int = 1097714728L;
				if( values.ContainsKey( __Key_int))
				{
					if( null == hzu)
						hzu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShadow( GlobalContext);
				}
				#endregion

				#region __2858320360
				__Key_int = 2858320360L;
				if( values.ContainsKey( __Key_int))
				{
					if( null == hzu)
						hzu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShadow( GlobalContext);
				}
				#endregion

				#region __2880254039
				__Key_int = 2880254039L;
				if( values.ContainsKey( __Key_int))
				{
					// Three ids lead to iad, with the same null check.
					if( null == iad)
						iad = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement( GlobalContext);
				}
				#endregion

				#region __2496894244
				__Key_int = 2496894244L;
				if( values.ContainsKey( __Key_int))
				{
					if( null == iad)
						iad = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement( GlobalContext);
				}
				#endregion

				#region __1992176533
				__Key_int = 1992176533L;
				if( values.ContainsKey( __Key_int))
				{
					if( null == iad)
						iad = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement( GlobalContext);
				}
				#endregion

			} catch(System.Exception excep) {
				// Only the stack trace is logged, without the failing id.
				System.Console.WriteLine( excep.StackTrace);
			}

		}

		/// <summary>
		/// Unlike CreateAnimationInstances, there is no null check: each matching id assigns a
		/// fresh TextStruct to hzt. The instance from the last matching id is the one kept, and any
		/// values on an earlier hzt are lost.
		/// </summary>
		public virtual void CreateMultipleUsageInstances( 
				System.Collections.Hashtable values, 
				PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {

			System.Object __Key_int = null;
			try {
				#region __2340015797
				__Key_int = 2340015797L;
				// With all eight ids present, eight TextStruct instances are created in turn.
				if( values.ContainsKey( __Key_int))
						hzt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStruct( GlobalContext);
				#endregion

				#region __2565699834
				__Key_int = 2565699834L;
				if( values.ContainsKey( __Key_int))
						hzt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStruct( GlobalContext);
				#endregion

				#region __4134387352
				__Key_int = 4134387352L;
				if( values.ContainsKey( __Key_int))
						hzt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStruct( GlobalContext);
				#endregion

				#region __1603690730
				__Key_int = 1603690730L;
				if( values.ContainsKey( __Key_int))
						hzt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStruct( GlobalContext);
				#endregion

				#region __4253639993
				__Key_int = 4253639993L;
				if( values.ContainsKey( __Key_int))
						hzt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStruct( GlobalContext);
				#endregion

				#region __2729990903
				__Key_int = 2729990903L;
				if( values.ContainsKey( __Key_int))
						hzt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStruct( GlobalContext);
				#endregion

				#region __1213979116
				__Key_int = 1213979116L;
				if( values.ContainsKey( __Key_int))
						hzt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStruct( GlobalContext);
				#endregion

				#region __3488306084
				__Key_int = 3488306084L;
				if( values.ContainsKey( __Key_int))
						hzt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStruct( GlobalContext);
				#endregion

			} catch(System.Exception excep) {
				// Logs the stack trace only, as in CreateAnimationInstances.
				System.Console.WriteLine( excep.StackTrace);
			}

		}
		#endregion

		/// <summary>
		/// Stores the given code in ErrorCode, replacing the previous one.
		/// </summary>
		public void SetErrorState( long dwError) {
			ErrorCode = dwError;
		}

		/// <summary>
		/// Stores the given text, replacing the initial "???".
		/// </summary>
		public void SetErrorText( string stError) {
			ErrorText = stError;
		}

    }
}
