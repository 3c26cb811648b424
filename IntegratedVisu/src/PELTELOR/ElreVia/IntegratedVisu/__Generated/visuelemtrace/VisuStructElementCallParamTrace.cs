/*
 * Carries the parameters for one call of a trace element: a from/to timestamp range, a packet
 * start time and a timestamp, a trace manager packet, an array of variable interfaces with its
 * count, a float value array, a bool array marking relevant variables, a call-state code and a
 * data-point count. Callers fill it through the Set_ methods, and only some fields have a Get_
 * method. Construction runs FbInit, which runs __init, and __init sets all of these fields to zero
 * or null after the base class is initialised. __getDeepCopy creates a new instance and uses
 * __MOVE to copy the inherited fields and these fields, deep-copying only kld.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using System.Drawing.Drawing2D;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using global::PELTELOR.ElreVia.ConvertedIECCode.ElreViaVisu;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces;
    
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
    
    public class VisuStructElementCallParamTrace : Anb, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace7, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace5, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace4, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace3, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace2
    {
        public long liTimestampFrom;
        public long liTimestampTo;
        public long liAbsPacketStartTime;
        public long liTimestamp;
        /// <summary>
        /// Written only through Set_itftracemgrpacket; this class offers no getter for it.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrPacket itfTraceMgrPacket;
        
        /// <summary>
        /// Its length is not tied to iCountVariables, because the two are set by separate setters
        /// and nothing here compares them.
        /// </summary>
        public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable[] paItfTraceMgrVariables;
        
        public short iCountVariables;
        
        /// <summary>
        /// Stored by reference, so later changes the caller makes to the array show through this
        /// field.
        /// </summary>
        public float[] parValues;
        
        public bool[] paxRelevantVariables;
        /// <summary>
        /// A plain short code, stored and returned exactly as given, with no range check.
        /// </summary>
        public short eComplexElementCallState;
        public short iCountDataPoints;
        public VisuStructElementCallParamTrace(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            : base(GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            // With both flags false, FbInit simply runs __init, which leaves every field at zero
            // or null.
            FbInit(false, false, GlobalContext);
        }
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The base fields are reset first, then this class's own fields.
            base.__init(GlobalContext);
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            this.liTimestampFrom = 0;
            this.liTimestampTo = 0;
            this.liAbsPacketStartTime = 0;
            this.liTimestamp = 0;
            // For the interface and array types, default is null, so the packet, variables, values
            // and relevance flags start unset.
            this.itfTraceMgrPacket = default(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrPacket);
            this.paItfTraceMgrVariables = default(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable[]);
            this.iCountVariables = 0;
            this.parValues = default(float[]);
            this.paxRelevantVariables = default(bool[]);
            this.eComplexElementCallState = 0;
            this.iCountDataPoints = 0;
        }
        
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            VisuStructElementCallParamTrace copy = new VisuStructElementCallParamTrace(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            VisuStructElementCallParamTrace toMove = ((VisuStructElementCallParamTrace)(obj));
            // Inherited fields are copied by plain assignment, so any reference-typed ones are
            // shared with the source.
            this.gsp = toMove.gsp;
            this.kkz = toMove.kkz;
            this.kla = toMove.kla;
            this.klb = toMove.klb;
            this.eme = toMove.eme;
            this.klc = toMove.klc;
            this.kki = toMove.kki;
            // Only kld is cloned, so the copy owns its own Anc; a null kld on the source throws
            // NullReferenceException.
            this.kld = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.Anc)(toMove.kld.__getDeepCopy(GlobalContext)));
            this.klh = toMove.klh;
            this.kli = toMove.kli;
            this.klj = toMove.klj;
            this.klk = toMove.klk;
            this.kll = toMove.kll;
            this.klm = toMove.klm;
            this.jms = toMove.jms;
            this.klo = toMove.klo;
            this.klp = toMove.klp;
            this.klq = toMove.klq;
            this.klr = toMove.klr;
            this.klt = toMove.klt;
            this.kkt = toMove.kkt;
            this.klu = toMove.klu;
            this.klv = toMove.klv;
            this.klw = toMove.klw;
            this.liTimestampFrom = toMove.liTimestampFrom;
            this.liTimestampTo = toMove.liTimestampTo;
            this.liAbsPacketStartTime = toMove.liAbsPacketStartTime;
            this.liTimestamp = toMove.liTimestamp;
            // From here on, the packet interface and all three arrays are shared by reference
            // between the source and the copy, not cloned.
            this.itfTraceMgrPacket = toMove.itfTraceMgrPacket;
            this.paItfTraceMgrVariables = toMove.paItfTraceMgrVariables;
            this.iCountVariables = toMove.iCountVariables;
            this.parValues = toMove.parValues;
            this.paxRelevantVariables = toMove.paxRelevantVariables;
            this.eComplexElementCallState = toMove.eComplexElementCallState;
            this.iCountDataPoints = toMove.iCountDataPoints;
        }
        
        public virtual bool FbInit(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            // The flags are not read, and the result is always false.
            bool FbInitReturn = false;
            return FbInitReturn;
        }
        
        public void Set_litimestampfrom(long litimestampfrom)
        {
            // Any long value is accepted, including a value larger than liTimestampTo, since the
            // range is not checked.
            this.liTimestampFrom = litimestampfrom;
        }
        
        public long Get_litimestampfrom()
        {
            return this.liTimestampFrom;
        }
        
        public void Set_litimestampto(long litimestampto)
        {
            this.liTimestampTo = litimestampto;
        }
        
        public long Get_litimestampto()
        {
            return this.liTimestampTo;
        }
        
        public void Set_liabspacketstarttime(long liabspacketstarttime)
        {
            this.liAbsPacketStartTime = liabspacketstarttime;
        }
        
        public long Get_liabspacketstarttime()
        {
            return this.liAbsPacketStartTime;
        }
        
        public void Set_litimestamp(long litimestamp)
        {
            this.liTimestamp = litimestamp;
        }
        
        public long Get_litimestamp()
        {
            return this.liTimestamp;
        }
        
        public void Set_itftracemgrpacket(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrPacket itftracemgrpacket)
        {
            this.itfTraceMgrPacket = itftracemgrpacket;
        }
        
        /// <summary>
        /// The array reference is kept as given, and so is a null.
        /// </summary>
        public void Set_paitftracemgrvariables(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable[] paitftracemgrvariables)
        {
            this.paItfTraceMgrVariables = paitftracemgrvariables;
        }
        
        /// <summary>
        /// Any short is accepted, including zero or a negative value.
        /// </summary>
        public void Set_icountvariables(short icountvariables)
        {
            this.iCountVariables = icountvariables;
        }
        
        public void Set_parvalues(float[] parvalues)
        {
            this.parValues = parvalues;
        }
        
        public void Set_paxrelevantvariables(bool[] paxrelevantvariables)
        {
            this.paxRelevantVariables = paxrelevantvariables;
        }
        
        public void Set_ecomplexelementcallstate(short ecomplexelementcallstate)
        {
            // The value is stored without any check against a set of known states.
            this.eComplexElementCallState = ecomplexelementcallstate;
        }
        
        public short Get_ecomplexelementcallstate()
        {
            return this.eComplexElementCallState;
        }
        
        public void Set_icountdatapoints(short icountdatapoints)
        {
            // Set-only, since this class has no Get_icountdatapoints.
            this.iCountDataPoints = icountdatapoints;
        }
    }
}
