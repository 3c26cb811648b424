/*
 * Exposes SMC_RotateQueue2D as a buffered filter with one angle parameter, dPhi. The metadata
 * class takes the default angle from a fresh block and limits the angle to between -359 and 359.
 * The filter copies the angle into the block before each step. It runs the block on the current
 * source queue until it is done or fails, and throws an FBExceptionI with the next input source
 * line on failure.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.CNCFBInstance;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
    public class RotateQueue2DMetaData : IFBMetaData
    {
        public string GetName()
        {
            return "SMC_RotateQueue2D";
        }
        public string GetDescription()
        {
            return Strings.FB_RotateQueue2D_Desc;
        }
        public IEnumerable<IFBParam> GetParameters()
        {
            // Created only to read the block's default angle.
            Smc_rotatequeue2d smFb = new Smc_rotatequeue2d(new __GlobalContext());

            List<IFBParam> lstIFp = new List<IFBParam>() {
            new FBParam("dPhi", 
                Strings.FB_RotateQueue2D_dphi, 
                new ParamValueLReal(new ParamTypeLReal(-359, 359), smFb.dphi)),
            };
            return lstIFp;
        }
        public IFBFilter Create(int iQueueCapacity, IFBConfigData cfg)
        {
            IEnumerable<IFBParamAss> lstParams = cfg.GetParams();
            // The angle is read by the same name that GetParameters declares.
            return new FBRotateQueue2D(iQueueCapacity, PHlp.LReal(lstParams, "dPhi"));
        }
    }
    public class FBRotateQueue2D : FBConvertedBase, IFBFilter
    {
        double m_dPhi;
        Smc_rotatequeue2d m_fb;

        public FBRotateQueue2D(int iQueueCapacity, double dPhi)
            : base(iQueueCapacity)
        {
            m_fb = new Smc_rotatequeue2d(m_gc);
            // The angle is only stored here and reaches the block in DoRun.
            m_dPhi = dPhi;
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
            // An error also counts as done, which stops further steps.
            return m_fb.bdone || m_fb.berror;
        }


        public override void DoRun()
        {
            m_fb.poqdatain = SourceQueue;
            if (!Done())
            {
                // The angle is rewritten before every step.
                m_fb.dphi = m_dPhi;
                m_fb.__main(m_gc);
            }

            if (m_fb.berror)
            {
                // The error names the block and points at the next input source line.
                throw new FBExceptionI(m_fb.werrorid, "SMC_RotateQueue2D", GetNextInputSourceLine());
            }
        }
    }
}
