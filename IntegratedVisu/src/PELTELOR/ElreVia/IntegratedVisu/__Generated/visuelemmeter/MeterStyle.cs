/*
 * Collects the border, fill, blink, visibility and thickness settings for a meter, together with
 * its scale list. __init restores every field to its default, with Visible and ShowBorder false
 * and a new MeterScaleList. __MOVE copies the plain fields and then deep-copies Scale.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter;

using System.Security;
using System.Security.Permissions;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

public class MeterStyle
{
	public long BorderColor;
	
	public bool ShowBorder;
	
	public long FillColor;
	
	public bool Blink;
	
	public bool Visible;
	
	public short Thickness;
	
	public MeterScaleList Scale;
	
	
	public MeterStyle(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		 Prepare(false,false,GlobalContext);
	}
	
	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		this.BorderColor = ((long) (0xff00ff00));
		this.ShowBorder = ((bool) (false));
		this.FillColor = ((long) (0xffd4d0c8));
		this.Blink = ((bool) (false));
		// A new style stays hidden until a caller sets Visible.
		this.Visible = ((bool) (false));
		this.Thickness = ((short) (0));
		this.Scale = new MeterScaleList(GlobalContext);
	}
	
	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		MeterStyle cp = new MeterStyle(GlobalContext);
		cp.__MOVE(this, GlobalContext);
		return cp;
	}
	
	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		MeterStyle src = (MeterStyle) obj;
		this.BorderColor = src.BorderColor;
		this.ShowBorder = src.ShowBorder;
		this.FillColor = src.FillColor;
		this.Blink = src.Blink;
		this.Visible = src.Visible;
		this.Thickness = src.Thickness;
		// Scale is deep-copied, but MeterScaleList copies only its Segments reference. The copied
		// style therefore gets its own Index but shares the segment array with the source.
		this.Scale = (MeterScaleList) src.Scale.__getDeepCopy(GlobalContext);
	}
	public virtual bool Prepare(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext)	{
		__init(GlobalContext);
		bool __ret__ = (bool) false;
		return ((bool) __ret__);
	} // end

}
