/*
 * Groups six variable references, one owner value and five Boolean variables, that all start out
 * null. The constructor runs Reset, which only calls __init, so every new group is empty. A deep
 * copy constructs an empty group and then takes every reference from the source through __MOVE.
 * The copy and the original therefore point at the same variable objects.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemcamdisplayer {
	public class ElementGroup{
		  public OnlineVariableValue Owner; 
		  public BoolVariable Header; 
		  public BoolVariable Body; 
		  public BoolVariable Footer; 
		  public BoolVariable LeftPart; 
		  public BoolVariable RightPart;
   /// <summary>
   /// Every path through construction ends in __init, so all six references are null until a caller
   /// assigns them.
   /// </summary>
   public ElementGroup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
   {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
    Reset(false,false, GlobalContext);
    }
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
      Owner=null;
      Header=null;
      Body=null;
      Footer=null;
      LeftPart=null;
      RightPart=null;
    }
    ///Deep copying of structures
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__GlobalContext __globalcontext =(__GlobalContext)(object)GlobalContext;
      // Returns a new object, but its six fields point at the source's variables, as __MOVE
      // assigns them.
      ElementGroup objectcopy=new ElementGroup(GlobalContext);
      objectcopy.__MOVE(this,GlobalContext);
      return objectcopy;
    }
    ///Copying of structure elements
    public virtual void __MOVE(object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {ElementGroup objectcopy=(ElementGroup)obj;
      // The variable references are shared with the source, not duplicated, so a copy still points
      // at the same variables.
      Owner=objectcopy.Owner;
      Header=objectcopy.Header;
      Body=objectcopy.Body;
      Footer=objectcopy.Footer;
      LeftPart=objectcopy.LeftPart;
      RightPart=objectcopy.RightPart;
    }
    /// <summary>
    /// Both flags are ignored. Any call clears all six references and always returns false.
    /// </summary>
    public virtual bool Reset(bool retain,bool cold, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {__init(GlobalContext);
      bool result=false;
      return result;
    }
	}
}
