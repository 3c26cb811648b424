/*
 * Defines the data classes behind Twq's method lists. A Txp wraps a Txr, whose txs array holds
 * MethodCallStruct entries and whose tya gives their count, and each MethodCallStruct keeps its
 * parameter list in a Txx. Every class follows one pattern: the constructor calls arm, arm calls
 * __init for defaults, and __getDeepCopy builds a fresh instance and fills it with __MOVE. Deep
 * copies stop at shared references: Txr keeps the same txs array, and MethodCallStruct keeps the
 * same urd, ure and urh objects. Twy is a separate holder of a few values and a rectangle.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol {
	using System;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.ConvertedIECCode;
	
	
	/// <summary>
	/// Fields start at 0 or false and an empty VisuRectangle; __MOVE copies the scalars and gives
	/// the copy its own rectangle through __getDeepCopy.
	/// </summary>
	public class Twy {
		
		public short twz;
		
		public bool txa;
		
		public long txb;
		
		public long agu;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle jsp;
		
		public bool txc;
		
		public Twy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			this.twz = 0;
			this.txa = false;
			this.txb = 0L;
			this.agu = 0L;
			this.jsp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			this.txc = false;
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Twy copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Twy(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Twy source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Twy)(obj));
			this.twz = source.twz;
			this.txa = source.txa;
			this.txb = source.txb;
			this.agu = source.agu;
			this.jsp = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(source.jsp.__getDeepCopy(GlobalContext)));
			this.txc = source.txc;
		}
		
		public virtual bool arm(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
	
	
	/// <summary>
	/// Holds one Txr; Twq keeps three of these as its method lists and reads txq.txs and txq.tya
	/// from them.
	/// </summary>
	public class Txp {
		
		public Txr txq;
		
		public Txp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			this.txq = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txr(GlobalContext);
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txp copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txp(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txp source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txp)(obj));
			// A new Txr is made on each move, so the copy's tya and its txs reference can be
			// reassigned without touching the source; only the array contents stay shared.
			this.txq = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txr)(source.txq.__getDeepCopy(GlobalContext)));
		}
		
		public virtual bool arm(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
	
	
	/// <summary>
	/// tya is set independently of txs; Twq.Initialize reads entries 0..tya-1 of txs, so tya must
	/// not exceed the array length.
	/// </summary>
	public class Txr {
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct[] txs;
		
		public short tya;
		
		public Txr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			// A null array and a count of 0 give Twq no entries for this list.
			this.txs = null;
			this.tya = 0;
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txr copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txr(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txr source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txr)(obj));
			// txs is shared by reference. The deep copy of Txp therefore still shares its MethodCallStruct
			// entries with the original.
			this.txs = source.txs;
			this.tya = source.tya;
		}
		
		public virtual bool arm(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
	
	
	/// <summary>
	/// One configured method: name, call flag, optional interval, parameter block and result
	/// parameter. ure stays null when no interval is configured, and tyi then uses its 200 ms
	/// default.
	/// </summary>
	public class MethodCallStruct : PELTELOR.ElreVia.ConvertedIECCode.IGenericSetterProvider {
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString MethodName;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable urd;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.AnalyzeTimeVar ure;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txx aco;
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableElement2 urh;
		
		public MethodCallStruct(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			this.MethodName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			this.urd = null;
			this.ure = null;
			// aco always exists after __init, so SetValueGeneric can write its parameter fields
			// directly; urd, ure and urh stay null until set.
			this.aco = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txx(GlobalContext);
			this.urh = null;
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.MethodCallStruct)(obj));
			this.MethodName.__MOVE(source.MethodName);
			// urd, ure and urh are shared with the source. Only the name string and the parameter
			// block aco are copied.
			this.urd = source.urd;
			this.ure = source.ure;
			this.aco = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txx)(source.aco.__getDeepCopy(GlobalContext)));
			this.urh = source.urh;
		}
		
		/// <summary>
		/// Matches the key case-insensitively through ToLowerInvariant, so "M_pCall" and "m_pcall"
		/// both set urd, and unknown keys are ignored. A value of the wrong type fails its cast and
		/// a null key fails ToLowerInvariant; both end in the catch, which logs them and leaves the
		/// field unchanged.
		/// </summary>
		public void SetValueGeneric(string key, object value) {
			try {
				string lowerKey = key.ToLowerInvariant();
				if (lowerKey.Equals("stmethod")) {
					MethodName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string)value);
				}
				else if (lowerKey.Equals("m_pcall")) {
					urd = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)value;
				}
				else if (lowerKey.Equals("m_ptime")) {
					ure = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.AnalyzeTimeVar)value;
				}
				else if (lowerKey.Equals("parameters.methodparameters.parameters")) {
					// Elements takes the array by reference, and ElementCount is set through its
					// own key, so the two can disagree until both keys have been applied.
					aco.MethodParameters.Elements = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableElement2[])value;
				}
				else if (lowerKey.Equals("parameters.methodparameters.iparametercount")) {
					// Convert.ToInt16 throws for counts outside -32768..32767, and such a value is
					// then dropped through the catch.
					aco.MethodParameters.ElementCount = Convert.ToInt16(value);
				}
				else if (lowerKey.Equals("resultparameter")) {
					urh = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableElement2)value;
				}
			}
			catch (System.Exception ex) {
				Console.WriteLine(((("Invalid assignment: key = " + key) 
								+ ", value = ") 
								+ value));
				Console.WriteLine(ex.StackTrace);
			}
		}
		
		public virtual bool arm(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
	
	
	/// <summary>
	/// Holds one method's parameter list; unlike the call flag and result references in
	/// MethodCallStruct, this list is deep-copied on move, so each copy owns its own ElementList3.
	/// </summary>
	public class Txx {
		
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementList3 MethodParameters;
		
		public Txx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			this.MethodParameters = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementList3(GlobalContext);
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext context = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txx copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txx(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txx source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.Txx)(obj));
			this.MethodParameters = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementList3)(source.MethodParameters.__getDeepCopy(GlobalContext)));
		}
		
		public virtual bool arm(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
}
