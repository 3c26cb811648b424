/*
 * Binds a visualisation value to an online variable that is looked up lazily by name. The name,
 * owning element, VarType and VarSize arrive through SetValueGeneric's string keys or through
 * SetOwningElement. The first call to SetValue, GetValue, GetChecksum, ValidateType or IsGood goes
 * through EnsureRegistered, which registers the variable with Gvb.gvu under OwningElement and
 * VariableName and resumes it. After that the registered Variable is reused, so a later change of
 * name or owner does not reach it. Reads and writes are forwarded only while Variable.IsGood is
 * true.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class OnlineVariableBinding : VariableBinding, _3S.ElreVia.ConvertedIECCode.IGenericSetterProvider
	{
		public _3S.ElreVia.VisuGenerated.IVisuOnlineVariable Variable;
		
		public string VariableName;
		
		public _3S.ElreVia.VisuGenerated.IVisualElementIEC OwningElement;
		
		/// <summary>
		/// The base constructor already dispatches ResetState to this override, so __init runs
		/// twice during construction; both runs leave the same defaults.
		/// </summary>
		public OnlineVariableBinding(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			var __GlobalContext = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
			
			ResetState(false, false, GlobalContext);
		}
		
		public override void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			
			var __GlobalContext = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
			
			Variable = null;
			VariableName = "";
			OwningElement = null;
		}
		
		public override object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __GlobalContext = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
			
			var __CopyOf = new OnlineVariableBinding(GlobalContext);
			__CopyOf.__MOVE(this, GlobalContext);
			return __CopyOf;
		}
		
		/// <summary>
		/// Copies references, so the copy shares the same Variable and OwningElement; the base
		/// fields are copied here directly instead of through base.__MOVE.
		/// </summary>
		public override void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __GlobalContext = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
			
			var __obj = (OnlineVariableBinding)(obj);
			this.VarType = __obj.VarType;
			this.VarSize = __obj.VarSize;
			this.Variable = __obj.Variable;
			this.VariableName = __obj.VariableName;
			this.OwningElement = __obj.OwningElement;
		}
		
		/// <summary>
		/// Keys match case-insensitively, e.g. "dwVarType" with "12" sets VarType to 12, and
		/// unknown keys are ignored. A null key or a failed cast or conversion is caught and logged
		/// to the console, leaving the field unchanged; a null value for a numeric key converts to
		/// 0.
		/// </summary>
		public void SetValueGeneric(string key, object value)
		{
			try {
				var __mapKey = key.ToLowerInvariant();
				
				if (__mapKey.Equals("pvariable")) { VariableName = (string)value; }
				else if (__mapKey.Equals("_owningelement")) { OwningElement = (_3S.ElreVia.VisuGenerated.IVisualElementIEC)value; }
				else if (__mapKey.Equals("dwvartype")) { VarType = System.Convert.ToInt64(value); }
				else if (__mapKey.Equals("dwvarsize")) { VarSize = System.Convert.ToInt64(value); }
			} catch (System.Exception e) {
				System.Console.WriteLine("Invalid assignment: key = " + key + ", value = " + value);
				System.Console.WriteLine(e.StackTrace);
			}
		}

		public override bool ResetState(bool initRetains, bool inCopyCode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			
			var __result = new bool();
			return __result;
		}

		public override void Cleanup(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		
		/// <summary>
		/// If the variable is not good, the write is dropped without any report.
		/// </summary>
		public override void SetValue(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString value, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			value = value.__getDeepCopy();
			EnsureRegistered(GlobalContext);
			if (Variable.IsGood((_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) {
				Variable.WriteValueAsString(value.GetString(), (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			}
		}
		
		public virtual void EnsureRegistered(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __GlobalContext = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
			
			// The (object) cast makes this a reference comparison with E.yd; registration repeats
			// only while Variable still equals it.
			if ((object)Variable == __GlobalContext.Visuelembase.E.yd) {
				this.Variable = __GlobalContext.Visuelembase.Gvb.gvu.RegisterVariable(OwningElement, VariableName, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				this.Variable.Resume((_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			}
		}
		
		public override long GetChecksum(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __result = new long();
			EnsureRegistered(GlobalContext);
			// Only the low 32 bits are kept, so 0x1_000000AB is reported as 0xAB.
			__result = (Variable.GetChecksum((_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext) & 0xFFFFFFFF);
			return __result;
		}
		
		public override _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetValue(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// When the variable is not good, the freshly built __IecString(255) is returned
			// untouched.
			var __result = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
			EnsureRegistered(GlobalContext);
			if (Variable.IsGood((_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) {
				__result.__MOVE(Variable.GetValueAsString((_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
			}
			return __result;
		}

		/// <summary>
		/// Asserts the type only for a good variable that also implements IVisuOnlineVariable3;
		/// otherwise nothing happens.
		/// </summary>
		public override void ValidateType(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __cs_local_onlVarIECCast = default(_3S.ElreVia.VisuGenerated.IVisuOnlineVariable3);
			var acceptedTypes = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(new int[]{2}, GlobalContext);
			acceptedTypes[0] = (short)8;
			acceptedTypes[1] = (short)31;
			EnsureRegistered(GlobalContext);
			if (Variable.IsGood((_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)) {
				if ((object)(__cs_local_onlVarIECCast = (_3S.ElreVia.VisuGenerated.IVisuOnlineVariable3)(Variable as _3S.ElreVia.VisuGenerated.IVisuOnlineVariable3)) != null) {
					__cs_local_onlVarIECCast.AssertHasType(acceptedTypes, (short)2, true, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
				}
			}
		}
		
		/// <summary>
		/// Only stores the element; an already registered Variable is not re-registered, and the
		/// result is always false.
		/// </summary>
		public override bool SetOwningElement(_3S.ElreVia.VisuGenerated.IVisualElementIEC element, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __result = new bool();
			OwningElement = element;
			return __result;
		}

		public override bool IsGood(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __result = new bool();
			EnsureRegistered(GlobalContext);
			__result = Variable.IsGood((_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			return __result;
		}
	}
}
