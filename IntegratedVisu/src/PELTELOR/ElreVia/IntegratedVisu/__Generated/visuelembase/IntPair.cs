/*
 * Holds two ints. The context constructor runs Execute, which zeroes both fields through __init
 * and always returns false; __getDeepCopy fills a fresh instance through __MOVE.
 */
using System;
using System.Windows.Forms;

using PELTELOR.ElreVia.ConvertedIECCode;
using IECTime = System.UInt32;
using PELTELOR.ElreVia.IntegratedVisu;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public class IntPair
{
	public int First;
	public int Second;
	public IntPair(IGlobalContext GlobalContext)
	{
		__GlobalContext __Globals=(__GlobalContext)GlobalContext;
		Execute(false,false,GlobalContext);
	}
	/// <summary>
	/// Skips __init; the fields keep their default zero. __getDeepCopy relies on this.
	/// </summary>
	public IntPair()
	{
	}
	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext __Globals=(__GlobalContext)GlobalContext;
		First=0;
		Second=0;
	}
	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext __Globals=(__GlobalContext)GlobalContext;
		IntPair ___result=new IntPair();
		___result.__MOVE(this, GlobalContext);
		return ___result;
	}
	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		// An argument that is not an IntPair throws InvalidCastException.
		IntPair __source=(IntPair)obj;
		First = __source.First;
		Second = __source.Second;
	}
	public virtual bool Execute(bool enable, bool reset, IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool result=false;
		return result;
	}
}
}
