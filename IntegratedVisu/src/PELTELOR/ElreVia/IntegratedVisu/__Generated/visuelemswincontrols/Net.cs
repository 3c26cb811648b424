/*
 * Holds two 2001-slot arrays, one of VisuPoint and one of float, that only __Init creates. The
 * constructor does nothing, so both fields stay null until __Init has run.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
	using PELTELOR.ElreVia;
	using PELTELOR.ElreVia.IntegratedVisu;
	using PELTELOR.ElreVia.ConvertedIECCode;
public class Net {
public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] jtf;
public System.Single[] jti;

public Net(IGlobalContext GlobalContext) {
return;
}

public void __Init(IGlobalContext GlobalContext) {
__GlobalContext __Context = (__GlobalContext)GlobalContext;
Net __THIS = this;
System.Int32 __i;
int[] __Index;
__Index = new int[]
{
2001};
__THIS.jtf = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_0(__Index, GlobalContext);
// Slots 0 through 2000 each get their own VisuPoint, so this loop bound has to match the 2001
// passed to __CREATE_0. The float array below is created but not filled here.
for(__i = ((System.Int32)0); __i < ((System.Int32)2001); __i++){
this.jtf[__i] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
}
Net __THIS0 = this;
__Index = new int[]
{
2001};
__THIS0.jti = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_12(__Index, GlobalContext);
}
}
}
