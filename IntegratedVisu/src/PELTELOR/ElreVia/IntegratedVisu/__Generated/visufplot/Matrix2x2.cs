/*
 * Holds a 2×2 matrix as four doubles in row order and multiplies it with a PlotVector.
 * Construction calls Prepare, which makes __init allocate a four-element array. Initialize then
 * writes the entries, and Apply returns a new vector without changing the matrix or the vector it
 * is given.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public class Matrix2x2
    {
        /// <summary>
        /// Row-major: indexes 0 and 1 are the first row (m11, m12), and indexes 2 and 3 are the
        /// second row (m21, m22).
        /// </summary>
        public double[] Elements;

        public Matrix2x2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext) (object) GlobalContext;
            this.Prepare(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext) (object) GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Matrix2x2 target = this;
            int[] dimensions = new int[1];
            dimensions[0] = (int) ((int) 4);
            // Asks for a single dimension of length 4, matching the four indexes that Apply and
            // Initialize use.
            target.Elements = (double[]) PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_45(dimensions, GlobalContext);
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext) (object) GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Matrix2x2 copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Matrix2x2(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Matrix2x2 source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Matrix2x2) obj;
            // Hands source.Elements and this instance's own array to __ArrayCopy.__MOVE, source
            // first; Elements is never pointed at the source array.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Elements, this.Elements, GlobalContext);
        }

        public virtual bool Prepare(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector Apply(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector vector, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Works on a deep copy of the argument, so the caller's vector is not written and the
            // result is a separate new PlotVector.
            vector = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector) vector.__getDeepCopy(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
            // Each output is one row times the vector, computed in double and narrowed to float:
            // after Initialize(0, -1, 1, 0), the vector (1, 0) becomes (0*1 + -1*0, 1*1 + 0*0) =
            // (0, 1), a quarter turn.
            result.X = (float) (float) (this.Elements[(int) 0] * vector.X + this.Elements[(int) 1] * vector.Y);
            result.Y = (float) (float) (this.Elements[(int) 2] * vector.X + this.Elements[(int) 3] * vector.Y);
            return result;
        }

        public virtual void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Parameters are named by row, then column, so m12 is the entry multiplied by the input Y
        /// when X is computed.
        /// </summary>
        public virtual void Initialize(double m11, double m12, double m21, double m22, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.Elements[(int) 0] = (double) m11;
            this.Elements[(int) 1] = (double) m12;
            this.Elements[(int) 2] = (double) m21;
            this.Elements[(int) 3] = (double) m22;
        }
    }

}
