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
            CallType = oGlobalContext.Visuelemtrace.ValueCodeTable.ValueThree;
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
}
