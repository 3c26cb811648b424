/*
 * Exposes one online variable, chosen by VariableName and Element, through the typed integer and
 * time accessors that ElementBase declares. EnsureVariable registers the variable with the event
 * hub's online manager the first time it is needed and resumes it, and every getter and setter
 * calls EnsureVariable before touching OnlineVariable. Reads convert the variable's double value
 * to the requested integer type and give 0 while the variable is not good. Writes convert to
 * double and are dropped while it is not good. Refresh stores the reported data type in bvq, and
 * CreateSnapshot builds a snapshot through SnapshotRequest.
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
	public class BoundVariableElement:ElementBase
	{
		public BoundVariableElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext):base(GlobalContext)
		{
			// After construction VariableName is empty and Element is null, and EnsureVariable
			// registers with whatever values they hold at the first accessor call, so both should
			// be set before any getter, setter, Refresh or GetChecksum runs.
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			this.Reset(false, false, GlobalContext);
		}
		
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			// Clearing OnlineVariable drops the current binding; whether the next accessor
			// registers again depends on EnsureVariable's comparison with Constants2.NullObject.
			this.OnlineVariable = null;
			this.VariableName = "";
			this.Element = null;
		}
		
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			// The copy is built fresh and then overwritten by __MOVE, so it ends up bound to this
			// instance's OnlineVariable object instead of registering one of its own.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoundVariableElement _BoundVariableElement = 
				new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoundVariableElement(GlobalContext);
			_BoundVariableElement.__MOVE(this, GlobalContext);
			return _BoundVariableElement;
		}
		
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoundVariableElement source =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoundVariableElement)obj;
			// bvp and bvq are copied as values, while OnlineVariable and Element are copied as
			// references, so source and copy work through one registered variable object.
			this.bvp = source.bvp;
			this.bvq = source.bvq;
			this.OnlineVariable = source.OnlineVariable;
			this.VariableName = source.VariableName;
			this.Element = source.Element;
		}
		
		public override bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// initRetains and inCopyCode are ignored; Reset only reinitialises through __init and
			// returns false.
			this.__init(GlobalContext);
			bool ReturnValue_Reset = (bool)false;
			return ReturnValue_Reset;
		}
		
		public override long GetChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long ReturnValue_GetChecksum = (long)0;
			this.EnsureVariable(GlobalContext);
			// The mask keeps the low 32 bits of the variable's checksum: 0x100000005 becomes 5 and
			// -1 becomes 4294967295. IsGood is not checked here, so the checksum is read whatever
			// the variable's state.
			ReturnValue_GetChecksum = (long)(this.OnlineVariable.GetChecksum(GlobalContext) & (long)4294967295);
			return ReturnValue_GetChecksum;
		}
		
		public override long GetLIntValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long ReturnValue_GetLIntValue = (long)0;
			long result_Value = (long)0;
			double double_Value = (double)0;
			this.EnsureVariable(GlobalContext);
			// While the variable is not good the method returns 0, the same result a good variable
			// holding 0 gives.
			if ((bool)this.OnlineVariable.IsGood(GlobalContext))
			{
				double_Value = (double)(this.OnlineVariable.GetValueAsDouble(GlobalContext));
				// The cast truncates toward zero: 3.9 gives 3 and -3.9 gives -3.
				result_Value = (long)((long)double_Value);
			}
			ReturnValue_GetLIntValue = (long)result_Value;
			return ReturnValue_GetLIntValue;
		}
		
		public override long GetULIntValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long ReturnValue_GetULIntValue = (long)0;
			long result_Value = (long)0;
			double double_Value = (double)0;
			this.EnsureVariable(GlobalContext);
			if ((bool)this.OnlineVariable.IsGood(GlobalContext))
			{
				double_Value = (double)(this.OnlineVariable.GetValueAsDouble(GlobalContext));
				// Uses the same truncating double-to-long conversion as GetLIntValue, so 7.6 gives
				// 7.
				result_Value = (long)((long)double_Value);
			}
			ReturnValue_GetULIntValue = (long)result_Value;
			return ReturnValue_GetULIntValue;
		}
		
		public override long GetDIntValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long ReturnValue_GetDIntValue = (long)0;
			long result_Value = (long)0;
			double double_Value = (double)0;
			this.EnsureVariable(GlobalContext);
			if ((bool)this.OnlineVariable.IsGood(GlobalContext))
			{
				double_Value = (double)(this.OnlineVariable.GetValueAsDouble(GlobalContext));
				// Same truncating conversion as GetLIntValue.
				result_Value = (long)((long)double_Value);
			}
			ReturnValue_GetDIntValue = (long)result_Value;
			return ReturnValue_GetDIntValue;
		}
		
		public override void SetLTimeValue(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			double value_double = (double)0;
			this.EnsureVariable(GlobalContext);
			if ((bool)this.OnlineVariable.IsGood(GlobalContext))
			{
				// LTIME_TO_LREAL turns the time into the double that is written, and GetLTimeValue
				// applies LREAL_TO_LTIME on the way back, so the two conversions have to stay a
				// matching pair.
				value_double = (double)(__Predefined.__ConversionFunctions.LTIME_TO_LREAL(value));
				this.OnlineVariable.WriteValueAsDouble(value_double, GlobalContext);
			}
		}
		
		public override long GetLTimeValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long ReturnValue_GetLTimeValue = (long)0;
			long result_Value = (long)0;
			double UserDouble_i = (double)0;
			this.EnsureVariable(GlobalContext);
			if ((bool)this.OnlineVariable.IsGood(GlobalContext))
			{
				UserDouble_i = (double)(this.OnlineVariable.GetValueAsDouble(GlobalContext));
				result_Value = (long)(__Predefined.__ConversionFunctions.LREAL_TO_LTIME(UserDouble_i));
			}
			ReturnValue_GetLTimeValue = (long)result_Value;
			return ReturnValue_GetLTimeValue;
		}
		
		public override short GetDataType(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short ReturnValue_GetDataType = (short)0;
            PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable2 onlineVariable2 = null;
            this.EnsureVariable(GlobalContext);
			// 29 is the result whenever the variable is not good or does not implement
			// IVisuOnlineVariable2, because only that interface can report a type.
			ReturnValue_GetDataType = (short)29;
			if ((bool)this.OnlineVariable.IsGood(GlobalContext))
			{
				if ((onlineVariable2 = this.OnlineVariable as PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable2) != null)
				{
                    ReturnValue_GetDataType = (short)onlineVariable2.GetType(GlobalContext);
				}
			}
			return ReturnValue_GetDataType;
		}
		
		public override void SetLIntValue(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			double value_double = (double)0;
			this.EnsureVariable(GlobalContext);
			if ((bool)this.OnlineVariable.IsGood(GlobalContext))
			{
				// A long converts to double exactly only up to 2^53 in magnitude; above that it is
				// rounded, so 9007199254740993 is written as 9007199254740992.
				value_double = (double)((double)value);
				this.OnlineVariable.WriteValueAsDouble(value_double, GlobalContext);
			}
		}
		
		public override long GetUDIntValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long ReturnValue_GetUDIntValue = (long)0;
			long result_Value = (long)0;
			double UserDouble_i = (double)0;
			this.EnsureVariable(GlobalContext);
			if ((bool)this.OnlineVariable.IsGood(GlobalContext))
			{
				UserDouble_i = (double)(this.OnlineVariable.GetValueAsDouble(GlobalContext));
				// Truncates toward zero like GetLIntValue.
				result_Value = (long)((long)UserDouble_i);
			}
			ReturnValue_GetUDIntValue = (long)result_Value;
			return ReturnValue_GetUDIntValue;
		}
		
		public override void SetULIntValue(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			double value_double = (double)0;
			this.EnsureVariable(GlobalContext);
			if ((bool)this.OnlineVariable.IsGood(GlobalContext))
			{
				// Same long-to-double conversion and precision limit as SetLIntValue.
				value_double = (double)((double)value);
				this.OnlineVariable.WriteValueAsDouble(value_double, GlobalContext);
			}
		}
		
		public override void SetDIntValue(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			double value_double = (double)0;
			this.EnsureVariable(GlobalContext);
			if ((bool)this.OnlineVariable.IsGood(GlobalContext))
			{
				// Same long-to-double conversion and precision limit as SetLIntValue.
				value_double = (double)((double)value);
				this.OnlineVariable.WriteValueAsDouble(value_double, GlobalContext);
			}
		}
		
		public override void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// GetDataType calls EnsureVariable, so a first Refresh can also register the variable.
			this.bvq = (short)this.GetDataType(GlobalContext);
		}
		
		public virtual void EnsureVariable(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			// Registration happens only while OnlineVariable equals Constants2.NullObject, so
			// later calls reuse the same variable, and a VariableName or Element changed
			// afterwards has no effect until OnlineVariable is reset.
			if( this.OnlineVariable == OBJECT_GlobalContext.Visuelembase.Constants2.NullObject)
			{
				this.OnlineVariable = (PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable)OBJECT_GlobalContext.Visuelembase.EventHub.OnlineManager
					.RegisterVariable(this.Element, this.VariableName, GlobalContext);
				// Resume runs straight after registration, before any accessor asks IsGood or
				// reads a value.
				this.OnlineVariable.Resume(GlobalContext);
			}
		}
		
		public override DataSnapshot CreateSnapshot(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			DataSnapshot ReturnValue_CreateSnapshot = 
				new DataSnapshot(GlobalContext);
			DataSnapshot snapshot = 
				new DataSnapshot(GlobalContext);
			SnapshotRequest
			request = 
				new SnapshotRequest(GlobalContext);
			// Only the low 32 bits of bvp are passed on; a bvp of -1 is sent as 4294967295.
			request.es = (long)this.bvp & (long)4294967295;
			request.ez = this.VariableName;
			// fh is called before bnx, and bnx returns the snapshot.
			request.fh(GlobalContext);
			snapshot = request.bnx(GlobalContext);
			// The caller gets a deep copy of the snapshot from bnx, not the object the request
			// handed back.
			ReturnValue_CreateSnapshot = (DataSnapshot)snapshot.__getDeepCopy(GlobalContext);
			return ReturnValue_CreateSnapshot;
		}
		
		public override void SetUDIntValue(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			double value_double = (double)0;
			this.EnsureVariable(GlobalContext);
			if ((bool)this.OnlineVariable.IsGood(GlobalContext))
			{
				value_double = (double)((double)value);
				this.OnlineVariable.WriteValueAsDouble(value_double, GlobalContext);
			}
		}
		
		/// <summary>
		/// Created on first use by EnsureVariable and shared by reference with deep copies.
		/// </summary>
		public PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable OnlineVariable;
		/// <summary>
		/// Name handed to RegisterVariable at first use; empty after __init.
		/// </summary>
		public string VariableName;
		/// <summary>
		/// Passed to RegisterVariable together with VariableName; null after __init.
		/// </summary>
		public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC Element;
	}
}
