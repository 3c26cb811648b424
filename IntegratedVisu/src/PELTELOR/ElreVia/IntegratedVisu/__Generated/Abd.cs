/*
 * Abd sets up and draws one trace diagram. The constructor calls arm, which calls __init. __init
 * gives most object fields fresh objects, sets the four float defaults and nulls fkb, fkz, fse,
 * fsf, fsg and fsh. alb then copies fsh into buffers for fkb, fills fsf and fsg, and fills four
 * objects frm to frp that it registers with frk and frl. It then fills fse with ranges built from
 * the float fields. Last, it takes fkz from fkb.fko, applies fse to it and paints it into qo and
 * qp. fkb, fse, fsf, fsg and fsh must be assigned before alb, because alb dereferences each of
 * them.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
namespace visuelemtrace
{
		public class Abd
		{
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme frq; 
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme frr; 
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme fru; 
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme ffg; 
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 frw; 
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 qo; 
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget frx; 
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget qp; 
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle ffk; 
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint fmi; 
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook frt; 
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint frs; 
			/// <summary>
			/// fry and frz become the two entries of fse.fca in alb (0 and 10000 after __init); fsa
			/// and fsb become those of fse.fcb, with fsb first (-12, then 12).
			/// </summary>
			public float fry; 
			public float frz; 
			public float fsa; 
			public float fsb; 
			public RealList fca; 
			public RealList fcb; 
			public Gc frl; 
			public Gc frk; 
			public Gd frm; 
			public Gd frn; 
			public Gd fro; 
			public Gd frp; 
			public Hk fsc; 
			public Hk fsd; 
			public Gn frv; 
			/// <summary>
			/// fkb through fsh are left null by __init and are never created in this class; __MOVE
			/// copies them by reference.
			/// </summary>
			public Zb fkb; 
			public Gb fkz; 
			public Zf fse; 
			public Gd fsf; 
			public Aar fsg; 
			public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint fsh; 
			public Abd(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				// Throws InvalidCastException unless the context is a __GlobalContext.
				__GlobalContext __ctx = (__GlobalContext) GlobalContext;
				// arm runs __init, so a new Abd holds its own field objects before any __MOVE
				// replaces them.
				arm( false ,  false , GlobalContext);
			}

			public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				__GlobalContext __ctx = (__GlobalContext) GlobalContext;
				fca = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList(GlobalContext);
				fcb = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.RealList(GlobalContext);
				frk = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Gc(GlobalContext);
				frl = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Gc(GlobalContext);
				frm = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Gd(GlobalContext);
				frn = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Gd(GlobalContext);
				fro = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Gd(GlobalContext);
				frp = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Gd(GlobalContext);
				frq = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
				frr = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
				fmi = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
				frs = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext);
				frt = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
				fru = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
				frv = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Gn(GlobalContext);
				ffk = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
				ffg = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
				frw = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2(GlobalContext);
				// qo and frw refer to the same ClientData2 object here, so a write through either one is
				// seen by both. After __MOVE they no longer do: frw gets a deep copy, while qo
				// keeps pointing at the source's object.
				qo = frw;
				frx = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget(GlobalContext);
				// qp shares frx's RenderTarget in the same way that qo shares frw's ClientData2.
				qp = frx;
				fry =  0.0f;
				frz =  10000.0f;
				fsa =  12.0f;
				fsb =  -12.0f;
				fsc = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk(GlobalContext);
				fsd = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hk(GlobalContext);
				fkb =  null;
				fkz =  null;
				fse =  null;
				fsf =  null;
				fsg =  null;
				fsh =  null;
			}

			/// <summary>
			/// The new object's constructor first allocates fresh fields, and __MOVE then replaces
			/// them with copies from this one.
			/// </summary>
			public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				__GlobalContext __ctx = (__GlobalContext) GlobalContext;
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Abd __c = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Abd(GlobalContext);
				__c.__MOVE(this, GlobalContext);
				return __c;
			}

			public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				// Throws InvalidCastException unless obj is an Abd; each field copied through
				// __getDeepCopy must be non-null in the source, which holds after __init.
				global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Abd __copysrc = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Abd) obj;
				fca = (RealList)__copysrc.fca.__getDeepCopy(GlobalContext);
				fcb = (RealList)__copysrc.fcb.__getDeepCopy(GlobalContext);
				frk = (Gc)__copysrc.frk.__getDeepCopy(GlobalContext);
				frl = (Gc)__copysrc.frl.__getDeepCopy(GlobalContext);
				frm = (Gd)__copysrc.frm.__getDeepCopy(GlobalContext);
				frn = (Gd)__copysrc.frn.__getDeepCopy(GlobalContext);
				fro = (Gd)__copysrc.fro.__getDeepCopy(GlobalContext);
				frp = (Gd)__copysrc.frp.__getDeepCopy(GlobalContext);
				frq = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)__copysrc.frq.__getDeepCopy(GlobalContext);
				frr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)__copysrc.frr.__getDeepCopy(GlobalContext);
				fmi = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__copysrc.fmi.__getDeepCopy(GlobalContext);
				frs = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)__copysrc.frs.__getDeepCopy(GlobalContext);
				frt = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)__copysrc.frt.__getDeepCopy(GlobalContext);
				fru = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)__copysrc.fru.__getDeepCopy(GlobalContext);
				frv = (Gn)__copysrc.frv.__getDeepCopy(GlobalContext);
				ffk = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)__copysrc.ffk.__getDeepCopy(GlobalContext);
				ffg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)__copysrc.ffg.__getDeepCopy(GlobalContext);
				frw = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)__copysrc.frw.__getDeepCopy(GlobalContext);
				qo = __copysrc.qo;
				frx = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget)__copysrc.frx.__getDeepCopy(GlobalContext);
				qp = __copysrc.qp;
				fry = (float)__copysrc.fry;
				frz = (float)__copysrc.frz;
				fsa = (float)__copysrc.fsa;
				fsb = (float)__copysrc.fsb;
				fsc = (Hk)__copysrc.fsc.__getDeepCopy(GlobalContext);
				fsd = (Hk)__copysrc.fsd.__getDeepCopy(GlobalContext);
				// These six fields are copied by reference, so source and copy work on the same
				// six objects.
				fkb = __copysrc.fkb;
				fkz = __copysrc.fkz;
				fse = __copysrc.fse;
				fsf = __copysrc.fsf;
				fsg = __copysrc.fsg;
				fsh = __copysrc.fsh;
			}

			/// <summary>
			/// Calling this on a live object reruns __init, which discards the current field
			/// objects and nulls the six externally set ones; it always returns false.
			/// </summary>
			public virtual bool arm(bool aum, bool aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				__init(GlobalContext);
				bool arn = false;
				return arn;
			}

			/// <summary>
			/// A NullReferenceException comes from the first use of whichever of fsh, fkb, fsf, fsg
			/// or fse is still null.
			/// </summary>
			public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				// fmi and frs serve as reusable buffers: fsh's X, Y and extras are copied into
				// them before fkb.fpv and fkb.fqa receive them.
				fmi.X = fsh.X;
				fmi.Y = fsh.Y;
				fkb.fpv(fmi, GlobalContext);
				frs.Extra1 = fsh.Extra1;
				frs.Extra2 = fsh.Extra2;
				fkb.fqa(frs, GlobalContext);
				fkb.__setBindAllAxisX( true , GlobalContext);
				fkb.__setSelected( true , GlobalContext);
				frq.SecondaryColor = 16777215;
				frq.PrimaryColor = 16777215;
				fkb.__setBackColor(frq, GlobalContext);
				frr.SecondaryColor = 16119260;
				fkb.__setBackColorOnSelection(frr, GlobalContext);
				fkb.__setVisibleEx( true , GlobalContext);
				fkb.__setAppearanceName("Standard", GlobalContext);
				// fkz is handed to AddAxis with whatever it holds at this point, which is null
				// after __init unless it was assigned; it is replaced by fkb.fko's result only
				// near the end of alb.
				fkb.AddAxis(fkz, GlobalContext);
				fkb.fba =  true ;
				fsf.fcc.vf = 1;
				fsf.fcc.vg = -1;
				fsf.fcg.qm.agw = 0;
				fsf.fcg.qm.vi = 1;
				// The string fields of fsf and frm to frp are filled from __lit54 through their
				// own __MOVE instead of being replaced by a new object.
				fsf.fff.aha.__MOVE(((__IecString) __GlobalContext.__lit54 ));
				fsf.fff.ahb = (int)10;
				fsf.ffg.qv = 4278190080L;
				fsf.ffg.agp = 4278190080L;
				fsf.ffh.ahz = (int)2;
				fsf.ffh.aia = (int)4;
				fsf.ey = (int)3;
				fsf.ffb =  0.0f;
				fsf.ffc =  1.0f;
				fsf.ffe = (int)0;
				fsf.ffi =  true ;
				fsf.ffj.on.agp = 4290690750L;
				fsf.ffj.on.qv = 4290690750L;
				fsf.ffj.vi = 1;
				fsf.ffj.qm.agx = 1L;
				fsf.ffj.qm.agw = 1L;
				frt.ValueA = 1L;
				frt.ValueB = 1L;
				frt.Version = 1;
				// frm to frp get the same layout with different ffc, ey, ffe, ffi, ffh and ahb
				// values. frm (ffc 1000) goes to frk.AddSubDivisionConfig and frn (2000) to
				// frk.aru with 1. Likewise fro (1) goes to frl.AddSubDivisionConfig and frp (2) to
				// frl.aru with 1.
				frm.ffc =  1000.0f;
				frm.ffb =  0.0f;
				frm.ey = (int)2;
				frm.ffd = (int)6;
				frm.ffe = (int)0;
				frm.fcc.vf = 1;
				frm.fcc.vg = -1;
				// Each of frm to frp gets its own object from frt.__getDeepCopy, not frt itself.
				frm.fcg.qm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)frt.__getDeepCopy(GlobalContext);
				frm.ffi =  false ;
				frm.ffh.ahz = (int)1;
				frm.ffh.aia = (int)8;
				frm.fff.ahb = (int)8;
				frm.fff.aha.__MOVE(((__IecString) __GlobalContext.__lit54 ));
				frm.ffj.on.agp = 4290690750L;
				frm.ffj.on.qv = 4290690750L;
				frm.ffj.vi = 1;
				frm.ffj.qm.agx = 1L;
				frm.ffj.qm.agw = 1L;
				frk.AddSubDivisionConfig(frm, GlobalContext);
				frn.ffc =  2000.0f;
				frn.ffb =  0.0f;
				frn.ey = (int)5;
				frn.ffd = (int)6;
				frn.ffe = (int)1;
				frn.fcc.vf = 1;
				frn.fcc.vg = -1;
				frn.fcg.qm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)frt.__getDeepCopy(GlobalContext);
				frn.ffi =  true ;
				frn.ffh.ahz = (int)1;
				frn.ffh.aia = (int)8;
				frn.fff.ahb = (int)8;
				frn.fff.aha.__MOVE(((__IecString) __GlobalContext.__lit54 ));
				frn.ffj.on.agp = 4290690750L;
				frn.ffj.on.qv = 4290690750L;
				frn.ffj.vi = 1;
				frn.ffj.qm.agx = 1L;
				frn.ffj.qm.agw = 1L;
				frk.aru((short)1, frn, GlobalContext);
				fro.ffc =  1.0f;
				fro.ffb =  0.0f;
				fro.ey = (int)2;
				fro.ffd = (int)6;
				fro.ffe = (int)0;
				fro.fcc.vf = 1;
				fro.fcc.vg = -1;
				fro.fcg.qm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)frt.__getDeepCopy(GlobalContext);
				fro.ffi =  false ;
				fro.ffh.ahz = (int)2;
				fro.ffh.aia = (int)4;
				fro.fff.ahb = (int)8;
				fro.fff.aha.__MOVE(((__IecString) __GlobalContext.__lit54 ));
				fro.ffj.on.agp = 4290690750L;
				fro.ffj.on.qv = 4290690750L;
				fro.ffj.vi = 1;
				fro.ffj.qm.agx = 1L;
				fro.ffj.qm.agw = 1L;
				frl.AddSubDivisionConfig(fro, GlobalContext);
				frp.ffc =  2.0f;
				frp.ffb =  0.0f;
				frp.ey = (int)5;
				frp.ffd = (int)6;
				frp.ffe = (int)1;
				frp.fcc.vf = 1;
				frp.fcc.vg = -1;
				frp.fcg.qm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)frt.__getDeepCopy(GlobalContext);
				frp.ffi =  true ;
				frp.ffh.ahz = (int)2;
				frp.ffh.aia = (int)4;
				frp.fff.aha.__MOVE(((__IecString) __GlobalContext.__lit54 ));
				frp.fff.ahb = (int)8;
				frp.ffj.on.agp = 4290690750L;
				frp.ffj.on.qv = 4290690750L;
				frp.ffj.vi = 1;
				frp.ffj.qm.agx = 1L;
				frp.ffj.qm.agw = 1L;
				frl.aru((short)1, frp, GlobalContext);
				fsg.fjq = (int)1;
				fsg.fjr = "LineType";
				fsg.fcg.vi = 1;
				fsg.fcg.on.agp = 16711680L;
				// fjx.qm and fjy.qm each receive a separate copy of fsg.fcg.qm.
				fsg.fjx.qm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)fsg.fcg.qm.__getDeepCopy(GlobalContext);
				fsg.fjy.qm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)fsg.fcg.qm.__getDeepCopy(GlobalContext);
				fsg.fjs = (int)0;
				fsg.fjt =  false ;
				fsg.fju =  false ;
				fsg.fjv =  0.0f;
				fsg.fjw =  0.0f;
				fse.fch = (int)2;
				fse.ewl = (int)3;
				fse.fci.Clear(GlobalContext);
				fse.fci.AddString(((__IecString) __GlobalContext.__lit0 ), GlobalContext);
				fse.fck = (int)16;
				fse.fcm.ahb = (int)8;
				fse.fcj.Clear(GlobalContext);
				fse.fcj.AddString(((__IecString) __GlobalContext.__lit0 ), GlobalContext);
				fse.fcl = (int)16;
				fse.fcn.ahb = (int)8;
				fse.fcg.agw = 0L;
				fse.fcg.agx = 0L;
				fse.fcg.vi = 1;
				fse.fcf = (int)1;
				fse.fcc.vf = 1;
				fse.fcc.vg = -1;
				fse.eke.vf = -1;
				fse.eke.vg = 1;
				// fse.fca receives fry through AddReal and frz at index 1 through SetReal (0 and
				// 10000 by default) before fse.fcp takes it; fse.fcb gets fsb, then fsa at index 1
				// (-12, 12), for fse.fco.
				fse.fca.AddReal((float)fry, GlobalContext);
				fse.fca.SetReal(((long) 1L ), (float)frz, GlobalContext);
				fse.fcp(fse.fca, GlobalContext);
				fse.fcb.AddReal((float)fsb, GlobalContext);
				fse.fcb.SetReal(((long) 1L ), (float)fsa, GlobalContext);
				fse.fco(fse.fcb, GlobalContext);
				// fse refers to frk and frl themselves, not copies, so later changes to them are
				// visible through fse.
				fse.fcd = frk;
				fse.fce = frl;
				// EditProperties and feb both take fse, and Paint draws with qo and qp, which
				// after __init are the same objects as frw and frx.
				fkz = fkb.fko(GlobalContext);
				fkz.EditProperties(fse, GlobalContext);
				fkz.feb = fse;
				fkz.Paint(qo, qp, fkb, GlobalContext);
			}

			/// <summary>
			/// Always returns false.
			/// </summary>
			public virtual bool arn(bool aun, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			{
				bool arn = false;
				return arn;
			}
		}
}
}
