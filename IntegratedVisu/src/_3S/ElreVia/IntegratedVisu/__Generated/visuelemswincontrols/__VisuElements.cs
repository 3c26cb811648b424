/*
 * Holds two sets of named Int16 constants and a ValueBinding record with a data type code, a
 * primary and an alternate text style, and a primary and an alternate record slot. ValueBinding
 * resets itself when it is built: the constructor calls ResetState, which runs __init to load the
 * defaults. __getDeepCopy then builds a fresh instance and overwrites its fields through __MOVE.
 */
using System;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.ProcessHandlerInterfaces.__Generated.__Predefined;
using _3S.ElreVia.ProcessHandlerInterfaces.__Generated.plchandlerlib;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelemscontrols;
using _3S.ElreVia.Interfaces.__Generated.ccmnetaccess;
using _3S.ElreVia.IntegratedVisu.__Generated.visugroup;
using _3S.ElreVia.ConvertedIECCode;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
public class ToggleStates
{
	
	
	public const System.Int16 Off = (System.Int16) 0;
	public const System.Int16 On = (System.Int16) 1;
	
	public ToggleStates()
	{
	}
	
}

public class ValueBinding
{
	
	
	public System.Int16 dataType;
	public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle textStyle;
	public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot slot;
	public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle alternateTextStyle;
	public _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot alternateSlot;
	
	/// <summary>
	/// After this call every new instance has dataType 0, both text styles set to Ct.zj from the
	/// global context, and both slots null.
	/// </summary>
	public ValueBinding(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
		this.ResetState(false, false, GlobalContext);
	}
	
	public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
		this.dataType = (System.Int16) 0;
		this.textStyle = __GLOBAL.Visuelembase.Ct.zj;
		this.slot = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot) null;
		this.alternateTextStyle = __GLOBAL.Visuelembase.Ct.zj;
		this.alternateSlot = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot) null;
	}
	
	/// <summary>
	/// The copy starts from defaults, and then __MOVE replaces all five fields, so it matches this
	/// instance field by field.
	/// </summary>
	public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __GLOBAL = (__GlobalContext) GlobalContext;
		ValueBinding tmp = new ValueBinding(GlobalContext);
		tmp.__MOVE(this, GlobalContext);
		return tmp;
	}
	
	public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// If obj is not a ValueBinding, this cast throws InvalidCastException. If obj is null, the
		// cast succeeds and the first field read throws NullReferenceException.
		ValueBinding typedObj = (ValueBinding) obj;
		this.dataType = typedObj.dataType;
		this.textStyle = typedObj.textStyle;
		this.slot = typedObj.slot;
		this.alternateTextStyle = typedObj.alternateTextStyle;
		this.alternateSlot = typedObj.alternateSlot;
	}
	
	/// <summary>
	/// Both flags are ignored here. The method always reinitialises through __init and returns
	/// false.
	/// </summary>
	public virtual System.Boolean ResetState(bool initRetains, bool inCopyCode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		this.__init(GlobalContext);
		
		System.Boolean result = (System.Boolean) false;
		return result;
	}
	
	
}

public class StateCodes
{
	
	
	public const System.Int16 Code1 = (System.Int16) 1;
	public const System.Int16 Code2 = (System.Int16) 2;
	public const System.Int16 Code3 = (System.Int16) 3;
	public const System.Int16 Code4 = (System.Int16) 4;
	
	public StateCodes()
	{
	}
	
}
}
