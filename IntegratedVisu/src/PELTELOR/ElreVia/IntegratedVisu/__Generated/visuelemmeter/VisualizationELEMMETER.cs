/*
 * Holds meter settings made of a name, a colour style and an active flag, with the style kept as a
 * nested object of its own class. Each constructor calls Initialize, which calls __init to set
 * default values. __getDeepCopy creates a fresh instance with those defaults and then lets __MOVE
 * overwrite every field from the source. MeterSettings copies its nested Style through
 * MeterColorStyle.__getDeepCopy, so a copy never shares a Style instance with its source.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using System.ComponentModel.Design.Serialization;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
/* Struct declarations */
public class MeterSettings
{
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Name;
	public visuelemmeter.MeterColorStyle Style;
	public bool IsActive;
	/// <summary>
	/// The context must be a __GlobalContext; any other IGlobalContext implementation makes the
	/// cast throw.
	/// </summary>
	public MeterSettings(IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		
Initialize(false, false, GlobalContext);
		;
	}
	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		Name = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
		// The new MeterColorStyle runs its own __init, so a fresh setting starts with caption
		// "<default>".
		Style = new visuelemmeter.MeterColorStyle(GlobalContext);
		IsActive = false;
	}
	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		visuelemmeter.MeterSettings __tmp = new visuelemmeter.MeterSettings(GlobalContext);
		__tmp.__MOVE(this, GlobalContext);
		return __tmp;
	}
	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		// The cast throws if obj is not a MeterSettings.
		visuelemmeter.MeterSettings __obj = (visuelemmeter.MeterSettings) obj;
		// Name keeps its own object and calls __MOVE on it, while Style below is replaced by a
		// separate copy.
		Name.__MOVE(__obj.Name);
		Style = (visuelemmeter.MeterColorStyle) __obj.Style.__getDeepCopy(GlobalContext);
		IsActive = __obj.IsActive;
	}
	public virtual bool Initialize(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
	{
		// This resets every field, so calling it on a used object discards its values; the result
		// is always false.
		__init(GlobalContext);
		{
			bool RETVAL = false;
			return RETVAL;
		}
	}
}
public class MeterColorStyle
{
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Caption;
	public long Color;
	public MeterColorStyle(IGlobalContext GlobalContext) {
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		
Initialize(false, false, GlobalContext);
		;
	}
	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		Caption = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("<default>");
		Color = 4278190080L;
	}
	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		visuelemmeter.MeterColorStyle __tmp = new visuelemmeter.MeterColorStyle(GlobalContext);
		__tmp.__MOVE(this, GlobalContext);
		return __tmp;
	}
	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		visuelemmeter.MeterColorStyle __obj = (visuelemmeter.MeterColorStyle) obj;
		Caption.__MOVE(__obj.Caption);
		Color = __obj.Color;
	}
	public virtual bool Initialize(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		{
			bool RETVAL = false;
			return RETVAL;
		}
	}
}
}
