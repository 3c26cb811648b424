/*
 * Exposes the SMC_AvoidLoop block as a pipeline filter. The metadata class supplies the name and
 * description, lists no parameters, and builds an FBAvoidLoop with the requested queue capacity.
 * FBAvoidLoop writes the block's output into the buffer owned by FBConvertedBase. On each DoRun it
 * points the block at the current source queue, steps it until it reports done or error, and turns
 * an error into an FBExceptionI that carries the next input source line.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.CNCFBInstance;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
    public class AvoidLoopMetaData : IFBMetaData
    {
        public string GetName()
        {
            return "SMC_AvoidLoop";
        }
        public string GetDescription()
        {
            return Strings.FB_AvoidLoop_Desc;
        }
        public IEnumerable<IFBParam> GetParameters()
        {
            return new List<IFBParam>();
        }
        /// <summary>
        /// The configuration values are ignored, because this block takes no parameters.
        /// </summary>
        public IFBFilter Create(int iQueueCapacity, IFBConfigData values)
        {
            return new FBAvoidLoop(iQueueCapacity);
        }
    }
    public class FBAvoidLoop : FBConvertedBase, IFBFilter
    {
        Smc_avoidloop m_fb;

        public FBAvoidLoop(int iQueueCapacity) : base(iQueueCapacity)
        {
            // The block shares the base class's global context, so the queue returned by
            // GetOutQueue is read in that same context.
            m_fb = new Smc_avoidloop(m_gc);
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
            // An error counts as done, so callers stop stepping a failed block. DoRun still throws
            // on every call while berror stays set.
            return m_fb.bdone || m_fb.berror;
        }
        public override void DoRun()
        {
            m_fb.poqdatain = SourceQueue;
            if (!Done())
            {
                m_fb.__main(m_gc);
            }

            if (m_fb.berror)
            {
                throw new FBExceptionI(m_fb.werrorid, "SMC_AvoidLoop", GetNextInputSourceLine());
            }
        }
    }
}
