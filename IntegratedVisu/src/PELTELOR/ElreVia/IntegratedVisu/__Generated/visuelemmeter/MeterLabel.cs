namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter;

using System.Security;
using System.Security.Permissions;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

/// <summary>
/// Text content for a gauge label, held both as a char array and as an IEC string.
/// </summary>
public class MeterLabel
{
	public char[] Chars;
	
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Text;
	
	
	public MeterLabel(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		 Prepare(false,false,GlobalContext);
	}
	
	/// <summary>
	/// Resets only Text. Chars is left as it was, so a fresh instance has Chars null.
	/// </summary>
	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		this.Text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
	}
	
	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		MeterLabel cp = new MeterLabel(GlobalContext);
		cp.__MOVE(this, GlobalContext);
		return cp;
	}
	
	/// <summary>
	/// Chars is assigned by reference, so the copy and the source share one array. Text is written
	/// into the existing Text object, so that object must not be null.
	/// </summary>
	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		MeterLabel src = (MeterLabel) obj;
		this.Chars = src.Chars;
		this.Text.__MOVE(src.Text);
	}
	public virtual bool Prepare(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext)	{
		__init(GlobalContext);
		bool __ret__ = (bool) false;
		return ((bool) __ret__);
	} // end

}
