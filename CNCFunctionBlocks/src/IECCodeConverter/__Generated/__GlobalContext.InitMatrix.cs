/*
 * Passes the row count, column count, physical column count and element array to Matrix.initMatrix
 * for m and returns its short status code unchanged.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
{
    public partial class __GlobalContext 
    {
        public partial class __Sm3cnc 
        {

public short _initmatrix (int nrows, int ncols, int ncolsphys, double [] pelems, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc._Matrix m, IGlobalContext globalContext)
{
	return PELTELOR.ElreVia.CNCFunctionBlocks._Matrix.Matrix.initMatrix(nrows, ncols, ncolsphys, pelems, m);
}
        }

    }

} // namespace PELTELOR.ElreVia.IECCodeConverter.__Generated
