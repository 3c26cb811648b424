/*
 * Runs SMC_SmoothMerge as a buffered filter. It has no metadata class here, so its settings come
 * straight from the constructor: a maximum degree, a minimum curvature radius, a feature flag and
 * eleven per-axis maximum differences. The constructor packs the per-axis values into one position
 * record. Before each step, DoRun copies all four inputs into the block. It steps the block until
 * the block is done or fails, and throws an FBExceptionI with the next input source line on
 * failure.
 */
using PELTELOR.ElreVia.CNCFBInstance;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
    public class FBSmoothMerge : FBConvertedBase, IFBFilter
    {
        Smc_smoothmerge m_fb;
        short m_usiMaxDegree;
        double m_dMinimumCurvatrueRadius;
        int m_wfeatureflag;
        Smc_posinfo m_pimaxdifference;

        public FBSmoothMerge(
            int iQueueCapacity,
            short usiMaxDegree,
            double dMinimumCurvatrueRadius,
            int wfeatureflag,
            double dMaxDifferenceX, double dMaxDifferenceY, double dMaxDifferenceZ, double dMaxDifferenceA, double dMaxDifferenceB, double dMaxDifferenceC, double dMaxDifferenceP, double dMaxDifferenceQ, double dMaxDifferenceU, double dMaxDifferenceV, double dMaxDifferenceW) :
            base(iQueueCapacity)
        {
            m_fb = new Smc_smoothmerge(m_gc);
            m_usiMaxDegree = usiMaxDegree;
            m_dMinimumCurvatrueRadius = dMinimumCurvatrueRadius;
            // The eleven per-axis limits are packed into one record; P, Q, U, V and W go into da1
            // to da5, in that order.
            m_pimaxdifference = new Smc_posinfo();
            m_pimaxdifference.dx = dMaxDifferenceX;
            m_pimaxdifference.dy = dMaxDifferenceY;
            m_pimaxdifference.dz = dMaxDifferenceZ;
            m_pimaxdifference.da = dMaxDifferenceA;
            m_pimaxdifference.db = dMaxDifferenceB;
            m_pimaxdifference.dc = dMaxDifferenceC;
            m_pimaxdifference.da1 = dMaxDifferenceP;
            m_pimaxdifference.da2 = dMaxDifferenceQ;
            m_pimaxdifference.da3 = dMaxDifferenceU;
            m_pimaxdifference.da4 = dMaxDifferenceV;
            m_pimaxdifference.da5 = dMaxDifferenceW;
            m_wfeatureflag = wfeatureflag;
            // Unlike the other buffered filters, this one leaves bappend at the block's default.
            m_fb.bexecute = true;
            m_fb.nsizeoutqueue = m_buffer.Length;
            m_fb.pbybufferoutqueue = m_buffer;
        }

        public bool Done()
        {
            return m_fb.bdone || m_fb.berror;
        }

        public override void DoRun()
        {
            m_fb.poqdatain = SourceQueue;
            // This is the same test that Done performs, written out inline.
            if (!m_fb.bdone && !m_fb.berror)
            {
                // All four inputs are rewritten before every step, so the block always sees the
                // constructor's values.
                m_fb.usimaxdegree = m_usiMaxDegree;
                m_fb.dminimumcurvatureradius = m_dMinimumCurvatrueRadius;
                m_fb.wfeatureflag = m_wfeatureflag;
                m_fb.pimaxdifference = m_pimaxdifference;
                m_fb.__main(m_gc);
            }

            if (m_fb.berror)
            {
                // The error id comes from the block; the line is the next input source line from
                // the base class.
                throw new FBExceptionI(m_fb.werrorid, "SMC_SmoothMerge", this.GetNextInputSourceLine());
            }
        }

        public IOutQueue GetOutQueue()
        {
            return new OutQueueI(m_gc, m_fb.poqdataout);
        }
    }
}
