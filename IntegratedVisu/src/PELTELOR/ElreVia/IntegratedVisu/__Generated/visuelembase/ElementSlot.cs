/*
 * Holds one slot's state: use and lock flags, an order number, two stamps and an element binding.
 * The constructor calls Reset2, which runs __init to zero the values and create a new
 * ElementBinding. __getDeepCopy builds a slot that way and then has __MOVE overwrite every field
 * from the source.
 */
using System;
using System.Runtime.CompilerServices; 
using static System.Math;
using static PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
using static PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy;
using static PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__BitAccess;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
/// <summary>
/// One input slot: its use flag, lock, order, first and last stamps and element binding.
/// </summary>
public class ElementSlot {
    public	System.Boolean	InUse;
    public	System.Boolean	IsLocked;
    public	System.Int32	Order;
    public	System.Int64	StampFirst;
    public	System.Int64	StampLast;
    public	ElementBinding	Binding;

    public ElementSlot(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;

		// Reset2 is virtual, so a subclass override runs here before the subclass constructor
		// body.
		Reset2(false,false,GlobalContext);
	}
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
		InUse = false;
		IsLocked = false;
		Order = (System.Int32)0;
		StampFirst = (System.Int64)0;
		StampLast = (System.Int64)0;
		// Each reset replaces the binding object, so anything still holding the old binding no
		// longer sees this slot.
		Binding = new ElementBinding(GlobalContext);
	}
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
		ElementSlot temp = new ElementSlot(GlobalContext);
		temp.__MOVE(this,GlobalContext);
		return temp;
	}
	public virtual void __MOVE(System.Object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
		// A non-ElementSlot argument throws InvalidCastException here; a null one throws
		// NullReferenceException on the next line.
		ElementSlot __tmp=(ElementSlot)obj;
		InUse=__tmp.InUse;
		IsLocked=__tmp.IsLocked;
		Order=__tmp.Order;
		StampFirst=__tmp.StampFirst;
		StampLast=__tmp.StampLast;
		// Binding is deep-copied so slots never share one binding object; the other fields are
		// values.
		Binding=(ElementBinding)__tmp.Binding.__getDeepCopy(GlobalContext);
	}
/// <summary>
/// Every call reinitializes all fields through __init and returns false.
/// </summary>
public virtual System.Boolean Reset2(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__init(GlobalContext);
System.Boolean __unnamed = default(System.Boolean);
return __unnamed;
}
}
/* Class ElementSlot */
}
