/*
 * Exposes SMC_LimitCircularVelocity as a buffered filter with two numeric limits, dMaxAcc and
 * dMaxAccJump. The metadata class takes both defaults from a fresh block and offers both limits
 * with the range zero up to double.MaxValue. Create reads the limits by name. The filter stores
 * them and copies them into the block before each step. It steps the block on the current source
 * queue until the block is done or reports an error, and turns an error into an FBExceptionI.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.CNCFBInstance;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
    public class LimitCircularVelocityMetaData : IFBMetaData
    {
        public string GetName()
        {
            return "SMC_LimitCircularVelocity";
        }
        public string GetDescription()
        {
            return Strings.FB_LimitCircularVelocity_Desc;
        }
        public IEnumerable<IFBParam> GetParameters()
        {
            // Created only so its default limits can be shown as the initial values.
            Smc_limitcircularvelocity smFb = new Smc_limitcircularvelocity(new __GlobalContext());

            List<IFBParam> lstIFp = new List<IFBParam>();
            // Both limits share one type, from zero to the largest double, so negative values are
            // outside the range.
            ParamTypeLReal ptLr = new ParamTypeLReal(0, Double.MaxValue);
            lstIFp.Add(new FBParam("dMaxAcc",
                Strings.FB_LimitCircularVelocity_dmaxacc,
                new ParamValueLReal(ptLr, smFb.dMaxAcc)));
            lstIFp.Add(new FBParam("dMaxAccJump",
                Strings.FB_LimitCircularVelocity_dmaxaccjump,
                new ParamValueLReal(ptLr, smFb.dmaxaccjump)));
            return lstIFp;
        }
        public IFBFilter Create(int iQueueCapacity, IFBConfigData cfg)
        {
            IEnumerable<IFBParamAss> lstParams = cfg.GetParams();
            // The names must match those given in GetParameters, or the lookup will not find the
            // value.
            return new FBLimitCircularVelocity(iQueueCapacity, PHlp.LReal(lstParams, "dMaxAcc"), PHlp.LReal(lstParams, "dMaxAccJump"));
        }
    }
    public class FBLimitCircularVelocity : FBConvertedBase, IFBFilter
    {
        double m_dMaxAcc;
        double m_dMaxAccJump;
        Smc_limitcircularvelocity m_fb;

        /// <summary>
        /// The limits are only stored here; the block receives them in DoRun.
        /// </summary>
        public FBLimitCircularVelocity(int iQueueCapacity, double dMaxAcc, double dMaxAccJump)
            : base(iQueueCapacity)
        {
            m_fb = new Smc_limitcircularvelocity(m_gc);
            m_dMaxAcc = dMaxAcc;
            m_dMaxAccJump = dMaxAccJump;
            m_fb.bexecute = true;
            m_fb.bappend = false;
            m_fb.nsizeoutqueue = m_buffer.Length;
            m_fb.pbybufferoutqueue = m_buffer;
        }

        public IOutQueue GetOutQueue()
        {
            return new OutQueueI(m_gc, m_fb.poqdataout);
        }

        public bool Done()
        {
            // A failed block also counts as done, which stops further steps.
            return m_fb.bdone || m_fb.berror;
        }

        public override void DoRun()
        {
            m_fb.poqdatain = SourceQueue;
            if (!Done())
            {
                // Both limits are rewritten before every step, so the stored values always
                // override whatever the block holds.
                m_fb.dMaxAcc = m_dMaxAcc;
                m_fb.dmaxaccjump = m_dMaxAccJump;
                m_fb.__main(m_gc);
            }


            if (m_fb.berror)
            {
                // The message names the block and points at the next input source line.
                throw new FBExceptionI(m_fb.werrorid, "SMC_LimitCircularVelocity", GetNextInputSourceLine());
            }
        }
    }
}
