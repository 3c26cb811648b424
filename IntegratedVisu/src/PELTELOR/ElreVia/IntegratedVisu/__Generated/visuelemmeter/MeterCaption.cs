/*
 * Wraps a caption as a character array plus an IEC string. Building it with a context runs
 * Prepare, which gives Text a new empty string object. __getDeepCopy builds such an instance and
 * then moves the source's data into it.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter;

using System.Security;
using System.Security.Permissions;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

public class MeterCaption
{
	public char[] Chars;
	
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text;
	
	
	public MeterCaption(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		 Prepare(false,false,GlobalContext);
	}
	
	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		this.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
	}
	
	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		MeterCaption cp = new MeterCaption(GlobalContext);
		cp.__MOVE(this, GlobalContext);
		return cp;
	}
	
	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		MeterCaption src = (MeterCaption) obj;
		// Only the array reference is copied, so the copy and the source share one Chars array.
		this.Chars = src.Chars;
		// Moves the source text into the existing Text object, which relies on __init having
		// created it.
		this.Text.__MOVE(src.Text);
	}
	public virtual bool Prepare(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext)	{
		__init(GlobalContext);
		bool __ret__ = (bool) false;
		return ((bool) __ret__);
	} // end

}
