/*
 * Moves geometry objects one at a time from a connected producer's queue into its own bounded
 * queue and counts how many have passed. A Run moves at most the front object, and only once the
 * source is full or has ended. When the source is empty and ended, Run sets end-of-list on its own
 * queue; Done reports that flag. Consumers reach that queue through GetOutQueue.
 */
using System.Collections.Generic;

using PELTELOR.ElreVia.CNCFBInstance;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
	public class FBCount : IFBCount
	{
		__GlobalContext m_gc = new __GlobalContext();
		IFBProducer m_src = null;
		Smc_outqueue m_queue = null;
		int m_iNumGeoInfos;

		public FBCount(int iQueueCapacity)
		{
            m_queue = new Smc_outqueue(m_gc);
            m_gc.Sm3cnc.Smc_outqueueinit(m_queue, m_gc);
            m_queue.ncapacity = iQueueCapacity;
            // The buffer is allocated after the init call, with one slot per unit of capacity.
            m_queue.pbybuffer = new Smc_geoinfo[iQueueCapacity];
            m_iNumGeoInfos = 0;
        }

		#region IFBSource Members

		public void Connect(IFBProducer fb)
		{
			m_src = fb;
		}

		public IOutQueue GetOutQueue()
		{
			return new OutQueueI(m_gc, m_queue);
		}

		#endregion 

		#region IFBInstance Members

		public bool Done()
		{
			return m_queue.bendoflist;
		}

		public void Run()
		{
			Smc_outqueue q = SourceQueue;
			if (q == null)
			{
				return;
			}

			int iNumInSrc = m_gc.Sm3cnc.Smc_getcount(q, m_gc);
			// Nothing moves while this queue is full. The object is appended before it is deleted
			// from the source, and the counter rises only on a move.
			if (iNumInSrc != 0 && !m_queue.bfull && (q.bfull || q.bendoflist))
			{
				Smc_geoinfo geo = m_gc.Sm3cnc.Smc_getobj(q, 0, m_gc);
				if (geo == null) { throw new FBExceptionI(-1, "FBCount", -1); }
				m_gc.Sm3cnc.Smc_appendobj(m_queue, geo, m_gc);
				m_gc.Sm3cnc.Smc_deleteobj(q, 0, m_gc);
				m_iNumGeoInfos++;
			}
			else if (iNumInSrc == 0 && q.bendoflist)
			{
				m_queue.bendoflist = true;
			}
		}

		#endregion

		#region Result retrieval methods

		public int NumGeoInfos
		{
			get { return m_iNumGeoInfos; }
		}

		#endregion



		Smc_outqueue SourceQueue
		{
			// The producer's queue must be an OutQueueI, or this cast throws.
			get { return ((OutQueueI)m_src.GetOutQueue()).Queue; }
		}
	}
}
