/*
 * Holds one 64-bit Value and gives it the reset and copy steps the other bindings share.
 * Construction runs Initialize, which runs __init to set Value to 0. __getDeepCopy builds a new
 * instance, already reset, and then takes the source's Value through __MOVE. The other virtual
 * members here return fixed results or do nothing, so what a binding reads, writes or attaches to
 * comes from an override.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using System; 	using PELTELOR.ElreVia.ConvertedIECCode; 	using PELTELOR.ElreVia.VisuGenerated;
	public class ValueBinding
	{
		
		public long Value;
		
		public ValueBinding(IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException when the context is not a __GlobalContext, so
			// construction needs that concrete context. Both flags go to Initialize as false.
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			Initialize(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			Value = 0;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			
			// The copy has already run Initialize, so its Value is 0 until __MOVE overwrites it.
			// An override of __MOVE therefore decides which state a copy carries.
			ValueBinding copy = new ValueBinding(GlobalContext);
			
			copy.__MOVE(this, GlobalContext);
			
			return copy;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// A non-ValueBinding argument makes this cast throw InvalidCastException. A null
			// argument passes the cast, and the read below then throws NullReferenceException.
			ValueBinding source = (ValueBinding)obj;
			
			Value = source.Value;
		}
		
		/// <summary>
		/// Returns false whatever the flags. Its one effect is the reset that __init performs.
		/// </summary>
		public virtual bool Initialize(bool retain, bool copy, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			
			bool result = false;
			
			return result;
		}
		
		public virtual long ReadValue(IGlobalContext GlobalContext)
		{
			long result = (long)0;
			
			return result;
		}
		
		public virtual void ApplyValue(bool value, ClientData2 clientData, short index, IGlobalContext GlobalContext)
		{
			// Only the bool reaches SetValue. clientData and index stop here.
			SetValue(value, GlobalContext);
		}
		
		public virtual void SetUsePreparedValue(bool usePrepared, IGlobalContext GlobalContext)
		{
		}
		
		public virtual bool TryBindElement(IVisualElementIEC element, IGlobalContext GlobalContext)
		{
			bool result = false;
			
			return result;
		}
		
		public virtual void Detach(IGlobalContext GlobalContext)
		{
		}
		
		public virtual bool IsAttached(IGlobalContext GlobalContext)
		{
			bool result = false;
			
			// IsAttached reports true on every call.
			result = true;
			
			return result;
		}
		
		public virtual bool GetValue(IGlobalContext GlobalContext)
		{
			bool result = false;
			
			return result;
		}
		
		public virtual void Release(IGlobalContext GlobalContext)
		{
		}
		
		public virtual void SetValue(bool value, IGlobalContext GlobalContext)
		{
		}
	}
}
