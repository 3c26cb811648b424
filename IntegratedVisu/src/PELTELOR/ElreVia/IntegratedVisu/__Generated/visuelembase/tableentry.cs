/*
 * Holds one key and value slot for KeyedValueTable. Construction runs __init through Arm, so each
 * entry starts with its own new __IecString key and a value of 0.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public class TableEntry
{
	public __IecString Key;
	public long Value;
	public TableEntry(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		Arm(false, false, GlobalContext);
	}
	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		this.Key = new __IecString();
		this.Value = 0;
	}
	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		TableEntry __deepcopy = new TableEntry(GlobalContext);
		__deepcopy.__MOVE(this, GlobalContext);
		return __deepcopy;
	}
	public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
	{
		TableEntry __src = (TableEntry)obj;
		// Moves the source key into this entry's existing Key object instead of taking over the
		// source's reference, so the two entries keep separate key objects.
		this.Key.__MOVE(__src.Key);
		this.Value = __src.Value;
	}
	public virtual bool Arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool result = false;
		return result;
	}
}
}
