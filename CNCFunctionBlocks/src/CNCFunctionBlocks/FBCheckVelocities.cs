/*
 * Wraps SMC_CheckVelocities as a filter that, unlike the buffered filters, owns its own global
 * context and allocates no output buffer. Connect must be called before Run. Run then reads the
 * producer's output queue on every call, passes the angle tolerance in and steps the block. Done
 * reports only an error, so Run steps the block each time until it fails. On failure, the source
 * line is taken from the object the block was checking in its internal queue.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.CNCFBInstance;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
    public class CheckVelocitiesMetaData : IFBMetaData
    {
        public string GetName()
        {
            return "SMC_CheckVelocities";
        }
        public string GetDescription()
        {
            return Strings.FB_CheckVelocities_Desc;
        }
        public IEnumerable<IFBParam> GetParameters()
        {
            // A throwaway instance supplies the block's default tolerance, which becomes the
            // parameter's initial value.
            Smc_checkvelocities defFB = new Smc_checkvelocities(new __GlobalContext());
            // The tolerance may range from zero up to the largest double.
            ParamTypeLReal ptLr = new ParamTypeLReal(0, Double.MaxValue);
            List<IFBParam> lstIFp = new List<IFBParam>() {
                new FBParam("dAngleTol", Strings.FB_dangletol, new ParamValueLReal(ptLr, defFB.dangletol))
            };
            return lstIFp;
        }
        public IFBFilter Create(int iQueueCapacity, IFBConfigData cfg)
        {
            // The queue capacity is not passed on, since this filter allocates no output buffer.
            return new FBCheckVelocities(PHlp.LReal(cfg.GetParams(), "dAngleTol"));
        }
    }
    public class FBCheckVelocities : IFBFilter
    {
        __GlobalContext m_gc;
        double m_dAngleTol;
        Smc_checkvelocities m_fb;
        IFBProducer m_src;

        public FBCheckVelocities(double dAngleTol)
        {
            m_gc = new __GlobalContext();
            m_fb = new Smc_checkvelocities(m_gc);
            m_dAngleTol = dAngleTol;
            m_src = null;
            m_fb.bexecute = true;
        }
        public IOutQueue GetOutQueue()
        {
            return new OutQueueI(m_gc, m_fb.poqdataout);
        }

        public void Connect(IFBProducer fb)
        {
            m_src = fb;
        }

        public bool Done()
        {
            return m_fb.berror;
        }

        public void Run()
        {
            // Calling Run before Connect fails here rather than with a null reference further on.
            if (m_src == null)
            {
                throw new Exception(Strings.FB_NotConnected);
            }
            // The cast assumes the producer returns an OutQueueI; any other implementation throws
            // an InvalidCastException.
            m_fb.poqdatain = ((OutQueueI)m_src.GetOutQueue()).Queue;
            if (!Done())
            {
                m_fb.dangletol = m_dAngleTol;
                m_fb.__main(m_gc);
            }
            if (m_fb.berror)
            {
                // The line stays -1 when no object can be matched to the error.
                int iLineNo = -1;
                if (m_fb.poqinterndatain != null)
                {
                    int iCntObj = m_gc.Sm3cnc.Smc_getcount(m_fb.poqinterndatain, m_gc);
                    // The index must lie strictly between 0 and the object count. For example,
                    // index 3 with 5 objects yields object 3's source line, while index 0 or 5
                    // leaves -1.
                    if (m_fb.dwcheckedobj > 0 && m_fb.dwcheckedobj < iCntObj)
                    {
                        Smc_geoinfo obj = m_gc.Sm3cnc.Smc_getobj(m_fb.poqinterndatain, (int)m_fb.dwcheckedobj, m_gc);
                        if (obj != null)
                        {
                            iLineNo = obj.isourceline_no;
                        }
                    }
                }
                throw new FBExceptionI(m_fb.werrorid, "SMC_CheckVelocities", iLineNo);
            }
        }
    }
}
