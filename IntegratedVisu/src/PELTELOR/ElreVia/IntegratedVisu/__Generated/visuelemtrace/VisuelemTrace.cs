/*
 * Declares small resettable data holders for trace handling plus a class of mode constants. Each
 * holder follows one cycle: the constructor calls Reset, Reset calls the virtual __init to set
 * every field to its default, __MOVE copies every field from another instance, and __getDeepCopy
 * builds a fresh instance and fills it through __MOVE. The methods cast the IGlobalContext
 * argument to __GlobalContext, so a context of any other runtime type raises InvalidCastException.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	/// <summary>
	/// Groups parallel handle, value and flag arrays with a short Count and an Active flag; Count
	/// is a separate field and is not derived from the array lengths.
	/// </summary>
	public class TraceBuffer 
	{
		public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable[]	Handles;
		public float[]	Values;
		public bool[]	Flags;
		public short	Count;
		public bool	Active;
		
		
		/// <summary>
		/// Reset calls the virtual __init, so a subclass override of __init runs here, before the
		/// subclass constructor body.
		/// </summary>
		public TraceBuffer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Handles = null;
			Values = null;
			Flags = null;
			Count = 0;
			Active = false;
		}
		
		
		/// <summary>
		/// The new instance first gets defaults from its constructor, then __MOVE overwrites every
		/// field; the three arrays are assigned by reference, so an element written through the
		/// copy is seen through the original.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			TraceBuffer	__res = new TraceBuffer(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}
		
		
		/// <summary>
		/// obj must be a TraceBuffer: any other type throws InvalidCastException at the cast, and a
		/// null obj throws NullReferenceException at the first field read.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			TraceBuffer	__source = (TraceBuffer)obj;
			Handles = __source.Handles;
			Values = __source.Values;
			Flags = __source.Flags;
			Count = __source.Count;
			Active = __source.Active;
		}
		
		
		/// <summary>
		/// Restores every field through __init and returns false in every case.
		/// </summary>
		public virtual bool Reset(bool arm_first, bool arm_created, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool	traceBuffer_Funktion = false;
			return traceBuffer_Funktion;
		}
		
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	/// <summary>
	/// Holds one flag that starts false and uses the same reset, move and copy cycle as
	/// TraceBuffer.
	/// </summary>
	public class TraceFlag 
	{
		public bool	Enabled;
		
		
		public TraceFlag(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Enabled = false;
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			TraceFlag	__res = new TraceFlag(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}
		
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			TraceFlag	__source = (TraceFlag)obj;
			Enabled = __source.Enabled;
		}
		
		
		public virtual bool Reset(bool arm_first, bool arm_created, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool	traceFlag_Funktion = false;
			return traceFlag_Funktion;
		}
		
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	/// <summary>
	/// __init sets BaseValue to 1 and StepValue to 2, and the other fields to zero or false.
	/// </summary>
	public class TraceSettings 
	{
		public int	BaseValue;
		public int	StepValue;
		public short	Kind;
		public bool	Locked;
		public bool	Visible;
		
		
		public TraceSettings(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			BaseValue = 1;
			StepValue = 2;
			Kind = 0;
			Locked = false;
			Visible = false;
		}
		
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			TraceSettings	__res = new TraceSettings(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}
		
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			TraceSettings	__source = (TraceSettings)obj;
			BaseValue = __source.BaseValue;
			StepValue = __source.StepValue;
			Kind = __source.Kind;
			Locked = __source.Locked;
			Visible = __source.Visible;
		}
		
		
		public virtual bool Reset(bool arm_first, bool arm_created, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool	traceSettings_Funktion = false;
			return traceSettings_Funktion;
		}
		
	}
}
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	/// <summary>
	/// The modes are plain short values 0, 1 and 2, so nothing checks that a field holding a mode
	/// stays among them.
	/// </summary>
	public class TraceModeConstants 
	{
		public const short	ModeOff = 0;
		public const short	ModeOn = 1;
		public const short	ModeAuto = 2;
		
		
		public TraceModeConstants()
		{
		}

	}
}
