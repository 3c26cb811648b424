/*
 * Registers and implements the SMC_RoundPath filter. RoundPathMetaData publishes two real
 * parameters, taking their defaults from a freshly built generated block. Create reads the
 * configured values back by name to build an FBRoundPath. The filter wraps one generated block
 * that reads its producer's queue and writes into the base-class buffer, one step per DoRun.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.CNCFBInstance;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
    public class RoundPathMetaData : IFBMetaData
    {
        #region IFBMetaData Members
        public string GetName()
        {
            return "SMC_RoundPath";
        }
        public string GetDescription()
        {
            return Strings.FB_RoundPath_Desc;
        }
        public IEnumerable<IFBParam> GetParameters()
        {
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_roundpath d = 
                new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_roundpath(new PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext());
            // Both parameters share the range 0 to Double.MaxValue.
            ParamTypeLReal pd = new ParamTypeLReal(0.0, Double.MaxValue);
            return new System.Collections.Generic.List<IFBParam>(new IFBParam[] {
                new FBParam("dRadius", Strings.FB_RoundPath_dradius, new ParamValueLReal(pd, d.dradius)),
                new FBParam("dAngleTol", Strings.FB_dangletol, new ParamValueLReal(pd, d.dangletol))
            });
        }
        public IFBFilter Create(int iQueueCapacity, IFBConfigData cfg)
        {
            IEnumerable<IFBParamAss> pvs = cfg.GetParams();
            return new FBRoundPath(iQueueCapacity, PHlp.LReal(pvs, "dRadius"), PHlp.LReal(pvs, "dAngleTol"));
        }
        #endregion
    }
    public class FBRoundPath : FBConvertedBase, IFBFilter
    {
        private double m_dRadius;
        private double m_dAngleTol;
        private PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_roundpath m_fb;
        public FBRoundPath(int iQueueCapacity, double dRadius, double dAngleTol) : base(iQueueCapacity)
        {
            m_fb = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_roundpath(m_gc);
            m_dRadius = dRadius;
            m_dAngleTol = dAngleTol;
            // Execution and output storage are set once here, while radius and angle tolerance are
            // written again before every step in DoRun.
            m_fb.bexecute = true;
            m_fb.bappend = false;
            m_fb.nsizeoutqueue = m_buffer.Length;
            m_fb.pbybufferoutqueue = m_buffer;
        }
        #region IFBFilter Members
        public IOutQueue GetOutQueue()
        {
            // Returns a new wrapper around the block's current output queue on every call, built
            // on this block's global context.
            return new OutQueueI(m_gc, m_fb.poqdataout);
        }
        public bool Done()
        {
            return m_fb.bdone || m_fb.berror;
        }
        public override void DoRun()
        {
            // The input queue is linked again on every call, even after the block has finished.
            m_fb.poqdatain = SourceQueue;
            if (!m_fb.bdone && !m_fb.berror)
            {
                m_fb.dradius = m_dRadius;
                m_fb.dangletol = m_dAngleTol;
                m_fb.__main(m_gc);
            }
            // Nothing here clears berror, and __main is no longer called once it is set, so every
            // later DoRun throws again. The exception carries the error id, the block name and the
            // next pending input's source line, or -1.
            if (m_fb.berror)
            {
                throw new FBExceptionI(m_fb.werrorid, "SMC_RoundPath", GetNextInputSourceLine());
            }
        }
        #endregion
    }
}
