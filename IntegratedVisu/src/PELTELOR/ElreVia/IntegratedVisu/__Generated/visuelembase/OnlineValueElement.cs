/*
 * Backs a ValueElement with an online variable that is registered on first use and type-checked
 * once before values pass. GetValue and SetValue run EnsureVariable, then EnsureInitialized, which
 * waits until IsVariableReady reports the variable good and then calls AssertVariableType to set
 * HasValidType. A value passes only when the variable is good, initialisation has finished and the
 * type check succeeded; otherwise reads return 0 and writes are dropped. GetValue returns the
 * converted value without storing it in the inherited Value field.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class OnlineValueElement:PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueElement
	{
		/// <summary>
		/// ValueElement's constructor already calls the virtual Reset, which runs this override, so
		/// __init runs twice during construction, and both runs leave the same cleared state.
		/// </summary>
		public OnlineValueElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext):base(GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			this.Reset(false, false, GlobalContext);
		}
		
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// base.__init sets the inherited Value to 0 before the online fields are cleared.
			base.__init(GlobalContext);
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			this.OnlineVariable = null;
			this.IsInitialized = (bool)false;
			this.HasValidType = (bool)false;
			this.VariableName = "";
			this.Element = null;
		}
		
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValueElement _OnlineValueElement = 
				new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValueElement(GlobalContext);
			_OnlineValueElement.__MOVE(this, GlobalContext);
			return _OnlineValueElement;
		}
		
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValueElement source =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValueElement)obj;
			// OnlineVariable and Element are copied as references, and IsInitialized and
			// HasValidType are copied too, so the copy reuses both the registration and the
			// earlier type decision.
			this.Value = source.Value;
			this.OnlineVariable = source.OnlineVariable;
			this.IsInitialized = source.IsInitialized;
			this.HasValidType = source.HasValidType;
			this.VariableName = source.VariableName;
			this.Element = source.Element;
		}
		
		public override bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool ReturnValue_Reset = (bool)false;
			return ReturnValue_Reset;
		}
		
		/// <summary>
		/// Does nothing; values are read on demand through GetValue.
		/// </summary>
		public override void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		public override void SetValue(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			double value_double = (double)0;
			this.EnsureVariable(GlobalContext);
			this.EnsureInitialized(GlobalContext);
			// The non-short-circuit & calls IsGood even when IsInitialized is false; both have to
			// be true before HasValidType is consulted.
			if ((bool)this.OnlineVariable.IsGood(GlobalContext) & this.IsInitialized)
			{
				if (this.HasValidType)
				{
					value_double = (double)((double)value);
					// Longs beyond 2^53 in magnitude are rounded on the way to double, so
					// 9007199254740993 is written as 9007199254740992.
					this.OnlineVariable.WriteValueAsDouble(value_double, GlobalContext);
				}
			}
		}
		
		public virtual void EnsureVariable(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			if( this.OnlineVariable == OBJECT_GlobalContext.Visuelembase.Constants2.NullObject)
			{
				this.OnlineVariable = (PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable)OBJECT_GlobalContext.Visuelembase.EventHub.OnlineManager
					.RegisterVariable(this.Element, this.VariableName, GlobalContext);
				this.OnlineVariable.Resume(GlobalContext);
			}
		}
		
		public override long GetChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long ReturnValue_GetChecksum = (long)0;
			this.EnsureVariable(GlobalContext);
			// Keeps the low 32 bits, so -1 becomes 4294967295, and it reads the checksum whether
			// or not the variable is good.
			ReturnValue_GetChecksum = (long)(this.OnlineVariable.GetChecksum(GlobalContext) & (long)4294967295);
			return ReturnValue_GetChecksum;
		}
		
		public override long GetValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long ReturnValue_GetValue = (long)0;
			long result_Value = (long)0;
			double double_Value = (double)0;
			this.EnsureVariable(GlobalContext);
			this.EnsureInitialized(GlobalContext);
			if ((bool)this.OnlineVariable.IsGood(GlobalContext) & this.IsInitialized)
			{
				if (this.HasValidType)
				{
					double_Value = (double)(this.OnlineVariable.GetValueAsDouble(GlobalContext));
					// Truncates toward zero: 12.9 gives 12 and -12.9 gives -12.
					result_Value = (long)((long)double_Value);
				}
			}
			ReturnValue_GetValue = (long)result_Value;
			return ReturnValue_GetValue;
		}
		
		public virtual void EnsureInitialized(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The body works only until the first success; after that the type decision stays
			// fixed until Reset clears IsInitialized.
			if (this.IsInitialized == false)
			{
				if ((bool)this.IsVariableReady(GlobalContext))
				{
					// IsInitialized becomes true even if the variable does not implement
					// IVisuOnlineVariable3; HasValidType then stays false, so GetValue keeps
					// returning 0 and SetValue keeps dropping writes.
					this.AssertVariableType(GlobalContext);
					this.IsInitialized = (bool)true;
				}
			}
		}
		
		public virtual void AssertVariableType(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable3 onlineVariable3 = null;
			short[] allowedTypes;
			int[] dimensions = new int[1];
			dimensions[(int)0] = 1;
			allowedTypes = 
				__Predefined.__ArrayCopy.__CREATE_1(dimensions, GlobalContext);
			// The allowed list has a single entry, 18, sized by dimensions[0].
			allowedTypes[0] = (short)18;
			this.EnsureVariable(GlobalContext);
			if ((bool)this.OnlineVariable.IsGood(GlobalContext))
			{
				if ((onlineVariable3 = this.OnlineVariable as PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable3) != null)
				{
					// HasValidType is written only when the variable is good and implements
					// IVisuOnlineVariable3; otherwise it keeps its earlier value.
					this.HasValidType = (bool)onlineVariable3.AssertHasType(allowedTypes, (short)1, true, GlobalContext);
				}
			}
		}
		
		public virtual bool IsVariableReady(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool ReturnValue_IsVariableReady = (bool)false;
			this.EnsureVariable(GlobalContext);
			// Readiness is simply IsGood, checked after the variable is registered.
			ReturnValue_IsVariableReady = (bool)this.OnlineVariable.IsGood(GlobalContext);
			return ReturnValue_IsVariableReady;
		}
		
		public PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable OnlineVariable;
		/// <summary>
		/// Set once EnsureInitialized has run AssertVariableType; cleared by __init.
		/// </summary>
		public bool IsInitialized;
		/// <summary>
		/// Result of the one-time type check; false after __init.
		/// </summary>
		public bool HasValidType;
		public string VariableName;
		public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC Element;
	}
}
