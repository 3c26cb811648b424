/*
 * Keeps a reference to an array of MeterSegment entries, with a short Index into it. __init does
 * not allocate an array. It points Segments at the NullObject from the global context's constants
 * and sets Index to 0.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter;

using System;
using System.Security;
using System.Security.Permissions;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

public class MeterScaleList
{
	public MeterSegment[] Segments;
	
	public short Index;
	
	
	public MeterScaleList(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		 Prepare(false,false,GlobalContext);
	}
	
	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		// The cast applies to whatever NullObject holds, and it throws if that object is neither
		// null nor a MeterSegment array.
		this.Segments = (MeterSegment[]) __gcontext.Visuelembase.Constants2.NullObject;
		this.Index = ((short) (0));
	}
	
	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		MeterScaleList cp = new MeterScaleList(GlobalContext);
		cp.__MOVE(this, GlobalContext);
		return cp;
	}
	
	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		MeterScaleList src = (MeterScaleList) obj;
		// Copies only the array reference, so a copy and its source read and write the same
		// segments.
		this.Segments = src.Segments;
		this.Index = src.Index;
	}
	public virtual bool Prepare(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext)	{
		__init(GlobalContext);
		bool __ret__ = (bool) false;
		return ((bool) __ret__);
	} // end

}
