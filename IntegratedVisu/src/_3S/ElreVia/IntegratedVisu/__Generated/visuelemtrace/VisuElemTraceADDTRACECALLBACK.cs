/*
 * Defines Nua, which extends Naf with a time window, a packet, a variable array, value and
 * relevance arrays, counts and a state number, all reached through Set_ and Get_ accessors. It
 * also defines Nug, ten short constants numbered 0 to 9, and Nut, which extends Nci with
 * ConvertAxisSettings2. Nua's __MOVE copies the inherited fields as well as its own, deep-copying
 * only nak. A copy therefore shares its packet and arrays with the source. Nut builds its axis
 * config through Visuelemtrace.ndc and then attaches the caller's formatter.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	using _3S.ElreVia.VisuInterfaceExtensions.Trace;
	using _3S.ElreVia.BinaryValue;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelemcallback;
	using _3S.ElreVia.IntegratedVisu.__Generated;
	using System.Windows;
	using _3S.ElreVia.VisuInterface;
	using _3S.ElreVia.ConvertedIECCode;
	using _3S.ElreVia.IntegratedVisu.__Generated.elreviaagent;
	using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using _3S.ElreVia.IntegratedVisu.__Generated.visufplot;
	using _3S.ElreVia.VisuInterfaceExtensions.FPlot;
	using _3S.ElreVia.IntegratedVisu.__Generated.tracev2;
	using _3S.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces;
	using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
	public class Nua : _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Naf, _3S.ElreVia.VisuInterfaceExtensions.Trace.IVisuStructElementCallParamTrace7
	{
		/// <summary>
		/// Set and read through Set_litimestampfrom and Get_litimestampfrom; nta, nub and niz
		/// follow the same pattern with their own accessor pairs.
		/// </summary>
		public long nsz;
		public long nta;
		public long nub;
		public long niz;
		/// <summary>
		/// nuc, muo, lyo, nud, nue and nur have setters but no getters here, so outside code can
		/// only write them.
		/// </summary>
		public _3S.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrPacket nuc;
		public _3S.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable[] muo;
		/// <summary>
		/// Stored separately from muo and nud; nothing here checks that it matches their lengths.
		/// </summary>
		public short lyo;
		public float[] nud;
		public bool[] nue;
		/// <summary>
		/// The only short field with both a setter and a getter.
		/// </summary>
		public short nuf;
		public short nur;
		/// <summary>
		/// Runs arm, so every field below starts at zero or null before the caller sets it.
		/// </summary>
		public Nua(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			arm((bool)false, (bool)false, GlobalContext);
		}
		
		/// <summary>
		/// Runs base.__init first, then clears this class's fields to zero or null.
		/// </summary>
		public override void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			this.nsz = (long)0;
			this.nta = (long)0;
			this.nub = (long)0;
			this.niz = (long)0;
			this.nuc = (_3S.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrPacket) null;
			this.muo = (_3S.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable[])null;
			this.lyo = (short)0;
			this.nud = (float[])null;
			this.nue = (bool[])null;
			this.nuf = (short)0;
			this.nur = (short)0;
		}
		
		#region __CGINTERN 
		public override object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nua __dcfbvar = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nua(GlobalContext);
			__dcfbvar.__MOVE(this, GlobalContext);
			return __dcfbvar;
		}
		
		/// <summary>
		/// The cast throws InvalidCastException if obj is not an Nua.
		/// </summary>
		public override void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nua dcfbvar0 = (_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nua)obj;
			this.imh = dcfbvar0.imh;
			this.nag = dcfbvar0.nag;
			this.nah = dcfbvar0.nah;
			this.nai = dcfbvar0.nai;
			this.bpt = dcfbvar0.bpt;
			this.naj = dcfbvar0.naj;
			this.mzo = dcfbvar0.mzo;
			// nak is the only field deep-copied; every other field is plain assignment.
			this.nak = (_3S.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces.Nal)(dcfbvar0.nak).__getDeepCopy(GlobalContext);
			this.naq = dcfbvar0.naq;
			this.nar = dcfbvar0.nar;
			this.nas = dcfbvar0.nas;
			this.nat = dcfbvar0.nat;
			this.nau = dcfbvar0.nau;
			this.nav = dcfbvar0.nav;
			this.lzo = dcfbvar0.lzo;
			this.nbi = dcfbvar0.nbi;
			this.nbj = dcfbvar0.nbj;
			this.nbk = dcfbvar0.nbk;
			this.nbl = dcfbvar0.nbl;
			this.nbn = dcfbvar0.nbn;
			this.mzz = dcfbvar0.mzz;
			this.nbo = dcfbvar0.nbo;
			this.nbp = dcfbvar0.nbp;
			this.nbq = dcfbvar0.nbq;
			this.nsz = dcfbvar0.nsz;
			this.nta = dcfbvar0.nta;
			this.nub = dcfbvar0.nub;
			this.niz = dcfbvar0.niz;
			// nuc and the three arrays are references, so after __MOVE both objects point at the
			// same packet and arrays, and writing an element through one is visible through the
			// other.
			this.nuc = dcfbvar0.nuc;
			this.muo = dcfbvar0.muo;
			this.lyo = dcfbvar0.lyo;
			this.nud = dcfbvar0.nud;
			this.nue = dcfbvar0.nue;
			this.nuf = dcfbvar0.nuf;
			this.nur = dcfbvar0.nur;
		}
		#endregion
		
		/// <summary>
		/// Always returns false; its only effect is __init, which resets all fields.
		/// </summary>
		public virtual bool arm(bool initRetains, bool inCopyCode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = (bool)false;
			return result;
		}
		
		public void Set_litimestampfrom(long litimestampfrom)
		{
			nsz = litimestampfrom;
		}
		
		public long Get_litimestampfrom()
		{
			return nsz;
		}
		
		public void Set_litimestampto(long litimestampto)
		{
			nta = litimestampto;
		}
		
		public long Get_litimestampto()
		{
			return nta;
		}
		
		public void Set_liabspacketstarttime(long liabspacketstarttime)
		{
			nub = liabspacketstarttime;
		}
		
		public long Get_liabspacketstarttime()
		{
			return nub;
		}
		
		public void Set_litimestamp(long litimestamp)
		{
			niz = litimestamp;
		}
		
		public long Get_litimestamp()
		{
			return niz;
		}
		
		/// <summary>
		/// Stores the reference as given, without copying.
		/// </summary>
		public void Set_itftracemgrpacket(_3S.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrPacket itftracemgrpacket)
		{
			nuc = itftracemgrpacket;
		}
		
		public void Set_paitftracemgrvariables(_3S.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable[] paitftracemgrvariables)
		{
			muo = paitftracemgrvariables;
		}
		
		public void Set_icountvariables(short icountvariables)
		{
			lyo = icountvariables;
		}
		
		/// <summary>
		/// Stores the array reference as given, so the caller and this object share the same
		/// elements.
		/// </summary>
		public void Set_parvalues(float[] parvalues)
		{
			nud = parvalues;
		}
		
		public void Set_paxrelevantvariables(bool[] paxrelevantvariables)
		{
			nue = paxrelevantvariables;
		}
		
		/// <summary>
		/// Stored without any range check against Nug's values.
		/// </summary>
		public void Set_ecomplexelementcallstate(short ecomplexelementcallstate)
		{
			nuf = ecomplexelementcallstate;
		}
		
		public short Get_ecomplexelementcallstate()
		{
			return nuf;
		}
		
		public void Set_icountdatapoints(short icountdatapoints)
		{
			nur = icountdatapoints;
		}
	}
	/// <summary>
	/// Ten consecutive short constants from 0 to 9, with no methods or state.
	/// </summary>
	public class Nug {
		public const short Nuh = (short)0;
		public const short Nui = (short)1;
		public const short Nuj = (short)2;
		public const short Nuk = (short)3;
		public const short Num = (short)4;
		public const short Nun = (short)5;
		public const short Nuo = (short)6;
		public const short Nup = (short)7;
		public const short Nuq = (short)8;
		public const short bxc = (short)9;
	}
	/// <summary>
	/// Adds ConvertAxisSettings2 on top of Nci and has no state of its own.
	/// </summary>
	public class Nut : _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nci, _3S.ElreVia.VisuInterfaceExtensions.Trace.IVisuFbConfigurationHelper2 {
		public Nut(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			arm((bool)false, (bool)false, GlobalContext);
		}
		
		public override void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		}
		
		#region __CGINTERN 
		public override object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nut __dcfbvar = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nut(GlobalContext);
			__dcfbvar.__MOVE(this, GlobalContext);
			return __dcfbvar;
		}
		
		/// <summary>
		/// Copies nothing; the cast only checks that obj is an Nut.
		/// </summary>
		public override void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nut dcfbvar0 = (_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nut)obj;
		}
		#endregion
		
		/// <summary>
		/// Always returns false; its only effect is re-running __init.
		/// </summary>
		public override bool arm(bool initRetains, bool inCopyCode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = (bool)false;
			return result;
		}
		
		/// <summary>
		/// Does nothing.
		/// </summary>
		public override void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Lets ndc build the axis config from axisSettings, axisKind and flag, then sets mbi to
		/// valueFormatter.
		/// </summary>
		public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig ConvertAxisSettings2(_3S.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings axisSettings, short axisKind, bool flag, _3S.ElreVia.VisuInterfaceExtensions.FPlot.IAxisValueFormatter valueFormatter, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			// This Mau is discarded when ndc's result is assigned on the next line.
			IVisuStructPlotAxisConfig result = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Mau(GlobalContext);
			// The following cast to Mau throws InvalidCastException unless ndc returns a Mau.
			result = __globalcontext.Visuelemtrace.ndc(axisSettings, axisKind, flag, GlobalContext);
			((_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Mau)(result)).mbi = valueFormatter;
			return result;
		}
	}
}
