using System;
using System.Collections.Generic;

namespace PELTELOR.ElreVia.CNCFBInstance
{
	/// <summary>A block of a chain; Run does one step.</summary>
	public interface IFBInstance
	{
		void Run();
		bool Done();
	}

	/// <summary>The state of a block's output queue.</summary>
	public interface IOutQueue
	{
		bool Full { get; }
		bool EndOfList { get; }
		int Count { get; }
	}

	/// <summary>A block that fills an output queue.</summary>
	public interface IFBProducer : IFBInstance
	{
		IOutQueue GetOutQueue();
	}

	/// <summary>A block that reads the output queue of the block before it.</summary>
	public interface IFBConsumer : IFBInstance
	{
		void Connect(IFBProducer fb);
	}

	/// <summary>The first block of a chain: it puts the segments into its queue.</summary>
	public interface IFBSource : IFBProducer
	{
	}

	/// <summary>A path filter between source and sink.</summary>
	public interface IFBFilter : IFBProducer, IFBConsumer
	{
	}

	/// <summary>Passes the segments on and counts them.</summary>
	public interface IFBCount : IFBProducer, IFBConsumer
	{
		int NumGeoInfos { get; }
	}

	/// <summary>The velocity profile of the interpolator (the values of SMC_INT_VELMODE).</summary>
	public enum IpoVelocityMode : short
	{
		Trapezoid = 0,
		Sigmoid = 1,
		SigmoidLimit = 2,
		Quadratic = 3,
		QuadraticSmooth = 4
	}

	/// <summary>The state of the interpolator (the values of SMC_INT_STATUS).</summary>
	public enum IpoStatus : short
	{
		Unknown = 0,
		Init = 1,
		Accel = 2,
		Constant = 3,
		Decel = 4,
		Finished = 5,
		Wait = 6,
		IncreasingAccel = 7,
		DecreasingAccel = 8,
		IncreasingDecel = 9,
		DecreasingDecel = 10
	}

	/// <summary>Interpolates the path of the block before it, one interpolation cycle a Run.</summary>
	public interface IFBInterpolator : IFBConsumer
	{
		double Override { get; set; }
		IpoStatus Status { get; }
		IPosData SetPosition { get; }
		IVector3 Tangent { get; }
		double Velocity { get; }
		int CurrentSourceLine { get; }
		int LastSwitch { get; }
		uint Switches { get; }
		double WayPos { get; }
		int CurrentMFun { get; }
	}

	/// <summary>A block type: its name, description and parameters, and how to make one.</summary>
	public interface IFBMetaData
	{
		string GetName();
		string GetDescription();
		IEnumerable<IFBParam> GetParameters();
		IFBFilter Create(int iQueueCapacity, IFBConfigData cfg);
	}

	/// <summary>The registered block types.</summary>
	public interface IFBFactory
	{
		IFBMetaData GetMetaData(string name);
		IFBFilter Create(int iQueueCapacity, IFBConfigData values);
		IEnumerable<IFBMetaData> GetRegisteredFBs();
		IFBConfigData GetDefVals(string name);
		IFBConfigData GetDefVals(IFBMetaData md);
		string GetErrorText(int iErrID);
	}

	/// <summary>Runs a chain source, filters, sink over a queue of segments.</summary>
	public interface IFBSimulator
	{
		void Init(IEnumerable<IFBConfigData> fbCfg, int iQueueCapacity, IPosData piStartPosition, IEnumerable<IGeoData> queue, IFBFactory f);
		List<IGeoData> Run();
	}

	/// <summary>The entry to the CNC function blocks, created by its type GUID.</summary>
	public interface IFBAccess
	{
		IFBFactory Factory { get; }
		IFBSimulator CreateSimulator();
		IFBConfigPersistor CreatePersistor();
		IFBInterpolator CreateInterpolator(long lIPOTimeMikros, IpoVelocityMode velMode);
		IFBSource CreateSource(IEnumerable<IGeoData> queue, int iQueueCapacity);
		IFBCount CreateCounter(int iQueueCapacity);
		Version Version { get; }
	}

	public interface IFBAccess2 : IFBAccess
	{
		IFBInterpolator CreateInterpolator2(long lIPOTimeMikros, IpoVelocityMode velMode, double dJerkMax);
	}

	/// <summary>A block failed: its error number and the source line of the segment it worked on.</summary>
	public class FBException : Exception
	{
		public FBException(string stMessage, int iErrorID, int iSourceLine)
			: base(stMessage)
		{
			ErrorID = iErrorID;
			SourceLine = iSourceLine;
		}

		public int ErrorID { get; }

		public int SourceLine { get; }
	}

	/// <summary>A configuration list written in a format version that is not known.</summary>
	public class FBUnsupportedFormatVersion : Exception
	{
		public FBUnsupportedFormatVersion(int iVersion)
			: base(string.Format("Unsupported format version {0} of a block configuration list.", iVersion))
		{
			Version = iVersion;
		}

		public int Version { get; }
	}
}
