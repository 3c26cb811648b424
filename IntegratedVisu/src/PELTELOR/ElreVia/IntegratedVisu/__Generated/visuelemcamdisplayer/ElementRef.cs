/*
 * Wraps one Boolean variable reference, Target, which starts null. Construction and Reset both run
 * __init to clear it. A deep copy builds a new empty wrapper and then copies Target from the
 * source, so both wrappers point at the same variable.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer {
	public class ElementRef{
		  public BoolVariable Target;
   /// <summary>
   /// Target is null after construction until a caller sets it.
   /// </summary>
   public ElementRef(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
   {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
    Reset(false,false, GlobalContext);
    }
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
      Target=null;
    }
    ///Deep copying of structures
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
      ElementRef objectcopy=new ElementRef(GlobalContext);
      objectcopy.__MOVE(this,GlobalContext);
      return objectcopy;
    }
    ///Copying of structure elements
    public virtual void __MOVE(object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {ElementRef objectcopy=(ElementRef)obj;
      // Target is shared by reference with the source object.
      Target=objectcopy.Target;
    }
    /// <summary>
    /// retain and cold are not read. The call always clears Target and returns false.
    /// </summary>
    public virtual bool Reset(bool retain,bool cold, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__init(GlobalContext);
      bool result=false;
      return result;
    }
	}
}
