/*
 * Holds a 2x2 matrix of four doubles and applies it to points: Initialize stores the coefficients
 * in row order, and qeh multiplies a point by the matrix and returns a new point.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using _3S.ElreVia.VisuInterfaceExtensions;
    using _3S.ElreVia.VisuInterfaceExtensions.FPlot;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using _3S.ElreVia.VisuInterfaceExtensions.VisuGraphic;
    using _3S.ElreVia.VisuGenerated;
    using _3S.ElreVia.ConvertedIECCode;

    public class Qeg
    {
        /// <summary>
        /// Coefficients in row order: [0] and [1] produce the x result, [2] and [3] the y result;
        /// __init sizes the array to four elements.
        /// </summary>
        public double[] poq;


        public Qeg(IGlobalContext GlobalContext) 
        {
            var __context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            var __context = (__GlobalContext)GlobalContext;

            var __this = this;
            int[] dimensions = new int[1];
            dimensions[0] = 4;
            __this.poq = __Predefined.__ArrayCopy.__CREATE_40(dimensions, GlobalContext);
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            var __context = (__GlobalContext)GlobalContext;
            var __copy = new Qeg(GlobalContext);
            __copy.__MOVE((Qeg)this, GlobalContext);
            return __copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            var __src = (Qeg)obj;
            // Copies the elements into this object's own array, so the copy does not share
            // coefficients with the source.
            __Predefined.__ArrayCopy.__MOVE(__src.poq, this.poq, GlobalContext);
        }

        public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool arn = default(bool);
            return arn;
        }

        public virtual Pie qeh(Pie dyb, IGlobalContext GlobalContext)
        {
            // The input is copied first, so the caller's point is not changed; the result is a
            // fresh Pie.
            dyb = (Pie)((Pie)dyb.__getDeepCopy(GlobalContext));
            Pie qeh = default(Pie);
            qeh = new Pie(GlobalContext);
            // Example: coefficients [0, -1, 1, 0] map (2, 3) to (0*2 + -1*3, 1*2 + 0*3) = (-3, 2);
            // sums are computed in double and narrowed to float.
            qeh.pif = (float)(float)(this.poq[0] * dyb.pif + this.poq[1] * dyb.pig);
            qeh.pig = (float)(float)(this.poq[2] * dyb.pif + this.poq[3] * dyb.pig);
            return qeh;
        }

        public virtual void alb(IGlobalContext GlobalContext)
        {
        }

        public virtual void Initialize(double qei, double qej, double qek, double qel, IGlobalContext GlobalContext)
        {
            poq[0] = qei;
            poq[1] = qej;
            poq[2] = qek;
            poq[3] = qel;
        }
    }
}
