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


	/// <summary>
	/// Call parameters of a trace chart element: timestamps, trace manager packet and variables,
	/// values, and the call state.
	/// </summary>
	public class Qzp : Qdy, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace7, VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace5, VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace4, VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace3, VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace2
	{

		public Qzp(IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		/// <summary>
		/// The call state qzu and the data point count raf are reset to 0, and the arrays are set
		/// to null until the setters supply them.
		/// </summary>
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.qyh = 0L;
			this.qyi = 0L;
			this.qzq = 0L;
			this.qoh = 0L;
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
			// ces is deep-copied so the copy does not share the trace result object; the other
			// base fields are assigned directly.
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
			// qzr, pyc, qzs and qzt are references, so the copy shares the packet, the variable
			// array and the value arrays with the source.
			this.qzr = s.qzr;
			this.pyc = s.pyc;
			this.pbz = s.pbz;
			this.qzs = s.qzs;
			this.qzt = s.qzt;
			this.qzu = s.qzu;
			this.raf = s.raf;
		}

		/// <summary>
		/// Every arm here ignores both flags and resets all fields through __init; it always
		/// returns false.
		/// </summary>
		public virtual bool arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{ 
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


	/// <summary>
	/// Values for the call state (ecomplexelementcallstate) range from 0 to 9.
	/// </summary>
	public class Qzv
	{



		public const short Qzw = 0;
		public const short Qzx = 1;
		public const short Qzy = 2;
		public const short Qzz = 3;
		public const short Raa = 4;
		public const short Rab = 5;
		public const short Rac = 6;
		public const short Rad = 7;
		public const short Rae = 8;
		public const short bxc = 9;





	}


	public class Rah : Qga, VisuInterfaceExtensions.Trace.IVisuFbConfigurationHelper2, VisuInterfaceExtensions.Trace.IVisuFbConfigurationHelper
	{

		public Rah(IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext context = (__GlobalContext)GlobalContext;
		}

		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Rah structInstance = new Rah(GlobalContext);
			structInstance.__MOVE(this, GlobalContext);
			return structInstance;
		}

		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Rah s = (Rah)obj;
		}

		public override bool arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{ 
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}

		public override void alb(IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Builds the plot axis settings through context.Visuelemtrace.qil and then attaches the
		/// value formatter.
		/// </summary>
		public virtual IVisuStructPlotAxisConfig ConvertAxisSettings2(IAxisSettings axisSettings, short axisType, bool axisFlag, IAxisValueFormatter valueFormatter, IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// This new Pef is replaced on the next line by the value qil returns.
			IVisuStructPlotAxisConfig axisConfig = new __Generated.visufplot.Pef(GlobalContext);
			
			axisConfig = context.Visuelemtrace.qil(axisSettings, axisType, axisFlag, GlobalContext);
			((visufplot.Pef)axisConfig).pet = valueFormatter;
			return axisConfig;
		}

	}


	public class Rak
	{

		public Rak(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.ral = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			this.ram = new __Generated.visuelembase.ElementLook(GlobalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Rak structInstance = new Rak(GlobalContext);
			structInstance.__MOVE(this, GlobalContext);
			return structInstance;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Rak s = (Rak)obj;
			this.ral = (__Generated.visuelembase.FilledColorScheme)s.ral.__getDeepCopy(GlobalContext);
			this.ram = (__Generated.visuelembase.ElementLook)s.ram.__getDeepCopy(GlobalContext);
		}

		public virtual bool arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{ 
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}

		public virtual void alb(IGlobalContext GlobalContext)
		{
		}

		public virtual void Initialize(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// Masking with 0xFFFFFFFF keeps the lower 32 bits of apv, so the uint value stays
			// unchanged.
			this.ral.PrimaryColor = (context.Visuelembase.E.apv & unchecked((uint)(4294967295L)));
			this.ram.Version = 1;
			this.ram.ValueA = 1L;
			this.ram.ValueB = 0L;
		}

		/// <summary>
		/// Returns a copy of ral, so callers cannot change the stored value. It is copied twice;
		/// one copy would give the same result.
		/// </summary>
		public virtual __Generated.visuelembase.FilledColorScheme rap(IGlobalContext GlobalContext)
		{
			__Generated.visuelembase.FilledColorScheme Result = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			__Generated.visuelembase.FilledColorScheme __retVar = new __Generated.visuelembase.FilledColorScheme(GlobalContext);
			
			__retVar = (__Generated.visuelembase.FilledColorScheme)this.ral.__getDeepCopy(GlobalContext);
			Result = (visuelembase.FilledColorScheme)__retVar.__getDeepCopy(GlobalContext);
			return Result;
		}

		/// <summary>
		/// Returns a copy of ram, made the same way as in rap.
		/// </summary>
		public virtual __Generated.visuelembase.ElementLook raq(IGlobalContext GlobalContext)
		{
			__Generated.visuelembase.ElementLook Result = new __Generated.visuelembase.ElementLook(GlobalContext);
			__Generated.visuelembase.ElementLook __retVar = new __Generated.visuelembase.ElementLook(GlobalContext);
			
			__retVar = (__Generated.visuelembase.ElementLook)this.ram.__getDeepCopy(GlobalContext);
			Result = (visuelembase.ElementLook)__retVar.__getDeepCopy(GlobalContext);
			return Result;
		}


		public visuelembase.FilledColorScheme ral;
		public visuelembase.ElementLook ram;








	}


	public class Ray
	{

		public Ray(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.mfg = new visuelemtrace.Raz(GlobalContext);
			this.mfp = new visuelemtrace.Raz(GlobalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Ray structInstance = new Ray(GlobalContext);
			structInstance.__MOVE(this, GlobalContext);
			return structInstance;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Ray s = (Ray)obj;
			// Both Raz members are deep-copied, so changes to the copy do not reach the source.
			this.mfg = (visuelemtrace.Raz)s.mfg.__getDeepCopy(GlobalContext);
			this.mfp = (visuelemtrace.Raz)s.mfp.__getDeepCopy(GlobalContext);
		}

		public virtual bool arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{ 
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}


		public Raz mfg;
		public Raz mfp;


	}


	public class Raz
	{

		public Raz(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public Raz()
		{
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.rba = 0L;
			this.rbb = 0L;
			this.rbc = 0L;
			this.rbd = 0L;
			this.rbe = 0L;
			this.rbf = false;
			this.qjg = 0;
			this.rbg = 0L;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// Uses the parameterless constructor, so no __init runs; __MOVE then sets every field.
			Raz structInstance = new Raz();
			structInstance.__MOVE(this, GlobalContext);
			return structInstance;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Raz s = (Raz)obj;
			this.rba = s.rba;
			this.rbb = s.rbb;
			this.rbc = s.rbc;
			this.rbd = s.rbd;
			this.rbe = s.rbe;
			this.rbf = s.rbf;
			this.qjg = s.qjg;
			this.rbg = s.rbg;
		}

		public virtual bool arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{ 
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}

		public long rba;
		public long rbb;
		public long rbc;
		public long rbd;
		public long rbe;
		public bool rbf;
		public short qjg;
		public long rbg;






	}


	/// <summary>
	/// Holds the trace error messages for display; GetErrorCount or GetErrorCount2 must run before
	/// GetFirstError or GetNextError, because they fill rbv and set rbw.
	/// </summary>
	public class Rbs : IErrorContainer2, ElreVia.VisuInterfaceExtensions.Trace.IErrorContainer
	{

		public Rbs(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Rbs __thisref = (Rbs)this;
			// Creates rbv with exactly one element, and rbw can reach at most 1 before reads.
			int[] __DIM = new int[]{1};
			__thisref.rbv = (__Generated.__Predefined.__IecString[])__ArrayCopy.__CREATE_8(__DIM, GlobalContext);
			this.rbv[(int)0] = new __Generated.__Predefined.__IecString();
			this.rbw = 0;
			this.rbx = 0;
			this.rby = new __Generated.tracemgr2interfaces.Qed(GlobalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Rbs structInstance = new Rbs(GlobalContext);
			structInstance.__MOVE(this, GlobalContext);
			return structInstance;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Rbs s = (Rbs)obj;
			// The messages are copied into this instance's own rbv, which keeps its one-element
			// size, and rby is deep-copied, so the copy shares no state with the source.
			__ArrayCopy.__MOVE(s.rbv, this.rbv, GlobalContext);
			this.rbw = s.rbw;
			this.rbx = s.rbx;
			this.rby = (__Generated.tracemgr2interfaces.Qed)s.rby.__getDeepCopy(GlobalContext);
		}

		public virtual bool arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{ 
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}

		public virtual void alb(IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Rewinds the read cursor rbx and returns the first message, or "" when rbw is 0.
		/// </summary>
		public virtual string GetFirstError(IGlobalContext GlobalContext)
		{
			string ret = "";
			
			// Reset before reading, so GetFirstError always starts from slot 0, however far
			// earlier GetNextError calls got.
			this.rbx = (short)(0);
			ret = this.GetNextError(GlobalContext);
			return ret;
		}

		public __Generated.__Predefined.__IecString[] rbv;
		public short rbw;
		public short rbx;
		public tracemgr2interfaces.Qed rby;

		public virtual short GetErrorCount2(IErrorChecker errorChecker, IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			short count = 0;
			bool showError = false;
			
			// The count is reset on every call, so a repeat call replaces the message rather than
			// adding to it.
			this.rbw = (short)(0);
			// A result code equal to context.Cmperrors2interfaces.Foy.foz counts as no error, so
			// the count stays 0 and no message is stored.
			if (!(context.Cmperrors2interfaces.Foy.foz == this.rby.qdp))
			{
				showError = true;
				// Only a checker other than context.Visuelembase.Constants2.NullObject can filter; a null checker
				// from GetErrorCount counts as that default only if yd is null, and otherwise
				// IsErrorToVisualize is called on null.
				if (!(errorChecker == context.Visuelembase.Constants2.NullObject))
				{
					showError = errorChecker.IsErrorToVisualize(this.rby.qdp, GlobalContext);
				}
				if (showError)
				{
					// Result code 30440 gets the fixed text __GlobalContext.__lit69; any other
					// code is formatted, e.g. 1234 becomes "Error 1234 occurred.".
					if (__Predefined.__ConversionFunctions.INT_TO_UDINT(30440) == this.rby.qdp)
					{
						// rbw is 0 here, so this writes slot 0, the only slot the one-element rbv
						// holds; storing a second message would need a larger rbv.
						this.rbv[(int)this.rbw].__MOVE(__GlobalContext.__lit69);
					}
					else
					{
						this.rbv[(int)this.rbw].__MOVE(__Predefined.__IecString.__CONCAT(__Predefined.__IecString.__CONCAT("Error ", __Predefined.__ConversionFunctions.UDINT_TO_STRING(this.rby.qdp)), " occurred."));
					}
					this.rbw++;
				}
			}
			// The result is 0 or 1: at most one message is ever recorded.
			count = this.rbw;
			return count;
		}

		/// <summary>
		/// Returns messages in order and moves the cursor; once rbx reaches rbw it returns "" and
		/// stays there until GetFirstError rewinds it.
		/// </summary>
		public virtual string GetNextError(IGlobalContext GlobalContext)
		{
			string ret = "";
			
			if (this.rbx < this.rbw)
			{
				ret = this.rbv[(int)this.rbx].GetString();
				this.rbx++;
			}
			else
			{
				ret = "";
			}
			return ret;
		}

		/// <summary>
		/// Same count as GetErrorCount2 with a null checker.
		/// </summary>
		public virtual short GetErrorCount(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			short GetErrorCount = 0;
			
			GetErrorCount = this.GetErrorCount2(null, GlobalContext);
			return GetErrorCount;
		}




	}


	public class Rdz
	{

		public Rdz(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// rea starts at 1 and qsq at true; the other fields start with their default values.
			this.rea = 1;
			this.qsq = true;
			this.qsr = false;
			this.ree = new visuelemtrace.Reg(GlobalContext);
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Rdz structInstance = new Rdz(GlobalContext);
			structInstance.__MOVE(this, GlobalContext);
			return structInstance;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Rdz s = (Rdz)obj;
			this.rea = s.rea;
			this.qsq = s.qsq;
			this.qsr = s.qsr;
			this.ree = (visuelemtrace.Reg)s.ree.__getDeepCopy(GlobalContext);
		}

		public virtual bool arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{ 
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}

		public short rea;
		public bool qsq;
		public bool qsr;
		public Reg ree;


	}


	public class Reb
	{



		public const short Rec = 0;
		public const short Red = 1;


	}


	public class Reg
	{

		public Reg(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.reh = new __Generated.__Predefined.__IecString("");
			this.rei = new __Generated.__Predefined.__IecString("");
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Reg structInstance = new Reg(GlobalContext);
			structInstance.__MOVE(this, GlobalContext);
			return structInstance;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Reg s = (Reg)obj;
			// The strings are copied into the existing __IecString objects, so reh and rei keep
			// their own instances.
			this.reh.__MOVE(s.reh);
			this.rei.__MOVE(s.rei);
		}

		public virtual bool arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{ 
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}


		public __Generated.__Predefined.__IecString reh;

		public __Generated.__Predefined.__IecString rei;






	}


	public class Rek
	{

		public Rek(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.rel = new __Generated.__Predefined.__IecString();
			this.rem = new __Generated.__Predefined.__IecString();
			this.ren = new __Generated.__Predefined.__IecString();
			this.reo = null;
			this.rff = null;
			this.rfk = null;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Rek structInstance = new Rek(GlobalContext);
			structInstance.__MOVE(this, GlobalContext);
			return structInstance;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Rek s = (Rek)obj;
			this.rel.__MOVE(s.rel);
			this.rem.__MOVE(s.rem);
			this.ren.__MOVE(s.ren);
			// reo, rff and rfk are copied by reference and are shared with the source; the three
			// strings are copied by value.
			this.reo = s.reo;
			this.rff = s.rff;
			this.rfk = s.rfk;
		}

		public virtual bool arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{ 
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}

		public virtual void alb(IGlobalContext GlobalContext)
		{
		}


		public __Generated.__Predefined.__IecString rel;

		public __Generated.__Predefined.__IecString rem;

		public __Generated.__Predefined.__IecString ren;

		public visuelemsdatetimeinterfaces.Rep reo;

		public visuelemsdatetimeinterfaces.Rfg rff;

		public visuelemtrace.Rfl rfk;






	}


	public class Rib
	{

		/// <summary>
		/// The constructor does not call __Init, so ric stays 0 until __Init is called; __Init then
		/// sets it to 500.
		/// </summary>
		public Rib(IGlobalContext GlobalContext)
		{
		}

		public void __Init(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.ric = 500L;
		}

		public long ric;




	}


}
