/*
 * Wraps an interpolator that takes geometry from a connected producer's queue and, on each Run,
 * advances set position, velocity, switches and related state. The constructor fixes the cycle
 * time, velocity mode and jerk limit. Run writes these and the source queue into the interpolator
 * before every step, so Connect must come first or Run throws. An interpolator error becomes an
 * exception carrying the source line of the next input object. Result properties read the
 * interpolator's current state.
 */
using System;

using PELTELOR.ElreVia.CNCFBInstance;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
    class FBInterpolator : IFBInterpolator
    {
        // GlobalContext
        __GlobalContext m_gc = new __GlobalContext();

        // Interpolator param & state
        Smc_outqueue m_q;
        Smc_interpolator m_ipo;
        long m_timeMikros;
        IpoVelocityMode m_velMode;
        double m_dJerkMax;
        IFBProducer m_src = null;

        public FBInterpolator(long lIPOTimeMikros, IpoVelocityMode velMode, double dJerkMax)
        {
            // The cycle time must be above zero.
            System.Diagnostics.Trace.Assert(lIPOTimeMikros > 0);
            m_q = new Smc_outqueue(m_gc);
            m_ipo = new Smc_interpolator(m_gc);
            m_timeMikros = lIPOTimeMikros;
            m_velMode = velMode;
            m_dJerkMax = dJerkMax;
            // Execute is set once here and is not changed by Run.
            m_ipo.bexecute = true;
        }

        #region IFBConsumer Members

        public void Connect(IFBProducer fb)
        {
			m_src = fb;
        }

        public bool Done()
        {
			// True when the source has ended and is drained, or when the interpolator has flagged
			// an error; with no source, only the error counts.
			return ((m_src != null) && (m_src.GetOutQueue().EndOfList && m_src.GetOutQueue().Count == 0)) || m_ipo.berror;
        }

		public void Run()
		{
			if (m_src == null)
			{
				throw new InvalidOperationException("FBInterpolator");
			}
			// Reassigned on every step, so a later Connect takes effect on the next Run.
			m_ipo.poqdatain = SourceQueue;
			m_ipo.dwipotime = m_timeMikros;
			m_ipo.ivelmode = (short)m_velMode;
			m_ipo.dJerkMax = m_dJerkMax;

			// - does not matter here: We set our own override (see below).
			m_ipo.backnm = true;

			// - for synchronized axes, must be set to current waypos at FB start
			// - crucial for correct 3d switch determination
			m_ipo.dlastwaypos = m_ipo.dwaypos;

			m_ipo.__main(m_gc);
			if (m_ipo.berror)
			{
				int iSourceLine = PHlp.GetNextInputSourceLine(m_gc, m_src);
				throw new FBExceptionI(m_ipo.werrorid, "SMC_Interpolator", iSourceLine);
			}
		}

		#endregion

		#region Parameter manipulation

		// Do not simulate override in FBGeoConvert
		// - would result in unequal blocks (dVelStart, dVelEnd) and would disable acceleration
		// - restrictions must not depend on override
		// - Override BEFORE Interpolator
		public double Override
		{
			get
			{
				return m_ipo.doverride;
			}
			set
			{
				// Zero and negative values are rejected; any positive value is accepted, with no
				// upper bound here.
				if (value <= 0.0)
				{
					throw new ArgumentException("Override");
				}
				else
				{
					m_ipo.doverride = value;
				}
			}
		}

		#endregion

		#region Results

		public IpoStatus Status
		{
			get
			{
				return (IpoStatus)m_ipo.istatus;
			}
		}

		public IPosData SetPosition
		{
			get
			{
				return Conversion.ConvertPosInfo(m_ipo.pisetposition);
			}
		}

		public IVector3 Tangent
		{
			get
			{
				return Conversion.ConvertVec3(m_ipo.vecacttangent);
			}
		}

		public double Velocity
		{
			get
			{
				return m_ipo.dvel;
			}
		}

		public int CurrentSourceLine
		{
			get
			{
				return m_ipo.iactobjectsourceno;
			}
		}

		public int LastSwitch
		{
			get
			{
				return m_ipo.ilastswitch;
			}
		}

		public uint Switches
		{
			get
			{
				return (uint)m_ipo.dwswitches;
			}
		}

		public double WayPos
		{
			get
			{
				return m_ipo.dwaypos;
			}
		}

		public int CurrentMFun
		{
			get
			{
				return m_ipo.wm;
			}
		}

		#endregion

		private Smc_outqueue SourceQueue
		{
			get
			{
				return PHlp.GetSourceQueue(m_src);
			}
		}
	}
}
