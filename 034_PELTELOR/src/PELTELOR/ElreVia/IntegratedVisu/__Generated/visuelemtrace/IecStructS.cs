using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;

#pragma warning disable

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    /// <summary>
    /// Empty FB of type: TraceElementState
    /// </summary>
    public class TraceElementState
    {
        /// <summary>
        /// VAR_IN_OUT member: IsArmed
        /// </summary>
        public bool IsArmed;
        /// <summary>
        /// VAR_INPUT member: IsEnabled
        /// </summary>
        public bool IsEnabled;
        /// <summary>
        /// VAR_INPUT member: Timestamp
        /// </summary>
        public long Timestamp;
        /// <summary>
        /// VAR_INPUT member: IsTriggered
        /// </summary>
        public bool IsTriggered;
        /// <summary>
        /// VAR_INPUT member: IsStopped
        /// </summary>
        public bool IsStopped;
        /// <summary>
        /// VAR_INPUT member: IsOverflow
        /// </summary>
        public bool IsOverflow;

        /// <summary>
        /// Constructor for FB of type TraceElementState
        /// </summary>
        public TraceElementState(IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException when the context is not a __GlobalContext, so
            // construction fails at once, even though the local is not used here.
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // ResetState runs __init, so a newly constructed state has every flag false and
            // Timestamp 0.
            ResetState(false, false, GlobalContext);
        }


        /// <summary>
        /// Initilization for FB of type TraceElementState
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            IsArmed = false;
            IsEnabled = false;
            Timestamp = 0;
            IsTriggered = false;
            IsStopped = false;
            IsOverflow = false;
        }

        /// <summary>
        /// Creates an inherited deep copy of a FB of type TraceElementState
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            TraceElementState val = new TraceElementState(GlobalContext);
            val.__MOVE(this, GlobalContext);
            return val;
        }

        /// <summary>
        /// Move the member variables of a FB of type TraceElementState
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // Every member is a value type, so the copy is fully independent of the source.
            TraceElementState other = ((TraceElementState)(obj));
            IsArmed = other.IsArmed;
            IsEnabled = other.IsEnabled;
            Timestamp = other.Timestamp;
            IsTriggered = other.IsTriggered;
            IsStopped = other.IsStopped;
            IsOverflow = other.IsOverflow;
        }

        /// <summary>
        /// Implementation of the FB of type TraceElementState
        /// </summary>
        public virtual Boolean ResetState(Boolean initRetains, Boolean inCopyCode, IGlobalContext GlobalContext)
        {
            // Both Boolean parameters are ignored, and the result is always false. A reset is
            // nothing more than a full __init.
            this.__init(GlobalContext);
            Boolean result = false;
            
            return result;
        }


    }

    /// <summary>
    /// FB of type: VisuTraceElement
    /// </summary>
    public class VisuTraceElement
    		: PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace9, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace8, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace6, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace4, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace3, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace2
    {
        /// <summary>
        /// VAR member: CallType
        /// </summary>
        public Int16 CallType;
        /// <summary>
        /// VAR member: IsOnline
        /// </summary>
        public Boolean IsOnline;
        /// <summary>
        /// VAR member: VariableIndex
        /// </summary>
        public Int64 VariableIndex;
        /// <summary>
        /// VAR member: Timestamp
        /// </summary>
        public Int64 Timestamp;
        /// <summary>
        /// VAR member: ValueChars
        /// </summary>
        public char[] ValueChars;
        /// <summary>
        /// VAR member: FormatString
        /// </summary>
        public char[] FormatString;
        /// <summary>
        /// VAR member: HasTriggerTimestamp
        /// </summary>
        public Boolean HasTriggerTimestamp;
        /// <summary>
        /// VAR member: Error
        /// </summary>
        public VisuElementCallError Error;
        /// <summary>
        /// VAR member: ErrorContainer
        /// </summary>
        public IErrorContainer ErrorContainer;
        /// <summary>
        /// VAR member: FileName
        /// </summary>
        public String FileName;
        /// <summary>
        /// VAR member: FbConfigHelper
        /// </summary>
        public IVisuFbConfigurationHelper FbConfigHelper;
        /// <summary>
        /// VAR member: TraceState
        /// </summary>
        public Int64 TraceState;
        /// <summary>
        /// VAR member: TriggerState
        /// </summary>
        public Int64 TriggerState;
        /// <summary>
        /// VAR member: CallState
        /// </summary>
        public Int16 CallState;
        /// <summary>
        /// VAR member: StringApproxMeasurer
        /// </summary>
        public IStringApproxMeasurer StringApproxMeasurer;
        /// <summary>
        /// VAR member: MinTimestamp
        /// </summary>
        public Int64 MinTimestamp;
        /// <summary>
        /// VAR member: MaxTimestamp
        /// </summary>
        public Int64 MaxTimestamp;
        /// <summary>
        /// VAR member: IsVariableVisible
        /// </summary>
        public Boolean IsVariableVisible;
        /// <summary>
        /// VAR member: IsHidden
        /// </summary>
        public Boolean IsHidden;
        /// <summary>
        /// VAR member: Text
        /// </summary>
        public __IecString Text;
        /// <summary>
        /// VAR member: BufferSize
        /// </summary>
        public Int16 BufferSize;
        /// <summary>
        /// VAR member: Position
        /// </summary>
        public Int16 Position;
        /// <summary>
        /// VAR member: FirstColor
        /// </summary>
        public Int64 FirstColor;
        /// <summary>
        /// VAR member: SecondColor
        /// </summary>
        public Int64 SecondColor;

        /// <summary>
        /// Constructor for FB of type VisuTraceElement
        /// </summary>
        public VisuTraceElement(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // Construction ends in the same state as a later ResetState call, with CallType 3 and
            // BufferSize 4096.
            ResetState(false, false, GlobalContext);
        }


        /// <summary>
        /// Initilization for FB of type VisuTraceElement
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // CallType starts at ValueThree of the shared code table, which the ValueCodeTable
            // constructor sets to 3, so a freshly reset element reports call type 3 rather than 0.
            // All other scalar members start at zero or false.
            CallType = oGlobalContext.Visuelemtrace.Sxq.ValueThree;
            IsOnline = false;
            VariableIndex = 0;
            Timestamp = 0;
            HasTriggerTimestamp = false;
            // Error is the only member that gets a new object on every reset. Reference members
            // are set to null, so code reading the element before the runtime fills them must
            // check for null.
            Error = new VisuElementCallError(GlobalContext);
            ErrorContainer = null;
            FileName = "";
            FbConfigHelper = null;
            TraceState = 0;
            TriggerState = 0;
            CallState = 0;
            StringApproxMeasurer = null;
            MinTimestamp = 0;
            MaxTimestamp = 0;
            IsVariableVisible = false;
            IsHidden = false;
            // Text starts as null, not as an empty IEC string. Readers must handle null until a
            // value is assigned.
            Text = null;
            // BufferSize starts at 4096. The field is Int16, so any value assigned later must stay
            // within 32767.
            BufferSize = 4096;
            Position = 0;
            FirstColor = 0;
            SecondColor = 0;
        }

        /// <summary>
        /// Creates an inherited deep copy of a FB of type VisuTraceElement
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            VisuTraceElement val = new VisuTraceElement(GlobalContext);
            // Deep copy builds a reset instance first and then copies over it, so a field left out
            // of __MOVE keeps its reset value in the copy instead of the source value.
            val.__MOVE(this, GlobalContext);
            return val;
        }
        
        /// <summary>
        /// Move the member variables of a FB of type VisuTraceElement
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException when obj is not a VisuTraceElement. A null obj
            // throws NullReferenceException on the first field read.
            VisuTraceElement other = ((VisuTraceElement)(obj));
            CallType = other.CallType;
            IsOnline = other.IsOnline;
            VariableIndex = other.VariableIndex;
            Timestamp = other.Timestamp;
            // The character arrays are shared, not cloned. Writing into the array of one instance
            // changes what the other instance sees.
            ValueChars = other.ValueChars;
            FormatString = other.FormatString;
            HasTriggerTimestamp = other.HasTriggerTimestamp;
            // Error is deep-copied, so the copy and the source keep separate error objects.
            // ValueChars, FormatString, Text and the interface references below are copied by
            // reference, so both instances share the same arrays and objects.
            Error = (VisuElementCallError)other.Error.__getDeepCopy(GlobalContext);
            ErrorContainer = other.ErrorContainer;
            FileName = other.FileName;
            FbConfigHelper = other.FbConfigHelper;
            TraceState = other.TraceState;
            TriggerState = other.TriggerState;
            CallState = other.CallState;
            StringApproxMeasurer = other.StringApproxMeasurer;
            MinTimestamp = other.MinTimestamp;
            MaxTimestamp = other.MaxTimestamp;
            IsVariableVisible = other.IsVariableVisible;
            IsHidden = other.IsHidden;
            Text = other.Text;
            BufferSize = other.BufferSize;
            Position = other.Position;
            FirstColor = other.FirstColor;
            SecondColor = other.SecondColor;
        }

        /// <summary>
        /// Implementation of the FB of type VisuTraceElement
        /// </summary>
        public virtual Boolean ResetState(Boolean initRetains, Boolean inCopyCode, IGlobalContext GlobalContext)
        {
            // initRetains and inCopyCode have no effect, and the method always returns false.
            this.__init(GlobalContext);
            Boolean result = false;
            
            return result;
        }

        /// <summary>
        /// Method (getter) of the VAR member {VAR} icalltype
        /// </summary>
        public Int16 Get_icalltype()
        {
            // The getters and setters read and write the public fields directly without checks, so
            // the runtime and direct field access always see the same value.
            return (Int16)(this.CallType);
        }
        /// <summary>
        /// Method (getter) of the VAR member {VAR} xvisualizationonline
        /// </summary>
        public Boolean Get_xvisualizationonline()
        {
            return (Boolean)(this.IsOnline);
        }
        /// <summary>
        /// Method (getter) of the VAR member {VAR} dwvariableindex
        /// </summary>
        public Int64 Get_dwvariableindex()
        {
            return (Int64)(this.VariableIndex);
        }
        /// <summary>
        /// Method (setter) of the VAR member {VAR} dwtimestamp
        /// </summary>
        public void Set_dwtimestamp(Int64 dwtimestamp)
        {
            this.Timestamp = dwtimestamp;
        }
        /// <summary>
        /// Method (getter) of the VAR member {VAR} dwtimestamp
        /// </summary>
        public Int64 Get_dwtimestamp()
        {
            return (Int64)(this.Timestamp);
        }
        /// <summary>
        /// Method (setter) of the VAR member {VAR} svalue
        /// </summary>
        public void Set_svalue(char[] svalue)
        {
            this.ValueChars = svalue;
        }
        /// <summary>
        /// Method (getter) of the VAR member {VAR} psformatstring
        /// </summary>
        public char[] Get_psformatstring()
        {
            return (char[])(this.FormatString);
        }
        /// <summary>
        /// Method (getter) of the VAR member {VAR} xtriggertimestampvalue
        /// </summary>
        public Boolean Get_xtriggertimestampvalue()
        {
            return (Boolean)(this.HasTriggerTimestamp);
        }
        /// <summary>
        /// Method (getter) of the VAR member {VAR} error
        /// </summary>
        public IVisuStructElementCallError Get_error()
        {
            return (IVisuStructElementCallError)(this.Error);
        }
        /// <summary>
        /// Method (setter) of the VAR member {VAR} itferrorcontainer
        /// </summary>
        public void Set_itferrorcontainer(IErrorContainer itferrorcontainer)
        {
            this.ErrorContainer = itferrorcontainer;
        }
        /// <summary>
        /// Method (getter) of the VAR member {VAR} sfilename
        /// </summary>
        public String Get_sfilename()
        {
            return (String)(this.FileName);
        }
        /// <summary>
        /// Method (getter) of the VAR member {VAR} itfvisufbconfigurationhelper
        /// </summary>
        public IVisuFbConfigurationHelper Get_itfvisufbconfigurationhelper()
        {
            return (IVisuFbConfigurationHelper)(this.FbConfigHelper);
        }
        /// <summary>
        /// Method (setter) of the VAR member {VAR} uditracestate
        /// </summary>
        public void Set_uditracestate(Int64 uditracestate)
        {
            this.TraceState = uditracestate;
        }
        /// <summary>
        /// Method (setter) of the VAR member {VAR} uditriggerstate
        /// </summary>
        public void Set_uditriggerstate(Int64 uditriggerstate)
        {
            this.TriggerState = uditriggerstate;
        }
        /// <summary>
        /// Method (setter) of the VAR member {VAR} itfstringapproxmeasurer
        /// </summary>
        public void Set_itfstringapproxmeasurer(IStringApproxMeasurer itfstringapproxmeasurer)
        {
            this.StringApproxMeasurer = itfstringapproxmeasurer;
        }
        /// <summary>
        /// Method (setter) of the VAR member {VAR} dwmintimestamp
        /// </summary>
        public void Set_dwmintimestamp(Int64 dwmintimestamp)
        {
            this.MinTimestamp = dwmintimestamp;
        }
        /// <summary>
        /// Method (getter) of the VAR member {VAR} dwmintimestamp
        /// </summary>
        public Int64 Get_dwmintimestamp()
        {
            return (Int64)(this.MinTimestamp);
        }
        /// <summary>
        /// Method (setter) of the VAR member {VAR} dwmaxtimestamp
        /// </summary>
        public void Set_dwmaxtimestamp(Int64 dwmaxtimestamp)
        {
            this.MaxTimestamp = dwmaxtimestamp;
        }
        /// <summary>
        /// Method (getter) of the VAR member {VAR} dwmaxtimestamp
        /// </summary>
        public Int64 Get_dwmaxtimestamp()
        {
            return (Int64)(this.MaxTimestamp);
        }
        /// <summary>
        /// Method (setter) of the VAR member {VAR} xvariablevisible
        /// </summary>
        public void Set_xvariablevisible(Boolean xvariablevisible)
        {
            this.IsVariableVisible = xvariablevisible;
        }
        /// <summary>
        /// Method (getter) of the VAR member {VAR} ixposition
        /// </summary>
        public Int16 Get_ixposition()
        {
            return (Int16)(this.Position);
        }
        /// <summary>
        /// Method (getter) of the VAR member {VAR} dwfirstcolor
        /// </summary>
        public Int64 Get_dwfirstcolor()
        {
            return (Int64)(this.FirstColor);
        }
        /// <summary>
        /// Method (getter) of the VAR member {VAR} dwsecondcolor
        /// </summary>
        public Int64 Get_dwsecondcolor()
        {
            return (Int64)(this.SecondColor);
        }


    }

    /// <summary>
    /// FB of type: VisuTraceComplexElement
    /// </summary>
    public class VisuTraceComplexElement
    		: VisuTraceElement,
    		PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace7, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace5, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace4, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace3, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace2
    {
        /// <summary>
        /// VAR member: LiTimestampFrom
        /// </summary>
        public Int64 LiTimestampFrom;
        /// <summary>
        /// VAR member: LiTimestampTo
        /// </summary>
        public Int64 LiTimestampTo;
        /// <summary>
        /// VAR member: AbsPacketStartTime
        /// </summary>
        public Int64 AbsPacketStartTime;
        /// <summary>
        /// VAR member: LiTimestamp
        /// </summary>
        public Int64 LiTimestamp;
        /// <summary>
        /// VAR member: TraceMgrPacket
        /// </summary>
        public ITraceMgrPacket TraceMgrPacket;
        /// <summary>
        /// VAR member: TraceMgrVariables
        /// </summary>
        public ITraceMgrVariable[] TraceMgrVariables;
        /// <summary>
        /// VAR member: CountVariables
        /// </summary>
        public Int16 CountVariables;
        /// <summary>
        /// VAR member: ParValues
        /// </summary>
        public float[] ParValues;
        /// <summary>
        /// VAR member: RelevantVariables
        /// </summary>
        public Boolean[] RelevantVariables;
        /// <summary>
        /// VAR member: ComplexCallState
        /// </summary>
        public Int16 ComplexCallState;
        /// <summary>
        /// VAR member: CountDataPoints
        /// </summary>
        public Int16 CountDataPoints;

        /// <summary>
        /// Constructor for FB of type VisuTraceComplexElement
        /// </summary>
        public VisuTraceComplexElement(IGlobalContext GlobalContext)
            : base(GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // By this point the base constructor has already run the full __init chain through the
            // virtual dispatch. This call runs it again and leaves the same reset values.
            ResetState(false, false, GlobalContext);
        }


        /// <summary>
        /// Initilization for FB of type VisuTraceComplexElement
        /// </summary>
        public override void __init(IGlobalContext GlobalContext)
        {
            // base.__init runs first so the inherited members are reset before the complex-element
            // members. The base constructor reaches this override through the virtual __init call,
            // so these fields are already reset once when the derived constructor body runs.
            base.__init(GlobalContext);
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            LiTimestampFrom = 0;
            LiTimestampTo = 0;
            AbsPacketStartTime = 0;
            LiTimestamp = 0;
            TraceMgrPacket = null;
            TraceMgrVariables = null;
            CountVariables = 0;
            ParValues = null;
            RelevantVariables = null;
            ComplexCallState = 0;
            CountDataPoints = 0;
        }

        /// <summary>
        /// Creates an inherited deep copy of a FB of type VisuTraceComplexElement
        /// </summary>
        public override object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // The new instance is fully reset by its constructor before __MOVE overwrites every
            // field from this instance. This means __MOVE must copy every field that should
            // survive the copy.
            VisuTraceComplexElement val = new VisuTraceComplexElement(GlobalContext);
            val.__MOVE(this, GlobalContext);
            return val;
        }
        
        /// <summary>
        /// Move the member variables of a FB of type VisuTraceComplexElement
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // This method repeats every base field rather than calling base.__MOVE. A field added
            // to VisuTraceElement must be added here too, or copies of the complex element will
            // keep their reset value for it.
            VisuTraceComplexElement other = ((VisuTraceComplexElement)(obj));
            CallType = other.CallType;
            IsOnline = other.IsOnline;
            VariableIndex = other.VariableIndex;
            Timestamp = other.Timestamp;
            ValueChars = other.ValueChars;
            FormatString = other.FormatString;
            HasTriggerTimestamp = other.HasTriggerTimestamp;
            // As in the base __MOVE, only Error is deep-copied. The arrays and interfaces of the
            // trace manager (TraceMgrVariables, ParValues, RelevantVariables, TraceMgrPacket)
            // remain shared between source and copy.
            Error = (VisuElementCallError)other.Error.__getDeepCopy(GlobalContext);
            ErrorContainer = other.ErrorContainer;
            FileName = other.FileName;
            FbConfigHelper = other.FbConfigHelper;
            TraceState = other.TraceState;
            TriggerState = other.TriggerState;
            CallState = other.CallState;
            StringApproxMeasurer = other.StringApproxMeasurer;
            MinTimestamp = other.MinTimestamp;
            MaxTimestamp = other.MaxTimestamp;
            IsVariableVisible = other.IsVariableVisible;
            IsHidden = other.IsHidden;
            Text = other.Text;
            BufferSize = other.BufferSize;
            Position = other.Position;
            FirstColor = other.FirstColor;
            SecondColor = other.SecondColor;
            LiTimestampFrom = other.LiTimestampFrom;
            LiTimestampTo = other.LiTimestampTo;
            AbsPacketStartTime = other.AbsPacketStartTime;
            LiTimestamp = other.LiTimestamp;
            TraceMgrPacket = other.TraceMgrPacket;
            TraceMgrVariables = other.TraceMgrVariables;
            CountVariables = other.CountVariables;
            ParValues = other.ParValues;
            RelevantVariables = other.RelevantVariables;
            ComplexCallState = other.ComplexCallState;
            CountDataPoints = other.CountDataPoints;
        }

        /// <summary>
        /// Implementation of the FB of type VisuTraceComplexElement
        /// </summary>
        public virtual Boolean ResetState(Boolean initRetains, Boolean inCopyCode, IGlobalContext GlobalContext)
        {
            // This ResetState is declared virtual, not override, so a call made through a
            // VisuTraceElement reference goes to the base ResetState. Both versions end in the
            // same virtual __init, so the fields reset the same way either way.
            this.__init(GlobalContext);
            Boolean result = false;
            
            return result;
        }

        /// <summary>
        /// Method (setter) of the VAR member {VAR} litimestampfrom
        /// </summary>
        public void Set_litimestampfrom(Int64 litimestampfrom)
        {
            // No ordering between LiTimestampFrom and LiTimestampTo is enforced. Any Int64 pair is
            // stored as given.
            this.LiTimestampFrom = litimestampfrom;
        }
        /// <summary>
        /// Method (getter) of the VAR member {VAR} litimestampfrom
        /// </summary>
        public Int64 Get_litimestampfrom()
        {
            return (Int64)(this.LiTimestampFrom);
        }
        /// <summary>
        /// Method (setter) of the VAR member {VAR} litimestampto
        /// </summary>
        public void Set_litimestampto(Int64 litimestampto)
        {
            this.LiTimestampTo = litimestampto;
        }
        /// <summary>
        /// Method (getter) of the VAR member {VAR} litimestampto
        /// </summary>
        public Int64 Get_litimestampto()
        {
            return (Int64)(this.LiTimestampTo);
        }
        /// <summary>
        /// Method (setter) of the VAR member {VAR} liabspacketstarttime
        /// </summary>
        public void Set_liabspacketstarttime(Int64 liabspacketstarttime)
        {
            this.AbsPacketStartTime = liabspacketstarttime;
        }
        /// <summary>
        /// Method (getter) of the VAR member {VAR} liabspacketstarttime
        /// </summary>
        public Int64 Get_liabspacketstarttime()
        {
            return (Int64)(this.AbsPacketStartTime);
        }
        /// <summary>
        /// Method (setter) of the VAR member {VAR} litimestamp
        /// </summary>
        public void Set_litimestamp(Int64 litimestamp)
        {
            this.LiTimestamp = litimestamp;
        }
        /// <summary>
        /// Method (getter) of the VAR member {VAR} litimestamp
        /// </summary>
        public Int64 Get_litimestamp()
        {
            return (Int64)(this.LiTimestamp);
        }
        /// <summary>
        /// Method (setter) of the VAR member {VAR} itftracemgrpacket
        /// </summary>
        public void Set_itftracemgrpacket(ITraceMgrPacket itftracemgrpacket)
        {
            this.TraceMgrPacket = itftracemgrpacket;
        }
        /// <summary>
        /// Method (setter) of the VAR member {VAR} paitftracemgrvariables
        /// </summary>
        public void Set_paitftracemgrvariables(ITraceMgrVariable[] paitftracemgrvariables)
        {
            this.TraceMgrVariables = paitftracemgrvariables;
        }
        /// <summary>
        /// Method (setter) of the VAR member {VAR} icountvariables
        /// </summary>
        public void Set_icountvariables(Int16 icountvariables)
        {
            // CountVariables is not checked against the length of the arrays set through the other
            // setters.
            this.CountVariables = icountvariables;
        }
        /// <summary>
        /// Method (setter) of the VAR member {VAR} parvalues
        /// </summary>
        public void Set_parvalues(float[] parvalues)
        {
            this.ParValues = parvalues;
        }
        /// <summary>
        /// Method (setter) of the VAR member {VAR} paxrelevantvariables
        /// </summary>
        public void Set_paxrelevantvariables(Boolean[] paxrelevantvariables)
        {
            this.RelevantVariables = paxrelevantvariables;
        }
        /// <summary>
        /// Method (setter) of the VAR member {VAR} ecomplexelementcallstate
        /// </summary>
        public void Set_ecomplexelementcallstate(Int16 ecomplexelementcallstate)
        {
            this.ComplexCallState = ecomplexelementcallstate;
        }
        /// <summary>
        /// Method (getter) of the VAR member {VAR} ecomplexelementcallstate
        /// </summary>
        public Int16 Get_ecomplexelementcallstate()
        {
            return (Int16)(this.ComplexCallState);
        }
        /// <summary>
        /// Method (setter) of the VAR member {VAR} icountdatapoints
        /// </summary>
        public void Set_icountdatapoints(Int16 icountdatapoints)
        {
            // CountDataPoints is stored as given and is not checked against SampleLimit or against
            // any array length.
            this.CountDataPoints = icountdatapoints;
        }


    }

    /// <summary>
    /// Constant structure: ValueCodeTable
    /// </summary>
    public class ValueCodeTable
    {
    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueZero
    	/// </summary>
        public Int16 ValueZero;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueOne
    	/// </summary>
        public Int16 ValueOne;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueTwo
    	/// </summary>
        public Int16 ValueTwo;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueThree
    	/// </summary>
        public Int16 ValueThree;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueFour
    	/// </summary>
        public Int16 ValueFour;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueFive
    	/// </summary>
        public Int16 ValueFive;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueSix
    	/// </summary>
        public Int16 ValueSix;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueSeven
    	/// </summary>
        public Int16 ValueSeven;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueEight
    	/// </summary>
        public Int16 ValueEight;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueNine
    	/// </summary>
        public Int16 ValueNine;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueTen
    	/// </summary>
        public Int16 ValueTen;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueEleven
    	/// </summary>
        public Int16 ValueEleven;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueTwelve
    	/// </summary>
        public Int16 ValueTwelve;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueThirteen
    	/// </summary>
        public Int16 ValueThirteen;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueFourteen
    	/// </summary>
        public Int16 ValueFourteen;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueFifteen
    	/// </summary>
        public Int16 ValueFifteen;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueSixteen
    	/// </summary>
        public Int16 ValueSixteen;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueSeventeen
    	/// </summary>
        public Int16 ValueSeventeen;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueEighteen
    	/// </summary>
        public Int16 ValueEighteen;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueNineteen
    	/// </summary>
        public Int16 ValueNineteen;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: ValueTwenty
    	/// </summary>
        public Int16 ValueTwenty;



        /// <summary>
        /// Constructor for data type of struct ValueCodeTable
        /// </summary>
        public ValueCodeTable(IGlobalContext GlobalContext)
        {
            // Each member holds the number its name spells, from 0 through 20. Code compares Int16
            // codes against these fields, so changing a value changes every such comparison.
            ValueZero = 0;ValueOne = 1;ValueTwo = 2;ValueThree = 3;ValueFour = 4;ValueFive = 5;ValueSix = 6;ValueSeven = 7;ValueEight = 8;ValueNine = 9;ValueTen = 10;ValueEleven = 11;ValueTwelve = 12;ValueThirteen = 13;ValueFourteen = 14;ValueFifteen = 15;ValueSixteen = 16;ValueSeventeen = 17;ValueEighteen = 18;ValueNineteen = 19;ValueTwenty = 20;
        }

        /// <summary>
        /// Constructor-Method of structure ValueCodeTable
        /// </summary>
        public void __Init(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
        }

    }

    /// <summary>
    /// Struct definition: CallKindCodes
    /// </summary>
    public class CallKindCodes
    {
    	/// <summary>
    	/// Constant of Struct: CallKindCodes member: CallKindZero
    	/// </summary>
        public const Int16 CallKindZero = 0;
    	/// <summary>
    	/// Constant of Struct: CallKindCodes member: CallKindOne
    	/// </summary>
        public const Int16 CallKindOne = 1;
    	/// <summary>
    	/// Constant of Struct: CallKindCodes member: CallKindTwo
    	/// </summary>
        public const Int16 CallKindTwo = 2;
    	/// <summary>
    	/// Constant of Struct: CallKindCodes member: CallKindThree
    	/// </summary>
        public const Int16 CallKindThree = 3;
    	/// <summary>
    	/// Constant of Struct: CallKindCodes member: CallKindFour
    	/// </summary>
        public const Int16 CallKindFour = 4;
    	/// <summary>
    	/// Constant of Struct: CallKindCodes member: CallKindFive
    	/// </summary>
        public const Int16 CallKindFive = 5;
    	/// <summary>
    	/// Constant of Struct: CallKindCodes member: CallKindSix
    	/// </summary>
        public const Int16 CallKindSix = 6;
    	/// <summary>
    	/// Constant of Struct: CallKindCodes member: CallKindSeven
    	/// </summary>
        public const Int16 CallKindSeven = 7;
    	/// <summary>
    	/// Constant of Struct: CallKindCodes member: CallKindEight
    	/// </summary>
        public const Int16 CallKindEight = 8;
    	/// <summary>
    	/// Constant of Struct: CallKindCodes member: CallKindNine
    	/// </summary>
        public const Int16 CallKindNine = 9;

        /// <summary>
        /// Constructor of struct CallKindCodes
        /// </summary>
        public CallKindCodes()
        {
        }

    }

    /// <summary>
    /// Constant structure: TraceSlotLimits
    /// </summary>
    public class TraceSlotLimits
    {
    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: SampleLimit
    	/// </summary>
        public Int16 SampleLimit;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: SlotThree
    	/// </summary>
        public Int16 SlotThree;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: SlotFour
    	/// </summary>
        public Int16 SlotFour;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: SlotFive
    	/// </summary>
        public Int16 SlotFive;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: SlotZero
    	/// </summary>
        public Int16 SlotZero;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: SlotOne
    	/// </summary>
        public Int16 SlotOne;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: SlotTwo
    	/// </summary>
        public Int16 SlotTwo;

    	/// <summary>
    	/// VAR_GLOBAL CONSTANT member: SlotLimit
    	/// </summary>
        public Int16 SlotLimit;



        /// <summary>
        /// Constructor for data type of struct TraceSlotLimits
        /// </summary>
        public TraceSlotLimits(IGlobalContext GlobalContext)
        {
            // SampleLimit is 500 and SlotLimit is 4, while the slot numbers run from 0 to 5. All
            // are Int16.
            SampleLimit = 500;SlotThree = 3;SlotFour = 4;SlotFive = 5;SlotZero = 0;SlotOne = 1;SlotTwo = 2;SlotLimit = 4;
        }

        /// <summary>
        /// Constructor-Method of structure TraceSlotLimits
        /// </summary>
        public void __Init(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
        }

    }

    /// <summary>
    /// Empty FB of type: TraceFbConfigHelper
    /// </summary>
    public class TraceFbConfigHelper
    		: PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuFbConfigurationHelper
    {

        /// <summary>
        /// Constructor for FB of type TraceFbConfigHelper
        /// </summary>
        public TraceFbConfigHelper(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // Reset calls an empty __init, so construction only checks the type of the context.
            Reset(false, false, GlobalContext);
        }


        /// <summary>
        /// Initilization for FB of type TraceFbConfigHelper
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
        }

        /// <summary>
        /// Creates an inherited deep copy of a FB of type TraceFbConfigHelper
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            TraceFbConfigHelper val = new TraceFbConfigHelper(GlobalContext);
            val.__MOVE(this, GlobalContext);
            return val;
        }
        
        /// <summary>
        /// Move the member variables of a FB of type TraceFbConfigHelper
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // This helper has no fields, so a move copies nothing. The cast still throws
            // InvalidCastException for an object of another type.
            TraceFbConfigHelper other = ((TraceFbConfigHelper)(obj));
        }

        /// <summary>
        /// Implementation of the FB of type TraceFbConfigHelper
        /// </summary>
        public virtual Boolean Reset(Boolean initRetains, Boolean inCopyCode, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            Boolean result = false;
            
            return result;
        }

        /// <summary>
        /// interface function of base block: VisuFbConfigurationHelper
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig FillVisuStructPlotConfig(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable traceVariable, IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // The object created here is replaced by the value returned on the next line. The
            // caller always receives that returned configuration, and a null from it would be
            // passed through.
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig result = new PlotConfig(GlobalContext);
            result = oGlobalContext.Visuelemtrace.szw(traceVariable, GlobalContext);
            return result;
        }
        /// <summary>
        /// interface function of base block: VisuFbConfigurationHelper
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig ConvertAxisSettings(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings axisSettings, Int16 axisIndex, Boolean flag, IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // This instance is likewise replaced by the returned axis configuration. axisIndex and
            // flag are passed through unchanged.
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig result = new PlotAxisConfig(GlobalContext);
            result = oGlobalContext.Visuelemtrace.tcf(axisSettings, axisIndex, flag, GlobalContext);
            return result;
        }

        /// <summary>
        /// interface function of base block: VisuFbConfigurationHelper
        /// </summary>
        public virtual void ClearHook(IGlobalContext GlobalContext)
        {
        }

    }

    /// <summary>
    /// Empty FB of type: TraceSampleState
    /// </summary>
    public class TraceSampleState
    {
        /// <summary>
        /// VAR member: StartTime
        /// </summary>
        public long StartTime;
        /// <summary>
        /// VAR member: IsStarted
        /// </summary>
        public Boolean IsStarted;
        /// <summary>
        /// VAR member: IsCompleted
        /// </summary>
        public Boolean IsCompleted;
        /// <summary>
        /// VAR member: Counter
        /// </summary>
        public int Counter;
        /// <summary>
        /// VAR member: EndTime
        /// </summary>
        public long EndTime;
        /// <summary>
        /// VAR member: Duration
        /// </summary>
        public long Duration;
        /// <summary>
        /// VAR member: IsRepeated
        /// </summary>
        public Boolean IsRepeated;
        /// <summary>
        /// VAR member: Mode
        /// </summary>
        public Int16 Mode;

        /// <summary>
        /// Constructor for FB of type TraceSampleState
        /// </summary>
        public TraceSampleState(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // This constructor resets through __init. The parameterless one below leaves every
            // field at its CLR default, which matches the same zero and false values.
            ResetState(false, false, GlobalContext);
        }

        /// <summary>
        /// Parameterless constructor for FB of type TraceSampleState
        /// </summary>
        public TraceSampleState()
        {
        }


        /// <summary>
        /// Initilization for FB of type TraceSampleState
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            StartTime = 0;
            IsStarted = false;
            IsCompleted = false;
            Counter = 0;
            EndTime = 0;
            Duration = 0;
            IsRepeated = false;
            Mode = 0;
        }

        /// <summary>
        /// Creates an inherited deep copy of a FB of type TraceSampleState
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // The parameterless constructor skips __init. This is fine only because __MOVE below
            // assigns all eight fields. A field added without a matching line in __MOVE would keep
            // its CLR default in copies.
            TraceSampleState val = new TraceSampleState();
            val.__MOVE(this, GlobalContext);
            return val;
        }

        /// <summary>
        /// Move the member variables of a FB of type TraceSampleState
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // The cast fails for any object that is not a TraceSampleState. Every field is a value
            // type, so the copy shares nothing with the source.
            TraceSampleState other = ((TraceSampleState)(obj));
            StartTime = other.StartTime;
            IsStarted = other.IsStarted;
            IsCompleted = other.IsCompleted;
            Counter = other.Counter;
            EndTime = other.EndTime;
            Duration = other.Duration;
            IsRepeated = other.IsRepeated;
            Mode = other.Mode;
        }

        /// <summary>
        /// Implementation of the FB of type TraceSampleState
        /// </summary>
        public virtual Boolean ResetState(Boolean initRetains, Boolean inCopyCode, IGlobalContext GlobalContext)
        {
            // The reset sets Mode and Counter to 0 and all times to 0, and the result is always
            // false.
            this.__init(GlobalContext);
            Boolean result = false;
            
            return result;
        }


    }

    /// <summary>
    /// Empty FB of type: TraceElementBinding
    /// </summary>
    public class TraceElementBinding
    {
        /// <summary>
        /// VAR member: HasLeftLimit
        /// </summary>
        public Boolean HasLeftLimit;
        /// <summary>
        /// VAR member: HasRightLimit
        /// </summary>
        public Boolean HasRightLimit;
        /// <summary>
        /// VAR member: HasStepLimit
        /// </summary>
        public Boolean HasStepLimit;
                        
        /// VAR member: ClientElement
        public ClientData2 ClientElement;
        /// <summary>
        /// VAR member: PrimaryValue
        /// </summary>
        public BoolVariable PrimaryValue;
        /// <summary>
        /// VAR member: SecondaryValue
        /// </summary>
        public BoolVariable SecondaryValue;
        /// <summary>
        /// VAR member: TertiaryValue
        /// </summary>
        public BoolVariable TertiaryValue;
        /// <summary>
        /// VAR member: IsActive
        /// </summary>
        public Boolean IsActive;
        /// <summary>
        /// VAR member: ValueBinding
        /// </summary>
        public TraceValueBinding ValueBinding;
        /// <summary>
        /// VAR member: CallBinding
        /// </summary>
        public TraceElement3 CallBinding;

        /// <summary>
        /// Constructor for FB of type TraceElementBinding
        /// </summary>
        public TraceElementBinding(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // Construction creates fresh child bindings and leaves ClientElement and the three
            // BoolVariable references null until they are assigned.
            ResetState(false, false, GlobalContext);
        }


        /// <summary>
        /// Initilization for FB of type TraceElementBinding
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // Clearing the three Has flags makes the next UpdateTraces run all three checks again.
            HasLeftLimit = false;
            HasRightLimit = false;
            HasStepLimit = false;
            ClientElement = null;
            PrimaryValue = null;
            SecondaryValue = null;
            TertiaryValue = null;
            IsActive = false;
            // The child bindings are recreated on every reset. Any client data given to the old
            // children through SetClientData is lost until SetClientData is called again.
            ValueBinding = new TraceValueBinding(GlobalContext);
            CallBinding = new TraceElement3(GlobalContext);
        }

        /// <summary>
        /// Creates an inherited deep copy of a FB of type TraceElementBinding
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            TraceElementBinding val = new TraceElementBinding(GlobalContext);
            val.__MOVE(this, GlobalContext);
            return val;
        }
        
        /// <summary>
        /// Move the member variables of a FB of type TraceElementBinding
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            TraceElementBinding other = ((TraceElementBinding)(obj));
            HasLeftLimit = other.HasLeftLimit;
            HasRightLimit = other.HasRightLimit;
            HasStepLimit = other.HasStepLimit;
            ClientElement = other.ClientElement;
            PrimaryValue = other.PrimaryValue;
            SecondaryValue = other.SecondaryValue;
            TertiaryValue = other.TertiaryValue;
            IsActive = other.IsActive;
            // ValueBinding and CallBinding are deep-copied, so each copy owns its child bindings.
            // ClientElement and the three BoolVariable references are shared with the source.
            ValueBinding = (TraceValueBinding)other.ValueBinding.__getDeepCopy(GlobalContext);
            CallBinding = (TraceElement3)other.CallBinding.__getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// Implementation of the FB of type TraceElementBinding
        /// </summary>
        public virtual Boolean ResetState(Boolean initRetains, Boolean inCopyCode, IGlobalContext GlobalContext)
        {
            // The reset also replaces both child bindings, so their latches and client data start
            // over.
            this.__init(GlobalContext);
            Boolean result = false;
            
            return result;
        }

        /// <summary>
        /// Method: ReadPrimary
        /// </summary>
        public virtual Boolean ReadPrimary(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            Boolean result = false;
            // When PrimaryValue equals the sentinel reference compared here, no read happens and
            // the method returns false. So false means either an unbound variable or a bound
            // variable holding false.
            if (!(this.PrimaryValue == oGlobalContext.Visuelembase.Constants2.NullObject))
            {
            	result = this.PrimaryValue.GetValue(GlobalContext);
            }
            return result;
        }


        /// <summary>
        /// Method: ReadSecondary
        /// </summary>
        public virtual Boolean ReadSecondary(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            Boolean result = false;
            // When SecondaryValue equals the compared sentinel, no read happens and the result is
            // false, the same as a bound variable holding false.
            if (!(this.SecondaryValue == oGlobalContext.Visuelembase.Constants2.NullObject))
            {
            	result = this.SecondaryValue.GetValue(GlobalContext);
            }
            return result;
        }


        /// <summary>
        /// Method: WritePrimary
        /// </summary>
        public virtual Boolean WritePrimary(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            Boolean result = false;
            if (!(this.PrimaryValue == oGlobalContext.Visuelembase.Constants2.NullObject))
            {
            	// The value written is always false, with the stored ClientElement and the
            	// constant 13 passed on unchanged. The method returns false whether or not a write
            	// took place.
            	this.PrimaryValue.ApplyValue(false, this.ClientElement /* VAR_INPUT */, 13 /* VAR_INPUT */, GlobalContext);
            }
            return result;
        }


        /// <summary>
        /// Method: WriteSecondary
        /// </summary>
        public virtual Boolean WriteSecondary(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            Boolean result = false;
            if (!(this.SecondaryValue == oGlobalContext.Visuelembase.Constants2.NullObject))
            {
            	// The value written is always false, and the return value is always false. Callers
            	// cannot tell from the result whether SecondaryValue was bound.
            	this.SecondaryValue.ApplyValue(false, this.ClientElement /* VAR_INPUT */, 13 /* VAR_INPUT */, GlobalContext);
            }
            return result;
        }


        /// <summary>
        /// Method: WriteTertiary
        /// </summary>
        public virtual Boolean WriteTertiary(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            Boolean result = false;
            if (!(this.TertiaryValue == oGlobalContext.Visuelembase.Constants2.NullObject))
            {
            	// The value written is always false, and the return value is always false. Callers
            	// cannot tell from the result whether TertiaryValue was bound.
            	this.TertiaryValue.ApplyValue(false, this.ClientElement /* VAR_INPUT */, 13 /* VAR_INPUT */, GlobalContext);
            }
            return result;
        }


        /// <summary>
        /// Method: ReadTertiary
        /// </summary>
        public virtual Boolean ReadTertiary(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            Boolean result = false;
            // When TertiaryValue equals the compared sentinel, no read happens and the result is
            // false, the same as a bound variable holding false.
            if (!(this.TertiaryValue == oGlobalContext.Visuelembase.Constants2.NullObject))
            {
            	result = this.TertiaryValue.GetValue(GlobalContext);
            }
            return result;
        }


        /// <summary>
        /// Method: SetClientData
        /// </summary>
        public virtual Boolean SetClientData(ClientData2 qo, IGlobalContext GlobalContext)
        {
            Boolean result = false;
            // The client data is stored here and passed to both children. They must receive the
            // same object, because their write calls pass their own stored ClientElement. The
            // return value is always false.
            this.ClientElement = qo;
            this.ValueBinding.SetClientData(qo, GlobalContext);
            this.CallBinding.SetClientData(qo, GlobalContext);
            return result;
        }


        /// <summary>
        /// Method: ClearHook
        /// </summary>
        public virtual void ClearHook(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Method: UpdateTraces
        /// </summary>
        public virtual void UpdateTraces(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // All work is skipped unless the global flag checked here is set. When it is clear, no
            // latch changes and the child bindings are not updated either.
            if (oGlobalContext.Visuelembase.Commands.zl)
            {
            	// Each Has flag latches: once the call for a variable returns true, that variable
            	// is not checked again until ResetState clears the flag. A false result means the
            	// call is repeated on the next update.
            	if (!this.HasLeftLimit)
            	{
            		this.HasLeftLimit = oGlobalContext.Visuelemtrace.tea(this.PrimaryValue, GlobalContext);
            	}
            	if (!this.HasRightLimit)
            	{
            		this.HasRightLimit = oGlobalContext.Visuelemtrace.tea(this.SecondaryValue, GlobalContext);
            	}
            	if (!this.HasStepLimit)
            	{
            		this.HasStepLimit = oGlobalContext.Visuelemtrace.tea(this.TertiaryValue, GlobalContext);
            	}
            	// The child bindings are updated only after this element's own three checks, in
            	// the order value binding, then call binding.
            	this.ValueBinding.UpdateTraces(GlobalContext);
            	this.CallBinding.UpdateSources(GlobalContext);
            }
        }

    }

    /// <summary>
    /// Empty FB of type: TraceValueBinding
    /// </summary>
    public class TraceValueBinding
    {
        /// <summary>
        /// VAR member: HasValueSet
        /// </summary>
        public Boolean HasValueSet;
        /// <summary>
        /// VAR member: HasStateSet
        /// </summary>
        public Boolean HasStateSet;

        /// VAR member: ClientElement
        public ClientData2 ClientElement;
        /// <summary>
        /// VAR member: ValueElement
        /// </summary>
        public BoolVariable ValueElement;
        /// <summary>
        /// VAR member: TextElement
        /// </summary>
        public OnlineVariableBinding TextElement;

        /// <summary>
        /// Constructor for FB of type TraceValueBinding
        /// </summary>
        public TraceValueBinding(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // A new binding starts unbound with both latches false, so the first UpdateTraces
            // while the global flag is set runs both checks.
            ResetState(false, false, GlobalContext);
        }


        /// <summary>
        /// Initilization for FB of type TraceValueBinding
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // Clearing both latches makes the next UpdateTraces check the value and text variables
            // again.
            HasValueSet = false;
            HasStateSet = false;
            ClientElement = null;
            ValueElement = null;
            TextElement = null;
        }

        /// <summary>
        /// Creates an inherited deep copy of a FB of type TraceValueBinding
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            TraceValueBinding val = new TraceValueBinding(GlobalContext);
            val.__MOVE(this, GlobalContext);
            return val;
        }
        
        /// <summary>
        /// Move the member variables of a FB of type TraceValueBinding
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // All members are copied by reference or value, so the copy shares its client data and
            // bound variables with the source.
            TraceValueBinding other = ((TraceValueBinding)(obj));
            HasValueSet = other.HasValueSet;
            HasStateSet = other.HasStateSet;
            ClientElement = other.ClientElement;
            ValueElement = other.ValueElement;
            TextElement = other.TextElement;
        }

        /// <summary>
        /// Implementation of the FB of type TraceValueBinding
        /// </summary>
        public virtual Boolean ResetState(Boolean initRetains, Boolean inCopyCode, IGlobalContext GlobalContext)
        {
            // The reset returns false and clears the client data along with both variable
            // references.
            this.__init(GlobalContext);
            Boolean result = false;
            
            return result;
        }

        /// <summary>
        /// interface function of base block: VisuElement
        /// </summary>
        public virtual void ClearHook(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Method: WriteValue
        /// </summary>
        public virtual Boolean WriteValue(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            Boolean result = false;
            if (!(this.ValueElement == oGlobalContext.Visuelembase.Constants2.NullObject))
            {
            	// The value written is always false, with this binding's own ClientElement. The
            	// result is false in every case.
            	this.ValueElement.ApplyValue(false, this.ClientElement /* VAR_INPUT */, 13 /* VAR_INPUT */, GlobalContext);
            }
            return result;
        }


        /// <summary>
        /// Method: UpdateTraces
        /// </summary>
        public virtual void UpdateTraces(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            if (oGlobalContext.Visuelembase.Commands.zl)
            {
            	// The same latching applies here. HasValueSet and HasStateSet stay true once set,
            	// and only ResetState clears them.
            	if (!this.HasValueSet)
            	{
            		this.HasValueSet = oGlobalContext.Visuelemtrace.tea(this.ValueElement, GlobalContext);
            	}
            	if (!this.HasStateSet)
            	{
            		this.HasStateSet = oGlobalContext.Visuelemtrace.tec(this.TextElement, GlobalContext);
            	}
            }
        }

        /// <summary>
        /// interface function of base block: VisuElement
        /// </summary>
        public virtual Boolean SetClientData(ClientData2 qo, IGlobalContext GlobalContext)
        {
            Boolean result = false;
            // Only the reference is stored, and the result is always false. WriteValue then uses
            // this client data for its write call.
            this.ClientElement = qo;
            return result;
        }

        /// <summary>
        /// Method: ReadValue
        /// </summary>
        public virtual Boolean ReadValue(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            Boolean result = false;
            // When ValueElement equals the compared sentinel, no read happens and the method
            // returns false.
            if (!(this.ValueElement == oGlobalContext.Visuelembase.Constants2.NullObject))
            {
            	result = this.ValueElement.GetValue(GlobalContext);
            }
            return result;
        }


        /// <summary>
        /// Method: ReadText
        /// </summary>
        public virtual __IecString ReadText(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // A new IEC string is created on every call, so the caller owns the result. When
            // TextElement equals the compared sentinel, an empty default string is returned rather
            // than null.
            __IecString result = new __IecString();
            if (!(this.TextElement == oGlobalContext.Visuelembase.Constants2.NullObject))
            {
            	// __MOVE copies the variable's value into the new string, so later changes to the
            	// bound variable do not alter a result already returned.
            	result.__MOVE(this.TextElement.GetValue(GlobalContext));
            }
            return result;
        }

    }


}
