/*
 * Wraps one sm3cnc output queue for C# callers. The constructor creates a private global context
 * and queue, runs the queue init routine, attaches a buffer of nCapacity geo-info slots and sets
 * the capacity. Each method then calls the matching Smc_ routine with that same context,
 * converting IGeoData2 to geo info going in and geo info to IGeoData coming out.
 */
using PELTELOR.ElreVia.CNCFunctionBlocks;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using sm3cnc = PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;
using PELTELOR.ElreVia.CNCFBInstance;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
	public class OutQueue 
	{
		private sm3cnc.Smc_outqueue m_q;
		private __GlobalContext m_gc;

		public OutQueue(long nCapacity)
		{
			m_gc = new __GlobalContext();
			m_q  = new sm3cnc.Smc_outqueue(m_gc);
			m_gc.Sm3cnc.Smc_outqueueinit(m_q, m_gc);
			m_q.pbybuffer = new sm3cnc.Smc_geoinfo[nCapacity];
			m_gc.Sm3cnc.Smc_setqueuecapacity(m_q, nCapacity, m_gc);
		}

		public long GetCapacity()
		{
			return m_q.ncapacity;
		}

		public int GetCount()
		{
			return m_gc.Sm3cnc.Smc_getcount(m_q, m_gc);
		}

		public bool IsFull()
		{
			return m_q.bfull;
		}

		public bool Append(IGeoData2 gi)
		{
			var qi = Conversion.ConvertGeoInfo(m_gc, gi);
			// Success means Smc_appendobj returned a non-null result.
			return m_gc.Sm3cnc.Smc_appendobj(m_q, qi, m_gc) != null;
		}
		public bool Delete(int idx)
		{
			return m_gc.Sm3cnc.Smc_deleteobj(m_q, idx, m_gc);
		}
		public IGeoData Get(int idx)
		{
			var qi = m_gc.Sm3cnc.Smc_getobj(m_q, idx, m_gc);
			return Conversion.ConvertGeoInfo(qi);
		}
		public IGeoData GetFromEnd(int idx)
		{
			var qi = m_gc.Sm3cnc.Smc_getobjfromend(m_q, idx, m_gc);
			return Conversion.ConvertGeoInfo(qi);
		}
		public bool Set(int idx, IGeoData2 gi)
		{
			return m_gc.Sm3cnc.Smc_setobj(m_q, idx, Conversion.ConvertGeoInfo(m_gc, gi), m_gc);
		}
	}

}
