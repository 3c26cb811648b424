/*
 * Two bindable alarm helpers are defined here. Tip holds client data plus optional bindings: a
 * string (tiq), two float values (tir, ktr) and a bool (ktt). Each getter or setter first compares
 * its binding with the shared NullObject constant and falls back to a default (0, false, an empty
 * string or a skipped write) when it is unbound. Tnw resolves a single online variable by name on
 * its first ReadBool or ResetValue and reuses it afterwards. In both classes the constructor runs
 * the reset method, which calls __init. __getDeepCopy builds a fresh instance and overwrites it
 * with __MOVE, so the copy and the original share the same binding and client objects.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
	public class Tip {
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ami;
		public long ktg;
		public long kth;
		public bool ktp;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding tiq;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue tir;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue ktr;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable ktt;
		public Tip(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext) GlobalContext;
			// Construction ends in the same state as __init. The false result of arm is ignored
			// here.
			arm(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext) GlobalContext;
			ami = null;
			// These values are stored as long because 4294967295 is larger than the int maximum.
			ktg = 4294967295L;
			kth = 4278190080L;
			ktp = false;
			tiq = null;
			tir = null;
			ktr = null;
			ktt = null;
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext) GlobalContext;
			Tip copy = new Tip(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Tip source = (Tip) obj;
			ami = source.ami;
			ktg = source.ktg;
			kth = source.kth;
			ktp = source.ktp;
			tiq = source.tiq;
			tir = source.tir;
			ktr = source.ktr;
			ktt = source.ktt;
		}

		public virtual bool arm(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = false;
			return result;
		}

		public virtual bool GetValid(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext) GlobalContext;
			bool result = false;
			// When ktt is unbound the result stays false, so an unbound flag reads the same as an
			// invalid one.
			if (!(ktt == context.Visuelembase.Constants2.NullObject)) {
				result = ktt.GetValue(GlobalContext);
			}

			return result;
		}

		public virtual int tis(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext) GlobalContext;
			int result = 0;
			if (!(tir == context.Visuelembase.Constants2.NullObject)) {
				// The converted value is masked with 65535, so only its low 16 bits come back. A
				// converted 70000 therefore gives 4464. An unbound tir returns 0, which looks like
				// id 0; use HasAlarmId to tell the two apart.
				result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_UINT(tir.GetValue(GlobalContext)) & 65535;
			}

			return result;
		}

		public virtual void SetAlarmId(int value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext) GlobalContext;
			if (!(tir == context.Visuelembase.Constants2.NullObject)) {
				// The int is cast to float before writing, so ids above 16777216 can round. For
				// example, 16777217 is written as 16777216. The current ami and the code 10 go
				// with the write, while SetValid passes 11.
				tir.WriteValue((float) value, ami, 10, GlobalContext);
			}
		}

		public virtual void SetValid(bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext) GlobalContext;
			if (!(ktt == context.Visuelembase.Constants2.NullObject)) {
				// The bool binding takes ApplyValue rather than WriteValue, with code 11.
				ktt.ApplyValue(value, ami, 11, GlobalContext);
			}
		}

		public virtual bool HasAlarmId(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext) GlobalContext;
			bool result = false;
			result = !(tir == context.Visuelembase.Constants2.NullObject);
			return result;
		}

		public virtual void SetRow(int value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext) GlobalContext;
			if (!(ktr == context.Visuelembase.Constants2.NullObject)) {
				ktr.WriteValue((float) value, ami, 10, GlobalContext);
			}
		}

		public virtual void SetAlarmGroup(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext) GlobalContext;
			// text must not be null, because this call comes before the binding check and would
			// throw even when tiq is unbound.
			text = text.__getDeepCopy();
			if (!(tiq == context.Visuelembase.Constants2.NullObject)) {
				tiq.WriteValue(text, ami, 10, GlobalContext);
			}
		}

		public virtual bool HasAlarmGroup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext) GlobalContext;
			bool result = false;
			result = !(tiq == context.Visuelembase.Constants2.NullObject);
			return result;
		}

		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetAlarmGroup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext) GlobalContext;
			// Callers always get a fresh string object. It stays empty when tiq is unbound;
			// otherwise __MOVE fills it from the bound value.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			if (!(tiq == context.Visuelembase.Constants2.NullObject)) {
				result.__MOVE(tiq.GetValue(GlobalContext));
			}

			return result;
		}

		public virtual bool SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			// The stored object is passed to every later WriteValue or ApplyValue call. Calling
			// this before any setter keeps writes tied to the intended client. The method always
			// returns false.
			ami = clientData;
			return result;
		}

		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}

		public virtual int GetRow(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext) GlobalContext;
			int result = 0;
			if (!(ktr == context.Visuelembase.Constants2.NullObject)) {
				// An unbound row reads as 0. kug reports whether a row binding exists.
				result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_DINT(ktr.GetValue(GlobalContext));
			}

			return result;
		}

		public virtual bool kug(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext) GlobalContext;
			bool result = false;
			result = !(ktr == context.Visuelembase.Constants2.NullObject);
			return result;
		}
	} 
	public class Tnw : ClientBoundElement {
		public PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable rqi;
		public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC ea;
		public bool rqn;
		public bool ff;
		public string rqr;
		public Tnw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext) {
			__GlobalContext context = (__GlobalContext) GlobalContext;
			// ResetState runs this class's __init, which calls base.__init first and then clears
			// the lookup state.
			ResetState(false, false, GlobalContext);
		}

		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext context = (__GlobalContext) GlobalContext;
			rqi = null;
			ea = null;
			rqn = false;
			ff = false;
			// With rqr empty, fh registers nothing. A non-empty name must be in place before the
			// first ReadBool or ResetValue.
			rqr = "";
		}

		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext) GlobalContext;
			Tnw copy = new Tnw(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		/// <summary>
		/// Only Client among the base fields is copied here, and base.__MOVE is not called, so the
		/// rest of the base state of a copy stays as its constructor left it.
		/// </summary>
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Tnw source = (Tnw) obj;
			Client = source.Client;
			rqi = source.rqi;
			ea = source.ea;
			rqn = source.rqn;
			ff = source.ff;
			rqr = source.rqr;
		}

		public override bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool result = false;
			return result;
		}

		public override void NotifyUpdate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}

		public virtual void fh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext) GlobalContext;
			// ff makes the lookup happen once. Later changes to rqr have no effect until
			// ResetState runs __init and clears ff again.
			if (!ff) {
				// rqn is true only when rqr is neither the null constant nor "". For example, ""
				// leaves rqn false and rqi null.
				rqn = !(rqr == context.Visuelembase.Constants2.NullObject) && !rqr.Equals("");
				if (rqn) {
					// The variable is registered against element ea under the name rqr and resumed
					// at once, so it can deliver values before the first check.
					rqi = context.Visuelembase.EventHub.OnlineManager.RegisterVariable(ea, rqr, GlobalContext);
					rqi.Resume(GlobalContext);
				}

				// ff is set even when nothing was registered, so an empty name is not checked
				// again on each call.
				ff = true;
			}
		}

		public override bool ReadBool(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = false;
			double value = 0.0D;
			fh(GlobalContext);
			// rqn is tested first. rqi is only non-null after a registration, so the short-circuit
			// avoids calling IsGood on null. A missing or not-good variable reads as false.
			if (rqn && rqi.IsGood(GlobalContext)) {
				value = rqi.GetValueAsDouble(GlobalContext);
				// The double value is turned into a bool with LREAL_TO_BOOL.
				result = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_BOOL(value);
			}

			return result;
		}

		public override void ResetValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			fh(GlobalContext);
			if (rqn && rqi.IsGood(GlobalContext)) {
				// Zero is written only when the variable is registered and good; otherwise the
				// reset does nothing and reports nothing.
				rqi.WriteValueAsDouble(0.0D, GlobalContext);
			}
		}
	}
}
