/*
 * Exposes SMC_ToolCorr as a buffered filter with a tool radius and a mode. The metadata class
 * takes both defaults from a fresh block. It offers the radius with the range zero up to
 * double.MaxValue, and the mode as an enum of TC_BLIND_POS (0) or TC_RAMP_IN (1). Create reads
 * both values by name. The filter copies them into the block before each step, steps it on the
 * current source queue until it is done or fails, and reports a failure with the next input source
 * line.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.CNCFBInstance;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
    public class ToolCorrMetaData : IFBMetaData
    {
        public string GetName()
        {
            return "SMC_ToolCorr";
        }
        public string GetDescription()
        {
            return Strings.FB_ToolCorr_Desc;
        }
        public IEnumerable<IFBParam> GetParameters()
        {
            // Created only to supply the default radius and mode.
            Smc_toolcorr def = new Smc_toolcorr(new __GlobalContext());
            ParamTypeLReal ptLr = new ParamTypeLReal(0, Double.MaxValue);
            List<IFBParam> lstParams = new List<IFBParam>() {
                new FBParam("dToolRadius", Strings.FB_ToolCorr_dtoolradius, new ParamValueLReal(ptLr, def.dtoolradius)),
            };

            // Mode 0 is TC_BLIND_POS and 1 is TC_RAMP_IN; the stored short is passed to the block
            // unchanged.
            ParamTypeEnum ptEm = new ParamTypeEnum(
                new List<IEnumEntry>() {
                new EnumEntry("TC_BLIND_POS", 0, Strings.FB_ToolCorr_TC_BLIND_POS),
                new EnumEntry("TC_RAMP_IN", 1, Strings.FB_ToolCorr_TC_RAMP_IN)
                }
                );
            lstParams.Add(new FBParam("eMode", Strings.FB_ToolCorr_emode, new ParamValueEnum(ptEm, def.emode)));
            return lstParams;
        }
        public IFBFilter Create(int iQueueCapacity, IFBConfigData cfg)
        {
            IEnumerable<IFBParamAss> lstParams = cfg.GetParams();
            // The radius and mode are read by the names that GetParameters declares.
            return new FBToolCorr(iQueueCapacity, PHlp.LReal(lstParams, "dToolRadius"), PHlp.Enum(lstParams, "eMode"));
        }
    }
    public class FBToolCorr : FBConvertedBase, IFBFilter
    {
        double m_dToolRadius;
        short m_eMode;
        Smc_toolcorr m_fb;

        /// <summary>
        /// The radius and mode are only stored here and reach the block in DoRun.
        /// </summary>
        public FBToolCorr(int iQueueCapacity, double dToolRadius, short eMode) : base(iQueueCapacity)
        {
            m_fb = new Smc_toolcorr(m_gc);
            m_dToolRadius = dToolRadius;
            m_eMode = eMode;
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
            // An error also counts as done, so a failed block is not stepped again.
            return m_fb.bdone || m_fb.berror;
        }

        public override void DoRun()
        {
            m_fb.poqdatain = SourceQueue;
            if (!Done())
            {
                // Both inputs are rewritten before every step.
                m_fb.dtoolradius = m_dToolRadius;
                m_fb.emode = m_eMode;
                m_fb.__main(m_gc);
            }
            if (m_fb.berror)
            {
                // The error names the block and points at the next input source line.
                throw new FBExceptionI(m_fb.werrorid, "SMC_ToolCorr", GetNextInputSourceLine());
            }
        }
    }
}
