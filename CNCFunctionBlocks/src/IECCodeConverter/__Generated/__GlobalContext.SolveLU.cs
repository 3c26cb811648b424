/*
 * Forwards padiPCol, padZ and the matrices x, a and b to Matrix.solveLU and returns its short
 * status code unchanged; globalContext is not used.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3cnc 
        {

public short _solvelu (int [] padiPCol, double [] padZ, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc._Matrix x, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc._Matrix a, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc._Matrix b, IGlobalContext globalContext)
{
	return PELTELOR.ElreVia.CNCFunctionBlocks._Matrix.Matrix.solveLU(padiPCol, padZ, x, a, b);
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
