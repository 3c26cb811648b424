/*
 * Builds the function-block layer a host uses to process CNC geometry queues. FBAccess is the
 * entry point: it hands out one shared FBFactory and creates simulators, persistors,
 * interpolators, sources and counters. FBFactory keeps a name-keyed list of block metadata, filled
 * once in its constructor, and builds filters and default configurations by name. FBSource feeds
 * elements from an enumerable into a queue, one per Run call, and OutQueueI exposes that queue's
 * state to consumers through the same global context.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using PELTELOR.ElreVia.Core.ComponentModel;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.CNCFBInstance;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;

namespace PELTELOR.ElreVia.CNCFunctionBlocks
{
	static class APEnvironment
	{
		/// <summary>
		/// The bag is created on first access to Value, and its constructor asks the component
		/// model singleton to inject dependencies into it.
		/// </summary>
		static System.Lazy<DependencyBag> s_bag = new System.Lazy<DependencyBag>(() => new DependencyBag());
	}
	
	internal class DependencyBag : IDependencyInjectable
	{
		public DependencyBag()
		{
			ComponentModel.Singleton.InjectDependencies(this, GetType());
		}
		public void InjectionComplete()
		{
		}
	}
	
	[TypeGuidAttribute("{E463E1FA-94F1-4bf4-AAB6-700DDF6F090A}")]
	public class FBAccess : IFBAccess2
	{
		/// <summary>
		/// Static, so every FBAccess instance returns the same factory; the getter creates it on
		/// first read.
		/// </summary>
		static IFBFactory s_factory;

		public IFBFactory Factory { 
			get {
				if (s_factory == null) 
					s_factory = new FBFactory();
				return s_factory;
			}
		} // Factory

		public IFBSimulator CreateSimulator()
		{
			return new FBSimulator();
		}

		public IFBConfigPersistor CreatePersistor()
		{
			return new FBConfigPersistor();
		}
		
		public IFBInterpolator CreateInterpolator(long lIPOTimeMikros, IpoVelocityMode velMode)
		{
            // Passing 0.0 as the jerk limit is the only difference from CreateInterpolator2.
            return CreateInterpolator2(lIPOTimeMikros, velMode, 0.0);
		}

        public IFBInterpolator CreateInterpolator2(long lIPOTimeMikros, IpoVelocityMode velMode, double dJerkMax)
        {
            return new FBInterpolator(lIPOTimeMikros, velMode, dJerkMax);
        }

        public IFBSource CreateSource(IEnumerable<IGeoData> queue, int iQueueCapacity)
		{
			return new FBSource(iQueueCapacity, queue);
		}

		public IFBCount CreateCounter(int iQueueCapacity)
		{
			return new FBCount(iQueueCapacity);
		}

		public Version Version { get { return Assembly.GetExecutingAssembly().GetName().Version; } }
	}
	
	public class FBFactory : IFBFactory
	{
		List<IFBMetaData> m_fbms = new List<IFBMetaData>();

		public FBFactory() 
		{
        	// Registration order is the order GetRegisteredFBs reports; a repeated name makes
        	// RegisterFB throw, so the constructor itself would fail.
        	RegisterFB(new AvoidLoopMetaData());
        	RegisterFB(new CheckVelocitiesMetaData());
        	RegisterFB(new ExtendedVelocityChecksMetaData());
        	RegisterFB(new LimitDynamicsMetaData());
            RegisterFB(new LimitCircularVelocityMetaData());
            RegisterFB(new ObjectSplitterMetaData());
            RegisterFB(new RotateQueue2DMetaData());
            RegisterFB(new RoundPathMetaData());
            RegisterFB(new ScaleQueue3DMetaData());
            RegisterFB(new SmoothAddAxesMetaData());
            RegisterFB(new SmoothPathMetaData());
            RegisterFB(new SmoothMergeMetaData());
            RegisterFB(new ToolCorrMetaData());
            RegisterFB(new ToolRadiusCorrMetaData());
            RegisterFB(new TranslateQueue3DMetaData());
            RegisterFB(new SmoothBSplineMetaData());
            RegisterFB(new RecomputeABCSlopesMetaData());
            RegisterFB(new ReduceVelEndAtCornerMetaData());
        }
		
		void RegisterFB(IFBMetaData fbm) {
			// Linear scan by exact name; rejecting duplicates keeps names unique, so GetMetaData's
			// first match is the only match.
			foreach (var b in m_fbms)
			{
				if (b.GetName() == fbm.GetName())
				{
					string message = string.Format(Strings.FB_DuplicateName, fbm.GetName());
					throw new ArgumentException(message);
				}
			}
			m_fbms.Add(fbm);
		}// RegisterFB

		public IFBMetaData GetMetaData(string name) {
			foreach(IFBMetaData iF in m_fbms)
			{
				if (iF.GetName() == name)
				{
					return iF;
				}
			}
			return null;
		}// GetMetaData

		public IFBFilter Create(int iQueueCapacity, IFBConfigData values)
		{
			System.Diagnostics.Trace.Assert(iQueueCapacity > 3);	// benötigt ein lineares Element zur Längenberechnung in Smooth
			// An unknown name returns null rather than throwing.
			IFBMetaData iM = GetMetaData(values.GetName());
			if (iM != null)
			{
				return iM.Create(iQueueCapacity, values);
			}
			return null;
		}// Create

		public IEnumerable<IFBMetaData> GetRegisteredFBs()
		{
			// A read-only wrapper, so callers cannot add blocks past RegisterFB's duplicate check.
			return m_fbms.AsReadOnly();
		}// GetRegisteredFBs

		public IFBConfigData GetDefVals(string name)
		{
			IFBMetaData iF = GetMetaData(name);
			if (iF != null)
			{
				return GetDefVals(iF);
			}
			return null;
		}// GetDefVals

		public IFBConfigData GetDefVals(IFBMetaData md)
		{
			List<IFBParamAss> iApa = new List<IFBParamAss>();

			// The explicit FBParam cast in foreach throws InvalidCastException for a parameter of
			// any other type; the result lists each parameter with its default, in the metadata's
			// order.
			foreach (FBParam iF in md.GetParameters())
			{
				iApa.Add(new FBParamAss(iF.GetName(), iF.GetDefaultValue()));
			}
			return new FBConfigData(md.GetName(), iApa);
		}// GetDefVals

		public string GetErrorText(int iErrID)
		{
			return Wrapper.GetErrorString(iErrID);
		}// GetErrorText
	}

	public class FBExceptionI : FBException
	{
		public static string ErrorText(int errorID, string stFBName)
		{
			string stError = Wrapper.GetErrorString(errorID);
			// Only the empty string picks the two-argument format; null differs from "" and takes
			// the named format.
			if (stFBName != "")
			{
				return string.Format(Strings.FB_ErrorText3, stFBName, errorID, stError);
			}
			return string.Format(Strings.FB_ErrorText2, errorID, stError);
		}// ErrorText
				
		public FBExceptionI(int errorID, string stFBName, int iSourceLine) : base(ErrorText(errorID, stFBName), errorID, iSourceLine)
		{}
	}

	public class OutQueueI : IOutQueue
	{
		Smc_outqueue m_q;
		__GlobalContext m_gc;

		public OutQueueI(__GlobalContext gc, Smc_outqueue q) {
			// The queue may be null, in which case Full and EndOfList read false and Count reads
			// 0; the context must exist because Count goes through it.
			System.Diagnostics.Trace.Assert(gc != null);
			m_gc = gc;
			m_q = q;
		}

		public Smc_outqueue Queue { 
			get {
				return m_q;
			}
		} // Queue

		public bool Full { get { return m_q != null && m_q.bfull; } }

		public bool EndOfList { get { return m_q != null && m_q.bendoflist; } }

		public int Count { get { return (m_q != null)? m_gc.Sm3cnc.Smc_getcount(m_q, m_gc) : 0; } }
	}

	public class FBSource : IFBSource
	{
		IEnumerator<IGeoData> m_enu;
		__GlobalContext m_gc;
		Smc_outqueue m_queue;

		public FBSource(int iQueueCapacity, IEnumerable<IGeoData> queue) {
			m_enu = queue.GetEnumerator();
			// Each source owns a fresh global context; GetOutQueue passes it on so consumers count
			// the queue through the same context.
			m_gc = new __GlobalContext();
			m_queue = new Smc_outqueue(m_gc);
			m_gc.Sm3cnc.Smc_outqueueinit(m_queue, m_gc);
			// Capacity and buffer are assigned after the init call, sizing the buffer to
			// iQueueCapacity elements.
			m_queue.ncapacity = iQueueCapacity;
			m_queue.pbybuffer = new Smc_geoinfo[iQueueCapacity];
		}

		public IOutQueue GetOutQueue()
		{
			return new OutQueueI(m_gc, m_queue);
		}

		public bool Done() {
			// True as soon as the enumerator is exhausted, even if consumers have not yet drained
			// the queue.
			return m_queue.bendoflist;
		}

		public void Run() {
			// Adds at most one element per call and does nothing once the queue is full or ended;
			// an exhausted enumerator only marks end of list. A null result from the append throws
			// error -1, carrying the element's source line.
			if (!m_queue.bfull && !m_queue.bendoflist) {
				if (!m_enu.MoveNext()) {
					m_queue.bendoflist = true;
				} else {
					Smc_geoinfo gi = Conversion.ConvertGeoInfo(m_gc, m_enu.Current);
					if(m_gc.Sm3cnc.Smc_appendobj(m_queue, gi, m_gc) == null) {
						throw new FBExceptionI(-1, "FBSource", gi.isourceline_no);
					}
				}
			}
		}
	}
}
