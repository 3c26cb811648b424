/*
 * Carries one trace error record: an error code, a method code, an action code and an extra info
 * char array, each written through its Set_ method. The context constructor zeroes the three
 * numbers via FbInit and __init but leaves the array null. __getDeepCopy builds a new instance and
 * copies the fields into it through __MOVE.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using PELTELOR.ElreVia.ConvertedIECCode;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces
{
public class StructElementCallError : IVisuStructElementCallError
{
	public StructElementCallError(IGlobalContext GlobalContext)
{
__GlobalContext globalContext=(__GlobalContext)GlobalContext;
this.FbInit(false,false, GlobalContext);
}

public long udiErrCode; 
public short iErrorMethod; 
public short iErrorAction; 
public char[] sAdditionalErrorInfo; 
public virtual void __init(IGlobalContext GlobalContext){
__GlobalContext globalContext=(__GlobalContext)GlobalContext;
this.udiErrCode=0;
this.iErrorMethod=0;
this.iErrorAction=0;
}
public virtual object __getDeepCopy(IGlobalContext GlobalContext){
__GlobalContext globalContext=(__GlobalContext)GlobalContext;
// The copy is built with the context constructor, so it is zeroed first and then overwritten by
// __MOVE.
StructElementCallError copy=new StructElementCallError(GlobalContext);
copy.__MOVE(this, GlobalContext);
return (object)copy;
}
public virtual void __MOVE(object obj, IGlobalContext GlobalContext){
StructElementCallError source=(StructElementCallError)obj;
this.udiErrCode=source.udiErrCode;
this.iErrorMethod=source.iErrorMethod;
this.iErrorAction=source.iErrorAction;
// Copies only the array reference, so a copy and its source share one char buffer, and a change to
// its elements shows in both.
this.sAdditionalErrorInfo=source.sAdditionalErrorInfo;
}
public virtual bool FbInit(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext){
__init( GlobalContext);
bool result=false;
return result;
}

public void Set_udierrcode(long udierrcode){
this.udiErrCode=udierrcode;
}

public void Set_ierrormethod(short ierrormethod){
this.iErrorMethod=ierrormethod;
}

public void Set_ierroraction(short ierroraction){
this.iErrorAction=ierroraction;
}

public void Set_sadditionalerrorinfo(char[] sadditionalerrorinfo){
this.sAdditionalErrorInfo=sadditionalerrorinfo;
}
}




}
