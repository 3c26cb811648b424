/*
 * Pairs a label and a level with a nested ValueRecord, and supports reset and copying through the
 * same __init, Reset2, __getDeepCopy and __MOVE pattern as ValueRecord. Construction runs Reset2,
 * which calls __init to give Label its default, set Level to zero and give Detail a new
 * ValueRecord.
 */
using System;
using System.Runtime.CompilerServices; 
using static System.Math;
using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__Functions;
using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecLibFunctions;
using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy;
using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__BitAccess;
using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__StringFunctions;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public class ConfigEntry {
    public	_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString	Label;
    public	System.Int16	Level;
    public	ValueRecord	Detail;

    public ConfigEntry(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;

		Reset2(false,false,GlobalContext);
	}
	public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
		Label = default(_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString);
		Level = (System.Int16)0;
		// Every reset allocates a new ValueRecord, so a Detail reference held elsewhere no longer
		// belongs to this entry after Reset2.
		Detail = new ValueRecord(GlobalContext);
	}
	public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
		ConfigEntry temp = new ConfigEntry(GlobalContext);
		temp.__MOVE(this,GlobalContext);
		return temp;
	}


	public virtual void __MOVE(System.Object obj,_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
		ConfigEntry __tmp=(ConfigEntry)obj;
		Label=__tmp.Label;
		Level=__tmp.Level;
		// Detail is deep-copied so the copy and the source never share a ValueRecord, while Label
		// and Level are assigned directly; a null Detail on the source throws
		// NullReferenceException here.
		Detail=(ValueRecord)__tmp.Detail.__getDeepCopy(GlobalContext);
	}
public virtual System.Boolean Reset2(System.Boolean initRetains, System.Boolean inCopyCode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__init(GlobalContext);
System.Boolean __unnamed = default(System.Boolean);
return __unnamed;
}
}
/* Class ConfigEntry */
}
