/*
 * Holds an element array, two short arrays and two shorts, all cleared on construction because the
 * constructor calls arm, which runs __init. Copies are made by building a cleared instance and
 * then overwriting its fields from the source.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
public class Kyo
{
    public IVisualElementIEC[] ahx;
    public short[] kyp;
    public short wn;
    public short[] kyq;
    public short kyr;
#region Constructors
public Kyo(IGlobalContext GlobalContext){__GlobalContext GlobalContextImpl=(__GlobalContext)GlobalContext;arm(false,false,GlobalContext);}
#endregion
#region Methods
public virtual void __init(IGlobalContext GlobalContext){__GlobalContext GlobalContextImpl=(__GlobalContext)GlobalContext;ahx=null;kyp=null;wn=(short)0;kyq=null;kyr=(short)0;}
/// <summary>
/// The new instance starts out cleared by its constructor, and __MOVE then overwrites every field
/// with this object's values.
/// </summary>
public virtual object __getDeepCopy(IGlobalContext GlobalContext){__GlobalContext GlobalContextImpl=(__GlobalContext)GlobalContext;Kyo temp=new Kyo(GlobalContext);temp.__MOVE(this,GlobalContext);return temp;}
/// <summary>
/// The arrays are assigned by reference, so the copy and the source share the same arrays, while
/// the two shorts are copied by value.
/// </summary>
public virtual void __MOVE(object obj,IGlobalContext GlobalContext){Kyo __src_obj=(Kyo)obj;ahx=__src_obj.ahx;kyp=__src_obj.kyp;wn=__src_obj.wn;kyq=__src_obj.kyq;kyr=__src_obj.kyr;return ;}

/// <summary>
/// Both flags are ignored. After __init clears the fields, this always returns false.
/// </summary>
public virtual bool arm(bool dtl,bool baj,IGlobalContext GlobalContext){__init(GlobalContext);bool ret=false;return ret;}
#endregion
}
}
