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
}
