/*
 * Holds four short edges of a rectangle, zeroed by __init and copied field by field. The context
 * constructor runs Prepare, which resets every edge to 0. The parameterless constructor skips
 * Prepare and leaves the edges at the language default, which is also 0.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter;

using System.Security;
using System.Security.Permissions;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

public class MeterBounds
{
	public short Left;
	
	public short Top;
	
	public short Right;
	
	public short Bottom;
	
	
	public MeterBounds(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		 Prepare(false,false,GlobalContext);
	}
	
	public MeterBounds()
	{
	}
	
	/// <summary>
	/// The cast fails with an InvalidCastException for any context that is not a __GlobalContext.
	/// </summary>
	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		this.Left = ((short) (0));
		this.Top = ((short) (0));
		this.Right = ((short) (0));
		this.Bottom = ((short) (0));
	}
	
	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		// The parameterless constructor skips Prepare, because __MOVE overwrites every field right
		// after.
		MeterBounds cp = new MeterBounds();
		cp.__MOVE(this, GlobalContext);
		return cp;
	}
	
	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		MeterBounds src = (MeterBounds) obj;
		this.Left = src.Left;
		this.Top = src.Top;
		this.Right = src.Right;
		this.Bottom = src.Bottom;
	}
	public virtual bool Prepare(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext)	{
		__init(GlobalContext);
		bool __ret__ = (bool) false;
		return ((bool) __ret__);
	} // end

}
