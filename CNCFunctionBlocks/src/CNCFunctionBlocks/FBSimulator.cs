/*
 * Builds and drives a linear chain of blocks: a source fed with the input geometry, then one
 * filter per known configured block, then a sink that starts at the given position. Run keeps
 * stepping every block until the sink reports done, then returns what the sink collected.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.CNCFBInstance;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
    public class FBSimulator : IFBSimulator
    {
        #region IFBSimulator Members
        public void Init(
            IEnumerable<IFBConfigData> fbCfg,
            int iQueueCapacity, 
            IPosData piStartPosition,
            IEnumerable<IGeoData> queue, 
            IFBFactory f)
        {
            m_fbs = new List<IFBInstance>();
            FBSource src = new FBSource(iQueueCapacity, queue);
            m_fbs.Add(src);
            IFBProducer s = src;
            // Each entry is cast to FBConfigData. Entries whose name has no metadata in the
            // factory are skipped, so the chain keeps configuration order but holds only known
            // blocks.
            foreach (FBConfigData cfg in fbCfg)
            {
                if (null != f.GetMetaData(cfg.GetName()))
                {
                    IFBFilter fb = f.Create(iQueueCapacity, cfg);
                    fb.Connect(s);
                    m_fbs.Add(fb);
                    s = fb;
                }
            }
            m_sink = new FBSink(piStartPosition);
            m_sink.Connect(s);
            m_fbs.Add(m_sink);
        }
        public List<IGeoData> Run()
        {
            while (!m_sink.Done())
            {
                // Blocks run in chain order, so each block sees what its producer emitted earlier
                // in the same pass.
                foreach (IFBInstance fb in m_fbs)
                {
                    fb.Run();
                }
            }
            return m_sink.GetQueue();
        }
        #endregion
        private List<IFBInstance> m_fbs;
        private FBSink m_sink;
    }
}
