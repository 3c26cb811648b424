/*
 * Defines the state of a positioned visual element that holds a DateTimeVisu member and many
 * nested parts, along with how that state is set up and copied. The constructor passes the global
 * context to the base class and calls Activate. __init first runs the base init, then gives every
 * field of this class its starting value: new nested objects bound to the same context, two
 * 50-slot arrays, fixed-size strings and plain defaults. __getDeepCopy builds a fresh instance and
 * fills it through __MOVE. __MOVE copies base and own fields from a source in three ways: deep
 * copies, shared references, and writes into objects the target already holds.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
	public partial class Uqs : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Gy,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Fx,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler,PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Bue,PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess,PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC,PELTELOR.ElreVia.VisuGenerated.IGenericAccess {
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2 gxr;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString uqy;
		public Ura uqz;
		public short kkh;
		public short uri;
		public long urj;
		/// <summary>
		/// After __init this holds 50 Uun objects; __MOVE writes into this array instead of
		/// assigning a new one.
		/// </summary>
		public Uun[] urk;
		/// <summary>
		/// After __init this holds 50 ChildSlots objects and, like urk, is written into by __MOVE
		/// rather than replaced.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots[] url;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.Urn urm;
		public short uss;
		public short ust;
		public short usu;
		public bool usv;
		public bool usw;
		public bool kca;
		public bool usx;
		public Usy ugv;
		public int uhu;
		public Utg utf;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots utr;
		public long uts;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameColorSet mme;
		public bool utt;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots utu;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme utv;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook utw;
		public int utx;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString uty;
		public bool utz;
		public int uiy;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Uir uua;
		public bool uub;
		public short uuc;
		public short uud;
		public short uue;
		public short uuf;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString uug;
		public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC nfo;
		public long uja;
		public sbyte qem;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint gvn;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValue jag;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString qei;
		public short uuh;
		public Ura uui;
		public short ujg;
		public DateTimeVisu uji;
		public short uuj;
		public Uth uuk;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform gvv;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement gwe;
		/// <summary>
		/// gxs and gxt get their values only from these initializers, since neither __init nor
		/// __MOVE assigns them. A copy from __getDeepCopy therefore keeps its own initial 0 and
		/// "???", not the source's values.
		/// </summary>
		protected long gxs = 0L;
		protected string gxt = "???";
		/// <summary>
		/// Hands the context to the base constructor, then calls Activate with both flags false
		/// before the new object is returned to the caller.
		/// </summary>
		public Uqs(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext) {
			var @this = (__GlobalContext)GlobalContext; Activate(false,false,GlobalContext);
		}
		/// <summary>
		/// Calls the base init before building any field here, so base state is in place first.
		/// Nested parts each get a new object tied to the same context, and value fields get their
		/// type default, sometimes followed by a fixed override.
		/// </summary>
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			base.__init(GlobalContext);var @this = (__GlobalContext)GlobalContext;
			gxr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2(GlobalContext);
			// uqy is sized with 49, the same size qei gets from qem further down.
			uqy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(49);
			uqz = new Ura(GlobalContext);
			kkh = default(short);
			uri = default(short);
			urj = 29L;
			// The helper creates a 50-element array, and the loop then puts a new Uun in every
			// slot so no entry stays null. The loop bound has to match the dimension passed to
			// __CREATE_54.
			urk = (Uun[])PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_54(new int[]{50}, GlobalContext);
			for(var i=0;i<50;++i) {
				urk[i] = new Uun(GlobalContext);
			}
			// Same pattern as urk: __CREATE_33 makes 50 slots, and the loop fills each one with a
			// new ChildSlots.
			url = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots[])PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_33(new int[]{50}, GlobalContext);
			for(var i=0;i<50;++i) {
				url[i] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			}
			urm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.Urn(GlobalContext);
			uss = default(short);
			ust = default(short);
			usu = default(short);
			usv = default(bool);
			// usw, kca and usx start true, while usv just above stays false.
			usw = default(bool); if(true) usw = true;
			kca = default(bool); if(true) kca = true;
			usx = default(bool); if(true) usx = true;
			ugv = new Usy(GlobalContext);
			// uhu starts at -1 instead of 0, as do uuc, uud, uue and uuf below.
			uhu = default(int); if(true) uhu = -1;
			utf = new Utg(GlobalContext);
			utr = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			uts = default(long);
			mme = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameColorSet(GlobalContext);
			utt = default(bool);
			utu = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			utv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			utw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			utx = default(int);
			uty = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			utz = default(bool);
			uiy = default(int); if(true) uiy = (int)( 0);
			uua = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Uir(GlobalContext);
			uub = default(bool);
			uuc = default(short); if(true) uuc = (short)(  ( -1 ));
			uud = default(short); if(true) uud = (short)(  ( -1 ));
			uue = default(short); if(true) uue = (short)(  ( -1 ));
			uuf = default(short); if(true) uuf = (short)(  ( -1 ));
			uug = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
			// nfo starts out referring to this element itself, seen through its IVisualElementIEC
			// interface.
			nfo = this;
			uja = (long)( 0);
			qem = default(sbyte); if(true) qem = (sbyte)( 50);
			gvn = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			// No object is created for jag here, and gvv and gwe below also start null; __MOVE
			// copies all three as references.
			jag = null;
			// The size comes from qem, which is set above, so the order of these assignments
			// matters. (sbyte)(50 - 1) gives 49; if qem were still 0, the argument would be -1.
			qei = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((sbyte)(qem-1));
			uuh = default(short); if(true) uuh = (short)(  0);
			uui = new Ura(GlobalContext);
			ujg = default(short);
			uji = new DateTimeVisu(GlobalContext);
			uuj = default(short);
			uuk = new Uth(GlobalContext);
			gvv = null;
			gwe = null;
		}
		/// <summary>
		/// Makes a separate instance by constructing a new Uqs with the same context and filling it
		/// from this one through __MOVE. How deep each field is copied is decided field by field in
		/// __MOVE.
		/// </summary>
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var @this = (__GlobalContext)(GlobalContext);
			Uqs tmpVar = new Uqs(GlobalContext); tmpVar.__MOVE(this,GlobalContext);			return tmpVar;
		}
		/// <summary>
		/// Overwrites this instance's state from obj, which must be a Uqs or the cast throws
		/// InvalidCastException. Base members such as Data, Owner and Visualisation are shared by
		/// reference, while Position and Bounds are replaced by deep copies.
		/// </summary>
		public override void __MOVE(object obj,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Three copy styles are used. Nested parts such as gxr, uqz, utf, uui, uji and uuk are
			// replaced with deep copies. The strings uqy, uty, uug and qei are written through
			// their own __MOVE on this instance's existing objects, so those must not be null. urk
			// and url are passed to the array helper as targets. ugv, nfo, jag, gvv and gwe are
			// copied as references, so the source and this instance then share those objects.
			Uqs @this =(Uqs)obj;		Data = @this.Data;		StaticStateSet = @this.StaticStateSet;		IsEnabled = @this.IsEnabled;		LineWidth = @this.LineWidth;		Visualisation = @this.Visualisation;		LastIndex = @this.LastIndex;		Owner = @this.Owner;		Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)@this.Position.__getDeepCopy(GlobalContext);		Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)@this.Bounds.__getDeepCopy(GlobalContext);		gxr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)@this.gxr.__getDeepCopy(GlobalContext);		uqy.__MOVE(@this.uqy);		uqz = (Ura)@this.uqz.__getDeepCopy(GlobalContext);		kkh = @this.kkh;;		uri = @this.uri;;		urj = @this.urj;;		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(@this.urk,urk,GlobalContext);		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(@this.url,url,GlobalContext);		uss = @this.uss;;		ust = @this.ust;;		usu = @this.usu;;		usv = @this.usv;;		usw = @this.usw;;		kca = @this.kca;;		usx = @this.usx;;		ugv = @this.ugv;;		uhu = @this.uhu;;		utf = (Utg)@this.utf.__getDeepCopy(GlobalContext);		utr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)@this.utr.__getDeepCopy(GlobalContext);		uts = @this.uts;;		mme = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FrameColorSet)@this.mme.__getDeepCopy(GlobalContext);		utt = @this.utt;;		utu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)@this.utu.__getDeepCopy(GlobalContext);		utv = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)@this.utv.__getDeepCopy(GlobalContext);		utw = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)@this.utw.__getDeepCopy(GlobalContext);		utx = @this.utx;;		uty.__MOVE(@this.uty);		utz = @this.utz;;		uiy = @this.uiy;;		uua = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Uir)@this.uua.__getDeepCopy(GlobalContext);		uub = @this.uub;;		uuc = @this.uuc;;		uud = @this.uud;;		uue = @this.uue;;		uuf = @this.uuf;;		uug.__MOVE(@this.uug);		nfo = @this.nfo;		uja = @this.uja;;		qem = @this.qem;;		gvn = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)@this.gvn.__getDeepCopy(GlobalContext);		jag = @this.jag;;		qei.__MOVE(@this.qei);		uuh = @this.uuh;;		uui = (Ura)@this.uui.__getDeepCopy(GlobalContext);		ujg = @this.ujg;;		uji = (DateTimeVisu)@this.uji.__getDeepCopy(GlobalContext);		uuj = @this.uuj;;		uuk = (Uth)@this.uuk.__getDeepCopy(GlobalContext);		gvv = @this.gvv;;		gwe = @this.gwe;;
			return ;
		}
	}
}
