/*
 * Exposes SMC_ExtendedVelocityChecks as a buffered filter with one yes/no setting,
 * bStrictlyHoldAccDecABC. The metadata class reads the setting's default from a fresh block
 * instance and offers it as a FALSE/TRUE enum. Create passes the chosen value to the filter. The
 * filter copies the setting into the block before each step, runs the block on the current source
 * queue until it is done or fails, and reports a failure together with the next input source line.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.CNCFBInstance;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
    public class ExtendedVelocityChecksMetaData : IFBMetaData
    {
        public string GetName()
        {
            return "SMC_ExtendedVelocityChecks";
        }
        public string GetDescription()
        {
            return Strings.FB_ExtendedVelocityChecks_Desc;
        }
        public IEnumerable<IFBParam> GetParameters()
        {
            // Created only to read the block's default input values.
            Smc_extendedvelocitychecks smFb = new Smc_extendedvelocitychecks(new __GlobalContext());

            List<IFBParam> lstIFp = new List<IFBParam>();

            // The entry labels come from the LimitDynamics strings; the values 0 and 1 stand for
            // false and true.
            ParamTypeEnum ptEm = new ParamTypeEnum(new List<IEnumEntry>() {
                new EnumEntry("FALSE", 0, Strings.FB_LimitDynamics_IncludePath_FALSE),
                new EnumEntry("TRUE", 1, Strings.FB_LimitDynamics_IncludePath_TRUE)
            });
            lstIFp.Add(new FBParam("bStrictlyHoldAccDecABC",
                Strings.FB_LimitDynamics_bStrictlyHoldAccDecABC,
                new ParamValueEnum(ptEm, smFb.bstrictlyholdaccdecabc ? (short)1 : (short)0)));
            return lstIFp;
        }
        public IFBFilter Create(int iQueueCapacity, IFBConfigData cfg)
        {
            IEnumerable<IFBParamAss> lstParams = cfg.GetParams();
            return new FBExtendedVelocityChecks(iQueueCapacity, PHlp.Enum(lstParams, "bStrictlyHoldAccDecABC"));
        }
    }
    public class FBExtendedVelocityChecks : FBConvertedBase, IFBFilter
    {
        Smc_extendedvelocitychecks m_fb;
        bool m_bStrictlyHoldAccDecABC;

        public FBExtendedVelocityChecks(int iQueueCapacity, short sStrictlyHoldAccDecABC)
            : base(iQueueCapacity)
        {
            m_fb = new Smc_extendedvelocitychecks(m_gc);
            // Any nonzero value counts as true, not just 1.
            m_bStrictlyHoldAccDecABC = sStrictlyHoldAccDecABC != 0;
            m_fb.bexecute = true;
            m_fb.bappend = false;
            // The block writes its output into the base class buffer, and its size limit is that
            // buffer's length.
            m_fb.nsizeoutqueue = m_buffer.Length;
            m_fb.pbybufferoutqueue = m_buffer;
        }

        public IOutQueue GetOutQueue()
        {
            return new OutQueueI(m_gc, m_fb.poqdataout);
        }

        public bool Done()
        {
            return m_fb.bdone || m_fb.berror;
        }

        public override void DoRun()
        {
            m_fb.poqdatain = SourceQueue;
            if (!Done())
            {
                // The input is rewritten before every step, so the block always sees the stored
                // setting.
                m_fb.bstrictlyholdaccdecabc = m_bStrictlyHoldAccDecABC;
                m_fb.__main(m_gc);
            }


            if (m_fb.berror)
            {
                // The error id comes from the block; the line number is the next input source line
                // from the base class.
                throw new FBExceptionI(m_fb.werrorid, "SMC_ExtendedVelocityChecks", GetNextInputSourceLine());
            }
        }
    }
}
