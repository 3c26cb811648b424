/*
 * Holds an array of IEC visual elements, a short array and a short counter that start out null and
 * zero. Construction calls arm, which resets them through __init, and __getDeepCopy builds a fresh
 * instance and fills it with __MOVE.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
public class Iuc
{
public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] ahx;
public short[] iud;
public short wn;
public Iuc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext)GlobalContext;
// Both flags are ignored by arm, so this only resets the fields to null and zero.
this.arm(false, false, GlobalContext);
}
public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext)GlobalContext;
this.ahx = null;
this.iud = null;
this.wn = (short)0;
}
public virtual Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
__GlobalContext context = (__GlobalContext)GlobalContext;
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Iuc copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Iuc(GlobalContext);
// __MOVE assigns array references, so the copy shares ahx and iud with this instance rather than
// holding separate elements.
copy.__MOVE(this, GlobalContext);
return copy;
}
public virtual void __MOVE(Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
// The cast throws InvalidCastException when obj is not an Iuc.
PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Iuc source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.Iuc)obj;
this.ahx = source.ahx;
this.iud = source.iud;
this.wn = source.wn;
}
/// <summary>
/// dbb and baj are unused, the fields are reset and the result is always false.
/// </summary>
public virtual bool arm(bool dbb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
{
this.__init(GlobalContext);
bool result = false;
return result;
}}
}
