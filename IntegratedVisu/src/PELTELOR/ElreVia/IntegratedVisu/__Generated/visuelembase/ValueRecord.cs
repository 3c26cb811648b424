/*
 * Holds an Int32, an Int64, a string and a FontSettings value as one plain record. The constructor
 * runs Reset2, which only calls __init to zero both numbers, set StringValue to an empty string
 * and give Owner its default. __getDeepCopy builds such a fresh record and then overwrites it
 * through __MOVE.
 */
using System;
using System.Runtime.CompilerServices; 
using static System.Math;
using static PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
using static PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public class ValueRecord {
    public	System.Int32	IntValue;
    public	System.Int64	LongValue;
    public	System.String	StringValue;
    public	FontSettings	Owner;

    public ValueRecord(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;

		Reset2(false,false,GlobalContext);
	}
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
		IntValue = (System.Int32)0;
		LongValue = (System.Int64)0;
		StringValue = "";
		Owner = default(FontSettings);
	}
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
__GlobalContext __InternalContext = (__GlobalContext)GlobalContext;
		ValueRecord temp = new ValueRecord(GlobalContext);
		temp.__MOVE(this,GlobalContext);
		return temp;
	}

	/// <summary>
	/// Assigns each field straight from the source without calling __getDeepCopy on any of them,
	/// unlike ConfigEntry's Detail; a source that is not a ValueRecord makes the cast throw
	/// InvalidCastException.
	/// </summary>
	public virtual void __MOVE(System.Object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { 
		ValueRecord __tmp=(ValueRecord)obj;
		IntValue=__tmp.IntValue;
		LongValue=__tmp.LongValue;
		StringValue=__tmp.StringValue;
		Owner=__tmp.Owner;
	}
/// <summary>
/// initRetains and inCopyCode are not read, and the result is always false.
/// </summary>
public virtual System.Boolean Reset2(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__init(GlobalContext);
System.Boolean __unnamed = default(System.Boolean);
return __unnamed;
}
}
/* Class ValueRecord */
}
