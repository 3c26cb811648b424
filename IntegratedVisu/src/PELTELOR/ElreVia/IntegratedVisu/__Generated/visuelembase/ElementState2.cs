/*
 * Holds the state record of one element: references to a dialog, an element and an owner, a
 * rectangle and a style state, plus counters and flags. The constructor runs ResetToDefaults,
 * which calls __init, so each new instance starts with null references, zeros and fresh Handler
 * and Style objects. __getDeepCopy builds such an instance and then lets __MOVE overwrite it.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public class ElementState2
{
	public PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC Dialog;
	public long Revision;
	public bool IsLocked;
	public __Generated.cmpvisuhandler.VisuRectangle Handler;
	public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC Element;
	public VisualOwner Owner;
	public long Ticks;
	public object Tag;
	public bool IsVisible;
	public int Slot;
	public VisualElementState Style;
	public long Offset;
	public int Depth;
	public int Order;
	public ElementState2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// The cast makes a context of any other type fail here with InvalidCastException, before
		// any field is set.
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		ResetToDefaults(false, false, GlobalContext);
	}
	
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		Dialog = null;
		Revision = 0L;
		IsLocked = false;
		// Handler and Style are created here rather than left null, because __MOVE calls
		// __getDeepCopy on the source's two fields without a null check.
		Handler = new __Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		Element = null;
		Owner = null;
		Ticks = 0L;
		Tag = null;
		IsVisible = false;
		Slot = 0;
		Style = new VisualElementState(GlobalContext);
		Offset = 0L;
		Depth = 0;
		Order = 0;
	}
	
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
		// The Handler and Style made by the constructor are replaced by __MOVE, which sets every
		// field.
		ElementState2 __returnvalue = new ElementState2(GlobalContext);
		__returnvalue.__MOVE(this, GlobalContext);
		return __returnvalue;
	}
	
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// Dialog, Element, Owner and Tag are shared with the source. Handler and Style are
		// deep-copied, so changing them on the copy leaves the source unchanged.
		ElementState2 obj_t = (ElementState2)obj;
		this.Dialog = (PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC)obj_t.Dialog;
		this.Revision = obj_t.Revision;
		this.IsLocked = obj_t.IsLocked;
		this.Handler = (__Generated.cmpvisuhandler.VisuRectangle)obj_t.Handler.__getDeepCopy(GlobalContext);
		this.Element = (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC)obj_t.Element;
		this.Owner = (VisualOwner)obj_t.Owner;
		this.Ticks = obj_t.Ticks;
		this.Tag = (object)obj_t.Tag;
		this.IsVisible = obj_t.IsVisible;
		this.Slot = obj_t.Slot;
		this.Style = (VisualElementState)obj_t.Style.__getDeepCopy(GlobalContext);
		this.Offset = obj_t.Offset;
		this.Depth = obj_t.Depth;
		this.Order = obj_t.Order;
	}
	
	/// <summary>
	/// Both flags are ignored: each call rebuilds every field through __init and returns false.
	/// </summary>
	public virtual bool ResetToDefaults(bool reInit, bool coldReInit, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		bool result = false;
		__init(GlobalContext);
		return result;
	}
}
}
