/*
 * Holds a single IEC string. Building it with a context runs Prepare, whose __init gives Text a
 * new string built from an empty literal. Deep copies are made by building such an instance and
 * moving the source's text into it.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter;

using System.Security;
using System.Security.Permissions;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

public class MeterText
{
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text;
	
	
	public MeterText(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		 Prepare(false,false,GlobalContext);
	}
	
	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		this.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
	}
	
	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		MeterText cp = new MeterText(GlobalContext);
		cp.__MOVE(this, GlobalContext);
		return cp;
	}
	
	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		MeterText src = (MeterText) obj;
		// Fills the existing Text rather than replacing it, so this instance must have gone
		// through __init first.
		this.Text.__MOVE(src.Text);
	}
	public virtual bool Prepare(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext)	{
		__init(GlobalContext);
		bool __ret__ = (bool) false;
		return ((bool) __ret__);
	} // end

}
