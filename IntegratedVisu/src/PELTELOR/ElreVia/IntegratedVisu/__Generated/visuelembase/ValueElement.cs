/*
 * Base class for a value held as a long, with hooks that do nothing here and are overridden by
 * subclasses that connect a real source. Its own GetValue and GetChecksum return 0 and SetValue
 * ignores its input; Value is only reset, copied and mixed into __checksum. TrySetValue forwards
 * to the virtual SetValue, so overriding SetValue changes TrySetValue as well.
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
	public class ValueElement
	{
		public ValueElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			// Reset is virtual, so when a subclass is built this call already runs the subclass's
			// Reset and __init before the subclass constructor body.
			this.Reset(false, false, GlobalContext);
		}
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			this.Value = 0;
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext OBJECT_GlobalContext = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueElement _ValueElement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueElement(GlobalContext);
			_ValueElement.__MOVE(this, GlobalContext);
			return _ValueElement;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueElement source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueElement)obj;
			// Value is a long, so the copy holds no reference back to the source.
			this.Value = source.Value;
		}
		
		public virtual long __checksum()
		{
			// The result starts from 0, so it depends only on Value. Two instances with equal Value
			// give the same checksum.
			long retValue = 0;
			retValue += __Predefined.__Rotate.ror(this.Value, 2, 32);
			retValue = (long)__Predefined.__Rotate.ror(retValue, 3, 32);
			return retValue;
		}
		
		public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool ReturnValue_Reset = (bool)false;
			return ReturnValue_Reset;
		}
		
		public virtual void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		public virtual bool TrySetValue(long value, AccessOptions access, short mode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool ReturnValue_TrySetValue = (bool)false;
			// access and mode are ignored, and the result is false even when an override of
			// SetValue writes the value.
			this.SetValue(value, GlobalContext);
			return ReturnValue_TrySetValue;
		}
		
		public virtual void SetValue(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		public virtual long GetChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long ReturnValue_GetChecksum = (long)0;
			// Returns 0 whatever Value holds, unlike __checksum, which uses Value.
			return ReturnValue_GetChecksum;
		}
		
		public virtual long GetValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long ReturnValue_GetValue = (long)0;
			return ReturnValue_GetValue;
		}
		
		/// <summary>
		/// Set to 0 by __init and copied by __MOVE; GetValue in this class does not read it.
		/// </summary>
		public long Value;
	}
}
