using System;
using System.Collections.Generic;

using PELTELOR.ElreVia.CNCFBInstance;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
	/// <summary>
	/// Sink at the end of a block chain: takes finished geo infos off the source queue one at a
	/// time and keeps them in a list for retrieval.
	/// </summary>
	public class FBSink : IFBInstance, IFBConsumer
	{
		__GlobalContext m_gc = new __GlobalContext();
		List<IGeoData> m_queue = new List<IGeoData>();
		IFBProducer m_src = null;
		Smc_posinfo m_piSetPosition = null;

		public FBSink(IPosData piStartPosition)
		{
			// The start position seeds the start of a leading blind element; after each element is
			// taken it is replaced by that element's end position.
			m_piSetPosition = Conversion.ConvertPosInfo(m_gc, piStartPosition);
		}

		#region IFBConsumer Members

		public void Connect(IFBProducer fb)
		{
			m_src = fb;
		}

		public bool Done()
		{
			if (m_src == null) { throw new Exception(Strings.FB_NotConnected); }
			Smc_outqueue q = SourceQueue;
			// Done only once the source has signalled end of list and has nothing left, so
			// elements still queued are not lost.
			return (q != null && q.bendoflist && m_gc.Sm3cnc.Smc_getcount(q, m_gc) == 0);
		}

		Smc_outqueue SourceQueue
		{
			get { return ((OutQueueI)m_src.GetOutQueue()).Queue; }
		}

		/// <summary>
		/// Turns the blind element at index 0 into a real move that starts at the current set
		/// position and ends at the x/y start of the next non-blind element.
		/// </summary>
		void ResolveBlindPos(Smc_outqueue q)
		{
			int iNum = m_gc.Sm3cnc.Smc_getcount(q, m_gc);
			Smc_geoinfo last = m_gc.Sm3cnc.Smc_getobj(q, 0, m_gc);
			last.pistartpos = (Smc_posinfo)m_piSetPosition.__getDeepCopy(m_gc);

			// Step 1: look for first concrete element after start geo
			for (int i = 1; i < iNum; ++i)
			{
				Smc_geoinfo geo = m_gc.Sm3cnc.Smc_getobj(q, i, m_gc);
				// Only x and y are taken from the next element; if every later element is blind,
				// the end position keeps its own x and y.
				if (geo.imovetype != 110)
				{
					last.pidestpos.dx = geo.pistartpos.dx;
					last.pidestpos.dy = geo.pistartpos.dy;
					break;
				}
			}

			// Step 2: decide motion type
			// Note:
			// - For a blind geo info, end position is overwritten.
			// - As a workaround, do not just use imovetype = 0 for interpolator, because:
			// --> The QFILL_SMALL_BUFFER error will occur when the QFILL queue contains more than one geo info whose dx,dy,dz are all zero. (See KB090304.)
			if (last.pistartpos.dx == last.pidestpos.dx && last.pistartpos.dy == last.pidestpos.dy)
			{
				if (last.pistartpos.dz == last.pidestpos.dz)
				{
					// Start and end are equal in all three axes, so the move has zero length.
					last.imovetype = 102;
				}
				else if (! last.b3dmode)
				{
					last.imovetype = 101;
				}
				else
				{
					last.imovetype = 100;
				}
			}
			else
			{
				last.imovetype = 100;
			}

            // The length must be recomputed because start, end and move type were all overwritten
            // above.
            m_gc.Sm3cnc.Smc_calclengthgeo(last, m_gc);
		}

		public void Run()
		{
			if (m_src == null) { throw new Exception(Strings.FB_NotConnected); }

			Smc_outqueue q = SourceQueue;
			if (q != null && m_gc.Sm3cnc.Smc_getcount(q, m_gc) != 0)
			{
				// Elements are taken only from a full queue or one that has ended, so the source
				// can still add to a partly filled queue first.
				if (q.bfull || q.bendoflist)
				{
					Smc_geoinfo geo = m_gc.Sm3cnc.Smc_getobj(q, 0, m_gc);
					if (geo == null) { throw new FBExceptionI(-1, "FBSink", -1); }

					if (geo.imovetype == 110)
					{
						// Has to run before the conversion below so the stored element carries the
						// resolved positions and move type.
						ResolveBlindPos(q);
					}

					m_queue.Add(Conversion.ConvertGeoInfo(geo));

					m_gc.Sm3cnc.Smc_deleteobj(q, 0, m_gc);
					// The deep copy keeps the next start position separate from the element that
					// was just deleted from the queue.
					m_piSetPosition = (Smc_posinfo)geo.pidestpos.__getDeepCopy(m_gc);
				}
			}
		}

		#endregion

		#region Result retrieval methods

		public List<IGeoData> GetQueue()
		{
			return m_queue;
		}

		#endregion
	}
}
