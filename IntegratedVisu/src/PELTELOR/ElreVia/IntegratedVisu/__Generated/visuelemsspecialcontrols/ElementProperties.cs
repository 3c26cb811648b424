/*
 * Holds a visual element's three IEC strings, a flag, a 64-bit value and three 16-bit numbers,
 * with the reset and copy routines that the other generated types here share. Constructing it with
 * a context calls ResetState, which runs __init and gives every field a fresh empty string or
 * zero, so the strings are not null afterwards. __getDeepCopy depends on that: __MOVE copies each
 * string through the string's own __MOVE into the target's existing instance, and assigns the
 * value fields directly.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsspecialcontrols
{
	public class ElementProperties
	{
		public __IecString primaryText;
		public __IecString secondaryText;
		public __IecString tertiaryText;
		public bool isFlagged;
		public long longValue;
		public short index;
		public short offset;
		public short length;
		
		public ElementProperties(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;

			this.ResetState(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;

			primaryText = new __IecString("");
			secondaryText = new __IecString("");
			tertiaryText = new __IecString("");
			isFlagged = false;
			longValue = 0;
			index = 0;
			offset = 0;
			length = 0;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			ElementProperties __deepcopy = new ElementProperties(GlobalContext);

			__deepcopy.__MOVE(this, GlobalContext);

			return __deepcopy;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ElementProperties MOVETemp = (ElementProperties)obj;
			this.primaryText.__MOVE(MOVETemp.primaryText);
			this.secondaryText.__MOVE(MOVETemp.secondaryText);
			this.tertiaryText.__MOVE(MOVETemp.tertiaryText);
			isFlagged = MOVETemp.isFlagged;
			longValue = MOVETemp.longValue;
			index = MOVETemp.index;
			offset = MOVETemp.offset;
			length = MOVETemp.length;
		}
		
		/// <summary>
		/// Returns false in every case. The two flags do not change what it does; it only
		/// reinitializes the fields through __init.
		/// </summary>
		public virtual bool ResetState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __cs_state = false;
 
 
			return __cs_state;
		}
	}
}
