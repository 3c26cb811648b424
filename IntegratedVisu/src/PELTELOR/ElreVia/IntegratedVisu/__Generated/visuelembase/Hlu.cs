/*
 * Hlu keeps a table, eom, of FrameEntry records, each pairing a Path string with a Frame, and
 * answers lookups against it. hmk finds an entry by path and hmb finds one by table position. Many
 * public methods start from one of these and then read or change the Frame's visualization count,
 * a visualization name, or a client's visualization index. Requests that switch clients pass
 * through hlz for name and range checks, then through hmj, which calls either Hmf.hmi or
 * SetVisuIndex on the frame. Hna and Hsg are small value types that follow the same pattern of
 * init, deep copy and MOVE, and Hvg holds bit constants.
 */
using System;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	public class Hlu: Dbf, Fv, PELTELOR.ElreVia.VisuGenerated.IFrameManagerBase {
		/// <summary>
		/// Allocated with 21 FrameEntry objects in __init and copied element by element in __MOVE.
		/// </summary>
		public FrameEntry[] hlr;
		/// <summary>
		/// Positions run from 0 to eom.dix minus 1, and a slot may hold NullObject, so the scans in
		/// hmk and aqu skip null entries.
		/// </summary>
		public Dib eom;

		public Hlu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			: base() {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			// arm is virtual and runs __init, so an override of arm or __init in a subclass runs
			// before that subclass's constructor body.
			arm(false, false, GlobalContext);
		}
		///<summary> Initialize FB instance</summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			var ths = this;
			// The 21 slots are created first and then each one is filled with a new FrameEntry, so
			// no slot stays null after initialization.
			hlr = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_22(new int[] { 21 }, GlobalContext);
			for ( int __cnt = 0; __cnt < 21; __cnt++ ) {
				hlr[__cnt] = new FrameEntry(GlobalContext);
			}
			eom = new Dib(GlobalContext);
		}
		///<summary> Creates a deep copy of this FB</summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			var newInstance = new Hlu(GlobalContext);
			// The constructor has already built fresh fields, and __MOVE then overwrites them with
			// this instance's contents.
			newInstance.__MOVE(this, GlobalContext);
			return newInstance;
		}
		///<summary> Performs a MOVE operation from a FB instance to this FB</summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ths = (Hlu)obj;
			// hlr is moved element by element into the existing array, while eom is replaced by
			// the object that the source's eom.__getDeepCopy returns.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(ths.hlr, hlr, GlobalContext);
			eom = (Dib)ths.eom.__getDeepCopy(GlobalContext);
		}
		public virtual void arm(bool dod, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Both flags are ignored, and rerunning __init replaces hlr and eom with new objects,
			// so frames registered before the call can no longer be reached through this instance.
			this.__init(GlobalContext);
		}
		public virtual short aeh(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString aql, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			// The lookup works on a copy, so the caller's __IecString object is never passed to
			// hmk.
			aql = aql.__getDeepCopy();
			short hlv = 0;
			FrameEntry fr = null;
			PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper byd = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
			FrameEntry __FC_RESULT = this.hmk(aql, byd, GlobalContext);
			fr = __FC_RESULT;
			// -1 means no entry has that path; otherwise the result is the frame's visualization
			// count, for example 3 for a frame holding three visualizations.
			if ( fr == ConvertedGlobalContext.Visuelembase.Constants2.NullObject ) {
				hlv = -1;
				return hlv;
			}
			hlv = fr.Frame.__getVisualizationCount(GlobalContext);
			return hlv;
		}
		/// <summary>
		/// Returns false without looking at baj or at any field.
		/// </summary>
		public virtual bool arn(bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __FC_RESULT = false;
			return __FC_RESULT;
		}
		/// <summary>
		/// Maps a table position to its path. hmb returns null for a position outside 0..dix-1 or
		/// for an empty slot, and in that case the fixed literal __lit0 is returned instead of a
		/// path.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString dbg(short byd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __FC_RESULT = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			FrameEntry fr = null;
			fr = this.hmb(byd, GlobalContext);
			if ( fr == ConvertedGlobalContext.Visuelembase.Constants2.NullObject ) {
				__FC_RESULT.__MOVE(__GlobalContext.__lit0);
				return __FC_RESULT;
			}
			__FC_RESULT.__MOVE(fr.Path);
			return __FC_RESULT;
		}
		/// <summary>
		/// Checks a frame name and a visualization index in one step. hmk fills hmm with the
		/// frame's table position, or with -1 when the name is unknown. NotFound is tested before
		/// IndexOutOfRange: for a frame with 4 visualizations, hml 0..3 gives Success and hml 4 or
		/// -1 gives IndexOutOfRange.
		/// </summary>
		public virtual short hlz(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString aql, short hml, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper hmm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			short __FC_RESULT = 0;
			short hvq = 0;
			FrameEntry fr = null;
			fr = this.hmk(aql, hmm, GlobalContext);
			if ( fr == ConvertedGlobalContext.Visuelembase.Constants2.NullObject ) {
				__FC_RESULT = ConvertedGlobalContext.Visuelembase.ResultCodes2.NotFound;
				return __FC_RESULT;
			}
			hvq = fr.Frame.__getVisualizationCount(GlobalContext);
			if ( hml < 0 || hml >= hvq ) {
				__FC_RESULT = ConvertedGlobalContext.Visuelembase.ResultCodes2.IndexOutOfRange;
				return __FC_RESULT;
			}
			__FC_RESULT = ConvertedGlobalContext.Visuelembase.ResultCodes2.Success;
			return __FC_RESULT;
		}
		/// <summary>
		/// Switches each client whose flag word ahn shares a bit with aef to visualization mm of
		/// the frame named aql. For example, aef 5 (binary 101) selects a client whose ahn is 4 but
		/// not one whose ahn is 2. The returned code is the one hlz produced.
		/// </summary>
		public virtual short aqn(short aef, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString aql, short mm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			aql = aql.__getDeepCopy();
			short __FC_RESULT = 0;
			short hvr = 0;
			ClientData2 aap = null;
			short hvs = 0;
			PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper hmm = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
			short __FC_RESULT1 = this.hlz(aql, mm, hmm, GlobalContext);
			hvs = hmm.value;
			__FC_RESULT = __FC_RESULT1;
			// Returns before touching any client if the name or the index fails the check.
			if ( !( __FC_RESULT == ConvertedGlobalContext.Visuelembase.ResultCodes2.Success ) ) {
				return __FC_RESULT;
			}
			// The value hvr from SaveIteration is handed back to RestoreIteration after the loop,
			// and between the two calls BeginIteration restarts the walk over the clients.
			hvr = ((PELTELOR.ElreVia.VisuGenerated.IClientManager)ConvertedGlobalContext.Visuelembase.Commands.ClientManager).SaveIteration(GlobalContext);
			((PELTELOR.ElreVia.VisuGenerated.IClientManager)ConvertedGlobalContext.Visuelembase.Commands.ClientManager).BeginIteration(GlobalContext);
			aap = (ClientData2)((PELTELOR.ElreVia.VisuGenerated.IClientManager)ConvertedGlobalContext.Visuelembase.Commands.ClientManager).GetNextClient(GlobalContext);
			// The walk ends when GetNextClient returns NullObject.
			while ( aap != ConvertedGlobalContext.Visuelembase.Constants2.NullObject ) {
				// Both values are widened to DWORD before the AND, so the test is a plain bit-mask
				// intersection.
				if ( ( ( PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(aef) & PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(aap.GlobalData.ahn) ) != 0 ) ) {
					this.hmj(aap, hvs, mm, false, false, GlobalContext);
				}
				aap = (ClientData2)((PELTELOR.ElreVia.VisuGenerated.IClientManager)ConvertedGlobalContext.Visuelembase.Commands.ClientManager).GetNextClient(GlobalContext);
			}
			((PELTELOR.ElreVia.VisuGenerated.IClientManager)ConvertedGlobalContext.Visuelembase.Commands.ClientManager).RestoreIteration(hvr, GlobalContext);
			return __FC_RESULT;
		}
		/// <summary>
		/// Returns the visualization index that client qo has in the frame at table position byd.
		/// It returns -1 when the position is out of range or empty, when the entry has no Frame,
		/// when qo is NullObject, or when Clients.getClientId reports -1 for qo.
		/// </summary>
		public virtual short dbh(short byd, ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			short __FC_RESULT = 0;
			FrameEntry fr = null;
			fr = this.hmb(byd, GlobalContext);
			if ( fr == ConvertedGlobalContext.Visuelembase.Constants2.NullObject ) {
				__FC_RESULT = -1;
				return __FC_RESULT;
			}
			else if ( fr.Frame == ConvertedGlobalContext.Visuelembase.Constants2.NullObject ) {
				__FC_RESULT = -1;
				return __FC_RESULT;
			}
			// This default of -1 covers both the null-client case and the unregistered-client case
			// below.
			__FC_RESULT = -1;
			if ( !( qo == ConvertedGlobalContext.Visuelembase.Constants2.NullObject ) ) {
				if ( !( ConvertedGlobalContext.Visuelembase.Commands.Clients.getClientId(qo, GlobalContext) == -1 ) ) {
					__FC_RESULT = fr.Frame.GetVisuIndex(qo, GlobalContext);
				}
			}
			return __FC_RESULT;
		}
		///<summary> FPP-Eintrag  byd  finden und zurückgeben.
		///</summary>
		public virtual FrameEntry hmb(short byd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			FrameEntry __FC_RESULT = null;
			// The bounds check runs before eom.dht, so a byd of -1 (the not-found value from hmk)
			// or one at dix or above yields null instead of reaching dht.
			if ( byd >= 0 && byd < this.eom.dix(GlobalContext) ) {
				__FC_RESULT = this.eom.dht(byd, GlobalContext);
			}
			return __FC_RESULT;
		}
		/// <summary>
		/// Switches one client to visualization mm of the frame named aql. A null client, or one
		/// unknown to Clients.getClientId, gives NullClient. The name is wrapped in a new
		/// __IecString(255, aql) and checked by hlz. Only on Success does hmj apply the change,
		/// with both flags false, so SetVisuIndex is used. The returned code is hlz's.
		/// </summary>
		public virtual short SwitchToVisu(string aql, PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData qo, short mm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			short __FC_RESULT = 0;
			short hmi = 0;
			// The explicit cast throws InvalidCastException when qo is a non-null
			// IVisuStructClientData of some other type.
			if ( (ClientData2)qo == ConvertedGlobalContext.Visuelembase.Constants2.NullObject ) {
				__FC_RESULT = ConvertedGlobalContext.Visuelembase.ResultCodes2.NullClient;
				return __FC_RESULT;
			}
			// A client for which getClientId returns -1 gets the same NullClient code as a null
			// reference.
			if ( ConvertedGlobalContext.Visuelembase.Commands.Clients.getClientId((ClientData2)qo, GlobalContext) == -1 ) {
				__FC_RESULT = ConvertedGlobalContext.Visuelembase.ResultCodes2.NullClient;
				return __FC_RESULT;
			}
			PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper hmm = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
			short __FC_RESULT1 = this.hlz(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255, aql), mm, hmm, GlobalContext);
			hmi = hmm.value;
			__FC_RESULT = __FC_RESULT1;
			if ( !( __FC_RESULT == ConvertedGlobalContext.Visuelembase.ResultCodes2.Success ) ) {
				return __FC_RESULT;
			}
			this.hmj((ClientData2)qo, hmi, mm, false, false, GlobalContext);
			return __FC_RESULT;
		}
		/// <summary>
		/// Returns the name of visualization mm in the frame whose path is aql, obtained from
		/// GetName with adz. The fixed literal __lit4 is returned for an unknown frame and __lit5
		/// for an index out of range.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString aqm(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString aql, short mm, bool adz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			aql = aql.__getDeepCopy();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString __FC_RESULT = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC hvt = null;
			FrameEntry fr = null;
			PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper byd = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
			FrameEntry __FC_RESULT1 = this.hmk(aql, byd, GlobalContext);
			fr = __FC_RESULT1;
			if ( fr == ConvertedGlobalContext.Visuelembase.Constants2.NullObject ) {
				__FC_RESULT.__MOVE(__GlobalContext.__lit4);
				return __FC_RESULT;
			}
			else if ( mm < 0 || mm >= fr.Frame.__getVisualizationCount(GlobalContext) ) {
				__FC_RESULT.__MOVE(__GlobalContext.__lit5);
				return __FC_RESULT;
			}
			hvt = fr.Frame.GetVisualization(mm, GlobalContext);
			__FC_RESULT.__MOVE(hvt.GetName(adz, GlobalContext));
			return __FC_RESULT;
		}
		/// <summary>
		/// Applies a visualization index to one client in the frame at table position hmm. Unlike
		/// hmb, no range check comes before eom.dht here, and a null entry gives IndexOutOfRange. A
		/// true result from hmi or SetVisuIndex maps to Success and false maps to IndexOutOfRange.
		/// </summary>
		public virtual short hmj(ClientData2 abs, short hmm, short hmy, bool dbj, bool dbk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			short __FC_RESULT = 0;
			FrameEntry fr = null;
			bool __FC_RESULT1 = false;
			Hmf hvu = null;
			fr = this.eom.dht(hmm, GlobalContext);
			if ( fr == ConvertedGlobalContext.Visuelembase.Constants2.NullObject ) {
				__FC_RESULT = ConvertedGlobalContext.Visuelembase.ResultCodes2.IndexOutOfRange;
				return __FC_RESULT;
			}
			// The as-cast gives null for frames that are not Hmf, so those frames take the
			// SetVisuIndex branch even when a flag is set, and the flags are then dropped.
			if ( ( dbj || dbk ) && !( ( hvu = fr.Frame as Hmf ) == null ) ) {
				__FC_RESULT1 = hvu.hmi(abs, hmy, dbj, dbk, GlobalContext);
			}
			else {
				__FC_RESULT1 = ((PELTELOR.ElreVia.VisuGenerated.IFrameElementBase)fr.Frame).SetVisuIndex(abs, hmy, GlobalContext);
			}
			if ( __FC_RESULT1 == true ) {
				__FC_RESULT = ConvertedGlobalContext.Visuelembase.ResultCodes2.Success;
			}
			else {
				__FC_RESULT = ConvertedGlobalContext.Visuelembase.ResultCodes2.IndexOutOfRange;
			}
			return __FC_RESULT;
		}
		/// <summary>
		/// Copies frame paths into aca, packed from index 0, skipping empty table slots, and
		/// returns how many were written. ey caps the table positions scanned: with ey 3 and slot 1
		/// empty, positions 0..2 are scanned and two paths go to aca[0] and aca[1]. A null array or
		/// an ey of 0 returns 0.
		/// </summary>
		public virtual short aqu(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[] aca, short ey, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			short __FC_RESULT = 0;
			int hvv = 0;
			FrameEntry fr = null;
			if ( aca == ConvertedGlobalContext.Visuelembase.Constants2.NullObject || ey == 0 ) {
				__FC_RESULT = 0;
				return __FC_RESULT;
			}
			hvv = 0;
			for(; hvv <= this.eom.dix(GlobalContext) - 1; hvv++){
				if ( !( hvv < ey ) ) {
					break;
				}
				fr = this.eom.dht(hvv, GlobalContext);
				if ( !( fr == ConvertedGlobalContext.Visuelembase.Constants2.NullObject ) ) {
					// Each target receives __MOVE, so the aca slots must already hold __IecString
					// objects. The running count doubles as the write position, which keeps the
					// paths packed with no gaps.
					aca[__FC_RESULT].__MOVE(fr.Path);
					__FC_RESULT += (short) 1;
				}
			}
			return __FC_RESULT;
		}
		public virtual short aqo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short __FC_RESULT = 0;
			// eom.dix gives a DINT, and DINT_TO_INT narrows it to this method's short result.
			__FC_RESULT = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(this.eom.dix(GlobalContext));
			return __FC_RESULT;
		}
		///<summary> Frame  aqr  im FPP finden und dort den zugeh. Frameindex zurückgeben und als Ergebnis den zugeh. VP-Eintrag.
		///</summary>
		public virtual FrameEntry hmk(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString aqr, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper byd, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			FrameEntry __FC_RESULT = null;
			int hvv = 0;
			FrameEntry fr = null;
			byd.value = -1;
			hvv = 0;
			for(; hvv <= this.eom.dix(GlobalContext) - 1; hvv++){
				fr = this.eom.dht(hvv, GlobalContext);
				if ( !( fr == ConvertedGlobalContext.Visuelembase.Constants2.NullObject ) ) {
					if ( ConvertedGlobalContext.Visuelembase.hne(fr.Path, aqr, GlobalContext) == 0 ) {
						byd.value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(hvv);
						__FC_RESULT = fr;
						return __FC_RESULT;
					}
				}
			}
			return __FC_RESULT;
		}
		/// <summary>
		/// Like dbi, but takes the frame's table position dbm directly, which skips the name lookup
		/// and hlz's index check. Once the client checks pass it returns dbm itself, whatever hmj
		/// reports.
		/// </summary>
		public virtual short dbl(short dbm, ClientData2 qo, short mm, bool dbj, bool dbk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			short __FC_RESULT = 0;
			if ( (ClientData2)qo == ConvertedGlobalContext.Visuelembase.Constants2.NullObject ) {
				__FC_RESULT = ConvertedGlobalContext.Visuelembase.ResultCodes2.NullClient;
				return __FC_RESULT;
			}
			if ( ConvertedGlobalContext.Visuelembase.Commands.Clients.getClientId((ClientData2)qo, GlobalContext) == -1 ) {
				__FC_RESULT = ConvertedGlobalContext.Visuelembase.ResultCodes2.NullClient;
				return __FC_RESULT;
			}
			this.hmj((ClientData2)qo, dbm, mm, dbj, dbk, GlobalContext);
			__FC_RESULT = dbm;
			return __FC_RESULT;
		}
		/// <summary>
		/// Registers frame element aqs under the name aqr through eom.dhs. An empty name or a null
		/// aqs gives EmptyName. If dhs returns ErrorCode0 the result is Success, and any other code
		/// gives NotRegistered.
		/// </summary>
		public virtual short aqq(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString aqr, PELTELOR.ElreVia.VisuGenerated.IFrameElement aqs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			// Only the copy is passed to eom.dhs, never the caller's __IecString object.
			aqr = aqr.__getDeepCopy();
			short __FC_RESULT = 0;
			if ( ConvertedGlobalContext.Stringutils.IsTextEmpty(aqr.value, GlobalContext) || aqs == ConvertedGlobalContext.Visuelembase.Constants2.NullObject ) {
				__FC_RESULT = ConvertedGlobalContext.Visuelembase.ResultCodes2.EmptyName;
				return __FC_RESULT;
			}
			else if ( this.eom.dhs(aqr, aqs, GlobalContext) == ConvertedGlobalContext.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 ) {
				__FC_RESULT = ConvertedGlobalContext.Visuelembase.ResultCodes2.Success;
			}
			else {
				__FC_RESULT = ConvertedGlobalContext.Visuelembase.ResultCodes2.NotRegistered;
			}
			return __FC_RESULT;
		}
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// Looks up aqr with eom.did and, for a non-negative position, passes that position to
		/// eom.dhu and reports Success. A negative position gives NotFound, and an empty name gives
		/// EmptyName before any lookup is made.
		/// </summary>
		public virtual short aqt(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString aqr, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			aqr = aqr.__getDeepCopy();
			short __FC_RESULT = 0;
			short hmm = 0;
			int hvv = 0;
			if ( ConvertedGlobalContext.Stringutils.IsTextEmpty(aqr.value, GlobalContext) ) {
				__FC_RESULT = ConvertedGlobalContext.Visuelembase.ResultCodes2.EmptyName;
				return __FC_RESULT;
			}
			hvv = this.eom.did(aqr, GlobalContext);
			if ( !( hvv < 0 ) ) {
				this.eom.dhu(hvv, GlobalContext);
				__FC_RESULT = ConvertedGlobalContext.Visuelembase.ResultCodes2.Success;
			}
			else {
				__FC_RESULT = ConvertedGlobalContext.Visuelembase.ResultCodes2.NotFound;
			}
			return __FC_RESULT;
		}
		/// <summary>
		/// Follows the same steps as SwitchToVisu, except that dbj and dbk are forwarded to hmj,
		/// which lets an Hmf frame handle the switch through hmi.
		/// </summary>
		public virtual short dbi(string aql, ClientData2 qo, short mm, bool dbj, bool dbk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			short __FC_RESULT = 0;
			short hmi = 0;
			if ( (ClientData2)qo == ConvertedGlobalContext.Visuelembase.Constants2.NullObject ) {
				__FC_RESULT = ConvertedGlobalContext.Visuelembase.ResultCodes2.NullClient;
				return __FC_RESULT;
			}
			if ( ConvertedGlobalContext.Visuelembase.Commands.Clients.getClientId((ClientData2)qo, GlobalContext) == -1 ) {
				__FC_RESULT = ConvertedGlobalContext.Visuelembase.ResultCodes2.NullClient;
				return __FC_RESULT;
			}
			PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper hmm = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
			short __FC_RESULT1 = this.hlz(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255, aql), mm, hmm, GlobalContext);
			hmi = hmm.value;
			__FC_RESULT = __FC_RESULT1;
			if ( !( __FC_RESULT == ConvertedGlobalContext.Visuelembase.ResultCodes2.Success ) ) {
				return __FC_RESULT;
			}
			this.hmj((ClientData2)qo, hmi, mm, dbj, dbk, GlobalContext);
			return __FC_RESULT;
		}
		/// <summary>
		/// Returns GetVisuIndex for qo in the frame named aql, or -1 if no entry has that path.
		/// Unlike dbh, qo is passed on without a null check or a registration check.
		/// </summary>
		public virtual short aqp(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString aql, ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			aql = aql.__getDeepCopy();
			short __FC_RESULT = 0;
			FrameEntry fr = null;
			PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper byd = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(0);
			FrameEntry __FC_RESULT1 = this.hmk(aql, byd, GlobalContext);
			fr = __FC_RESULT1;
			if ( fr == ConvertedGlobalContext.Visuelembase.Constants2.NullObject ) {
				__FC_RESULT = -1;
				return __FC_RESULT;
			}
			__FC_RESULT = fr.Frame.GetVisuIndex(qo, GlobalContext);
			return __FC_RESULT;
		}
	}

	/// <summary>
	/// Holds two 64-bit values that __init sets to zero through arm at construction. __MOVE copies
	/// them field by field, and __getDeepCopy builds a new instance and moves this one into it.
	/// </summary>
	public class Hna {
		public long hnb;
		public long dba;

		public Hna(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			: base() {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		///<summary> Type initialization method</summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			this.hnb = 0;
			this.dba = 0;
		}
		///<summary> Create a deep copy of this UDT instance</summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			var newInstance = new Hna(GlobalContext);
			newInstance.__MOVE(this, GlobalContext);
			return newInstance;
		}
		///<summary> Performs a MOVE operation from a UDT instance to this UDT</summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ths = (Hna)obj;
			this.hnb = ths.hnb;
			this.dba = ths.dba;
		}
		/// <summary>
		/// Both flags are ignored, and the method returns false in every case after reinitializing.
		/// </summary>
		public virtual bool arm(bool dod, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool __FC_RESULT = false;
			return __FC_RESULT;
		}
	}

	///<summary>Type: Hsg<p></p></summary>
	public class Hsg {
		/// <summary>
		/// eyq and hsh form two parallel stacks of shorts with 39 slots each. eyr is both the
		/// number of pushed pairs and the index of the next free slot. Popped and cleared slots are
		/// set to -1, which eyx and eyu treat as empty.
		/// </summary>
		public short[] eyq;
		public short[] hsh;
		public short eyr;

		public Hsg(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			: base() {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		///<summary> Initialize UDT instance</summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			var ths = this;
			eyq = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(new int[] { 39 }, GlobalContext);
			ths = this;
			hsh = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(new int[] { 39 }, GlobalContext);
			// Only eyr is reset here; slots read as -1 only after Clear or a pop has written them.
			this.eyr = 0;
		}
		///<summary> Create a deep copy of this UDT instance</summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			var newInstance = new Hsg(GlobalContext);
			newInstance.__MOVE(this, GlobalContext);
			return newInstance;
		}
		///<summary> Performs a MOVE operation from a UDT instance to this UDT</summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ths = (Hsg)obj;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(ths.eyq, eyq, GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(ths.hsh, hsh, GlobalContext);
			this.eyr = ths.eyr;
		}
		public virtual bool arm(bool dod, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool __FC_RESULT = false;
			return __FC_RESULT;
		}
		/// <summary>
		/// Pops the top pair into bid and hsi and returns true. With eyr at 0 it returns false and
		/// leaves bid and hsi unchanged. For example, after pushing (5,1) and (7,2), eyr is 2; a
		/// pop lowers it to 1, returns bid 7 and hsi 2, and sets slot 1 of both arrays to -1.
		/// </summary>
		public virtual bool dwf(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper bid, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper hsi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __FC_RESULT = false;
			if ( this.eyr > 0 ) {
				__FC_RESULT = true;
			}
			else {
				return __FC_RESULT;
			}
			this.eyr -= 1;
			bid.value = this.eyq[this.eyr];
			hsi.value = this.hsh[this.eyr];
			this.eyq[this.eyr] = -1;
			this.hsh[this.eyr] = -1;
			return __FC_RESULT;
		}
		/// <summary>
		/// Writes the pair at slot eyr and then increments eyr, returning false in every case. A
		/// push with eyr at 39 goes past the 39-slot arrays and throws IndexOutOfRangeException.
		/// </summary>
		public virtual bool dwg(short bid, short hsi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __FC_RESULT = false;
			this.eyq[this.eyr] = bid;
			this.hsh[this.eyr] = hsi;
			this.eyr += 1;
			return __FC_RESULT;
		}
		/// <summary>
		/// Walks eyq from slot eyr down to slot 0 and passes each value other than -1 to
		/// qo.PaintBuffer.coa, so the most recent push is handled first. Slot eyr itself is
		/// included, and it holds -1 when the last change was a pop. hsh is not read.
		/// </summary>
		public virtual bool eyx(ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool __FC_RESULT = false;
			short cdm = 0;
			cdm = this.eyr;
			for(; cdm >= 0; cdm += -1){
				if ( !( this.eyq[cdm] == -1 ) ) {
					qo.PaintBuffer.coa(this.eyq[cdm], GlobalContext);
				}
			}
			return __FC_RESULT;
		}
		///<summary> Die Liste der gemerkten Clients löschen.
		///</summary>
		public virtual bool Clear(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			bool __FC_RESULT = false;
			short hvw = 0;
			hvw = 0;
			for(; hvw <= ConvertedGlobalContext.Visuelembase.Constants.MaxIndex * 2 - 1; hvw++){
				this.eyq[hvw] = -1;
				this.hsh[hvw] = -1;
			}
			this.eyr = 0;
			return __FC_RESULT;
		}
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// Walks eyq upward from slot 0 and passes each value to qo.PaintBuffer.cmz, stopping at
		/// the first -1. After Clear and pushes of 5 and 7, cmz sees 5 then 7 and the scan stops at
		/// slot 2, the reverse of eyx's order. It returns false in every case.
		/// </summary>
		public virtual bool eyu(ClientData2 qo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var ConvertedGlobalContext = (__GlobalContext)GlobalContext;
			bool __FC_RESULT = false;
			short cdm = 0;
			cdm = 0;
			for(; cdm <= ConvertedGlobalContext.Visuelembase.Constants.MaxIndex * 2 - 1; cdm++){
				if ( !( this.eyq[cdm] == -1 ) ) {
					qo.PaintBuffer.cmz(this.eyq[cdm], GlobalContext);
				}
				else {
					return __FC_RESULT;
				}
			}
			return __FC_RESULT;
		}
	}

	///<summary>Type: Hvg<p></p></summary>
	public class Hvg {
		/// <summary>
		/// gt is zero. Hvh through Hvo are the single bits 16 to 23 (65536 is 2^16 and 8388608 is
		/// 2^23), Hvp (16711680) equals all eight of them ORed together, and Hvq is bit 24.
		/// </summary>
		public const long gt = 0;
		public const long Hvh = 65536;
		public const long Hvi = 131072;
		public const long Hvj = 262144;
		public const long Hvk = 524288;
		public const long Hvl = 1048576;
		public const long Hvm = 2097152;
		public const long Hvn = 4194304;
		public const long Hvo = 8388608;
		public const long Hvp = 16711680;
		public const long Hvq = 16777216;

		public Hvg()
			: base() {
		}
	}

} // PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
