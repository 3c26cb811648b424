/*
 * Supplies the fixed numeric tables and tolerances for the sm3math code. Constants fills a
 * 20-point set of quadrature nodes and weights in its constructor, so it is ready as soon as it is
 * built. Globals holds tolerances that stay 0 until __Init runs, so construct first, then call
 * __Init before anything reads them. Both __Init methods cast the context to __GlobalContext,
 * which throws if a different IGlobalContext implementation is passed.
 */
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;



namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math
{
    public class Constants 
    {
        public object null_Renamed;
        /// <summary>
        /// 20-point Gauss-Legendre nodes on [-1, 1], stored as ± pairs. The weights at the same
        /// index sum to 2.
        /// </summary>
        public double[] g_anodes_20;
        /// <summary>
        /// Weight i pairs with node i. Each mirrored node pair shares one weight, so the weighted
        /// sum of an odd function over these nodes cancels to 0.
        /// </summary>
        public double[] g_aweigths_20;
        public Constants(IGlobalContext globalContext)
        {
            // The array is created with length 20 through __ArrayCopy. Every slot is then
            // overwritten below, so whatever it held at creation does not matter.
            g_anodes_20 = __ArrayCopy.__CREATE_0(new int[]{20}, globalContext);
            g_anodes_20[0] = (double) -7.65265211334973E-02;
            g_anodes_20[1] = (double) 7.65265211334973E-02;
            g_anodes_20[2] = (double) -2.27785851141645E-01;
            g_anodes_20[3] = (double) 2.27785851141645E-01;
            g_anodes_20[4] = (double) -3.73706088715420E-01;
            g_anodes_20[5] = (double) 3.73706088715420E-01;
            g_anodes_20[6] = (double) -5.10867001950827E-01;
            g_anodes_20[7] = (double) 5.10867001950827E-01;
            g_anodes_20[8] = (double) -6.36053680726515E-01;
            g_anodes_20[9] = (double) 6.36053680726515E-01;
            g_anodes_20[10] = (double) -7.46331906460151E-01;
            g_anodes_20[11] = (double) 7.46331906460151E-01;
            g_anodes_20[12] = (double) -8.39116971822219E-01;
            g_anodes_20[13] = (double) 8.39116971822219E-01;
            g_anodes_20[14] = (double) -9.12234428251326E-01;
            g_anodes_20[15] = (double) 9.12234428251326E-01;
            g_anodes_20[16] = (double) -9.63971927277914E-01;
            g_anodes_20[17] = (double) 9.63971927277914E-01;
            g_anodes_20[18] = (double) -9.93128599185095E-01;
            g_anodes_20[19] = (double) 9.93128599185095E-01;
            g_aweigths_20 = __ArrayCopy.__CREATE_0(new int[]{20}, globalContext);
            g_aweigths_20[0] = (double) 1.52753387130726E-01;
            g_aweigths_20[1] = (double) 1.52753387130726E-01;
            g_aweigths_20[2] = (double) 1.49172986472604E-01;
            g_aweigths_20[3] = (double) 1.49172986472604E-01;
            g_aweigths_20[4] = (double) 1.42096109318382E-01;
            g_aweigths_20[5] = (double) 1.42096109318382E-01;
            g_aweigths_20[6] = (double) 1.31688638449177E-01;
            g_aweigths_20[7] = (double) 1.31688638449177E-01;
            g_aweigths_20[8] = (double) 1.18194531961518E-01;
            g_aweigths_20[9] = (double) 1.18194531961518E-01;
            g_aweigths_20[10] = (double) 1.01930119817240E-01;
            g_aweigths_20[11] = (double) 1.01930119817240E-01;
            g_aweigths_20[12] = (double) 8.32767415767048E-02;
            g_aweigths_20[13] = (double) 8.32767415767048E-02;
            g_aweigths_20[14] = (double) 6.26720483341091E-02;
            g_aweigths_20[15] = (double) 6.26720483341091E-02;
            g_aweigths_20[16] = (double) 4.06014298003869E-02;
            g_aweigths_20[17] = (double) 4.06014298003869E-02;
            g_aweigths_20[18] = (double) 1.76140071391521E-02;
            g_aweigths_20[19] = (double) 1.76140071391521E-02;
        }

        /// <summary>
        /// Sets nothing; both tables are already complete after the constructor, so calling this is
        /// optional for Constants.
        /// </summary>
        public void __Init(IGlobalContext globalContext)
        {
            var globalContext__hideVar = (__GlobalContext)globalContext;
        }
    }
    
    public class Globals 
    {
        /// <summary>
        /// Tolerances are only set in __Init, so they read 0 until that has run.
        /// </summary>
        public double g_fsmc_cnc_eps;
        public double g_fSMC_CNC_EPS_RELUCTANT;
        public double g_fsmc_cnc_eps_xroot;
        public double g_fsmc_cnc_eps_froot;
        public double g_fsmc_cnc_eps_q_froot;


        /// <summary>
        /// Leaves every tolerance at its default 0. Before __Init, a test such as |x| &lt;= eps
        /// succeeds only when x is exactly 0.
        /// </summary>
        public Globals(IGlobalContext globalContext)
        {

        }

        public void __Init(IGlobalContext globalContext)
        {
            var globalContext__hideVar = (__GlobalContext)globalContext;
            // After this runs, the reluctant tolerance 1e-4 is 100 times the general one (1e-6).
            // The x and quadratic root tolerances are 1e-15, and the f root tolerance is 1e-20.
            g_fsmc_cnc_eps = (double) .000001;
            g_fSMC_CNC_EPS_RELUCTANT = (double) .0001;
            g_fsmc_cnc_eps_xroot = (double) 1.00000000E-15;
            g_fsmc_cnc_eps_froot = (double) 1.00000000E-20;
            g_fsmc_cnc_eps_q_froot = (double) 1.00000000E-15;
        }
    }
}
