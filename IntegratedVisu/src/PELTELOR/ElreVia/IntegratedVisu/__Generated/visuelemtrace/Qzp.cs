/*
 * Qzp extends Qdy with the call parameters of a trace element. These are four long time stamps
 * (from, to, absolute packet start and current), a trace manager packet, a variable array with its
 * count, value and relevance arrays, a call state and a data point count. The constructor runs
 * arm, which runs __init to reset the base and then these fields to zero or null. Each Set_ or
 * Get_ method writes or reads a single field, and six of the fields have only a setter here.
 * __getDeepCopy builds a fresh Qzp and lets __MOVE copy every field from the source into it.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;

	public class Qzp : Qdy, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace7, VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace5, VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace4, VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace3, VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace2
	{

		public Qzp(IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public override void __init(IGlobalContext GlobalContext)
		{
			// The base fields are reset first, then this class's own fields.
			base.__init(GlobalContext);
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.qyh = 0L;
			this.qyi = 0L;
			this.qzq = 0L;
			this.qoh = 0L;
			// The packet, the variables and the arrays start as null, so they must be set through
			// their setters before anything reads them.
			this.qzr = null;
			this.pyc = null;
			this.pbz = 0;
			this.qzs = null;
			this.qzt = null;
			this.qzu = 0;
			this.raf = 0;
		}

		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// The constructor has already reset the fresh instance's fields before __MOVE
			// overwrites them.
			Qzp structInstance = new Qzp(GlobalContext);
			structInstance.__MOVE(this, GlobalContext);
			return structInstance;
		}

		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Qzp s = (Qzp)obj;
			base.kwh = s.kwh;
			base.qdz = s.qdz;
			base.qea = s.qea;
			base.qeb = s.qeb;
			base.bpt = s.bpt;
			base.qec = s.qec;
			base.qdg = s.qdg;
			// ces is the only field here copied through __getDeepCopy, so the source's ces must
			// not be null.
			base.ces = (__Generated.tracemgr2interfaces.Qed)s.ces.__getDeepCopy(GlobalContext);
			base.qei = s.qei;
			base.qej = s.qej;
			base.qek = s.qek;
			base.qel = s.qel;
			base.qem = s.qem;
			base.qen = s.qen;
			base.pcz = s.pcz;
			base.qfa = s.qfa;
			base.qfb = s.qfb;
			base.qfc = s.qfc;
			base.qfd = s.qfd;
			base.qff = s.qff;
			base.qdr = s.qdr;
			base.qfg = s.qfg;
			base.qfh = s.qfh;
			base.qfi = s.qfi;
			this.qyh = s.qyh;
			this.qyi = s.qyi;
			this.qzq = s.qzq;
			this.qoh = s.qoh;
			// The packet and the three arrays are copied by reference, so the copy and the source
			// share them, and a change to an element shows in both.
			this.qzr = s.qzr;
			this.pyc = s.pyc;
			this.pbz = s.pbz;
			this.qzs = s.qzs;
			this.qzt = s.qzt;
			this.qzu = s.qzu;
			this.raf = s.raf;
		}

		public virtual bool arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{ 
			// arm ignores both flags, and the result is always false.
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}

		public long qyh;
		public long qyi;
		public long qzq;
		public long qoh;
		public ITraceMgrPacket qzr;
		public ITraceMgrVariable[] pyc;
		public short pbz;
		public float[] qzs;
		public bool[] qzt;
		public short qzu;
		public short raf;

		public void Set_litimestampfrom(long litimestampfrom)
		{
			this.qyh = litimestampfrom;
		}

		public long Get_litimestampfrom()
		{
			return this.qyh;
		}

		public void Set_litimestampto(long litimestampto)
		{
			this.qyi = litimestampto;
		}

		public long Get_litimestampto()
		{
			return this.qyi;
		}

		public void Set_liabspacketstarttime(long liabspacketstarttime)
		{
			this.qzq = liabspacketstarttime;
		}

		public long Get_liabspacketstarttime()
		{
			return this.qzq;
		}

		public void Set_litimestamp(long litimestamp)
		{
			this.qoh = litimestamp;
		}

		public long Get_litimestamp()
		{
			return this.qoh;
		}

		public void Set_itftracemgrpacket(ITraceMgrPacket itftracemgrpacket)
		{
			this.qzr = itftracemgrpacket;
		}

		public void Set_paitftracemgrvariables(ITraceMgrVariable[] paitftracemgrvariables)
		{
			this.pyc = paitftracemgrvariables;
		}

		public void Set_icountvariables(short icountvariables)
		{
			this.pbz = icountvariables;
		}

		public void Set_parvalues(float[] parvalues)
		{
			this.qzs = parvalues;
		}

		public void Set_paxrelevantvariables(bool[] paxrelevantvariables)
		{
			this.qzt = paxrelevantvariables;
		}

		public void Set_ecomplexelementcallstate(short ecomplexelementcallstate)
		{
			this.qzu = ecomplexelementcallstate;
		}

		public short Get_ecomplexelementcallstate()
		{
			return this.qzu;
		}

		public void Set_icountdatapoints(short icountdatapoints)
		{
			this.raf = icountdatapoints;
		}


	}
}
