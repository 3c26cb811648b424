/*
 * Holds the state of one visual element and gives other code access to it. The constructor goes
 * through arm into __init, so every field is set when the object is built. __getDeepCopy builds a
 * fresh instance and then overwrites it with __MOVE, which copies the fields one by one. Two short
 * fields, muz and ncz, can be read and written by text name through the GetValue and WriteValue
 * methods. ndc, bgi, nde and ndh combine this element's fields with the jrs object and with calls
 * to mup, mul, nkp, nsb, nio, ngc, nib and bge. Several methods only return a default value.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.ConvertedIECCode;
	public partial class Mui: PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC3,PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC,PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC2,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Hl,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ie,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jhg,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jme,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cqb,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ncq,PELTELOR.ElreVia.ConvertedIECCode.IVariableOwner {
		/// <summary>
		/// Object-valued fields below fall into two groups. Most are created in __init and
		/// deep-copied in __MOVE, so each instance owns its own. Others, such as ami, jrs, myk,
		/// amm, amo, nap, naq, nba, nct, ncu and ixo through ixu, are copied by reference in
		/// __MOVE, so a copy shares them with its source.
		/// </summary>
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts bwu;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 jrd;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ami;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Egu muj;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme muk;
		/// <summary>
		/// mul is marked modified and updated together with mup in ndc after each scroll shift.
		/// </summary>
		public  Mum mul;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBase2 mup;
		/// <summary>
		/// muq, mur and mus start at 0 in __init and are copied by value in __MOVE.
		/// </summary>
		public  short muq;
		public  short mur;
		public  short mus;
		/// <summary>
		/// When mut is true, ndc also applies the X part of its point to jrs.mxn; when false, only
		/// the vertical offset moves.
		/// </summary>
		public  bool mut;
		public  bool muu;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag muv;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag muw;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag mux;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag muy;
		/// <summary>
		/// muz starts at 1 in __init. It is exposed as "m_ihorizontalpagesize" through
		/// GetValueAsDouble and WriteValueAsDouble.
		/// </summary>
		public  short muz;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots mva;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots mvb;
		public  Mvc bff;
		/// <summary>
		/// jrs is compared by reference with ƒ.Visuelembase.Constants2.NullObject in ndc and ndh
		/// before its fields are used. __MOVE shares it by reference, so scroll changes made
		/// through a copy also reach the source.
		/// </summary>
		public  Mxg jrs;
		/// <summary>
		/// jtl, myn, myo, myp, nam and amn start at -1 in __init, not 0.
		/// </summary>
		public  int jtl;
		public  Myl myk;
		public  int myn;
		public  int myo;
		public  int myp;
		public  Mty myq;
		public  bool myr;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Egu mys;
		public  short myt;
		public  short myu;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots myv;
		public  bool myw;
		public  bool myx;
		public  short myy;
		public  Mza myz;
		public  long nab;
		public  long nac;
		public  long nad;
		public  long muo;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle nae;
		public  short mun;
		public  long naf;
		public  long nag;
		public  long lgf;
		public  long nah;
		public  long nai;
		public  long naj;
		public  short nak;
		public  bool nal;
		public  int nam;
		public  Nao nan;
		public  bool amj;
		public  PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC amm;
		public  int amn;
		/// <summary>
		/// amo and nap are set to this instance in __init. __MOVE copies the source's references,
		/// so after a copy they point at the source object, not at the copy.
		/// </summary>
		public  PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC amo;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler nap;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Kbl kbk;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jlr jlq;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jgl naq;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk nar;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk nas;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk nat;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk nau;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk nav;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk naw;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk nax;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk nay;
		/// <summary>
		/// naz is created with 8 slots in __init, and each slot holds a deep copy of one of nar
		/// through nay, in that order. The slots are separate objects, so changing nar later does
		/// not change naz[0].
		/// </summary>
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Crf[] naz;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Cqe nba;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Egu imx;
		public  long nbb;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint nbc;
		public  bool nbd;
		public  bool nbe;
		/// <summary>
		/// nbf is filled in place by nbf.__MOVE in __MOVE rather than being reassigned.
		/// </summary>
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString nbf;
		public  PELTELOR.ElreVia.VisuGenerated.IComplexElementCall nct;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue ncu;
		/// <summary>
		/// ncw and ncx start at 20 in __init; ncv starts at 0.
		/// </summary>
		public  short ncv;
		public  short ncw;
		public  short ncx;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint amg;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Et bae;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Eu ixf;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement ixo;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Z ixr;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ad ixs;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement ixt;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase ixu;
		/// <summary>
		/// ncy is added to the index passed to bgi before it is turned into text.
		/// </summary>
		public  short ncy;
		public  short mxl;
		/// <summary>
		/// ncz is exposed as "m_icountvisiblerows". ndh uses it as the base of its result.
		/// </summary>
		public  short ncz;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots amh;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle izu;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme gqg;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook gqf;
		public  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 izh;
		public  bool nda;
		/// <summary>
		/// Casts GlobalContext to __GlobalContext, which throws InvalidCastException for any other
		/// context type. It then calls arm, which runs __init, so a new Mui never has the default
		/// C# values for its fields.
		/// </summary>
		public Mui(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext ƒ=((__GlobalContext)GlobalContext);
			this.arm(false,false,(GlobalContext));
		}
		/// <summary>
		/// Sets every field to its starting value. The eight Jyk fields nar through nay must be
		/// created before naz is filled, because naz takes a deep copy of each one. Calling this
		/// again on a live object discards all existing child objects and scroll state.
		/// </summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext ƒ=((__GlobalContext)GlobalContext);
			(bwu)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext));
			(jrd)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2(GlobalContext));
			(ami)=(null);
			(muj)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Egu(GlobalContext));
			(muk)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext));
			(mul)=(new Mum(GlobalContext));
			(mup)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBase2(GlobalContext));
			(muq)=((short)0);
			(mur)=((short)0);
			(mus)=((short)0);
			(mut)=(false);
			(muu)=(false);
			(muv)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag(GlobalContext));
			(muw)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag(GlobalContext));
			(mux)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag(GlobalContext));
			(muy)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag(GlobalContext));
			(muz)=((short)1);
			(mva)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext));
			(mvb)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext));
			(bff)=(new Mvc(GlobalContext));
			(jrs)=(new Mxg(GlobalContext));
			(jtl)=(-1);
			(myk)=(new Myl(GlobalContext));
			(myn)=(-1);
			(myo)=(-1);
			(myp)=(-1);
			(myq)=(new Mty(GlobalContext));
			(myr)=(false);
			(mys)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Egu(GlobalContext));
			(myt)=((short)0);
			(myu)=((short)0);
			(myv)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext));
			(myw)=(false);
			(myx)=(false);
			(myy)=((short)0);
			(myz)=(new Mza(GlobalContext));
			(nab)=((long)0L);
			(nac)=((long)0L);
			(nad)=((long)0L);
			(muo)=((long)0L);
			(nae)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext));
			(mun)=((short)0);
			(naf)=((long)0L);
			(nag)=((long)0L);
			(lgf)=((long)0L);
			(nah)=((long)0L);
			(nai)=((long)0L);
			(naj)=((long)0L);
			(nak)=((short)0);
			(nal)=(false);
			(nam)=(-1);
			(nan)=(new Nao(GlobalContext));
			(amj)=(false);
			(amm)=(null);
			(amn)=(-1);
			(amo)=(this);
			(nap)=(this);
			(kbk)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Kbl(GlobalContext));
			(jlq)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jlr(GlobalContext));
			(naq)=(null);
			(nar)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk(GlobalContext));
			(nas)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk(GlobalContext));
			(nat)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk(GlobalContext));
			(nau)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk(GlobalContext));
			(nav)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk(GlobalContext));
			(naw)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk(GlobalContext));
			(nax)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk(GlobalContext));
			(nay)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk(GlobalContext));
			(naz)=(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_32(new int[] {((int)8)},GlobalContext));
			((naz)[((int)0)])=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk)((nar.__getDeepCopy(GlobalContext))));
			((naz)[((int)1)])=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk)((nas.__getDeepCopy(GlobalContext))));
			((naz)[((int)2)])=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk)((nat.__getDeepCopy(GlobalContext))));
			((naz)[((int)3)])=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk)((nau.__getDeepCopy(GlobalContext))));
			((naz)[((int)4)])=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk)((nav.__getDeepCopy(GlobalContext))));
			((naz)[((int)5)])=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk)((naw.__getDeepCopy(GlobalContext))));
			((naz)[((int)6)])=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk)((nax.__getDeepCopy(GlobalContext))));
			((naz)[((int)7)])=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk)((nay.__getDeepCopy(GlobalContext))));
			(nba)=(null);
			(imx)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Egu(GlobalContext));
			(nbb)=((long)0L);
			(nbc)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext));
			(nbd)=(false);
			(nbe)=(true);
			(nbf)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("Table-Selection-SelectWholeRow"));
			(nct)=(null);
			(ncu)=(null);
			(ncv)=((short)0);
			(ncw)=((short)20);
			(ncx)=((short)20);
			(amg)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint(GlobalContext));
			(bae)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Et(GlobalContext));
			(ixf)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Eu(GlobalContext));
			(ixo)=(null);
			(ixr)=(null);
			(ixs)=(null);
			(ixt)=(null);
			(ixu)=(null);
			(ncy)=((short)0);
			(mxl)=((short)0);
			(ncz)=((short)0);
			(amh)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext));
			(izu)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext));
			(gqg)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext));
			(gqf)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext));
			(izh)=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2(GlobalContext));
			(nda)=(false);
		}
		/// <summary>
		/// Builds the copy in two steps. The constructor first runs a full __init, then __MOVE
		/// overwrites those fresh fields with values from this instance. The result is returned as
		/// object, so callers must cast it back to Mui.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext ƒ=((__GlobalContext)GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mui result=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mui(GlobalContext);
			result.__MOVE(this,GlobalContext);
			return result;
		}
		/// <summary>
		/// obj must be a Mui, otherwise the cast throws InvalidCastException. Value-type fields are
		/// copied directly. Most object fields are replaced by their own __getDeepCopy, which
		/// throws NullReferenceException if that field on the source has been set to null.
		/// Reference-shared fields are assigned as they are, so both objects see later changes made
		/// through them.
		/// </summary>
		public virtual void __MOVE(System.Object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mui source=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mui)obj);
			(this.bwu)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)((source.bwu.__getDeepCopy(GlobalContext))));
			(this.jrd)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)((source.jrd.__getDeepCopy(GlobalContext))));
			(this.ami)=(source.ami);
			(this.muj)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Egu)((source.muj.__getDeepCopy(GlobalContext))));
			(this.muk)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)((source.muk.__getDeepCopy(GlobalContext))));
			(this.mul)=((Mum)((source.mul.__getDeepCopy(GlobalContext))));
			(this.mup)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBase2)((source.mup.__getDeepCopy(GlobalContext))));
			(this.muq)=(source.muq);
			(this.mur)=(source.mur);
			(this.mus)=(source.mus);
			(this.mut)=(source.mut);
			(this.muu)=(source.muu);
			(this.muv)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag)((source.muv.__getDeepCopy(GlobalContext))));
			(this.muw)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag)((source.muw.__getDeepCopy(GlobalContext))));
			(this.mux)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag)((source.mux.__getDeepCopy(GlobalContext))));
			(this.muy)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Ag)((source.muy.__getDeepCopy(GlobalContext))));
			(this.muz)=(source.muz);
			(this.mva)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)((source.mva.__getDeepCopy(GlobalContext))));
			(this.mvb)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)((source.mvb.__getDeepCopy(GlobalContext))));
			(this.bff)=((Mvc)((source.bff.__getDeepCopy(GlobalContext))));
			(this.jrs)=(source.jrs);
			(this.jtl)=(source.jtl);
			(this.myk)=(source.myk);
			(this.myn)=(source.myn);
			(this.myo)=(source.myo);
			(this.myp)=(source.myp);
			(this.myq)=((Mty)((source.myq.__getDeepCopy(GlobalContext))));
			(this.myr)=(source.myr);
			(this.mys)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Egu)((source.mys.__getDeepCopy(GlobalContext))));
			(this.myt)=(source.myt);
			(this.myu)=(source.myu);
			(this.myv)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)((source.myv.__getDeepCopy(GlobalContext))));
			(this.myw)=(source.myw);
			(this.myx)=(source.myx);
			(this.myy)=(source.myy);
			(this.myz)=((Mza)((source.myz.__getDeepCopy(GlobalContext))));
			(this.nab)=(source.nab);
			(this.nac)=(source.nac);
			(this.nad)=(source.nad);
			(this.muo)=(source.muo);
			(this.nae)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)((source.nae.__getDeepCopy(GlobalContext))));
			(this.mun)=(source.mun);
			(this.naf)=(source.naf);
			(this.nag)=(source.nag);
			(this.lgf)=(source.lgf);
			(this.nah)=(source.nah);
			(this.nai)=(source.nai);
			(this.naj)=(source.naj);
			(this.nak)=(source.nak);
			(this.nal)=(source.nal);
			(this.nam)=(source.nam);
			(this.nan)=((Nao)((source.nan.__getDeepCopy(GlobalContext))));
			(this.amj)=(source.amj);
			(this.amm)=(source.amm);
			(this.amn)=(source.amn);
			(this.amo)=(source.amo);
			(this.nap)=(source.nap);
			(this.kbk)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Kbl)((source.kbk.__getDeepCopy(GlobalContext))));
			(this.jlq)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jlr)((source.jlq.__getDeepCopy(GlobalContext))));
			(this.naq)=(source.naq);
			(this.nar)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk)((source.nar.__getDeepCopy(GlobalContext))));
			(this.nas)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk)((source.nas.__getDeepCopy(GlobalContext))));
			(this.nat)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk)((source.nat.__getDeepCopy(GlobalContext))));
			(this.nau)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk)((source.nau.__getDeepCopy(GlobalContext))));
			(this.nav)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk)((source.nav.__getDeepCopy(GlobalContext))));
			(this.naw)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk)((source.naw.__getDeepCopy(GlobalContext))));
			(this.nax)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk)((source.nax.__getDeepCopy(GlobalContext))));
			(this.nay)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Jyk)((source.nay.__getDeepCopy(GlobalContext))));
			// naz is not reassigned here: __ArrayCopy.__MOVE receives this instance's existing
			// array as the target and source.naz as the input.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.naz,this.naz,GlobalContext);
			(this.nba)=(source.nba);
			(this.imx)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Egu)((source.imx.__getDeepCopy(GlobalContext))));
			(this.nbb)=(source.nbb);
			(this.nbc)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)((source.nbc.__getDeepCopy(GlobalContext))));
			(this.nbd)=(source.nbd);
			(this.nbe)=(source.nbe);
			((this.nbf).__MOVE((source.nbf)));
			(this.nct)=(source.nct);
			(this.ncu)=(source.ncu);
			(this.ncv)=(source.ncv);
			(this.ncw)=(source.ncw);
			(this.ncx)=(source.ncx);
			(this.amg)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)((source.amg.__getDeepCopy(GlobalContext))));
			(this.bae)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Et)((source.bae.__getDeepCopy(GlobalContext))));
			(this.ixf)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Eu)((source.ixf.__getDeepCopy(GlobalContext))));
			(this.ixo)=(source.ixo);
			(this.ixr)=(source.ixr);
			(this.ixs)=(source.ixs);
			(this.ixt)=(source.ixt);
			(this.ixu)=(source.ixu);
			(this.ncy)=(source.ncy);
			(this.mxl)=(source.mxl);
			(this.ncz)=(source.ncz);
			(this.amh)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)((source.amh.__getDeepCopy(GlobalContext))));
			(this.izu)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)((source.izu.__getDeepCopy(GlobalContext))));
			(this.gqg)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)((source.gqg.__getDeepCopy(GlobalContext))));
			(this.gqf)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)((source.gqf.__getDeepCopy(GlobalContext))));
			(this.izh)=((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)((source.izh.__getDeepCopy(GlobalContext))));
			(this.nda)=(source.nda);
		}
		/// <summary>
		/// Re-runs __init, so any call after construction resets the whole element. It returns
		/// false in every case.
		/// </summary>
		public virtual bool arm(bool dqc,bool baj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool TTTretValue=false;
			return TTTretValue;
		}
		/// <summary>
		/// Matching uses string.Equals, so the name must match exactly, including case. A name that
		/// matches neither branch yields 0, and a null stVariable throws NullReferenceException.
		/// For example, right after __init, "m_ihorizontalpagesize" gives 1.0 because muz starts at
		/// 1.
		/// </summary>
		public double GetValueAsDouble(string stVariable,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double result=0D;
			if (stVariable.Equals("m_ihorizontalpagesize") == true){
				result=muz;
			}
			else if (stVariable.Equals("m_icountvisiblerows") == true){
				result=ncz;
			}
			return result;
		}
		/// <summary>
		/// Returns false for every name, because no boolean field is mapped.
		/// </summary>
		public bool GetValueAsBoolean(string stVariable,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result=false;
			return result;
		}
		/// <summary>
		/// Returns null for every name, because no text field is mapped.
		/// </summary>
		public string GetValueAsString(string stVariable,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			string result=null;
			return result;
		}
		/// <summary>
		/// The double is cast to short, which truncates toward zero: 3.9 is stored as 3 and -2.5 as
		/// -2. A value outside the short range gives an unspecified result in an unchecked context.
		/// Names that match neither branch are ignored without error.
		/// </summary>
		public void WriteValueAsDouble(string stVariable,double value,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			if (stVariable.Equals("m_ihorizontalpagesize") == true){
				(muz)=(((short)value));
			}
			else if (stVariable.Equals("m_icountvisiblerows") == true){
				(ncz)=(((short)value));
			}
		}
		/// <summary>
		/// Has no effect for any name.
		/// </summary>
		public void WriteValueAsBoolean(string stVariable,bool value,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// Has no effect for any name.
		/// </summary>
		public void WriteValueAsString(string stVariable,string value,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// Returns false on every call.
		/// </summary>
		public virtual bool ndb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool TTTretValue=default(bool);
			bool arm=false;
			(TTTretValue)=(arm);
			return (TTTretValue);
		}
		/// <summary>
		/// Shifts the scroll offsets stored in jrs by the point hwg, keeping each offset at 0 or
		/// above. It then redraws mup and mul and passes the new offsets to nkp. hwg is deep-copied
		/// first, so the caller's point is never changed.
		/// </summary>
		public virtual void ndc(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint hwg,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext ƒ=((__GlobalContext)GlobalContext);
			hwg=((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((hwg.__getDeepCopy(GlobalContext))));
			short DCN=((short)0);
			short rv=((short)0);
			// The cast to object makes this a reference comparison with ƒ.Visuelembase.Constants2.NullObject. When
			// jrs is that object, no scroll position is changed and nothing is redrawn.
			if (!((object)jrs==ƒ.Visuelembase.Constants2.NullObject)){
				// Each offset is clamped at 0 by Math.Max before the cast back to short. For
				// example, mxo = 5 and Y = -8 gives max(0, -3) = 0.
				if (mut == true){
					(jrs.mxn)=(((short)System.Math.Max(((short)0), ((short)jrs.mxn + hwg.X))));
				}
				(jrs.mxo)=(((short)System.Math.Max(((short)0), ((short)jrs.mxo + hwg.Y))));
				// SetModified is called before Update on both mup and mul, so each update sees the
				// element as changed.
				mup.SetModified(true,(GlobalContext));
				mup.Update((GlobalContext));
				mul.SetModified(true,(GlobalContext));
				mul.Update((GlobalContext));
				// The offsets are read back from jrs after clamping, so nkp receives the stored
				// values, never negative ones.
				this.nkp(((short)jrs.mxn), ((short)jrs.mxo),(GlobalContext));
				this.nsb(false,(GlobalContext));
			}
		}
		/// <summary>
		/// Builds a text suffix and hands the parts to bge. The suffix is the index nek + ncy
		/// written by INT_TO_STRING and followed by "]". For example, nek = 2 and ncy = 3 give
		/// "5]". bge receives bgj, the npf text taken from __GlobalContext.__lit64, and that
		/// suffix. bgj is deep-copied first, so the caller's string is left as it was.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString bgi(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString bgj,short nek,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bgj=bgj.__getDeepCopy();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString rv=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString npf=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ccc=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			(npf).__MOVE(__GlobalContext.__lit64);
			(ccc).__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(((short)((nek+ncy)))),"]" ));
			(rv).__MOVE(bge(bgj,npf,ccc ,(GlobalContext)));
			// rv holds a copy made with __MOVE of what bge returned.
			return rv;
		}
		/// <summary>
		/// Writes nej and nur into jrs.mxi and jrs.mxj before making any call. nio(0), ngc and nib
		/// therefore run after the new values are in jrs. Unlike ndc and ndh, jrs is not compared
		/// with NullObject here, so the caller must make sure jrs is a real object.
		/// </summary>
		public virtual void nde(bool nur,short nej,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short nio=((short)0);
			(jrs.mxi)=(nej);
			(jrs.mxj)=(nur);
			(nio)=(this.nio(((short)0), (GlobalContext)));
			// The value passed to ngc is nio(0) + nej, cast to short. For example, nio returning 4
			// and nej = 3 gives 7.
			this.ngc(((short)(nio + nej)) ,(GlobalContext));
			// nib receives jrs.mxj as it stands after ngc has run, not the nur parameter directly.
			this.nib(jrs.mxj,(GlobalContext));
		}
		/// <summary>
		/// Works out a count from jrs and ncz. If jrs is the NullObject, the result is simply ncz.
		/// If jrs.mxt is true, jrs.mxx is returned as it is. Otherwise the result is ncz + jrs.myf,
		/// so ncz = 10 and myf = 2 give 12.
		/// </summary>
		public virtual short ndh(bool nus,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext ƒ=((__GlobalContext)GlobalContext);
			short nsy=((short)0);
			bool coe=false;
			short xn=((short)0);
			if (!((object)jrs==ƒ.Visuelembase.Constants2.NullObject)){
				if (jrs.mxt == true){
					(nsy)=(jrs.mxx);
				}
				else
				{
					(nsy)=(((short)(ncz + jrs.myf)));
				}
			}
			else
			{
				(nsy)=(((short)ncz));
			}
			// The sum in the last branch is cast to short, so a total above 32767 wraps around in
			// an unchecked context.
			return nsy;
		}
		/// <summary>
		/// Has an empty body, so calls to it change nothing.
		/// </summary>
		public virtual void ndi(short ndw,bool baq,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// Returns false on every call.
		/// </summary>
		public virtual bool ndj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool TTTretValue=default(bool);
			return (TTTretValue);
		}
		/// <summary>
		/// Returns the negation of nmk: true exactly when nmk returns false.
		/// </summary>
		public virtual bool ndk(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool TTTretValue=default(bool);
			bool arm=false;
			(arm)=(!(this.nmk((GlobalContext))));
			(TTTretValue)=(arm);
			return (TTTretValue);
		}
		/// <summary>
		/// Deep-copies sz, so the caller's point stays untouched, and then returns false for any
		/// input.
		/// </summary>
		public virtual bool ndl(short nek,PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			sz=((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((sz.__getDeepCopy(GlobalContext))));
			bool TTTretValue=default(bool);
			return (TTTretValue);
		}
		/// <summary>
		/// Returns a new Nut built with GlobalContext on each call, whatever the value of ndw.
		/// </summary>
		public virtual Nut ndm(short ndw,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Nut TTTretValue=new Nut(GlobalContext);
			return TTTretValue;
		}
		/// <summary>
		/// Returns a new __IecString made with its parameterless constructor on each call, whatever
		/// the value of ndw.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ndn(short ndw,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TTTretValue=new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			return TTTretValue;
		}
	}
}
