/*
 * Pjz is a parameter holder built on Ooi that implements five trace call-parameter interfaces. It
 * stores four long values, a packet reference, an array of trace variables, a short count, float
 * and bool arrays and two more short values. Each is written through a Set_ method, and the four
 * longs and pke can also be read back through a Get_ method. Construction runs Ooi's constructor
 * first, then arm, whose __init calls base.__init and sets every own field to zero or null.
 * __getDeepCopy builds a fresh Pjz and lets __MOVE overwrite both the base fields and its own
 * fields from the source.
 */
using System.Diagnostics;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.IntegratedVisu;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	public class Pjz : Ooi, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace7, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace5, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace4, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace3, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace2
	{
		public long piy ;
		public long piz ;
		public long pka ;
		public long oyy ;
		public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrPacket pkb;
		public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable[] oiq;
		public short nml ;
		public float[] pkc;
		public bool[] pkd;
		public short pke ;
		public short pkp ;
		public Pjz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{	
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			arm( false,  false,  GlobalContext ) ;
		}
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			piy = 0L ;
			piz = 0L ;
			pka = 0L ;
			oyy = 0L ;
			pkb = null ;
			oiq = null ;
			nml = 0 ;
			pkc = null ;
			pkd = null ;
			pke = 0 ;
			pkp = 0 ;
		}
		
		
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			Pjz __cpy = new Pjz(GlobalContext);
			__cpy.__MOVE(this, GlobalContext);
			return __cpy;
		}
		public override void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Pjz __tmp = (Pjz)obj;
			jps = __tmp.jps;
			ooj = __tmp.ooj;
			ook = __tmp.ook;
			ool = __tmp.ool;
			bpt = __tmp.bpt;
			oom = __tmp.oom;
			onq = __tmp.onq;
			// Only ces is copied deeply; the arrays and the packet and variable references below
			// are copied as references, so a copy and its source share the same arrays and packet.
			ces = (PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.Oon)  __tmp.ces.__getDeepCopy(GlobalContext);
			oos = __tmp.oos;
			oot = __tmp.oot;
			oou = __tmp.oou;
			oov = __tmp.oov;
			oow = __tmp.oow;
			oox = __tmp.oox;
			nnl = __tmp.nnl;
			opk = __tmp.opk;
			opl = __tmp.opl;
			opm = __tmp.opm;
			opn = __tmp.opn;
			opp = __tmp.opp;
			oob = __tmp.oob;
			opq = __tmp.opq;
			opr = __tmp.opr;
			ops = __tmp.ops;
			piy = __tmp.piy;
			piz = __tmp.piz;
			pka = __tmp.pka;
			oyy = __tmp.oyy;
			pkb = __tmp.pkb;
			oiq = __tmp.oiq;
			nml = __tmp.nml;
			pkc = __tmp.pkc;
			pkd = __tmp.pkd;
			pke = __tmp.pke;
			pkp = __tmp.pkp;
		}

		
		
        /// <summary>
        /// Ignores both flags, re-runs __init (including base.__init) and returns false, so calling
        /// it clears every value stored through the Set_ methods.
        /// </summary>
        public virtual bool arm( bool csv, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			__init(GlobalContext);
			bool pej = false;
			
			return pej ;
		}        

		/// <summary>
		/// Stores the value as given; nothing compares piy with piz, so piy may exceed piz.
		/// </summary>
		public void Set_litimestampfrom( long litimestampfrom ) {
			piy = litimestampfrom ;
		}
		public long Get_litimestampfrom(  ) {
			return piy ;
		}
		public void Set_litimestampto( long litimestampto ) {
			piz = litimestampto ;
		}
		public long Get_litimestampto(  ) {
			return piz ;
		}
		public void Set_liabspacketstarttime( long liabspacketstarttime ) {
			pka = liabspacketstarttime ;
		}
		public long Get_liabspacketstarttime(  ) {
			return pka ;
		}
		public void Set_litimestamp( long litimestamp ) {
			oyy = litimestamp ;
		}
		public long Get_litimestamp(  ) {
			return oyy ;
		}
		public void Set_itftracemgrpacket( PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrPacket itftracemgrpacket ) {
			pkb = itftracemgrpacket ;
		}
		/// <summary>
		/// Stores the caller's array reference, not a copy, so later changes the caller makes to
		/// the array are visible through oiq; nothing checks the array's length against nml.
		/// </summary>
		public void Set_paitftracemgrvariables( PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable[] paitftracemgrvariables ) {
			oiq = paitftracemgrvariables ;
		}
		public void Set_icountvariables( short icountvariables ) {
			nml = icountvariables ;
		}
		/// <summary>
		/// Stores the reference in the same way as Set_paitftracemgrvariables; null is accepted,
		/// and the length of pkc is not checked against nml or pkp.
		/// </summary>
		public void Set_parvalues( float[] parvalues ) {
			pkc = parvalues ;
		}
		public void Set_paxrelevantvariables( bool[] paxrelevantvariables ) {
			pkd = paxrelevantvariables ;
		}
		/// <summary>
		/// Any short is accepted; no range check is made.
		/// </summary>
		public void Set_ecomplexelementcallstate( short ecomplexelementcallstate ) {
			pke = ecomplexelementcallstate ;
		}
		public short Get_ecomplexelementcallstate(  ) {
			return pke ;
		}
		public void Set_icountdatapoints( short icountdatapoints ) {
			pkp = icountdatapoints ;
		}
	}
}
