/*
 * Groups a mode, a label, font settings, a caption and a width and height into one element. __init
 * builds each nested object through its own context constructor and sets Width to 34 and Height to
 * 14. __MOVE then replaces all three nested objects with deep copies of the source's, so a copy
 * never shares them with its original.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter;

using System.Security;
using System.Security.Permissions;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

public class MeterElement3
{
	public short Mode;
	
	public MeterLabel Label;
	
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings Element;
	
	public MeterCaption Caption;
	
	public short Width;
	
	public short Height;
	
	
	public MeterElement3(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		 // Runs __init, so every nested object exists as soon as construction ends.
		 Prepare(false,false,GlobalContext);
	}
	
	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		this.Mode = ((short) (0));
		this.Label = new MeterLabel(GlobalContext);
		this.Element = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
		this.Caption = new MeterCaption(GlobalContext);
		this.Width = ((short) (34));
		this.Height = ((short) (14));
	}
	
	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
		MeterElement3 cp = new MeterElement3(GlobalContext);
		cp.__MOVE(this, GlobalContext);
		return cp;
	}
	
	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		MeterElement3 src = (MeterElement3) obj;
		this.Mode = src.Mode;
		// Each nested object is replaced rather than filled, so the ones the constructor built
		// inside __getDeepCopy are thrown away.
		this.Label = (MeterLabel) src.Label.__getDeepCopy(GlobalContext);
		this.Element = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings) src.Element.__getDeepCopy(GlobalContext);
		this.Caption = (MeterCaption) src.Caption.__getDeepCopy(GlobalContext);
		this.Width = src.Width;
		this.Height = src.Height;
	}
	public virtual bool Prepare(bool initRetains,bool inCopyCode,IGlobalContext GlobalContext)	{
		__init(GlobalContext);
		bool __ret__ = (bool) false;
		return ((bool) __ret__);
	} // end

}
