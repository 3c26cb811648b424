/*
 * Base binding without a backing variable: it carries VarType and VarSize, and its virtual members
 * give neutral results for subclasses to override. These are checksum 0, IsGood true, a new
 * __IecString(255) from GetValue, and a default type name and instance path.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class VariableBinding
	{
		public long VarType;
		
		public long VarSize;
		
		/// <summary>
		/// ResetState is virtual, so in a subclass this call reaches the override before the
		/// subclass constructor body runs.
		/// </summary>
		public VariableBinding(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __GlobalContext = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
			
			ResetState(false, false, GlobalContext);
		}
		
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __GlobalContext = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
			
			VarType = 0;
			VarSize = 0;
		}
		
		/// <summary>
		/// Creates a VariableBinding rather than the runtime type and then copies VarType and
		/// VarSize through __MOVE; a subclass keeps its type only by overriding this.
		/// </summary>
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __GlobalContext = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
			
			var __CopyOf = new VariableBinding(GlobalContext);
			__CopyOf.__MOVE(this, GlobalContext);
			return __CopyOf;
		}
		
		/// <summary>
		/// Throws InvalidCastException if obj is not a VariableBinding.
		/// </summary>
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __GlobalContext = (_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
			
			var __obj = (VariableBinding)(obj);
			this.VarType = __obj.VarType;
			this.VarSize = __obj.VarSize;
		}
		
		public virtual bool ResetState(bool initRetains, bool inCopyCode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			
			var __result = new bool();
			return __result;
		}
		
		public virtual long GetChecksum(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __result = new long();
			return __result;
		}
		
		public virtual _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetTypeName(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __result = default(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString);
			return __result;
		}
		
		public virtual _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetInstancePath(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __result = default(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString);
			return __result;
		}
		
		/// <summary>
		/// Deep-copies value and forwards it to the virtual SetValue, so the subclass decides what
		/// a write does; clientData and mode are not read, and the result is always false.
		/// </summary>
		public virtual bool WriteValue(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString value, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, short mode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			value = value.__getDeepCopy();
			
			var __result = new bool();
			SetValue(value, GlobalContext);
			return __result;
		}
		
		public virtual bool SetOwningElement(_3S.ElreVia.VisuGenerated.IVisualElementIEC element, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __result = new bool();
			return __result;
		}

		public virtual void ValidateType(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		
		/// <summary>
		/// Reports true without any check; a subclass backed by a live variable overrides this.
		/// </summary>
		public virtual bool IsGood(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __result = new bool();
			__result = true;
			return __result;
		}
		
		public virtual _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetValue(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			var __result = new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
			return __result;
		}

		public virtual void Cleanup(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		
		public virtual void SetValue(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString value, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			value = value.__getDeepCopy();
			var dialogEntry = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.DialogEntry(GlobalContext);
		}
	}
}
