/*
 * Twq is a visual element that turns call requests on a list of configured methods into one-shot
 * triggers, paces a second list of timed methods, and paints a text label. Property values arrive
 * through SetValuesGeneric, keyed by numeric ids. Any ixk or ixt object those ids write into must
 * first be created by CreateAnimationInstances. Initialize then sizes the runtime arrays from the
 * counts held in tzo and tzn and binds each tzc entry to its configured call flag. Each cs call
 * edge-checks every call entry through tyq, advances its state pair and folds the results and izi
 * into the returned checksum; arn releases the handles so that Initialize can allocate again.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol {
	using System;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using System.Collections;
	
	
	public class Twq : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Twr, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess {
		
		/// <summary>
		/// Runtime entries, one per call method in tzo, whose pwk Initialize binds to that method's
		/// urd flag; every Initialize builds a new array, and arn drops it.
		/// </summary>
		public Tzd[] tzc;
		
		/// <summary>
		/// State pairs per call method: slot 2*i holds the current request and slot 2*i+1 the state
		/// kept from the previous cs pass, so index 3 uses tze[6] and tze[7].
		/// </summary>
		public bool[] tze;
		
		/// <summary>
		/// Handle for tze, where -1 means not set up; Initialize allocates tze only while it is -1,
		/// and arn releases it and sets it back to -1.
		/// </summary>
		public int tzf;
		
		/// <summary>
		/// Last-fire tick per timed method in tzn, read and updated by tyi; Initialize sizes it to
		/// tzj entries.
		/// </summary>
		public long[] tzg;
		
		/// <summary>
		/// Handle for tzg, with the same -1 rule as tzf.
		/// </summary>
		public int tzh;
		
		/// <summary>
		/// Number of call methods, copied from tzo.txq.tya in Initialize; it bounds the loops in
		/// Initialize and cs and sizes tze to 2*tzi.
		/// </summary>
		public short tzi;
		
		/// <summary>
		/// Number of timed methods, copied from tzn.txq.tya in Initialize; it sets the length of
		/// tzg.
		/// </summary>
		public short tzj;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tzk;
		
		/// <summary>
		/// Label text, written by SetValuesGeneric, copied out by tyv and drawn by tym.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tzl;
		
		public Txp tzm;
		
		/// <summary>
		/// Timed method list returned by tyt; tyi takes each entry's ure as that method's interval.
		/// </summary>
		public Txp tzn;
		
		/// <summary>
		/// Call method list returned by tyk; its count becomes tzi and each entry's urd is the flag
		/// that tyq edge-checks.
		/// </summary>
		public Txp tzo;
		
		/// <summary>
		/// Error code set by SetErrorState and added last into the cs checksum.
		/// </summary>
		protected long izi = 0L;
		
		protected string izj = "???";
		
		public Twq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)  : 
				base(GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			// arm runs __init, so every field holds its default as soon as the constructor
			// returns.
			arm(false, false, GlobalContext);
		}
		
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			this.tzc = null;
			this.tze = __ArrayCopy.__CREATE_4(new int[1] {
						1}, GlobalContext);
			this.tzf = -1;
			this.tzg = __ArrayCopy.__CREATE_13(new int[1] {
						1}, GlobalContext);
			this.tzh = -1;
			this.tzi = 0;
			this.tzj = 0;
			this.tzk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("VisuFbNativeElement");
			this.tzl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			this.tzm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txp(GlobalContext);
			this.tzn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txp(GlobalContext);
			this.tzo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txp(GlobalContext);
		}
		
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Twq copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Twq(GlobalContext);
			// __MOVE does not copy izi or izj, so a copy keeps the constructor defaults of error
			// code 0 and text "???".
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		
		public object Clone(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			return this.__getDeepCopy(GlobalContext);
		}
		
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Twq source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Twq)(obj));
			// amg, amh, jrd, ixc and izh are deep-copied; the other base fields, including the ixk
			// and ixt objects, are assigned directly, so copy and source share them.
			this.ami = source.ami;
			this.amj = source.amj;
			this.amk = source.amk;
			this.aml = source.aml;
			this.amm = source.amm;
			this.amn = source.amn;
			this.amo = source.amo;
			this.amg = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)(source.amg.__getDeepCopy(GlobalContext)));
			this.amh = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(source.amh.__getDeepCopy(GlobalContext)));
			this.tws = source.tws;
			this.twt = source.twt;
			this.twu = source.twu;
			this.twv = source.twv;
			this.tww.__MOVE(source.tww);
			this.twx = source.twx;
			this.jrd = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(source.jrd.__getDeepCopy(GlobalContext)));
			this.jrs = source.jrs;
			this.txd = source.txd;
			this.txe = source.txe;
			this.txf = source.txf;
			this.txg = source.txg;
			this.txh = source.txh;
			this.txi = source.txi;
			this.txj = source.txj;
			this.txk = source.txk;
			this.ixc = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(source.ixc.__getDeepCopy(GlobalContext)));
			this.ixk = source.ixk;
			this.ixt = source.ixt;
			this.izh = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)(source.izh.__getDeepCopy(GlobalContext)));
			// tzc is an array reference and is shared with the source. tze and tzg are cloned, so
			// copy and source keep their own per-method state.
			this.tzc = source.tzc;
			this.tze = ((source.tze == null) ? null : ((bool[])(source.tze.Clone())));
			this.tzf = source.tzf;
			this.tzg = ((source.tzg == null) ? null : ((long[])(source.tzg.Clone())));
			this.tzh = source.tzh;
			this.tzi = source.tzi;
			this.tzj = source.tzj;
			// tzk and tzl are filled in place, so this object keeps its own string instances.
			this.tzk.__MOVE(source.tzk);
			this.tzl.__MOVE(source.tzl);
			// Each Txp copy gets a new Txr carrying its own tya, so a later count change on one
			// side does not reach the other.
			this.tzm = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txp)(source.tzm.__getDeepCopy(GlobalContext)));
			this.tzn = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txp)(source.tzn.__getDeepCopy(GlobalContext)));
			this.tzo = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txp)(source.tzo.__getDeepCopy(GlobalContext)));
		}

		/// <summary>
		/// Each id is looked up as a boxed long, so a Hashtable key stored as another integer type
		/// such as int does not match. Every assignment has its own try, so a value that fails its
		/// cast or Convert.ToInt16 (for example 40000, outside -32768..32767) is dropped while
		/// later ids are still applied. The outer catch logs only failures outside those blocks,
		/// such as a null table.
		/// </summary>
		public virtual void SetValuesGeneric(Hashtable values) {
			object id =  null;
			object objValue = null;
			try {
				id = 3873840581L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						tzl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)objValue);
					}
					catch {
					}
				}
				id = 1893444466L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						// The method arrays are assigned by reference, not copied. Txr.__MOVE also
						// shares txs, so every copy of this element sees the same MethodCallStruct entries.
						tzm.txq.txs = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct[])objValue;
					}
					catch {
					}
				}
				id = 1853782345L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						tzm.txq.tya = Convert.ToInt16(objValue);
					}
					catch {
					}
				}
				id = 2671281969L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						tzn.txq.txs = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct[])objValue;
					}
					catch {
					}
				}
				id = 3918252684L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						tzn.txq.tya = Convert.ToInt16(objValue);
					}
					catch {
					}
				}
				id = 3818281949L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						tzo.txq.txs = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct[])objValue;
					}
					catch {
					}
				}
				id = 943825123L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						// tzo's count becomes tzi in Initialize, which reads txs entries 0..tzi-1,
						// so the array set just above needs at least that many entries.
						tzo.txq.tya = Convert.ToInt16(objValue);
					}
					catch {
					}
				}
				id = 550940142L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						this.ixc.vf = Convert.ToInt16(objValue);
					}
					catch {
					}
				}
				id = 1473355128L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						this.ixc.vg = Convert.ToInt16(objValue);
					}
					catch {
					}
				}
				id = 3560616238L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						// ixk exists here only if CreateAnimationInstances created it or it was
						// already set; if it is still null, the write throws and the inner catch
						// drops the value.
						this.ixk.Effect.ahq.vf = Convert.ToInt16(objValue);
					}
					catch {
					}
				}
				id = 2738717112L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						this.ixk.Effect.ahq.vg = Convert.ToInt16(objValue);
					}
					catch {
					}
				}
				id = 2277200375L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						this.ixk.Effect.ahr = Convert.ToInt16(objValue);
					}
					catch {
					}
				}
				id = 1097714728L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						this.ixk.Effect.ahs = Convert.ToInt16(objValue);
					}
					catch {
					}
				}
				id = 2858320360L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						this.ixk.Effect.InteriorRotation = Convert.ToInt16(objValue);
					}
					catch {
					}
				}
				id = 2880254039L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						// Unboxing with (bool) needs a boxed bool; any other type, even an int 1,
						// throws and the value is dropped.
						this.ixt.ei.ue = (bool)objValue;
					}
					catch {
					}
				}
				id = 2496894244L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						this.ixt.ei.agy = (bool)objValue;
					}
					catch {
					}
				}
				id = 1992176533L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						this.ixt.ej = Convert.ToInt32(objValue);
					}
					catch {
					}
				}
				id = 1649127785L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						this.amg.vf = Convert.ToInt16(objValue);
					}
					catch {
					}
				}
				id = 357335551L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						this.amg.vg = Convert.ToInt16(objValue);
					}
					catch {
					}
				}
				id = 2422045748L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						this.amg.uc = Convert.ToInt16(objValue);
					}
					catch {
					}
				}
				id = 2134141914L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						this.amg.ud = Convert.ToInt16(objValue);
					}
					catch {
					}
				}
				id = 3719097617L;
				if (values.ContainsKey(id)) {
					try {
						objValue = (object)values[id];
						this.amg.ahw = Convert.ToInt16(objValue);
					}
					catch {
					}
				}
			}
			catch (System.Exception ex) {
				Console.WriteLine(((("Invalid assignment: id = " + id) 
								+ (", value = " + objValue))));
				Console.WriteLine(ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Creates ixk when any of the five transform ids is present and ixt when any of the three
		/// dual ids is present, and keeps objects that already exist, so repeated calls do not
		/// reset earlier values. The values themselves are not read here; SetValuesGeneric can only
		/// store them once these objects exist.
		/// </summary>
		public virtual void CreateAnimationInstances(Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			object id =  null;
			try {
				id = 3560616238L;
				if (values.ContainsKey(id)) {
					if ((null == this.ixk)) {
						this.ixk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
					}
				}
				id = 2738717112L;
				if (values.ContainsKey(id)) {
					if ((null == this.ixk)) {
						this.ixk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
					}
				}
				id = 2277200375L;
				if (values.ContainsKey(id)) {
					if ((null == this.ixk)) {
						this.ixk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
					}
				}
				id = 1097714728L;
				if (values.ContainsKey(id)) {
					if ((null == this.ixk)) {
						this.ixk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
					}
				}
				id = 2858320360L;
				if (values.ContainsKey(id)) {
					if ((null == this.ixk)) {
						this.ixk = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform(GlobalContext);
					}
				}
				id = 2880254039L;
				if (values.ContainsKey(id)) {
					if ((null == this.ixt)) {
						this.ixt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
					}
				}
				id = 2496894244L;
				if (values.ContainsKey(id)) {
					if ((null == this.ixt)) {
						this.ixt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
					}
				}
				id = 1992176533L;
				if (values.ContainsKey(id)) {
					if ((null == this.ixt)) {
						this.ixt = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement(GlobalContext);
					}
				}
			}
			catch (System.Exception ex) {
				Console.WriteLine(ex.StackTrace);
			}
		}
		
		public virtual void CreateMultipleUsageInstances(Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		
		public void SetErrorState(long dwError) {
			this.izi = dwError;
		}
		
		public void SetErrorText(string stError) {
			this.izj = stError;
		}
		
		/// <summary>
		/// Resets every field through __init, including tzf and tzh back to -1, and returns false;
		/// it does not call Pump.Release, which in this class only arn does.
		/// </summary>
		public override bool arm(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}
		
		/// <summary>
		/// Starts from the base checksum cut to 32 bits, adds each index's tyq trigger as an
		/// unsigned value through VisuFctAddChecksum with a 32-bit mask after each step, and adds
		/// izi last. Because tyq can consume a pending call flag, calling cs has side effects. tze
		/// must hold 2*tzi entries, as Initialize sets up.
		/// </summary>
		public override long cs(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			long result = 0L;
			long checksum = 0L;
			short index = 0;
			checksum = (base.cs(GlobalContext) & 4294967295L);
			if ( ! (tze == context.Visuelembase.Constants2.NullObject)) {
				index = 0;
				// The loop runs while index <= tzi-1, so tzi = 3 visits 0, 1 and 2, and tzi = 0
				// visits none.
				for (; ! (index > (tzi - 1)); index = (short)(index + 1)) {
					// The current request state is copied into the previous-state slot after tyq
					// evaluates it. The next pass compares the stored request against this copy, so a
					// flag that stays set does not fire again.
					checksum = (context.Visuelembase.VisuFctAddChecksum(checksum, __ConversionFunctions.BOOL_TO_UDINT(tyq(index, GlobalContext)), GlobalContext) & 4294967295L);
					tzq(index, tzr(index, GlobalContext), GlobalContext);
				}
			}
			result = (checksum & 4294967295L);
			result = context.Visuelembase.VisuFctAddChecksum(result, izi, GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Writes the previous-state slot 2*index+1; index 2 writes tze[5].
		/// </summary>
		public virtual void tzq(short index, bool state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			tze[((2 * index) + 1)] = state;
		}
		
		/// <summary>
		/// Returns the field itself rather than a copy, so the caller's changes affect this
		/// element; tyc and tyk do the same.
		/// </summary>
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txp tyt(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txp result = null;
			result = this.tzn;
			return result;
		}
		
		/// <summary>
		/// Returns a new string filled from tzl, so the caller cannot change tzl through the
		/// result.
		/// </summary>
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tyv(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			result.__MOVE(this.tzl);
			return result;
		}
		
		public override void tyj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		
		/// <summary>
		/// Reads the current-request slot 2*index.
		/// </summary>
		public virtual bool tzr(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			result = tze[(2 * index)];
			return result;
		}
		
		/// <summary>
		/// Sets the current-request slot; setting it true while the previous slot is false makes
		/// the next tyq report a trigger without checking pwk, and tzx still clears pwk because
		/// current is true.
		/// </summary>
		public virtual void tzs(short index, bool state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			tze[(2 * index)] = state;
		}
		
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txp tyc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txp result = null;
			result = this.tzm;
			return result;
		}
		
		/// <summary>
		/// Reads the previous-state slot 2*index+1, the value tzq last stored.
		/// </summary>
		public virtual bool tzt(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			result = tze[((2 * index) 
						+ 1)];
			return result;
		}
		
		/// <summary>
		/// Reads both counts, always rebuilds tzc, and allocates tze and tzg only while their
		/// handles are -1 and Commands.IsRunning is true. A second call without arn keeps the old
		/// arrays and their states. tzo.txq.txs must be non-null and hold at least tzi entries,
		/// since the last loop reads each of them.
		/// </summary>
		public override bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			bool result = false;
			short index = 0;
			result = base.Initialize(visualisation, GlobalContext);
			this.tzi = this.tzo.txq.tya;
			this.tzj = this.tzn.txq.tya;
			tzc = new Tzd[tzi];
			for (int i = 0; (i < tzi); i = (i + 1)) {
				this.tzc[i] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Tzd(GlobalContext);
			}
			if (((tzf == -1) & context.Visuelembase.Commands.IsRunning)) {
				this.tzf = 0;
				// All 2*tzi slots start false, so no method counts as previously requested.
				this.tze = new bool[(2 * tzi)];
				if ((tzf == -1)) {
					context.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(75, "Visu.VisuFbNativeElement.Initialize: Registering clientspecific data failed"), 4L, GlobalContext);
				}
			}
			if (((tzh == -1) & context.Visuelembase.Commands.IsRunning)) {
				this.tzh = 0;
				this.tzg = new long[tzj];
				if ((tzh == -1)) {
					context.Visuelembase.LogMessage(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(75, "Visu.VisuFbNativeElement.Initialize: Registering clientspecific data failed"), 4L, GlobalContext);
				}
			}
			index = 0;
			for (; ! (index > (tzi - 1)); index = (short)(index + 1)) {
				// Binds each runtime entry to its configured call flag. A null urd is copied as
				// is, and tyq skips that index.
				tzc[index].pwk = this.tzo.txq.txs[index].urd;
			}
			return result;
		}
		
		/// <summary>
		/// Releases the client-specific handles only outside copy code, then resets them to -1.
		/// Because of that, Initialize can set the arrays up again afterward.
		/// </summary>
		public override bool arn(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			bool result = false;
			if ( ! inCopyCode) {
				if ( ! (tzf == -1)) {
					context.Visuelembase.Commands.Pump.Release(tzf, GlobalContext);
					tzf = -1;
				}
				if ( ! (tzh == -1)) {
					context.Visuelembase.Commands.Pump.Release(tzh, GlobalContext);
					tzh = -1;
				}
				if ( ! (tzc == context.Visuelembase.Constants2.NullObject)) {
					tzc = null;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Returns false and leaves tze untouched for an index whose urd is null. Otherwise both
		/// slots are wrapped so that tzx can update current in place, then written back. tzx never
		/// changes previous, so only the current slot can move here. tzx reads tzc[index].pwk,
		/// which Initialize copied from this same urd.
		/// </summary>
		public override bool tyq(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			bool result = false;
			if ( ! ((object)tzo.txq.txs[index].urd == context.Visuelembase.Constants2.NullObject)) {
				PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper previousState = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
				previousState.value = tze[((2 * index) + 1)];
				PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper currentState = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
				currentState.value = tze[(2 * index)];
				bool triggered = tzx(index, previousState, currentState, GlobalContext);
				tze[((2 * index) + 1)] = previousState.value;
				tze[(2 * index)] = currentState.value;
				result = triggered;
			}
			return result;
		}
		
		public override void tyu(bool flag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		
		/// <summary>
		/// Draws the tyv text into the amh area with the face name in __lit3 at height 12, passing
		/// the remaining DrawText arguments as given.
		/// </summary>
		public override void tym(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElement painter, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget paintContext, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle client, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle fontInfo = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			fontInfo.Font.FaceName.__MOVE(__GlobalContext.__lit3);
			fontInfo.Font.Height = 12;
			text.__MOVE(this.tyv(GlobalContext));
			painter.DrawText(this.amh, fontInfo.Font, text.value, false, 5L, this.ami, paintContext, GlobalContext);
		}
		
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txp tyk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txp result = null;
			result = this.tzo;
			return result;
		}
		
		/// <summary>
		/// clientData must be a ClientData2; any other implementation fails the cast with an
		/// InvalidCastException that is not caught here.
		/// </summary>
		public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			result = base.SetClientData(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(clientData)), GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Pacing check for a timed method. Without a configured ure the interval is 200 ms. With
		/// tzg present, each index is timed separately; otherwise jrs.txb serves as a single shared
		/// stamp.
		/// </summary>
		public override bool tyi(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			bool result = false;
			long interval = 200L;
			if ( ! ((object)tzn.txq.txs[index].ure == context.Visuelembase.Constants2.NullObject)) {
				// The interval comes from the tzn entry at this index, so index must be below the
				// length of tzn.txq.txs.
				interval = tzn.txq.txs[index].ure.GetValue(GlobalContext);
			}
			if ( ! (tzg == context.Visuelembase.Constants2.NullObject)) {
				// TickCount is an int that wraps around. The difference is taken in unchecked int
				// arithmetic, so the elapsed time stays correct across a wrap.
				if ((unchecked(System.Environment.TickCount - (int)tzg[index]) 
							> interval)) {
					// With interval 200 and a stamp of 1000, a tick of 1150 gives 150 and no fire,
					// while 1201 gives 201, fires and stores 1201; exactly 200 does not fire
					// because the test is strict.
					result = true;
					tzg[index] = System.Environment.TickCount;
				}
			}
			else {
				if ((unchecked(System.Environment.TickCount - (int)jrs.txb) 
							> interval)) {
					result = true;
					jrs.txb = System.Environment.TickCount;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Checks the stored pair for a rising edge first, and only without one reads the live flag
		/// pwk into current and checks again. Whenever current ends true, pwk is cleared, so the
		/// request is consumed. Trace: previous false, current false and pwk true give current
		/// true, result true and pwk false; after cs copies current into previous, the next call
		/// sees previous true and pwk false, so current drops to false with no trigger.
		/// </summary>
		public virtual bool tzx(short index, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper previous, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper current, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			if (tzy(previous.value, current.value, GlobalContext)) {
				result = true;
			}
			else {
				current.value = tzc[index].pwk.GetValue(GlobalContext);
				result = tzy(previous.value, current.value, GlobalContext);
			}
			if (current.value) {
				tzc[index].pwk.SetValue(false, GlobalContext);
			}
			return result;
		}
		
		/// <summary>
		/// Rising-edge test: (false, true) gives true, while (false, false), (true, true) and
		/// (true, false) give false.
		/// </summary>
		public virtual bool tzy(bool previous, bool current, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			result = (! (previous) & current);
			return result;
		}
		
		public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
	}
}
