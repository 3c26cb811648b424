/*
 * Hands the result matrix c and the factors a and b to Matrix.multM and returns its short status
 * code unchanged; globalContext is not used.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3cnc 
        {

public short _multm (PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc._Matrix c, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc._Matrix a, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc._Matrix b, IGlobalContext globalContext)
{
	return PELTELOR.ElreVia.CNCFunctionBlocks._Matrix.Matrix.multM(c, a, b);
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
