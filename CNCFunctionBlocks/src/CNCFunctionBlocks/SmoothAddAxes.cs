/*
 * Registers and implements the SMC_SmoothAddAxes filter. The metadata offers a smoothing part
 * limited to 0.001..1.0 and an angle tolerance from 0 up, with defaults taken from a fresh
 * generated block. Create reads both values by name. FBSmoothAddAxes wraps one generated block
 * that is stepped once per DoRun, reading the producer's queue and writing into the base-class
 * buffer.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using PELTELOR.ElreVia.CNCFBInstance;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
    public class SmoothAddAxesMetaData : IFBMetaData
    {
        #region IFBMetaData Members
        public string GetName()
        {
            return "SMC_SmoothAddAxes";
        }
        public string GetDescription()
        {
            return Strings.FB_SmoothAddAxes_Desc;
        }
        public IEnumerable<IFBParam> GetParameters()
        {
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_smoothaddaxes d = 
                new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_smoothaddaxes(new __GlobalContext());
            ParamTypeLReal pd = new ParamTypeLReal(0.0, Double.MaxValue);
            // The smoothing part has a strictly positive lower bound of 0.001, unlike the angle
            // tolerance, which may be 0.
            ParamTypeLReal psp = new ParamTypeLReal(0.001, 1.0);
            return new System.Collections.Generic.List<IFBParam>(new IFBParam[] {
                new FBParam("dSmoothingPart", Strings.FB_SmoothAddAxes_dsmoothingpart, new ParamValueLReal(psp, d.dsmoothingpart)),
                new FBParam("dAngleTol", Strings.FB_dangletol, new ParamValueLReal(pd, d.dangletol))
            });
        }
        public IFBFilter Create(int iQueueCapacity, IFBConfigData cfg)
        {
            IEnumerable<IFBParamAss> pvs = cfg.GetParams();
            return new FBSmoothAddAxes(iQueueCapacity, PHlp.LReal(pvs, "dSmoothingPart"), PHlp.LReal(pvs, "dAngleTol"));
        }
        #endregion
    }
    public class FBSmoothAddAxes : FBConvertedBase, IFBFilter
    {
        private PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_smoothaddaxes m_fb;
        private double m_dSmoothingPart;
        private double m_dAngleTol;

        public FBSmoothAddAxes(int iQueueCapacity, double dSmoothingPart, double dAngleTol) : base(iQueueCapacity)
        {
            m_fb = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_smoothaddaxes(m_gc);
            m_dSmoothingPart = dSmoothingPart;
            m_dAngleTol = dAngleTol;
            // Fixed inputs and output storage are set once here; the two tuning values are copied
            // in before every step.
            m_fb.bexecute = true;
            m_fb.bappend = false;
            m_fb.nsizeoutqueue = m_buffer.Length;
            m_fb.pbybufferoutqueue = m_buffer;
        }
        #region IFBFilter Members
        public IOutQueue GetOutQueue()
        {
            // Each call creates a fresh wrapper around the current output queue.
            return new OutQueueI(m_gc, m_fb.poqdataout);
        }
        public bool Done()
        {
            return m_fb.bdone || m_fb.berror;
        }
        public override void DoRun()
        {
            m_fb.poqdatain = SourceQueue;
            // Done() is true on completion or error, so the generated block is stepped only while
            // neither holds.
            if (!Done())
            {
                m_fb.dangletol = m_dAngleTol;
                m_fb.dsmoothingpart = m_dSmoothingPart;
                m_fb.__main(m_gc);
            }
            // berror remains set because the block is no longer stepped, so from here on every
            // call throws with the error id and the next pending input's source line, or -1.
            if (m_fb.berror)
            {
                throw new FBExceptionI(m_fb.werrorid, "SMC_SmoothAddAxes", GetNextInputSourceLine());
            }
        }
        #endregion
    }
}
