/*
 * Holds a lock flag and an integer state code, with the same reset and copy routines as the other
 * generated types. The context constructor resets both to false and 0 through ResetState and
 * __init.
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
	public class ElementState
	{
		public bool isLocked;
		public int stateCode;
		
		public ElementState(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
 
			this.ResetState(false, false, GlobalContext);
		}
		
		public ElementState()
		{
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
 
			isLocked = false;
			stateCode = 0;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			// The parameterless constructor is enough here because __MOVE only assigns the two
			// value fields, so no nested objects have to exist first.
			ElementState __deepcopy = new ElementState();
 
			__deepcopy.__MOVE(this, GlobalContext);
 
			return __deepcopy;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ElementState MOVETemp = (ElementState)obj;
			isLocked = MOVETemp.isLocked;
			stateCode = MOVETemp.stateCode;
		}
		
		public virtual bool ResetState(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			// Returns false in every case after resetting the fields.
			__init(GlobalContext);
			bool __cs_state = false;
 
 
			return __cs_state;
		}
	}
}
