/*
 * Holds two flags and two Int16 sizes, with reset and copy helpers. The GlobalContext constructor
 * runs ResetState, which reruns __init: size becomes 20, minSize 0 and both flags false. The
 * parameterless constructor leaves the C# defaults, so size stays 0 until __init or __MOVE runs.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
public class SizeSettings
{
	
	
	public System.Boolean useFixedSize;
	public System.Int16 minSize;
	public System.Int16 size;
	public System.Boolean autoSize;
	
	public SizeSettings(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
		this.ResetState(false, false, GlobalContext);
	}
	
	public SizeSettings()
	{
	}
	
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
		this.useFixedSize = (bool) false;
		this.minSize = (System.Int16) 0;
		this.size = (System.Int16) 20;
		this.autoSize = (bool) false;
	}
	
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
		// Uses the parameterless constructor because __MOVE then overwrites all four fields, so
		// the defaults it leaves never reach the caller.
		SizeSettings tmp = new SizeSettings();
		tmp.__MOVE(this, GlobalContext);
		return tmp;
	}
	
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		SizeSettings typedObj = (SizeSettings) obj;
		this.useFixedSize = typedObj.useFixedSize;
		this.minSize = typedObj.minSize;
		this.size = typedObj.size;
		this.autoSize = typedObj.autoSize;
	}
	
	public virtual System.Boolean ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// Both flags are ignored, and the result is false in every case.
		this.__init(GlobalContext);
		
		System.Boolean result = (System.Boolean) false;
		return result;
	}
	
	
}
}
