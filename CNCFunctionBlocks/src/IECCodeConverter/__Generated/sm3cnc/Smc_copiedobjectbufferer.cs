using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
#pragma warning disable 109
#pragma warning disable 1591
#pragma warning disable 612

	/// <summary> Converted IEC FunctionBlock sm3cnc.Smc_copiedObjectBufferer. </summary>
	public class Smc_copiedobjectbufferer
	{
		/// <summary>
		/// Holds up to three writable copies of queued segments; slot i of this array belongs to
		/// the position stored in slot i of auibufferedcopypos.
		/// </summary>
		public Smc_geoinfo[] agibufferedcopies;
		/// <summary>
		/// Queue position per slot, with 65535 marking a free slot. Because 65535 is the free
		/// marker, a real position of 65535 cannot be told apart from an empty slot.
		/// </summary>
		public int[] auibufferedcopypos;
		/// <summary>
		/// This is the highest slot index, not a count: the loops run from 0 to 2 inclusive, which
		/// covers all three slots. Raising it past 2 would index past the arrays created in __init.
		/// </summary>
		public int c_uisize;

		public Smc_copiedobjectbufferer(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			/* dummy access to globalContext to ensure correct compile even if no real use is done */
			_ = (__GlobalContext) globalContext;

			FB_Init(false, false, globalContext);
		}

		#region FB_Init

		/// <summary> Reset all retain/input variables of function block and all supported interface bound instances and call init of local function blocks. </summary>
		public virtual void __init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			/* dummy access to globalContext to ensure correct compile even if no real use is done */
			_ = (__GlobalContext) globalContext;

			/* initialize instance variables */
			this.agibufferedcopies = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo[]) __Predefined.__ArrayCopy.__CREATE_2(new int[]{3}/* new int[] {1 .. 3} */, globalContext);
			this.agibufferedcopies[0] = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo(globalContext);
			this.agibufferedcopies[1] = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo(globalContext);
			this.agibufferedcopies[2] = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo(globalContext);

			this.auibufferedcopypos = (int[]) __Predefined.__ArrayCopy.__CREATE_3(new int[]{3}/* new int[] {1 .. 3} */, globalContext);

			// With three slots this must stay at 2, because every loop uses "<=" against this
			// value.
			this.c_uisize = (int) 2;

		} /* __init */

		/// <summary> Make a deep copy of this instance. </summary>
		public virtual object __getDeepCopy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			/* dummy access to globalContext to ensure correct compile even if no real use is done */
			_ = (__GlobalContext) globalContext;

			global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_copiedobjectbufferer copy = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_copiedobjectbufferer(globalContext);
			copy.__MOVE(this, globalContext);
			return copy;
		}

		/// <summary> Copy all variables from obj to this instance. </summary>
		public virtual void __MOVE(object obj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_copiedobjectbufferer cast = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_copiedobjectbufferer) obj;

			__Predefined.__ArrayCopy.__MOVE(cast.agibufferedcopies, this.agibufferedcopies, globalContext);
			__Predefined.__ArrayCopy.__MOVE(cast.auibufferedcopypos, this.auibufferedcopypos, globalContext);
			this.c_uisize = cast.c_uisize;

		} /* __move */

		/// <summary> Reset all retain/input variables of function block and all supported interface bound instances and call init of local function blocks. </summary>
		/// <param name="bInitRetains"> if <c>true</c>  the retain variables are initialized (Warm start / Cold start). </param>
		/// <param name="bInCopyCode"> if <c>true</c>  the instance afterwards gets moved into the copy code (online change). </param>
		public virtual void FB_Init(bool bInitRetains, bool bInCopyCode, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			this.__init(globalContext);
			int ui = (int) 0;

			ui = (int) 0;

			// Marks every slot free. Without this, slots would hold position 0 after __init and
			// would be taken for a copy of the first queue element.
			for (; ui <= this.c_uisize/* Smc_CopiedObjectBufferer.c_uiSize/* REF INPUT: AUTOMATIC (4002004) */ /* $(4002004) */; ui = (int) (ui + 1 & 65535)) {
				this.auibufferedcopypos[ui] /* Smc_CopiedObjectBufferer.auiBufferedCopyPos[ui]/* REF INPUT: AUTOMATIC (4002004) */ /* $(4002004) */ = (int) 65535;
			}

		} /* __init_body__ */

		#endregion

		/// <summary> Delete the object with the specified unique id </summary>
		/// <returns> true if object was found </returns>
		/// <param name="poq"> out queue </param>
		/// <param name="ui"> unique id </param>
		public virtual bool DeleteObj(Smc_outqueue poq, int ui, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			/* dummy access to globalContext to ensure correct compile even if no real use is done */
			_ = (__GlobalContext) globalContext;

			bool b_ret = (bool)false;
			int ui_ = (int)0;
			// Slot bookkeeping changes only when the queue really removed the element. On a failed
			// delete the positions stay as they were.
			b_ret = (bool) ((global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext)globalContext).Sm3cnc.Smc_deleteobj(poq, ui, globalContext)/* REF INPUT: AUTOMATIC (4002002) begin */ /* $(4002002)  end */;
			if (b_ret) {
				ui_ = (int) 0;
				for (; ui_ <= this.c_uisize; ui_ = (int) (ui_ + 1 & 65535)) {
					// The copy of the deleted element is dropped, and its slot is cleared and made
					// free.
					if (this.auibufferedcopypos[ui_] /* REF INPUT: AUTOMATIC (4002004) */ /* $(4002004) */ == ui/* REF INPUT: AUTOMATIC (4002002) */ /* $(4002002) */) {
						this.auibufferedcopypos[ui_] /* OUTPUT: AUTOMATIC (4002004) */ /* $(4002004) */ = (int) 65535;
						((global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext)globalContext).Sm3cnc.Smc_geoinfoinit(this.agibufferedcopies[ui_]/* REF INPUT: AUTOMATIC (4002005) */ /* $(4002005) */, globalContext);
					} else if (this.auibufferedcopypos[ui_] /* REF INPUT: AUTOMATIC (4002004) */ /* $(4002004) */ > ui/* REF INPUT: AUTOMATIC (4002002) */ /* $(4002002) */ && this.auibufferedcopypos[ui_] /* REF INPUT: AUTOMATIC (4002004) */ /* $(4002004) */ != 65535) {
						// Copies behind the deleted element move one place forward, matching the
						// queue that has closed the gap. For example, with element 1 deleted, a
						// copy held for position 3 now belongs to position 2. Free slots (65535)
						// are left untouched.
						this.auibufferedcopypos[ui_] /* OUTPUT: AUTOMATIC (4002004) */ /* $(4002004) */ = (int) ((int) __Predefined.__ConversionFunctions.INT_TO_UINT((global::System.Int16) ((int) (__Predefined.__ConversionFunctions.UINT_TO_INT(this.auibufferedcopypos[ui_] /* REF INPUT: AUTOMATIC (4002004) */ /* $(4002004) */) - 1))) & 65535);
					}
				}
			}

			return b_ret;

		} /* DeleteObj */

		public virtual void __main(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
		}

		/// <summary>
		/// Drops the writable copy for queue position ui, if there is one. It returns true only
		/// when a slot held that position; the queue itself is not touched.
		/// </summary>
		public virtual bool FreeCopy(int ui, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext __globalContext = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext) globalContext;
			bool b_ret = (bool)false;
			int ui_ = (int)0;

			ui_ = (int) 0;

			for (; ui_ <= this.c_uisize/* Smc_CopiedObjectBufferer.c_uiSize/* REF INPUT: AUTOMATIC (4012005) */ /* $(4012005) */; ui_ = (int) (ui_ + 1 & 65535)) {
				if (this.auibufferedcopypos[ui_] /* REF INPUT: AUTOMATIC (4012005) */ /* $(4012005) */ == ui/* REF INPUT: AUTOMATIC (4012001) */ /* $(4012001) */) {
					__globalContext.Sm3cnc.Smc_geoinfoinit(this.agibufferedcopies[ui_]/* REF INPUT: AUTOMATIC (4012004) */ /* $(4012004) */, globalContext);
					this.auibufferedcopypos[ui_] /* OUTPUT: AUTOMATIC (4012005) */ /* $(4012005) */ = (int) 65535;
					b_ret = (bool) true;
					return b_ret;
				}
			}
			return b_ret;

		} /* FreeCopy */

		/// <summary>
		/// Prefers the writable copy over the queued original, so callers see any edits made to it.
		/// If no copy is held, it falls back to reading the queue directly.
		/// </summary>
		public virtual global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo GetObj(Smc_outqueue poq, int ui, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext __globalContext = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext) globalContext;
			int ui_ = (int)0;

			ui_ = (int) 0;
			for (; ui_ <= this.c_uisize; ui_ = (int) (ui_ + 1 & 65535)) {
				if (ui/* REF INPUT: AUTOMATIC (4012002) */ /* $(4012002) */ == this.auibufferedcopypos[ui_]/* REF INPUT: AUTOMATIC (4012005) */ /* $(4012005) */) {
					return this.agibufferedcopies[ui_]/* REF INPUT: AUTOMATIC (4012004) */ /* $(4012004) */;
				}
			}
			return __globalContext.Sm3cnc.Smc_getobj(poq, ui, globalContext);

		} /* GetObj */

		/// <summary>
		/// Frees all slots without reinitialising the stored copies. The result is never assigned,
		/// so it is always the default value.
		/// </summary>
		public virtual global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo Clear(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo result = default(global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo);
			int ui = (int) 0;

			ui = (int) 0;

			for (; ui <= this.c_uisize/* Smc_CopiedObjectBufferer.c_uiSize/* REF INPUT: AUTOMATIC (4019002) */ /* $(4019002) */; ui = (int) (ui + 1 & 65535)) {
				this.auibufferedcopypos[ui] /* OUTPUT: AUTOMATIC (4019001) */ /* $(4019001) */ = (int) 65535;
			}
			return result;

		} /* Clear */

		/// <summary>
		/// Returns the existing copy for position ui if there is one. Otherwise it stores a deep
		/// copy of the queue element in the first free slot, so that edits never reach the queue.
		/// </summary>
		public virtual global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo GenerateWritableCopy(Smc_outqueue poq, int ui/* REF INPUT: Smc_geoInfo.iObjNo */, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext __globalContext = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext) globalContext;
			global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo result = default(global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo);
			int ui_ = (int)0;
			global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo poi = default(global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo);

			ui_ = (int) 0;

			for (; ui_ <= this.c_uisize; ui_ = (int) (ui_ + 1 & 65535)) {
				if (ui/* REF INPUT: AUTOMATIC (4024002) */ /* $(4024002) */ == this.auibufferedcopypos[ui_]/* REF INPUT: AUTOMATIC (4024005) */ /* $(4024005) */) {
					// Returning the existing copy keeps earlier edits. Copying again would
					// overwrite them with the queue's contents.
					result = this.agibufferedcopies[ui_]/* OUTPUT: AUTOMATIC (4024006) */ /* $(4024006) */;
					return result;
				}
			}
			ui_ = (int) 0;
			for (; ui_ <= this.c_uisize; ui_ = (int) (ui_ + 1 & 65535)) {
				if (this.auibufferedcopypos[ui_]/* REF INPUT: AUTOMATIC (4024005) */ /* $(4024005) */ == 65535) {
					poi = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo) __globalContext.Sm3cnc.Smc_getobj(poq, ui, globalContext)/* REF INPUT: AUTOMATIC (4024009) begin */ /* $(4024009)  end */;
					// If position ui does not exist in the queue, the slot stays free and the null
					// result is returned.
					if (((object)(poi)) != ((object)(__globalContext.Sm3basic.Math_Globals.null_Renamed))) {
						this.agibufferedcopies[ui_] /* OUTPUT: AUTOMATIC (4024005) */ /* $(4024005) */ = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo) poi/* REF INPUT: AUTOMATIC (4024009) */ /* $(4024009) */.__getDeepCopy(globalContext);
						this.auibufferedcopypos[ui_] /* OUTPUT: AUTOMATIC (4024005) */ /* $(4024005) */ = (int) ((int) ui & 65535);
						poi = this.agibufferedcopies[ui_]/* OUTPUT: AUTOMATIC (4024011) */ /* $(4024011) */;
					}
					result = poi/* OUTPUT: AUTOMATIC (4024011) */ /* $(4024011) */;
					return result;
				}
			}
			// Reached only when all three slots are taken. The caller then gets the default value
			// and no copy is made.
			return result;

		} //GenerateWritableCopy

	}

#pragma warning restore 109
#pragma warning restore 1591
#pragma warning restore 612
}
