/*
 * Gives the blocks that wrap generated CNC code their shared plumbing. PHlp reads typed parameter
 * values by name and inspects a producer's output queue. FBConvertedBase gives each derived block
 * its own global context and an output buffer of the requested capacity. A producer must be set
 * with Connect before Run, and the block then reads its input from that producer's queue through
 * SourceQueue. GetNextInputSourceLine reports which source line the next pending input came from,
 * for error messages.
 */
using System;
using PELTELOR.ElreVia.CNCFBInstance;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
    static class PHlp
    {
        /// <summary>
        /// Scans in order and returns the value of the first assignment whose name matches exactly,
        /// so later duplicates are ignored; returns null when no name matches.
        /// </summary>
        private static IParamValue LookUp(System.Collections.Generic.IEnumerable<IFBParamAss> pvs, string name)
        {
            foreach(IFBParamAss pv in pvs)
            {
                if (pv.Name == name) 
                {
                    return pv.Val;
                }
            }
            return null;
        }
        /// <summary>
        /// The typed readers cast the looked-up value to the expected interface. A missing name
        /// yields null and then a NullReferenceException on GetValue, and a value of another kind
        /// fails the cast with InvalidCastException.
        /// </summary>
        public static long Integer(System.Collections.Generic.IEnumerable<IFBParamAss> pvs, string name)
        {
            return ((IParamValueInteger)(LookUp(pvs, name))).GetValue();
        }
        public static double LReal(System.Collections.Generic.IEnumerable<IFBParamAss> pvs, string name)
        {
            return ((IParamValueLReal)(LookUp(pvs, name))).GetValue();
        }
        public static short Enum(System.Collections.Generic.IEnumerable<IFBParamAss> pvs, string name)
        {
            return ((IParamValueEnum)(LookUp(pvs, name))).GetValue();
        }
        public static int BitSet(System.Collections.Generic.IEnumerable<IFBParamAss> pvs, string name)
        {
            return ((IParamValueBitSet)(LookUp(pvs, name))).GetValue();
        }
        public static Smc_outqueue GetSourceQueue(IFBProducer src)
        {
            // The cast needs the producer's queue to be an OutQueueI; any other IOutQueue
            // implementation makes it throw.
            return ((OutQueueI)(src.GetOutQueue())).Queue;
        }
        public static int GetNextInputSourceLine(__GlobalContext gc, IFBProducer src)
        {
            // Returns -1 when there is no producer, no queue, an empty queue or a null first
            // object; otherwise it returns the source line number of the object at index 0, the
            // next one to be consumed.
            if (src == null || src.GetOutQueue() == null)
                return -1;
            Smc_outqueue q = GetSourceQueue(src);
            if (gc.Sm3cnc.Smc_getcount(q, gc) == 0) return -1;
            Smc_geoinfo geo = gc.Sm3cnc.Smc_getobj(q, 0, gc);
            if (geo != null) return geo.isourceline_no;
            return -1;
        }
    }
    public abstract class FBConvertedBase
    {
        protected __GlobalContext m_gc;
        protected Smc_geoinfo[] m_buffer;
        protected IFBProducer m_src;

        public FBConvertedBase(int iQueueCapacity)
        {
            m_gc = new __GlobalContext();
            // Derived blocks hand this array and its length to their generated block as output
            // storage, so iQueueCapacity sets the output queue size.
            m_buffer = new Smc_geoinfo[iQueueCapacity];
            m_src = null;
        }
        public void Connect(IFBProducer fb)
        {
            m_src = fb;
        }
        public void Run()
        {
            // Because of this guard, DoRun implementations can rely on m_src being set.
            if (m_src == null) throw new Exception(Strings.FB_NotConnected);
            DoRun();
        }
        public abstract void DoRun();
        protected Smc_outqueue SourceQueue
        {
            get
            {
                // The queue is fetched through the producer's GetOutQueue on every access rather
                // than cached.
                return PHlp.GetSourceQueue(m_src);
            }
        }
        protected int GetNextInputSourceLine()
        {
            return PHlp.GetNextInputSourceLine(m_gc, m_src);
        }
    }
}
