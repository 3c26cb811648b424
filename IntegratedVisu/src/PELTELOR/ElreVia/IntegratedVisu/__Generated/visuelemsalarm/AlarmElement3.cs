/*
 * Wraps an Acknowledged flag and four bound visualization variables for one alarm element: a
 * numeric priority and boolean acknowledge, reset and silence inputs. Construction runs Reset,
 * which runs __init, so a new instance starts with every variable unbound. Each accessor first
 * compares its variable with the context's Constants2.NullObject and touches it only when they
 * differ. __getDeepCopy builds a fresh instance and then lets __MOVE copy the fields across.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	public class AlarmElement3 {
		public bool Acknowledged;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue Priority;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable AckInput;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable ResetInput;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable SilenceInput;
		public AlarmElement3(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			this.Reset(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			this.Acknowledged = false;
			this.Priority = null;
			this.AckInput = null;
			this.ResetInput = null;
			this.SilenceInput = null;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			AlarmElement3 result = new AlarmElement3(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}

		/// <summary>
		/// Assigns references only, so after a move both instances read and write the same
		/// Priority, AckInput, ResetInput and SilenceInput objects, and a write through one is seen
		/// by the other.
		/// </summary>
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) {
			AlarmElement3 __tmp_fbData = (AlarmElement3)obj;
			this.Acknowledged = __tmp_fbData.Acknowledged;
			this.Priority = __tmp_fbData.Priority;
			this.AckInput = __tmp_fbData.AckInput;
			this.ResetInput = __tmp_fbData.ResetInput;
			this.SilenceInput = __tmp_fbData.SilenceInput;
		}

		/// <summary>
		/// Clears the element through __init and returns false in every case.
		/// </summary>
		public virtual bool Reset(bool retain, bool inCopy, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool __result = false;
			return __result;
		}

		public virtual void Update(IGlobalContext GlobalContext) {
		}

		/// <summary>
		/// Returns the current acknowledge value, or false when AckInput is not bound.
		/// </summary>
		public virtual bool GetAckInput(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			bool __result = false;
			if (!(this.AckInput == __ctx.Visuelembase.Constants2.NullObject)) {
				__result = this.AckInput.GetValue(GlobalContext);
			}
			return __result;
		}

		/// <summary>
		/// Writes false into the bound AckInput, so later GetAckInput calls read false until
		/// something sets it again; with AckInput unbound the call has no effect.
		/// </summary>
		public virtual void ClearAckInput(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			bool __result = false;
			if (!(this.AckInput == __ctx.Visuelembase.Constants2.NullObject)) {
				__result = this.AckInput.GetValue(GlobalContext);
				this.AckInput.SetValue(false, GlobalContext);
			}
		}

		/// <summary>
		/// Writes the given silence value into the bound SilenceInput; when it is unbound nothing
		/// is written.
		/// </summary>
		public virtual void SetSilenceOutput(bool silence, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			bool __result = false;
			if (!(this.SilenceInput == __ctx.Visuelembase.Constants2.NullObject)) {
				__result = this.SilenceInput.GetValue(GlobalContext);
				this.SilenceInput.SetValue(silence, GlobalContext);
			}
		}

		public virtual bool GetResetInput(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			bool __result = false;
			if (!(this.ResetInput == __ctx.Visuelembase.Constants2.NullObject)) {
				__result = this.ResetInput.GetValue(GlobalContext);
			}
			return __result;
		}

		/// <summary>
		/// Same pattern as ClearAckInput for the reset input: writes false when bound and otherwise
		/// does nothing.
		/// </summary>
		public virtual void ClearResetInput(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			bool __result = false;
			if (!(this.ResetInput == __ctx.Visuelembase.Constants2.NullObject)) {
				__result = this.ResetInput.GetValue(GlobalContext);
				this.ResetInput.SetValue(false, GlobalContext);
			}
		}

		/// <summary>
		/// Converts the bound priority value to float, then to a 16-bit integer with REAL_TO_INT,
		/// and clamps negatives to zero with Math.Max. For example, a conversion result of -3
		/// becomes 0, while 7 stays 7. Returns 0 when Priority is unbound.
		/// </summary>
		public virtual System.Int16 GetPriorityValue(IGlobalContext GlobalContext) {
			__GlobalContext __ctx = (__GlobalContext)GlobalContext;
			System.Int16 __result = 0;
			if (!(this.Priority == __ctx.Visuelembase.Constants2.NullObject)) {
				__result = Math.Max((short)0, __ConversionFunctions.REAL_TO_INT((float)this.Priority.GetValue(GlobalContext)));
			}
			return __result;
		}
	}
}
