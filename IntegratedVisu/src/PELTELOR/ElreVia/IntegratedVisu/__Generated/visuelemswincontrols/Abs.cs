/*
 * Implements a scrollable grid element whose cells are addressed by a column index (ggd, counted
 * by gkt) and a row index (gbt, counted by gje(0)), with a visible window set by gbe and gdu. A
 * right-edge strip gbc is shown when the rows overflow and a bottom strip gbd when the columns do.
 * Initialize loads colours and counts, binds the strips to the fields exposed through
 * GetValueAsDouble and WriteValueAsDouble, and calls ly, which derives the frame corners and runs
 * the layout chain glx. Input reaches glm through HandleInput or beb, and ComputeHitMask moves the
 * focused cell. Update, GetUpdateRects and Paint recompute state, compare it with the snapshot in
 * gdk and invalidate only what changed. Many virtual hooks here return fixed defaults, so most
 * per-cell work depends on overrides of goj, ggy, gje, glj, ghv and their peers.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinputs;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols{
	/// <summary>
	/// The string keys handled by GetValueAsDouble and WriteValueAsDouble are the same keys that
	/// Initialize, gji and gnq pass to SetVariable together with this instance.
	/// </summary>
	public  class Abs : IVisualElementIEC,IVisualElementIEC2,IElementLayoutHandler,Hl,IVariableOwner{
		
		/// <summary>
		/// Runs arm, which only calls __init, so a new instance starts with the defaults set there;
		/// __getDeepCopy relies on this before it overwrites the fields through __MOVE.
		/// </summary>
		public Abs(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		
		/// <summary>
		/// Texts whose Caption is drawn by Paint and whose Hint is the fallback tooltip in
		/// GetTooltip.
		/// </summary>
		public  ElementTexts 				dtw;
		/// <summary>
		/// Source of dvv: Update replaces dvv with a copy of this object on every pass, so flag
		/// changes belong here rather than in dvv.
		/// </summary>
		public  ElementFlags2 				dub;
		/// <summary>
		/// Client data installed by SetClientData; PaintBuffer, GlobalData and InputData are read
		/// on most drawing and input paths, so those paths expect SetClientData to have run first.
		/// </summary>
		public  ClientData2 				ami;
		/// <summary>
		/// Its SecondaryColor is set to gem in Initialize, and gmg passes it to the gjc hook.
		/// </summary>
		public  FilledColorScheme 				gbb;
		/// <summary>
		/// Right-edge strip element, placed by ggb, updated and painted only while gbi is true, and
		/// bound in Initialize to the m_ifirstvisiblerow key.
		/// </summary>
		public  ElementBase2 				gbc;
		/// <summary>
		/// Bottom-edge strip element, placed by ggb, updated and painted only while gbh is true,
		/// and bound in Initialize to the m_ifirstvisiblecolumn key.
		/// </summary>
		public  ElementBase2 				gbd;
		/// <summary>
		/// Index of the first visible column; it is added to window-relative column numbers in gkc,
		/// gmn and the gmw calls and exposed under the key m_ifirstvisiblecolumn.
		/// </summary>
		public  short 				gbe;
		/// <summary>
		/// Column count taken from ggy() in Initialize; bounds the per-column loops and, multiplied
		/// by gbg, sizes gdk.gef.
		/// </summary>
		public  short 				gbf;
		/// <summary>
		/// Row slots per column in gdk.gef: gnq sets it to gft plus one when more rows exist than
		/// fit, so a partly visible row is tracked as well.
		/// </summary>
		public  short 				gbg;
		/// <summary>
		/// Set by glv when the summed column widths exceed the usable width; while true the bottom
		/// strip is laid out, updated and painted, and the usable height shrinks by gfr.
		/// </summary>
		public  bool				gbh;
		/// <summary>
		/// Set by gms when the rows need more height than is usable; while true the right strip is
		/// laid out, updated and painted, and the usable width shrinks by gfr.
		/// </summary>
		public  bool				gbi;
		public  Ag 				gbj;
		public  Ag 				gbk;
		public  Ag 				gbl;
		public  Ag 				gbm;
		/// <summary>
		/// Columns per page, computed in gji only when every shown column has the same width;
		/// starts at 1 and is exposed as m_ihorizontalpagesize.
		/// </summary>
		public  short 				gbn;
		/// <summary>
		/// Copy of amh made by ly, inset by one pixel at top and left and by two at right and
		/// bottom; gmg lays columns out inside it and Paint and ProcessText use its offset region
		/// as a bracketing rectangle.
		/// </summary>
		public  ChildSlots 				gbo;
		/// <summary>
		/// Copy of amh with the bottom edge moved down by one; Paint passes it to DrawRegion before
		/// doing any drawing.
		/// </summary>
		public  ChildSlots 				gbp;
		/// <summary>
		/// Argument object reused for every gfn.ElementCall; gbq carries the command code and only
		/// the fields set just before a call change, so other fields keep their values from earlier
		/// calls.
		/// </summary>
		public  Abt 				bff;
		/// <summary>
		/// Selected row as an absolute index (gma adds gdu to a window row); meaningful only while
		/// gda is true.
		/// </summary>
		public  short 				gcx;
		/// <summary>
		/// Selected column index; meaningful only while gcz is true.
		/// </summary>
		public  short 				gcy;
		public  bool				gcz;
		public  bool				gda;
		/// <summary>
		/// Kept in step with the selection by Update, gmi and Initialize: it receives gcy, gcx, gcz
		/// and gda through wrapper objects and may hand back changed values, which then replace the
		/// fields.
		/// </summary>
		public  Abq 				gdb;
		/// <summary>
		/// Set by giz once an event inside the element has been registered with the palette; the
		/// next event outside the element with a non-zero point releases the slots and clears it.
		/// </summary>
		public  bool				gdc;
		/// <summary>
		/// Draw context captured in glm on each handled event; GetTooltip installs it for the hit
		/// test and then restores the context that was current.
		/// </summary>
		public  Lp 				gdd;
		/// <summary>
		/// Focused cell as window-relative column (gde) and row (gdf), set by ads; gkp and gog
		/// compare them with the copies in gdk to invalidate old and new focus rectangles.
		/// </summary>
		public  short 				gde;
		public  short 				gdf;
		/// <summary>
		/// Corner square where both strips meet, computed by ggb; glm ignores clicks inside it and
		/// gmp fills its edges with gen.
		/// </summary>
		public  ChildSlots 				ehc;
		/// <summary>
		/// Set by ly when a strip is needed but twice gfr exceeds the width or height; Paint then
		/// draws only the frame of gbo and returns.
		/// </summary>
		public  bool				gdg;
		/// <summary>
		/// True when the usable height is not a whole multiple of gfq, so a partial row shows at
		/// the bottom; gog then invalidates the strip below the last full row when scrolling
		/// reaches or leaves the end.
		/// </summary>
		public  bool				gdh;
		/// <summary>
		/// Last index of the leading run of columns for which gle is true (gnt); ggx, gnj and gmx
		/// visit columns 0 to gdi inclusive.
		/// </summary>
		public  short 				gdi;
		/// <summary>
		/// Cleared in GetUpdateRects whenever gbd's value or gbe changes, so gnt recomputes gdi
		/// exactly once after such a change.
		/// </summary>
		public  bool				gdj;
		/// <summary>
		/// Snapshot of the previous pass: GetUpdateRects writes scroll, selection, focus, flags and
		/// gek into it after comparing, and gef holds one gkw value per cell for the per-cell
		/// comparison in ggx.
		/// </summary>
		public  Abw 				gdk;
		/// <summary>
		/// gem to ger are colours fetched by ggk, each masked to the low 32 bits; gmo, gmp,
		/// Initialize and gmg draw with them.
		/// </summary>
		public  long 				gem;
		public  long 				gen;
		public  long 				geo;
		public  long 				exv;
		public  long 				gep;
		public  long 				geq;
		public  long 				ger;
		/// <summary>
		/// Row count from gje(0) in Initialize, used as the upper limit for gek.
		/// </summary>
		public  short 				ges;
		/// <summary>
		/// Row count derived from gfo and limited to ges; Update scrolls back when it shrinks, and
		/// it is folded into cs and compared through gdk.
		/// </summary>
		public  short 				gek;
		/// <summary>
		/// Set by glm while the pointer is inside the cell area; while set, gjt reports no change,
		/// so gim does not scroll.
		/// </summary>
		public  bool				get;
		public  Abx 				geu;
		/// <summary>
		/// True when duv, duw and dur are all null (SetStaticState); Update then skips its dynamic
		/// part, GetUpdateRects does nothing and PaintsInThisPass is told so.
		/// </summary>
		public  bool				amj;
		public  IVisualisationIEC 			amm;
		/// <summary>
		/// Index used by ElementInfo; it starts at -1, and dux is queried only when it is zero or
		/// more.
		/// </summary>
		public  int 				amn;
		/// <summary>
		/// Points at this instance after __init and is passed to DefaultHandleInput when glm has
		/// not handled an event.
		/// </summary>
		public  IVisualElementIEC 			amo;
		public  IElementLayoutHandler 				gev;
		/// <summary>
		/// When null, every ElementCall notification is skipped; its presence also extends the
		/// column loops in Paint and gmg past hidden columns and stops SetStaticState from
		/// computing row counts.
		/// </summary>
		public  IComplexElementCall 			gfn;
		/// <summary>
		/// Variable whose value, converted to INT, Update uses to recompute gek.
		/// </summary>
		public  OnlineVariableValue 				gfo;
		/// <summary>
		/// Upper bound for the column index that ads restores from gdk.gde; Initialize sets it to
		/// gbf when there is no gfn and it is still 0.
		/// </summary>
		public  short 				gfp;
		/// <summary>
		/// Row height in pixels, 20 by default; it divides heights in ghl and gnq, both of which
		/// replace 0 by 1 first.
		/// </summary>
		public  short 				gfq;
		/// <summary>
		/// Thickness of the strips, 20 by default; subtracted from the usable width or height
		/// whenever a strip is shown.
		/// </summary>
		public  short 				gfr;
		public  ShapePoint 				amg;
		public  Et 				bae;
		public  Eu 				duh;
		public  TextVariableElement 				dur;
		public  Z 				duu;
		public  Ad 				duv;
		public  DualElement 				duw;
		public  VisuFbInputBase 				dux;
		/// <summary>
		/// Base index added to or subtracted from row numbers at the outside boundary: gek is value
		/// minus gfs plus 1, gma passes gcx plus gfs to gga, and bgi prints row plus gfs.
		/// </summary>
		public  short 				gfs;
		/// <summary>
		/// Index of the first visible row, exposed as m_ifirstvisiblerow; giy reports every change
		/// of it through gfn.
		/// </summary>
		public  short 				gdu;
		/// <summary>
		/// Number of rows that fit completely (gnq), exposed as m_icountvisiblerows and used to
		/// decide when focus or selection must scroll.
		/// </summary>
		public  short 				gft;
		/// <summary>
		/// Four corners of the element computed by ly from amg's position and its Extra1 width and
		/// Extra2 height; almost all geometry is derived from it.
		/// </summary>
		public  ChildSlots 				amh;
		public  TextStyle 				dvu;
		public  FilledColorScheme 				dth;
		public  ElementLook 				dtg;
		/// <summary>
		/// Flags copied from dub each Update and possibly rewritten by duw; Paint, glm and
		/// ProcessText do their work only while its IsEnabled is false.
		/// </summary>
		public  ElementFlags2 				dvv;
		/// <summary>
		/// Set by glm when an event went to one of the strips; while set, gjt reports no change.
		/// </summary>
		public  bool				gfu;
		/// <summary>
		/// Gives every field its start value; __MOVE later calls __getDeepCopy on each owned
		/// structure of a source, so those must be created here, while references start null.
		/// </summary>
		public virtual void __init(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			{
				dtw=new ElementTexts(GlobalContext);
				dub=new ElementFlags2(GlobalContext);
				ami=((ClientData2)null);
				gbb=new FilledColorScheme(GlobalContext);
				gbc=new ElementBase2(GlobalContext);
				gbd=new ElementBase2(GlobalContext);
				gbe=((short)(0));
				gbf=((short)(0));
				gbg=((short)(0));
				gbh=((bool)(false));
				gbi=((bool)(false));
				gbj=new Ag(GlobalContext);
				gbk=new Ag(GlobalContext);
				gbl=new Ag(GlobalContext);
				gbm=new Ag(GlobalContext);
				gbn=((short)(1));
				gbo=new ChildSlots(GlobalContext);
				gbp=new ChildSlots(GlobalContext);
				bff=new Abt(GlobalContext);
				gcx=((short)(0));
				gcy=((short)(0));
				gcz=((bool)(false));
				gda=((bool)(false));
				gdb=new Abq(GlobalContext);
				gdc=((bool)(false));
				gdd=new Lp(GlobalContext);
				gde=((short)(0));
				gdf=((short)(0));
				ehc=new ChildSlots(GlobalContext);
				gdg=((bool)(false));
				gdh=((bool)(false));
				gdi=((short)(0));
				gdj=((bool)(false));
				gdk=new Abw(GlobalContext);
				gem=((long)(0));
				gen=((long)(0));
				geo=((long)(0));
				exv=(0);
				gep=((long)(0));
				geq=((long)(0));
				ger=((long)(0));
				ges=((short)(0));
				gek=((short)(0));
				get=((bool)(false));
				geu=new Abx(GlobalContext);
				amj=((bool)(false));
				amm=((IVisualisationIEC)null);
				// -1 keeps ElementInfo from querying dux until AnswerElementInfo assigns an index.
				amn=((int)(-(1)));
				// Both point back at this instance.
				amo=((IVisualElementIEC)this);
				gev=((IElementLayoutHandler)(IElementLayoutHandler)this);
				gfn=((IComplexElementCall)null);
				gfo=((OnlineVariableValue)null);
				gfp=((short)(0));
				// Row height and strip thickness both start at 20 pixels.
				gfq=((short)(20));
				gfr=((short)(20));
				amg=new ShapePoint(GlobalContext);
				bae=new Et(GlobalContext);
				duh=new Eu(GlobalContext);
				dur=((TextVariableElement)null);
				duu=((Z)null);
				duv=((Ad)null);
				duw=((DualElement)null);
				dux=((VisuFbInputBase)null);
				gfs=((short)(0));
				gdu=((short)(0));
				gft=((short)(0));
				amh=new ChildSlots(GlobalContext);
				dvu=new TextStyle(GlobalContext);
				dth=new FilledColorScheme(GlobalContext);
				dtg=new ElementLook(GlobalContext);
				dvv=new ElementFlags2(GlobalContext);
				gfu=((bool)(false));
			}
		}
		
		/// <summary>
		/// Creates a fresh instance, whose constructor runs __init, and then overwrites all its
		/// fields from this one through __MOVE.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			Abs h1=new Abs(GlobalContext);
			h1.__MOVE(this,GlobalContext);
			return h1;
		}
		
		/// <summary>
		/// Value fields are assigned directly and owned structures through __getDeepCopy, while
		/// interface and element references are assigned as they are, so the result shares ami,
		/// amm, gfn, gfo and the optional elements with the source. obj must be an Abs or the cast
		/// throws InvalidCastException.
		/// </summary>
		public virtual void __MOVE(System.Object obj, IGlobalContext GlobalContext){
			Abs h1=(Abs)obj;{
				dtw=(ElementTexts)h1.dtw.__getDeepCopy(GlobalContext);
				dub=(ElementFlags2)h1.dub.__getDeepCopy(GlobalContext);
				ami=((ClientData2)h1.ami);
				gbb=(FilledColorScheme)h1.gbb.__getDeepCopy(GlobalContext);
				gbc=(ElementBase2)h1.gbc.__getDeepCopy(GlobalContext);
				gbd=(ElementBase2)h1.gbd.__getDeepCopy(GlobalContext);
				gbe=((short)(h1.gbe));
				gbf=((short)(h1.gbf));
				gbg=((short)(h1.gbg));
				gbh=((bool)(h1.gbh));
				gbi=((bool)(h1.gbi));
				gbj=(Ag)h1.gbj.__getDeepCopy(GlobalContext);
				gbk=(Ag)h1.gbk.__getDeepCopy(GlobalContext);
				gbl=(Ag)h1.gbl.__getDeepCopy(GlobalContext);
				gbm=(Ag)h1.gbm.__getDeepCopy(GlobalContext);
				gbn=((short)(h1.gbn));
				gbo=(ChildSlots)h1.gbo.__getDeepCopy(GlobalContext);
				gbp=(ChildSlots)h1.gbp.__getDeepCopy(GlobalContext);
				bff=(Abt)h1.bff.__getDeepCopy(GlobalContext);
				gcx=((short)(h1.gcx));
				gcy=((short)(h1.gcy));
				gcz=((bool)(h1.gcz));
				gda=((bool)(h1.gda));
				gdb=(Abq)h1.gdb.__getDeepCopy(GlobalContext);
				gdc=((bool)(h1.gdc));
				gdd=(Lp)h1.gdd.__getDeepCopy(GlobalContext);
				gde=((short)(h1.gde));
				gdf=((short)(h1.gdf));
				ehc=(ChildSlots)h1.ehc.__getDeepCopy(GlobalContext);
				gdg=((bool)(h1.gdg));
				gdh=((bool)(h1.gdh));
				gdi=((short)(h1.gdi));
				gdj=((bool)(h1.gdj));
				gdk=(Abw)h1.gdk.__getDeepCopy(GlobalContext);
				gem=((long)(h1.gem));
				gen=((long)(h1.gen));
				geo=((long)(h1.geo));
				exv=((long)(h1.exv));
				gep=((long)(h1.gep));
				geq=((long)(h1.geq));
				ger=((long)(h1.ger));
				ges=((short)(h1.ges));
				gek=((short)(h1.gek));
				get=((bool)(h1.get));
				geu=(Abx)h1.geu.__getDeepCopy(GlobalContext);
				amj=((bool)(h1.amj));
				amm=((IVisualisationIEC)h1.amm);
				amn=((int)(h1.amn));
				amo=((IVisualElementIEC)h1.amo);
				gev=((IElementLayoutHandler)h1.gev);
				gfn=((IComplexElementCall)h1.gfn);
				gfo=((OnlineVariableValue)h1.gfo);
				gfp=((short)(h1.gfp));
				gfq=((short)(h1.gfq));
				gfr=((short)(h1.gfr));
				amg=(ShapePoint)h1.amg.__getDeepCopy(GlobalContext);
				bae=(Et)h1.bae.__getDeepCopy(GlobalContext);
				duh=(Eu)h1.duh.__getDeepCopy(GlobalContext);
				dur=((TextVariableElement)h1.dur);
				duu=((Z)h1.duu);
				duv=((Ad)h1.duv);
				duw=((DualElement)h1.duw);
				dux=((VisuFbInputBase)h1.dux);
				gfs=((short)(h1.gfs));
				gdu=((short)(h1.gdu));
				gft=((short)(h1.gft));
				amh=(ChildSlots)h1.amh.__getDeepCopy(GlobalContext);
				dvu=(TextStyle)h1.dvu.__getDeepCopy(GlobalContext);
				dth=(FilledColorScheme)h1.dth.__getDeepCopy(GlobalContext);
				dtg=(ElementLook)h1.dtg.__getDeepCopy(GlobalContext);
				dvv=(ElementFlags2)h1.dvv.__getDeepCopy(GlobalContext);
				gfu=((bool)(h1.gfu));
			}
		}
		
		/// <summary>
		/// Resets every field through __init; brm and baj are not read and the result is always
		/// false.
		/// </summary>
		public virtual bool arm(bool brm, bool baj, IGlobalContext GlobalContext){
			bool 		Result=((bool)(false));
			__init(GlobalContext);
			return 		Result;
		}
		/// <summary>
		/// Maps the four keys onto gbe, gbn, gdu and gft with exact, case-sensitive string.Equals;
		/// any other key gives 0. stVariable must not be null because Equals is called on it.
		/// </summary>
		public  double GetValueAsDouble(string stVariable,IGlobalContext GlobalContext){
			double 			Result=((double)(0.0));
			if((stVariable).Equals("m_ifirstvisiblecolumn")){
				Result=(double)(gbe);
			}
			else if((stVariable).Equals("m_ihorizontalpagesize")){
				Result=(double)(gbn);
			}
			else if((stVariable).Equals("m_ifirstvisiblerow")){
				Result=(double)(gdu);
			}
			else if((stVariable).Equals("m_icountvisiblerows")){
				Result=(double)(gft);
			}
			return 			Result;
		}
		/// <summary>
		/// No boolean variable is exposed, so the result is always false.
		/// </summary>
		public  bool GetValueAsBoolean(string stVariable,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return 			Result;
		}
		/// <summary>
		/// No string variable is exposed, so the result is always null.
		/// </summary>
		public  string GetValueAsString(string stVariable,IGlobalContext GlobalContext){
			string 			Result=((string)(null));
			return 			Result;
		}
		/// <summary>
		/// Reverse of GetValueAsDouble; the double is cast to short, dropping the fraction toward
		/// zero (3.9 becomes 3), and unknown keys are ignored.
		/// </summary>
		public  void WriteValueAsDouble(string stVariable,double value,IGlobalContext GlobalContext){
			if((stVariable).Equals("m_ifirstvisiblecolumn")){
				gbe=((short)(value));
			}
			else if((stVariable).Equals("m_ihorizontalpagesize")){
				gbn=((short)(value));
			}
			else if((stVariable).Equals("m_ifirstvisiblerow")){
				gdu=((short)(value));
			}
			else if((stVariable).Equals("m_icountvisiblerows")){
				gft=((short)(value));
			}
		}
		/// <summary>
		/// No boolean or string variable is writable, so both methods do nothing.
		/// </summary>
		public  void WriteValueAsBoolean(string stVariable,bool value,IGlobalContext GlobalContext){
		}
		public  void WriteValueAsString(string stVariable,string value,IGlobalContext GlobalContext){
		}
		/// <summary>
		/// gfv, gfw, gfx, gfy, gfz and gga return fixed defaults here; gfy in particular gates all
		/// the header hooks, so with false those hooks are never reached.
		/// </summary>
		public virtual short gfv(IGlobalContext GlobalContext){
			short 			Result=((short)(0));
			short 			fla=((short)(0));
			Result=fla;
			return 			Result;
		}
		public virtual bool gfw(short gok, IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return 			Result;
		}
		public virtual bool gfx(IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			bool 			flc=((bool)(false));
			Result=flc;
			return 			Result;
		}
		public virtual bool gfy(IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			bool 			fle=((bool)(false));
			Result=fle;
			return 			Result;
		}
		public virtual bool gfz(short gaa, IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return 			Result;
		}
		public virtual bool gga(short gac, IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return 			Result;
		}
		/// <summary>
		/// Places the corner square and both strips inside amh; it must run after gms and glv have
		/// set gbi and gbh, which is the order glx uses.
		/// </summary>
		public virtual void ggb(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			// The corner square exists only when both strips are shown.
			if(gbh&&gbi ){
				ehc=(ChildSlots)amh.__getDeepCopy(GlobalContext);
				// TopLeft is computed first from the untouched TopRight.X and BottomLeft.Y; the
				// later lines move those corners, so reordering would shift the square.
				ehc.Items[h.Visuelembase.Constants2.CornerTopLeft].X=((short)(ehc.Items[h.Visuelembase.Constants2.CornerTopRight].X-gfr-2));
				ehc.Items[h.Visuelembase.Constants2.CornerTopLeft].Y=((short)(ehc.Items[h.Visuelembase.Constants2.CornerBottomLeft].Y-gfr-2));
				ehc.Items[h.Visuelembase.Constants2.CornerBottomLeft].X=ehc.Items[h.Visuelembase.Constants2.CornerTopLeft].X;
				ehc.Items[h.Visuelembase.Constants2.CornerBottomLeft].Y=((short)(ehc.Items[h.Visuelembase.Constants2.CornerBottomLeft].Y-1));
				ehc.Items[h.Visuelembase.Constants2.CornerTopRight].X=((short)(ehc.Items[h.Visuelembase.Constants2.CornerTopRight].X-1));
				ehc.Items[h.Visuelembase.Constants2.CornerTopRight].Y=ehc.Items[h.Visuelembase.Constants2.CornerTopLeft].Y;
				ehc.Items[h.Visuelembase.Constants2.CornerBottomRight].X=((short)(ehc.Items[h.Visuelembase.Constants2.CornerBottomRight].X-1));
				ehc.Items[h.Visuelembase.Constants2.CornerBottomRight].Y=((short)(ehc.Items[h.Visuelembase.Constants2.CornerBottomRight].Y-1));
			}
			if(gbi ){
				// Example with amh from (0,0) to (200,100) and gfr 20: the right strip starts at
				// (179,1) with width 20 and height 97, or 77 when the bottom strip also takes
				// room.
				gbc.amg.X=((short)(amh.Items[h.Visuelembase.Constants2.CornerTopRight].X-gfr-1));
				gbc.amg.Y=((short)(amh.Items[h.Visuelembase.Constants2.CornerTopRight].Y+1));
				gbc.amg.ud=((short)(amh.Items[h.Visuelembase.Constants2.CornerBottomLeft].Y-amh.Items[h.Visuelembase.Constants2.CornerTopLeft].Y-3));
				if(gbh){
					gbc.amg.ud=((short)(gbc.amg.ud-gfr));
				}
				gbc.amg.uc=gfr;
				// efr and Initialize rerun the strip's own setup with the new geometry.
				gbc.efr(true,GlobalContext);
				gbc.Initialize(amm,GlobalContext);
			}
			if(gbh ){
				// Same example: the bottom strip starts at (1,79) with height 20 and width 197, or
				// 177 when the right strip also takes room.
				gbd.amg.X=((short)(amh.Items[h.Visuelembase.Constants2.CornerBottomLeft].X+1));
				gbd.amg.Y=((short)(amh.Items[h.Visuelembase.Constants2.CornerBottomLeft].Y-gfr-1));
				gbd.amg.ud=gfr;
				gbd.amg.uc=((short)(amh.Items[h.Visuelembase.Constants2.CornerBottomRight].X-amh.Items[h.Visuelembase.Constants2.CornerBottomLeft].X-3));
				if(gbi){
					gbd.amg.uc=((short)(gbd.amg.uc-gfr));
				}
				gbd.efr(true,GlobalContext);
				gbd.Initialize(amm,GlobalContext);
			}
		}
		/// <summary>
		/// Forwards text processing to the child cell whose flat index sits in ux.SecondarySlots at
		/// adc+1, one level deeper; the result is always false.
		/// </summary>
		public virtual bool ProcessText(VisualElementState ux,FilledColorScheme add,ElementLook ade,short adf,short adc,long wa,IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			add=(FilledColorScheme)add.__getDeepCopy(GlobalContext);
			ade=(ElementLook)ade.__getDeepCopy(GlobalContext);
			
			bool 			Result=((bool)(false));
			short 			fli=((short)(0));
			short 			flk=((short)(0));
			short 			fll=((short)(0));
			IVisualElementIEC 			flo=((IVisualElementIEC)null);
			IElementLayoutHandler 			flp=((IElementLayoutHandler)null);
			ChildSlots 			flq=new ChildSlots(GlobalContext);
			ChildSlots 			flr=new ChildSlots(GlobalContext);
			VisuRectangle 			fls=new VisuRectangle(GlobalContext);
			if(!dvv.IsEnabled){
				// gld splits the flat index into a window-relative column fll and row flk;
				// negative values mean the cell lies left of or above the window.
				fli=((short)(ux.SecondarySlots[adc+1]));
				ShortWrapper flm=new ShortWrapper((short)0);
				ShortWrapper fln=new ShortWrapper((short)0);
				gld(fli,flm,fln,GlobalContext);
				fll=flm.value;
				flk=fln.value;
				if(0 <= flk && 0 <= fll){
					// gbe is added back so gmw gets the absolute column, while the row stays
					// relative to the window, as in every gmw call here.
					flo=gmw(((short)(gbe+fll)),flk,GlobalContext);
					if(((flo))!=h.Visuelembase.Constants2.NullObject){
						
						if((flp=flo as IElementLayoutHandler)!=null){
							
							// The rectangle is gbo's offset region with the bottom-right corner
							// moved one pixel further, and the child call is bracketed by
							// PaintBuffer.of and PaintBuffer.ps with that same rectangle.
							flq=ami.GlobalData.ChartMath.GetRegionOffset(gbo,GlobalContext);
							fls.BottomRight=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)flq.Items[h.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
							fls.TopLeft=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)flq.Items[h.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
							fls.BottomRight.X=((short)(fls.BottomRight.X+1));
							fls.BottomRight.Y=((short)(fls.BottomRight.Y+1));
							ami.PaintBuffer.of(fls,GlobalContext);
							flp.ProcessText(ux,add,ade,adf,((short)(adc+1)),wa,GlobalContext);
							ami.PaintBuffer.ps(fls,GlobalContext);
						}
					}
				}
			}
			return 			Result;
		}
		/// <summary>
		/// Maps the event kind onto one of the Abv command codes; kinds other than the four listed
		/// give gch, which glm stores into gdk.gdt.
		/// </summary>
		public virtual short ggi(long dqr, IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;short 			Result=((short)(0));
			short 			flu=((short)(0));
			if(((dqr))==h.Cmpvisuhandler.EventKind.MouseDown){
				flu=h.Visuelemswincontrols.Abv.gck;
			}
			else if(((dqr))==h.Cmpvisuhandler.EventKind.MouseUp){
				flu=h.Visuelemswincontrols.Abv.gco;
			}
			else if(((dqr))==h.Cmpvisuhandler.EventKind.DialogClosed){
				flu=h.Visuelemswincontrols.Abv.gci;
			}
			else if(((dqr))==h.Cmpvisuhandler.EventKind.MouseMove){
				flu=h.Visuelemswincontrols.Abv.gcn;
			}
			else{
				flu=h.Visuelemswincontrols.Abv.gch;
			}
			Result=flu;
			return 			Result;
		}
		/// <summary>
		/// Fetches each colour through Style.GetColor with a key and a default and masks it to 32
		/// bits; gem is pushed into both strips at once, so this must run before the strips are
		/// painted, as Initialize does.
		/// </summary>
		public virtual void ggk(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;CounterSample 			flc=new CounterSample(GlobalContext);
			long 			fle=((long)(0));
			long 			flf=((long)(0));
			dth.SecondaryColor=h.Visuelembase.Commands.Style.GetColor(h.Visuelemswincontrols.Aby.drt.GetString(),((long)(13947080)),null,GlobalContext)&4294967295;
			gem=h.Visuelembase.Commands.Style.GetColor(h.Visuelemswincontrols.Aby.emt.GetString(),((long)(13947080)),null,GlobalContext)&4294967295;
			gbc.bae.ColorMaskHigh=gem&4294967295;
			gbd.bae.ColorMaskHigh=gem&4294967295;
			gen=h.Visuelembase.Commands.Style.GetColor(h.Visuelemswincontrols.Aby.drt.GetString(),h.Visuelembase.Constants2.ColorArgbSilver,null,GlobalContext)&4294967295;
			geo=h.Visuelembase.Commands.Style.GetColor(h.Visuelemswincontrols.Aby.gom.GetString(),h.Visuelembase.Constants2.ColorArgbGray,null,GlobalContext)&4294967295;
			// gep and exv are the two results of feeding geo into a CounterSample and calling
			// Update, so they follow geo.
			flc.BaseValue=geo;
			flc.Update(GlobalContext);
			fle=flc.ResultHigh;
			flf=flc.ResultLow;
			exv=flf&4294967295;
			gep=fle&4294967295;
			geq=h.Visuelembase.Constants2.ColorWhite&4294967295;
			ger=h.Visuelembase.Commands.Style.GetColor(h.Visuelemswincontrols.Aby.gol.GetString(),h.Visuelembase.Constants2.ColorWhite,null,GlobalContext)&4294967295;
		}
		/// <summary>
		/// Same path as HandleInput but with gpq true, so glm skips giz and every gka notification
		/// while still updating the hit state in gdk.
		/// </summary>
		public virtual bool beb(VisuEvent vk, IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			Result=glm(vk,((bool)(true)),GlobalContext);
			return 			Result;
		}
		/// <summary>
		/// Finds cells whose gkw value differs from gdk.gef and invalidates them in merged
		/// rectangles: changed rows touching inside one column merge vertically, and whole columns
		/// that changed entirely merge horizontally.
		/// </summary>
		public virtual void ggx(IGlobalContext GlobalContext){
			short 			gch=((short)(0));
			short 			fma=((short)(0));
			long 			fmb=((long)(0));
			VisuRectangle 			fmc=new VisuRectangle(GlobalContext);
			short 			fmd=((short)(0));
			VisuRectangle 			fme=new VisuRectangle(GlobalContext);
			VisuRectangle 			fmf=new VisuRectangle(GlobalContext);
			short 			fmg=((short)(0));
			bool 			fmh=((bool)(false));
			bool 			fmi=((bool)(false));
			short 			fmj=((short)(0));
			short 			fmk=((short)(0));
			bool 			fml=((bool)(false));
			gch=((short)(0));
			// Walks columns 0 to gdi inclusive and, inside each, row slots 0 to gbg-1; the flat
			// index column*gbg+row matches how gnj fills gdk.gef.
			while(!((gch>gdi))){
				
				fmg=((short)(-(1)));
				fmj=((short)(0));
				fmk=((short)(0));
				fml=gnc(gch,GlobalContext);
				fma=((short)(0));
				while(!((fma>gbg-1))){
					
					// fmk counts unchanged and fmj changed cells of the column; the baseline is
					// rewritten only for changed cells.
					fmb=gkw(gch,fma,GlobalContext)&4294967295;
					fmd=((short)((gch)*(gbg)+fma));
					if((fmb)==gdk.gef[fmd]){
						fmk=((short)(fmk+1));
					}
					else{
						fmj=((short)(fmj+1));
						fmc=gju(gch,fma,GlobalContext);
						// Cells whose rectangle has zero top and bottom Y are skipped for drawing
						// but still update the baseline.
						if(fmc.TopLeft.Y!=0 ||0 !=fmc.BottomRight.Y){
							// gnc returns true here, so fml is true and the one-pixel trim on the
							// first column and row does not happen unless gnc is overridden.
							if((gch==0)&&!(fml)){
								fmc.TopLeft.X=((short)(fmc.TopLeft.X+1));
							}
							if((fma==0)&&!(fml)){
								fmc.TopLeft.Y=((short)(fmc.TopLeft.Y+1));
							}
							fmc=ami.GlobalData.ChartMath.CloneBounds(fmc,GlobalContext);
							// fmg is the last row added to the open rectangle fme, -1 when none:
							// an adjacent row extends fme downward, a gap flushes fme through gnu
							// and starts a new one.
							if(fmg<0){
								fme=(VisuRectangle)fmc.__getDeepCopy(GlobalContext);
								fmg=((short)(fma));
							}
							else{
								if((((short)(((fmg+1))))==fma)){
									fme.BottomRight.Y=fmc.BottomRight.Y;
									fmg=((short)(fma));
								}
								else{
									gnu(fme,gch,GlobalContext);
									fme=(VisuRectangle)fmc.__getDeepCopy(GlobalContext);
									fmg=((short)(fma));
								}
							}
						}
						gdk.gef[fmd]=fmb&4294967295;
					}
					fma=((short)(fma+1));
				}
				// Example with 4 row slots: rows 1 and 2 changed gives one merged rectangle
				// flushed after the column; all 4 changed makes fmh true, so fme is folded into
				// fmf, later full columns widen fmf, and the first partial column or the loop end
				// flushes fmf once.
				fmh=(fmj>0 &&fmk==0);
				if(fmh){
					if(fmi){
						fmf.BottomRight.X=fme.BottomRight.X;
					}
					else{
						fmf=(VisuRectangle)fme.__getDeepCopy(GlobalContext);
					}
				}
				else{
					if(fmi){
						gnu(fmf,((short)(((gch-1)))),GlobalContext);
					}
					if(!(0 >fmg)){
						gnu(fme,gch,GlobalContext);
					}
				}
				fmi=fmh;
				gch=((short)(gch+1));
			}
			// Flushes a horizontal run that reached the last column.
			if(fmi){
				gnu(fmf,((short)(((gch-1)))),GlobalContext);
			}
		}
		/// <summary>
		/// True only when dvv shows neither IsEnabled nor IsFocused and goj agrees; goj returns
		/// false here, so the result is false unless goj is overridden.
		/// </summary>
		public virtual bool ShouldRedraw(IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			VisuFbInputBase 			fnm=dux;
			if(!dvv.IsEnabled&&!dvv.IsFocused){
				Result=goj(GlobalContext);
			}
			return 			Result;
		}
		/// <summary>
		/// ggy is the column count behind gkt and gbf; it returns 0 here.
		/// </summary>
		public virtual short ggy(IGlobalContext GlobalContext){
			short 			Result=((short)(0));
			short 			fnf=((short)(0));
			Result=fnf;
			return 			Result;
		}
		public virtual bool ggz(short ghf,PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz,IGlobalContext GlobalContext){
			sz=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)sz.__getDeepCopy(GlobalContext);
			bool 			Result=((bool)(false));
			return 			Result;
		}
		public virtual void gha(short ggd,ClientData2 qo,IGlobalContext GlobalContext){
		}
		public virtual bool ghb(IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			bool 			fmn=((bool)(false));
			Result=fmn;
			return 			Result;
		}
		public virtual bool ghc(bool gpr, IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return 			Result;
		}
		/// <summary>
		/// Handles a MouseDown in the ghb region: if the X lies between that region's left and
		/// right edges, scans rows 0 to gnn-1 with ggz and selects the first match as row with the
		/// column cleared to the gcq value; returns whether a row was found.
		/// </summary>
		public virtual bool ghi(long dqr,PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint gbu,PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint gke,IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			gbu=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)gbu.__getDeepCopy(GlobalContext);
			gke=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)gke.__getDeepCopy(GlobalContext);
			
			bool 			Result=((bool)(false));
			bool 			fmp=((bool)(false));
			short 			fmq=((short)(0));
			short 			fmr=((short)(0));
			Ui 			fms=new Ui(GlobalContext);
			ChildSlots 			fmt=new ChildSlots(GlobalContext);
			short 			fmu=((short)(0));
			short 			fmv=((short)(0));
			if(ghb(GlobalContext)){
				if((dqr)==h.Cmpvisuhandler.EventKind.MouseDown){
					if(gfy(GlobalContext)){
						// glb is used only when gfy is true; otherwise fms keeps its freshly
						// created default.
						fms=glb(GlobalContext);
					}
					fmt=(ChildSlots)fms.amh.__getDeepCopy(GlobalContext);
					fmu=fmt.Items[h.Visuelembase.Constants2.CornerTopLeft].X;
					fmv=fmt.Items[h.Visuelembase.Constants2.CornerTopRight].X;
					if(fmu<=gke.X &&gke.X<=fmv){
						
						
						fmp=((bool)(false));
						if(gnm(GlobalContext)){
							fmq=gnn(GlobalContext);
							while(!(fmp||fmr>=fmq)){
								if(ggz(fmr,gbu,GlobalContext)){
									
									fmp=((bool)(true));
									gcx=fmr;
									// gma recomputes gcx as gdu plus the row, replacing the value
									// assigned just before.
									gma(((bool)(true)),fmr,GlobalContext);
									gmb(((bool)(false)),h.Visuelemswincontrols.Abv.gcq,GlobalContext);
								}
								else{
									fmr=((short)(fmr+1));
								}
							}
						}
					}
				}
			}
			Result=((bool)(fmp));
			return 			Result;
		}
		public virtual bool ghj(short ggd,short gpt,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return 			Result;
		}
		/// <summary>
		/// Computes the number of whole rows for the element height into ghn, capped by the real
		/// row count; for example Extra2 105 and gfq 20 give 5, 4 with gjb true, and 3 if only 3
		/// rows exist.
		/// </summary>
		public virtual void ghl(ShortWrapper ghn,IGlobalContext GlobalContext){
			short 			fob=((short)(0));
			short 			foc=((short)(0));
			// 10000 is the cap used when the row count is not available.
			foc=((short)(10000));
			if(goj(GlobalContext)){
				if(ggy(GlobalContext)>0){
					foc=gje(((short)(0)),GlobalContext);
				}
			}
			if(gfq==0){
				gfq=((short)(1));
			}
			ghn.value=((short)(((amg.Extra2)/(gfq))));
			if(gjb(GlobalContext)){
				ghn.value=((short)(ghn.value-1));
			}
			ghn.value=((short)(System.Math.Min(ghn.value,foc)));
			// With gfy true the hooks receive the row height and count, and the count is replaced
			// by 0 when goj is false or there are no columns.
			if(gfy(GlobalContext)){
				gho(((bool)(false)),GlobalContext);
				gnk(gfq,GlobalContext);
				gnl(ghn.value,GlobalContext);
				if(!goj(GlobalContext)){
					gnl(((short)(0)),GlobalContext);
				}
				else{
					if(ggy(GlobalContext)==0){
						gnl(((short)(0)),GlobalContext);
					}
				}
			}
		}
		/// <summary>
		/// Decides amj from the optional elements, lets the right strip update its static state
		/// and, when there is no gfn, precomputes row counts for each column; the result is always
		/// false.
		/// </summary>
		public virtual bool SetStaticState(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			
			bool 			Result=((bool)(false));
			short 			fpm=((short)(0));
			bool 			fpo=((bool)(false));
			short 			fpp=((short)(0));
			if(((duv))!=h.Visuelembase.Constants2.NullObject || ((duw))!=h.Visuelembase.Constants2.NullObject || ((dur))!=h.Visuelembase.Constants2.NullObject ){
				amj=((bool)(false));
			}
			else{
				amj=((bool)(true));
			}
			gbc.SetStaticState(GlobalContext);
			fpo=!(((gfn))==h.Visuelembase.Constants2.NullObject);
			// Without a gfn the row count from ghl is applied to every column through gne.
			if(!(fpo)){
				ShortWrapper fpn=new ShortWrapper((short)0);
				ghl(fpn,GlobalContext);
				fpp=fpn.value;
			}
			if(goj(GlobalContext)){
				fpm=((short)(0));
				while(!((fpm>gbf-1))){
					gmj(fpm,fpo,GlobalContext);
					if(!fpo){
						gko(fpm,gfq,GlobalContext);
						gne(fpm,fpp,GlobalContext);
					}
					fpm=((short)(fpm+1));
				}
			}
			return 			Result;
		}
		public virtual bool gho(bool ghm, IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return 			Result;
		}
		/// <summary>
		/// Moves focus straight to the cell whose flat index follows the match at ach[adc]: the
		/// window is reset to the origin, scrolled until the cell is visible and focus is set on
		/// the child; LevelOne means no match or no redraw.
		/// </summary>
		public virtual long adq(ClientData2 qo,VisualElementState ux,VisualElementState uy,short[] ach,short ada,short adb,short adc,IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;long 			Result=((long)(0));
			short 			fpu=((short)(0));
			short 			fqa=((short)(0));
			short 			fqb=((short)(0));
			IVisualElementIEC 			fqd=((IVisualElementIEC)null);
			short 			fqe=((short)(0));
			short 			fqf=((short)(0));
			short 			fqg=((short)(0));
			if(((ach[adc]))==adb){
				if(ShouldRedraw(GlobalContext)){
					fpu=ach[adc+1];
					// Both offsets are zeroed before gld, so fqb and fqa come out as absolute
					// column and row.
					gdu=((short)(0));
					gbe=((short)(0));
					ShortWrapper fqh=new ShortWrapper((short)0);
					ShortWrapper fqi=new ShortWrapper((short)0);
					gld(fpu,fqh,fqi,GlobalContext);
					fqb=fqh.value;
					fqa=fqi.value;
					fqe=gkt(GlobalContext);
					if(goj(GlobalContext)){
						fqf=gje(((short)(0)),GlobalContext);
					}
					if(fqa < fqf && fqb<fqe){
						uy.Element=this;
						Result=((long)(((long)(h.Visuelembase.SetFocusedItem(ami,uy,((VisuRectangle)(GetSurroundingRect(GlobalContext))),ada,adb,adc,GlobalContext)))))&4294967295;
						// Example with gft 5 and row 7: gdu becomes 3 and the window-relative row
						// becomes 4, the last visible one.
						if(!(fqa<gft)){
							
							gdu=((short)((fqa-gft+1)));
							fqa=((short)(((fqa-gdu))));
						}
						fqe=gkt(GlobalContext);
						fqg=gid(GlobalContext);
						// While the column lies at or past the count gid gives for the current
						// window, the window moves one column right and the relative column one
						// left; a column past the last one ends the loop at once.
						while(!(fqb<fqg || fqb>=fqe)){
							
							gbe=((short)(gbe+1));
							fqb=((short)(((fqb-1))));
							fqg=gid(GlobalContext);
						}
						fqd=gmw(((short)(((gbe+fqb)))),fqa,GlobalContext);
						h.Visuelembase.SetFocusedItem(ami,uy,((VisuRectangle)(fqd.GetSurroundingRect(GlobalContext))),fpu,fpu,((short)(adc+1)),GlobalContext);
						// The value from the first SetFocusedItem is replaced, so a successful
						// move always reports LevelZero.
						Result=h.Visuelembase.Constants.LevelZero&4294967295;
					}
				}
				else{
					Result=h.Visuelembase.Constants.LevelOne&4294967295;
				}
			}
			else{
				Result=h.Visuelembase.Constants.LevelOne&4294967295;
			}
			return 			Result;
		}
		/// <summary>
		/// Recomputes all geometry from amg: amh, the inset regions gbo and gbp, strips and scroll
		/// sizes via glx, columns per page via gji, and the too-small flag gdg; while running it
		/// also reports the last row index through gfn.
		/// </summary>
		public virtual void ly(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint 			fqq=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint 			fqr=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			fqr.X=amg.X;
			fqr.Y=amg.Y;
			fqq.X=((short)(amg.X+amg.Extra1));
			fqq.Y=((short)(amg.Y+amg.Extra2));
			// amh gets its corners from the top-left point amg.X, amg.Y and the bottom-right point
			// offset by Extra1 and Extra2.
			h.Visuelembase.SetRectangleCorners(fqr,fqq,amh,GlobalContext);
			gbo=(ChildSlots)amh.__getDeepCopy(GlobalContext);
			gbo.Items[h.Visuelembase.Constants2.CornerTopLeft].X=((short)(gbo.Items[h.Visuelembase.Constants2.CornerTopLeft].X+1));
			gbo.Items[h.Visuelembase.Constants2.CornerTopLeft].Y=((short)(gbo.Items[h.Visuelembase.Constants2.CornerTopLeft].Y+1));
			gbo.Items[h.Visuelembase.Constants2.CornerTopRight].X=((short)(gbo.Items[h.Visuelembase.Constants2.CornerTopRight].X-2));
			gbo.Items[h.Visuelembase.Constants2.CornerTopRight].Y=((short)(gbo.Items[h.Visuelembase.Constants2.CornerTopRight].Y+1));
			gbo.Items[h.Visuelembase.Constants2.CornerBottomRight].X=((short)(gbo.Items[h.Visuelembase.Constants2.CornerBottomRight].X-2));
			gbo.Items[h.Visuelembase.Constants2.CornerBottomRight].Y=((short)(gbo.Items[h.Visuelembase.Constants2.CornerBottomRight].Y-2));
			gbo.Items[h.Visuelembase.Constants2.CornerBottomLeft].X=((short)(gbo.Items[h.Visuelembase.Constants2.CornerBottomLeft].X+1));
			gbo.Items[h.Visuelembase.Constants2.CornerBottomLeft].Y=((short)(gbo.Items[h.Visuelembase.Constants2.CornerBottomLeft].Y-2));
			gbp=(ChildSlots)amh.__getDeepCopy(GlobalContext);
			gbp.Items[h.Visuelembase.Constants2.CornerBottomRight].Y=((short)(gbp.Items[h.Visuelembase.Constants2.CornerBottomRight].Y+1));
			gbp.Items[h.Visuelembase.Constants2.CornerBottomLeft].Y=((short)(gbp.Items[h.Visuelembase.Constants2.CornerBottomLeft].Y+1));
			glx(GlobalContext);
			gji(GlobalContext);
			// Example: gfr 20 and height 35 with a strip shown give 40 > 35, so gdg is set and
			// Paint only draws the frame.
			gdg=((bool)(((gbh||gbi) && ((((2*gfr)>amg.Extra2) ||((2*gfr)>amg.Extra1))))));
			if(h.Visuelembase.Commands.IsRunning && goj(GlobalContext)){
				// gbt receives the last row index as seen from outside, gfs plus row count minus
				// 1.
				bff.gbt=((short)(gfs+gje(((short)(0)),GlobalContext)-1));
				bff.gbq=h.Visuelemswincontrols.Abv.gcf;
				gfn.ElementCall(((IVisualElementIEC)(this)),amm,((object)(bff)),GlobalContext);
			}
		}
		/// <summary>
		/// Per-cycle refresh: recomputes the row count from gfo and scrolls back if it shrank,
		/// reports row-window changes through giy, refreshes flags and looks, and while
		/// dvv.IsEnabled is false updates strips, scroll position, gdb and the column layout; the
		/// result is always false.
		/// </summary>
		public virtual bool Update(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			
			bool 			Result=((bool)(false));
			short 			ftb=((short)(0));
			IVisuTextTranslator 			ftc=((IVisuTextTranslator)null);
			long 			ftd=((long)(0));
			short 			fte=((short)(0));
			gjp(GlobalContext);
			if(((gfo))!=h.Visuelembase.Constants2.NullObject && goj(GlobalContext)){
				// gek counts rows from gfs up to the reported value; with gfs 1, value 10 and ges
				// 50 it is 10, and with ges 5 it is 5.
				fte=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((float)(gfo.GetValue(GlobalContext))));
				gek=((short)(System.Math.Min(ges,((short)(((fte-gfs+1)))))));
				// If the count shrank and the window now reaches past it, the window moves up by
				// the shrink amount, not below 0: gdk.gek 20, gek 15, gdu 10, gft 8 gives gdu 5.
				if(gdk.gek>gek&&((gdu+gft)>gek)){
					gdu=((short)(System.Math.Max(((short)(0)),((short)(gdu-((gdk.gek-gek)))))));
				}
				// A changed count is pushed to every column through gkm before glx redoes the
				// layout; gdk.gek is only updated later by GetUpdateRects, so the comparison sees
				// the previous pass.
				if(!((gdk.gek==gek))){
					ftb=((short)(0));
					while(!((ftb>gkt(GlobalContext)-1))){
						gkm(ftb,gek,GlobalContext);
						ftb=((short)(ftb+1));
					}
					if(gfy(GlobalContext)){
						gna(gek,GlobalContext);
					}
					glx(GlobalContext);
				}
			}
			// giy runs on every Update so gfn hears about a changed gdu even when gek did not
			// change.
			giy(GlobalContext);
			// dvv is rebuilt from dub each time, so changes made to it by duw last only for this
			// pass.
			dvv=(ElementFlags2)dub.__getDeepCopy(GlobalContext);
			dvu=(TextStyle)gnh(GlobalContext).__getDeepCopy(GlobalContext);
			dtg.Version=duh.Version;
			dtg.ValueA=duh.ValueA&4294967295;
			dtg.ValueB=duh.ValueB&4294967295;
			// Everything below runs only when at least one of duv, duw or dur exists.
			if(!amj){
				if(((duw))!=h.Visuelembase.Constants2.NullObject){
					// duw gets dvv, commits, and the possibly modified target replaces dvv before
					// IsEnabled is tested.
					duw.Target=dvv;
					duw.Commit(GlobalContext);
					dvv=(ElementFlags2)duw.Target.__getDeepCopy(GlobalContext);
				}
				if(!dvv.IsEnabled){
					if(((gfn))!=h.Visuelembase.Constants2.NullObject){
						bff.gbq=h.Visuelemswincontrols.Abv.gbz;
						gfn.ElementCall(((IVisualElementIEC)(this)),amm,((object)(bff)),GlobalContext);
					}
					if(((duv))!=h.Visuelembase.Constants2.NullObject){
						// duv and duu work like duw: each gets its input, runs alb, and its output
						// replaces dtg or dth.
						duv.dd=dtg;
						duv.alb(GlobalContext);
						dtg=(ElementLook)duv.dd.__getDeepCopy(GlobalContext);
					}
					if(((duu))!=h.Visuelembase.Constants2.NullObject){
						duu.cv=(FilledColorScheme)bae.cv.__getDeepCopy(GlobalContext);
						duu.cx=dth;
						duu.alb(GlobalContext);
						dth=(FilledColorScheme)duu.cx.__getDeepCopy(GlobalContext);
					}
					if(gbi){
						gbc.Update(GlobalContext);
					}
					if(gbh){
						gbd.Update(GlobalContext);
					}
					// gim without forcing scrolls only when the selection changed; the wrapper
					// exchange with gdb then lets gdb override the selection before gmg lays the
					// columns out.
					gim(((bool)(false)),GlobalContext);
					ShortWrapper fta=new ShortWrapper();
					fta.value=gcy;
					gdb.fzo(fta,GlobalContext);
					gcy=fta.value;
					ShortWrapper ftb2=new ShortWrapper();
					ftb2.value=gcx;
					gdb.fzq(ftb2,GlobalContext);
					gcx=ftb2.value;
					BoolWrapper ftc2=new BoolWrapper();
					ftc2.value=gcz;
					gdb.fzk(ftc2,GlobalContext);
					gcz=ftc2.value;
					BoolWrapper ftd2=new BoolWrapper();
					ftd2.value=gda;
					gdb.fzw(ftd2,GlobalContext);
					gda=ftd2.value;
					gdb.fze=gkk(GlobalContext);
					gdb.fzd=gnf(GlobalContext);
					gdb.fzc=gni(GlobalContext)&4294967295;
					gmg(GlobalContext);
				}
			}
			return 			Result;
		}
		public virtual bool ght(short ggd,TextStyle gpy,IGlobalContext GlobalContext){
			gpy=(TextStyle)gpy.__getDeepCopy(GlobalContext);
			
			bool 			Result=((bool)(false));
			return 			Result;
		}
		public virtual bool ghu(long nb,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return 			Result;
		}
		public virtual bool ghv(short ggd,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return 			Result;
		}
		/// <summary>
		/// When the selected row changed since the last snapshot, invalidates the old row if it was
		/// valid and the new row if it is valid, each relative to the current gdu.
		/// </summary>
		public virtual void ghw(IGlobalContext GlobalContext){
			Abs h=this;
			if(!((h.gdk.gea==h.gcx))){
				
				if(h.gdk.gec){
					
					h.gmx(((short)((((h.gdk.gea-h.gdu))))),GlobalContext);
				}
				if(h.gda){
					
					h.gmx(((short)((((h.gcx-h.gdu))))),GlobalContext);
				}
			}
		}
		/// <summary>
		/// Counts how many columns, taken from the last one backward, fit in the usable width, sets
		/// gbe so exactly those are visible, and returns that count minus 1, the relative index of
		/// the last column.
		/// </summary>
		public virtual short gia(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;short 			Result=((short)(0));
			short 			ftf=((short)(0));
			short 			ftg=((short)(0));
			short 			fth=((short)(0));
			short 			fti=((short)(0));
			short 			ftj=((short)(0));
			short 			ftk=((short)(0));
			// Usable width is the width of amh less gjx when the header hooks are active and less
			// gfr when the right strip is shown.
			fth=((short)(amh.Items[h.Visuelembase.Constants2.CornerTopRight].X-amh.Items[h.Visuelembase.Constants2.CornerTopLeft].X));
			if(ghb(GlobalContext)){
				if(gfy(GlobalContext)){
					fth=((short)(fth-gjx(GlobalContext)));
				}
			}
			if(gbi ){
				fth=((short)(fth-gfr));
			}
			if(goj(GlobalContext)){
				ftj=gkt(GlobalContext);
				fti=((short)(((ftj-1))));
				// Example with widths 30, 40, 50 and width 100: sums 50 and 90 fit and 120 does
				// not, so 2 columns fit, gbe becomes 1 and the result is 1; columns for which ghv
				// is false add no width but are still counted.
				while(!((ftg>fth) || fti<0)){
					if(ghv(fti,GlobalContext)){
						ftg=((short)(ftg+glj(fti,GlobalContext)));
					}
					fti=((short)(((fti-1))));
					if(!(ftg>fth)){
						
						ftf=((short)(ftf+1));
					}
				}
				Result=((short)(((ftf-1))));
				gbe=((short)(((ftj-ftf))));
			}
			return 			Result;
		}
		public virtual bool gib(short gew,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return 			Result;
		}
		public virtual bool gic(short gpz, short gpt,long wa,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return 			Result;
		}
		/// <summary>
		/// Counts columns from gbe onward until their widths exceed the usable width, including the
		/// column that crosses the edge; widths 30, 40, 50 with width 100 give 3.
		/// </summary>
		public virtual short gid(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;short 			Result=((short)(0));
			short 			ftf=((short)(0));
			short 			ftg=((short)(0));
			short 			fth=((short)(0));
			short 			fti=((short)(0));
			short 			ftj=((short)(0));
			short 			ftk=((short)(0));
			fth=((short)(amh.Items[h.Visuelembase.Constants2.CornerTopRight].X-amh.Items[h.Visuelembase.Constants2.CornerTopLeft].X));
			if(ghb(GlobalContext)){
				if(gfy(GlobalContext)){
					fth=((short)(fth-gjx(GlobalContext)));
				}
			}
			if(gbi ){
				fth=((short)(fth-gfr));
			}
			if(goj(GlobalContext)){
				ftj=gkt(GlobalContext);
				fti=gbe;
				while(!((ftg>fth) || fti>=ftj)){
					if(ghv(fti,GlobalContext)){
						ftg=((short)(ftg+glj(fti,GlobalContext)));
					}
					fti=((short)(fti+1));
					if(!(ftg>fth)){
						
						ftf=((short)(ftf+1));
					}
					else{
						
						ftf=((short)(ftf+1));
					}
				}
				Result=ftf;
			}
			return 			Result;
		}
		/// <summary>
		/// Finds the smallest column index from which all remaining columns fit in the usable width
		/// and stores it in gbd.bab before updating gbd; it stays at the last index when the last
		/// column alone is too wide.
		/// </summary>
		public virtual bool gif(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;bool 			Result=((bool)(false));
			short 			ftf=((short)(0));
			short 			ftg=((short)(0));
			short 			fth=((short)(0));
			short 			fti=((short)(0));
			short 			ftj=((short)(0));
			short 			ftk=((short)(0));
			fth=((short)(amh.Items[h.Visuelembase.Constants2.CornerTopRight].X-amh.Items[h.Visuelembase.Constants2.CornerTopLeft].X));
			if(ghb(GlobalContext)){
				if(gfy(GlobalContext)){
					fth=((short)(fth-gjx(GlobalContext)));
				}
			}
			if(gbi ){
				fth=((short)(fth-gfr));
			}
			ftj=gkt(GlobalContext);
			ftf=((short)(0));
			fti=((short)(((ftj-1))));
			ftk=fti;
			if(goj(GlobalContext) && (ggy(GlobalContext)>0)){
				if(((glj(fti,GlobalContext))<=fth)){
					
					// Example with widths 30, 40, 50 and width 100: sums 50 and 90 fit and 120
					// does not, so ftk is 1; unlike gia, ghv is not consulted here.
					while(!((ftg>fth) || fti<0)){
						ftg=((short)(ftg+glj(fti,GlobalContext)));
						if(!(ftg>fth)){
							
							ftk=fti;
						}
						fti=((short)(((fti-1))));
					}
				}
			}
			gbd.bab=((float)(((float)(ftk))));
			gbd.Update(GlobalContext);
			return 			Result;
		}
		/// <summary>
		/// Scrolls the window so the selected column and row stay visible; the column part needs
		/// gjv and the row part gla, both false here, and gpx forces the row adjustment even when
		/// the selection did not change.
		/// </summary>
		public virtual void gim(bool gpx,IGlobalContext GlobalContext){
			short 			ftg=((short)(0));
			short 			fti=((short)(0));
			short 			ftj=((short)(0));
			short 			ftk=((short)(0));
			short 			ftm=((short)(0));
			short 			ftn=((short)(0));
			short 			fto=((short)(0));
			short 			ftp=((short)(0));
			if(goj(GlobalContext)&&ggy(GlobalContext)>0){
				if(gjv(GlobalContext)){
					ftg=gjq(((short)(0)),GlobalContext);
					ftm=gcy;
					// The selected column comes from gli less the offset gjq(0) and counts as
					// valid only inside 0 to ggy()-1.
					gcy=((short)(gli(GlobalContext)-ftg));
					gcz=(0<=gcy &&gcy<ggy(GlobalContext));
					if(gcz&&gjt(ftm,gcy,GlobalContext)&&gkz(GlobalContext)){
						if((gcy<gbe)){
							fti=((short)(((gbe-gcy))));
							gbe=((short)(((gbe-fti))));
						}
						else{
							// Moves gbe right one column at a time until the widths from gbe up to
							// the selected column are less than the usable width fto, which is
							// Extra1 less gfr while the right strip shows.
							do{
								ftn=((short)(0));
								ftp=gbe;
								while(!((ftp>=gcy))){
									ftn=((short)(ftn+glj(ftp,GlobalContext)));
									ftp=((short)(ftp+1));
								}
								fto=amg.Extra1;
								if(gjs(GlobalContext)){
									fto=((short)(((fto-gfr))));
								}
								if(ghb(GlobalContext)){
									ftn=((short)(ftn+goe(GlobalContext)));
								}
								if(!((fto>ftn))){
									
									gbe=((short)(gbe+1));
								}
							}while(!(ftn<fto));
						}
					}
				}
				if(gla(GlobalContext)){
					ftk=gcx;
					// The selected row comes from glh less gfs and counts as valid only inside 0
					// to the row count minus 1.
					gcx=((short)(glh(GlobalContext)-gfs));
					gda=(((0)<=gcx) && ((gcx)<(gje(((short)(0)),GlobalContext))));
					if(gda&&gjt(ftk,gcx,GlobalContext)&&gkz(GlobalContext)){
						// Example with gdu 0, gft 5 and row 7: gdu becomes 3, showing rows 3 to 7;
						// a row above the window makes it the first visible one.
						if(!(gcx<gdu+gft)){
							
							fti=((short)(((gcx-((gdu+gft-1))))));
							gdu=((short)(((gdu+fti))));
						}
						else{
							if((gcx<gdu)){
								fti=((short)(((gdu-gcx))));
								gdu=((short)(((gdu-fti))));
							}
						}
					}
					else{
						if(gda&&gpx){
							
							if(!(gcx<gdu+gft)){
								
								fti=((short)(((gcx-((gdu+gft-1))))));
								gdu=((short)(((gdu+fti))));
							}
							else{
								if((gcx<gdu)){
									fti=((short)(((gdu-gcx))));
									gdu=((short)(((gdu-fti))));
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Chooses how much to invalidate after comparing the current state with the gdk snapshot:
		/// everything through gnj, a vertical-scroll set through gog, or only changed cells through
		/// gkp; acb indexes ami.Info and the result is always false.
		/// </summary>
		public virtual bool GetUpdateRects(short acb,IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			
			bool 			Result=((bool)(false));
			VisuRectangle 			fvo=new VisuRectangle(GlobalContext);
			VisuRectangle 			fvp=new VisuRectangle(GlobalContext);
			bool 			fvq=((bool)(false));
			long 			fvr=((long)(0));
			long 			fvs=((long)(0));
			if(!amj){
				// Returns at once when the host says this element needs no update in the current
				// counter.
				if(!h.Visuelembase.IsUpdateRequired(acb,h.Visuelembase.Commands.Counter,GlobalContext)){
					return Result;
				}
				// When DrawElementHandle reports true, fvp is used to narrow the full invalidation
				// in gnj.
				if(ami.GlobalData.ChartMath.DrawElementHandle(fvp,GlobalContext)){
					fvq=((bool)(true));
				}
				if(((gfn))!=h.Visuelembase.Constants2.NullObject && ((ggy(GlobalContext)>0)) &&h.Visuelembase.Commands.IsRunning){
					// The values from gbd.cs and gbc.cs act as fingerprints of the two strips; a
					// change in either selects a larger invalidation.
					fvr=gbd.cs(GlobalContext)&4294967295;
					fvs=gbc.cs(GlobalContext)&4294967295;
					if(fvr!=gdk.geg||gbe!=gdk.ged){
						gdj=((bool)(false));
					}
					if(!gdj){
						gnt(GlobalContext);
						gdj=((bool)(true));
					}
					// A horizontal change, a new gbe, changed flags or a changed row count affect
					// every cell, so the whole element is invalidated.
					if(((fvr))!=gdk.geg || gbe!=gdk.ged||dvv.IsEnabled!=gdk.gei ||dvv.IsFocused!=gdk.gej ||gdk.gek!=gek){
						
						gnj(acb,fvq,fvp,GlobalContext);
					}
					else{
						// Only the vertical strip or gdu changed: gog invalidates the moved rows,
						// focus and strip.
						if(fvs!=gdk.geh || gdu!=gdk.gee){
							
							gog(GlobalContext);
						}
						else{
							gkp(GlobalContext);
						}
					}
					// The snapshot is written last, so the next pass compares against what was
					// drawn now; moving these stores before the comparisons would hide every
					// change.
					gdk.geg=fvr&4294967295;
					gdk.geh=fvs&4294967295;
					gdk.gdz=gcy;
					gdk.gea=gcx;
					gdk.geb=gcz;
					gdk.gec=gda;
					gdk.gde=gde;
					gdk.gdf=gdf;
					gdk.ged=gbe;
					gdk.gee=gdu;
					gdk.gei=dvv.IsEnabled;
					gdk.gej=dvv.IsFocused;
					gdk.gek=gek;
				}
			}
			return 			Result;
		}
		/// <summary>
		/// No text of its own; always null.
		/// </summary>
		public virtual char[] GetText(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;char[] 			Result=null;
			Result=((char[])null);
			return 			Result;
		}
		/// <summary>
		/// Returns the number of fully visible rows, gft.
		/// </summary>
		public virtual short gip(IGlobalContext GlobalContext){
			short 			Result=((short)(0));
			short 			fwd=((short)(0));
			fwd=((short)((gft)));
			Result=fwd;
			return 			Result;
		}
		/// <summary>
		/// Installs the client data here, in both strips and in gdk, plus in each column through
		/// gha when goj is true; it must run before painting or input, which read ami.
		/// </summary>
		public virtual bool SetClientData(IVisuStructClientData qo,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			short 			fwg=((short)(0));
			ami=((ClientData2)qo);
			gbc.SetClientData(((ClientData2)qo),GlobalContext);
			gbd.SetClientData(((ClientData2)qo),GlobalContext);
			if(gfy(GlobalContext)){
				gjd(((ClientData2)qo),GlobalContext);
			}
			if(goj(GlobalContext)){
				fwg=((short)(0));
				while(!((fwg>gbf-1))){
					gha(fwg,((ClientData2)qo),GlobalContext);
					fwg=((short)(fwg+1));
				}
			}
			gdk.SetClientData(((ClientData2)qo),GlobalContext);
			return Result;
		}
		/// <summary>
		/// Answers a host query about this element; a ToggleState request is answered directly from
		/// dvv.IsFocused, and any other goes to AnswerElementInfo, which may assign amn.
		/// </summary>
		public virtual short ElementInfo(IVisu_StructElementInfo nd,IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;short 			Result=((short)(0));
			VisuFbInputBase 			fzg=dux;
			bool 			fzh=((bool)(false));
			// fzh records whether dux reports the ali state for this index; only then is the input
			// treated as not present for AnswerElementInfo.
			if(((fzg))!=h.Visuelembase.Constants2.NullObject && amn>=0){
				fzh=((fzg.GetElementInfo(ami,this,amn,GlobalContext))==h.Visuinputs.Fg.ali);
			}
			if(h.Visuelembase.InfoCodeSet.ToggleState==((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(nd)).RequestedInfo){
				((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(nd)).Param1=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_DWORD((dvv.IsFocused))&4294967295;
				Result=h.Visuelembase.InfoCodeSet.AccessRead;
				return Result;
			}
			else{
				IntWrapper fzi=new IntWrapper(amn);
				ShapePoint fzj=((ShapePoint)(amg));
				Result=h.Visuelembase.AnswerElementInfo(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(nd)),dvv.IsEnabled,dvv.IsFocused,((((((VisuFbInputBase)(dux))!=h.Visuelembase.Constants2.NullObject) && ((!(fzh)))))),fzi,fzj,GlobalContext);
				amn=fzi.value;
				// The zd request triggers a full relayout through ly after the answer is built.
				if(h.Visuelembase.InfoCodeSet.zd==((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo)(nd)).RequestedInfo){
					ly(GlobalContext);
				}
				return Result;
			}
		}
		public virtual bool giq(short ggd,short gbt,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return 			Result;
		}
		/// <summary>
		/// Host entry point for input; glm runs with gpq false, so giz and the gka notifications
		/// are active.
		/// </summary>
		public virtual bool HandleInput(IVisuStructEvent vk,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			Result=glm(((VisuEvent)vk),((bool)(false)),GlobalContext);
			return 			Result;
		}
		/// <summary>
		/// When gdu changed since the last call, tells gfn the new first row and which row range
		/// left the window and which entered it; the snapshot gdk.gdu is updated on every call.
		/// </summary>
		public virtual bool giy(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			
			bool 			Result=((bool)(false));
			short 			fxh=((short)(0));
			short 			fxi=((short)(0));
			short 			fxj=((short)(0));
			short 			fxk=((short)(0));
			short 			fxl=((short)(0));
			short 			fxm=((short)(0));
			short 			fxn=((short)(0));
			if(!((gdk.gdu==gdu))){
				
				if(((gfn))!=h.Visuelembase.Constants2.NullObject){
					bff.gbv=gdu;
					bff.gbq=h.Visuelemswincontrols.Abv.gce;
					gfn.ElementCall(((IVisualElementIEC)(this)),amm,((object)(bff)),GlobalContext);
				}
				if(ggy(GlobalContext)> 0 &&goj(GlobalContext)){
					// fxh is the row count from gly(0), or 0 when goj is false or there are no
					// columns.
					fxh=gly(((short)(0)),GlobalContext);
				}
				fxi=((short)(((gdu+fxh-1))));
				fxj=((short)(((gdk.gdu+fxh-1))));
				// A negative gdk.gdu means no previous window, so only the new range is reported.
				if(gdk.gdu<0){
					fxk=gdu;
					fxl=fxi;
				}
				else{
					// Disjoint windows: the whole old range leaves and the whole new range enters.
					if((fxj<gdu || fxi<gdk.gdu)){
						fxm=gdk.gdu;
						fxn=fxj;
						fxk=gdu;
						fxl=fxi;
					}
					else{
						// Example with fxh 10, old start 0, new start 3: rows 0 to 2 leave and
						// rows 10 to 12 enter; scrolling up swaps the roles of the two ends.
						if((gdk.gdu<gdu)){
							fxm=gdk.gdu;
							fxn=((short)(((gdu-1))));
							fxk=((short)(((fxj+1))));
							fxl=fxi;
						}
						else{
							fxm=((short)(((fxi+1))));
							fxn=fxj;
							fxk=gdu;
							fxl=((short)(((gdk.gdu-1))));
						}
					}
				}
				if(((gfn))!=h.Visuelembase.Constants2.NullObject){
					bff.gbq=h.Visuelemswincontrols.Abv.gcd;
					// The leaving range is sent with fuk true and the entering range with fuk
					// false, each in its own call, in that order.
					if(!(gdk.gdu<0)){
						bff.gbv=fxm;
						bff.gbw=fxn;
						bff.fuk=((bool)(true));
						gfn.ElementCall(((IVisualElementIEC)(this)),amm,((object)(bff)),GlobalContext);
					}
					bff.gbv=fxk;
					bff.gbw=fxl;
					bff.fuk=((bool)(false));
					gfn.ElementCall(((IVisualElementIEC)(this)),amm,((object)(bff)),GlobalContext);
				}
			}
			gdk.gdu=gdu;
			return Result;
		}
		/// <summary>
		/// Tracks press and move positions in gdk, replays a stored press when the kind is akl, and
		/// registers or releases this element with the palette, timers and bindings depending on
		/// whether the point lies inside amh.
		/// </summary>
		public virtual bool giz(VisuEvent vk,PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint gbu,PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint gke,IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			
			bool 			Result=((bool)(false));
			ChildSlots 			fzc=new ChildSlots(GlobalContext);
			IVisualElementIEC 			fzd=((IVisualElementIEC)null);
			IVisualElementIEC 			fze=((IVisualElementIEC)null);
			if(((vk.Source))==h.Cmpvisuhandler.EventKind.MouseDown){
				// The press position is kept so a later akl event can be replayed at the same
				// spot.
				gdk.gdv=gbu.X;
				gdk.gdw=gbu.Y;
			}
			else{
				if(((vk.Source))==h.Cmpvisuhandler.EventKind.MouseMove){
					// A move clears the stored press unless the last code was gck and the pointer
					// has not moved.
					if(gdk.gdt!=h.Visuelemswincontrols.Abv.gck || ((gdk.gdv!=gbu.X) || ((gdk.gdw!=gbu.Y)))){
						
						gdk.gdv=0;
						gdk.gdw=0;
					}
				}
			}
			// gbu, gke and vk are changed in place, so glm continues with the replayed point and
			// with the kind turned into MouseUp.
			if(((vk.Source))==h.Cmpvisuhandler.EventKind.akl){
				gbu.X=gdk.gdv;
				gbu.Y=gdk.gdw;
				gke.__MOVE(ami.GlobalData.ChartMath.ResolveVisuHandle(gbu,GlobalContext),GlobalContext);
				vk.Source=((h.Cmpvisuhandler.EventKind.MouseUp)&4294967295);
			}
			if(((vk.Source))==h.Cmpvisuhandler.EventKind.MouseMove){
				// The last move position is what GetTooltip hit-tests.
				gdk.gdx=gbu.X;
				gdk.gdy=gbu.Y;
			}
			fzc=(ChildSlots)ami.GlobalData.ChartMath.GetRegionOffset(amh,GlobalContext);
			fzd=gbc;
			fze=gbd;
			// If either strip can be bound by the palette, nothing else happens for this event.
			if(ami.InputData.Palette.TryBindElementOnly(fzd,GlobalContext) || ami.InputData.Palette.TryBindElementOnly(fze,GlobalContext)){
				return Result;
			}
			else{
				// Presses are never registered here; other events inside the element register it
				// and set gdc.
				if(h.Visuelembase.IsPointInRegion(gbu,fzc,GlobalContext)&&((vk.Source)!=h.Cmpvisuhandler.EventKind.MouseDown)){
					VisuEvent 			fzh=vk;
					ami.InputData.Palette.RegisterInputEvent(this,fzh,GlobalContext);
					VisuEvent 			fzi=vk;
					ami.InputData.Timers.DetachElement(this,fzi,GlobalContext);
					gdc=((bool)(true));
					ami.InputData.Bindings.Reset(ami.InputData,GlobalContext);
				}
				else{
					// gdc ensures slots are released only after a registration; a point of 0,0
					// does not count as leaving.
					if(gdc&&(gbu.X!=0||gbu.Y!=0)){
						
						VisuEvent 			fzj=vk;
						ami.InputData.Palette.ReleaseSlot(fzj,GlobalContext);
						VisuEvent 			fzk=vk;
						ami.InputData.Timers.ReleaseSlot(fzk,GlobalContext);
						ami.InputData.Bindings.Reset(ami.InputData,GlobalContext);
					}
					gdc=((bool)(false));
				}
				return Result;
			}
		}
		/// <summary>
		/// Returns null here, so GetTooltip falls back to the element hint.
		/// </summary>
		public virtual char[] gja(short ggd,short gbt,IGlobalContext GlobalContext){
			char[] 			Result=null;
			Result=((char[])null);
			return Result;
		}
		/// <summary>
		/// gjb returns false here; when true it reserves one extra row of height gfq in gnq, gms
		/// and ghl and lets gjr handle presses.
		/// </summary>
		public virtual bool gjb(IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			bool 			feo=((bool)(false));
			Result=feo;
			return Result;
		}
		public virtual bool gjc(FilledColorScheme on,IGlobalContext GlobalContext){
			on=(FilledColorScheme)on.__getDeepCopy(GlobalContext);
			
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool gjd(ClientData2 qo,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		/// <summary>
		/// gje returns the row count of a column, 0 here; layout, scrolling and hit-testing read it
		/// through gje(0).
		/// </summary>
		public virtual short gje(short ggd,IGlobalContext GlobalContext){
			short 			Result=((short)(0));
			return Result;
		}
		/// <summary>
		/// Computes columns per page gbn when all shown columns have the same width, tells the
		/// bottom strip the page share and binds gbm to m_ihorizontalpagesize for the bottom strip.
		/// </summary>
		public virtual void gji(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			
			short 			fga=((short)(0));
			short 			fgb=((short)(32767));
			short 			fgc=((short)(-(32768)));
			short 			fgd=((short)(0));
			short 			fge=((short)(0));
			short 			fgf=((short)(0));
			short 			fgg=((short)(0));
			if(goj(GlobalContext)){
				fga=gkt(GlobalContext);
				fgg=((short)(0));
				while(!((fgg>fga-1))){
					if(ghv(fgg,GlobalContext)){
						fgd=((short)(fgd+1));
						fge=glj(fgg,GlobalContext);
						if(fge>fgc){
							fgc=((short)(fge));
						}
						if(fge<fgb){
							fgb=((short)(fge));
						}
					}
					fgg=((short)(fgg+1));
				}
			}
			// With no shown columns fgb stays 32767 and fgc -32768, so the page size is left as it
			// was.
			if(fgb==fgc){
				fgf=((short)(((amh.Items[h.Visuelembase.Constants2.CornerTopRight].X-amh.Items[h.Visuelembase.Constants2.CornerTopLeft].X))));
				if(gbi ){
					fgf=((short)(fgf-gfr));
				}
				if(ghb(GlobalContext)){
					if(gfy(GlobalContext)){
						fgf=((short)(fgf-gjx(GlobalContext)));
					}
				}
				if(fgb==0){
					fgb=((short)(1));
				}
				// Example: usable width 200 and column width 40 give gbn 5; with 10 shown columns
				// the strip gets 0.5. A width of 0 is treated as 1 to avoid division by zero.
				gbn=((short)(fgf/fgb));
				if(fgd!=0){
					gbd.bak(((float)(gbn)/(fgd)),GlobalContext);
				}
			}
			// The binding is renewed on every call, with dg set to 1 and forced on.
			gbm.SetVariable("m_ihorizontalpagesize",this,GlobalContext);
			gbm.dg=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(((short)(1)))&4294967295;
			gbm.SetForced(((bool)(true)),GlobalContext);
			gbd.bac=gbm;
		}
		public virtual bool gjj(short ggd,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		/// <summary>
		/// Sets the visible row count directly; the result is always false.
		/// </summary>
		public virtual bool gjk(short gex,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			Abs h=this;
			h.gft=gex;
			return Result;
		}
		public virtual void gjp(IGlobalContext GlobalContext){
		}
		public virtual short gjq(short ggd,IGlobalContext GlobalContext){
			short 			Result=((short)(0));
			return Result;
		}
		/// <summary>
		/// Handles a MouseDown in the row given by glr(gbe): if the Y lies inside that row, scans
		/// columns from gbe with gmq and selects the first match as column with the row cleared to
		/// the gcp value; returns whether a column was found.
		/// </summary>
		public virtual bool gjr(long dqr,PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint gke,IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			gke=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)gke.__getDeepCopy(GlobalContext);
			
			bool 			Result=((bool)(false));
			bool 			fhj=((bool)(false));
			short 			fhk=((short)(0));
			short 			fhl=((short)(0));
			Ui 			fhm=new Ui(GlobalContext);
			ChildSlots 			fhn=new ChildSlots(GlobalContext);
			short 			fho=((short)(0));
			short 			fhp=((short)(0));
			if(gjb(GlobalContext)){
				if((dqr)==h.Cmpvisuhandler.EventKind.MouseDown){
					fhm=glr(gbe,GlobalContext);
					fhn=(ChildSlots)fhm.amh.__getDeepCopy(GlobalContext);
					fho=fhn.Items[h.Visuelembase.Constants2.CornerTopLeft].Y;
					fhp=fhn.Items[h.Visuelembase.Constants2.CornerBottomLeft].Y;
					if(fho<=gke.Y &&gke.Y<=fhp){
						
						fhl=gbe;
						fhk=gkt(GlobalContext);
						while(!(fhj||fhl>=fhk)){
							if(gmq(fhl,gke.X,GlobalContext)){
								
								fhj=((bool)(true));
								gcy=fhl;
								gmb(((bool)(true)),fhl,GlobalContext);
								gma(((bool)(false)),h.Visuelemswincontrols.Abv.gcp,GlobalContext);
							}
							else{
								fhl=((short)(fhl+1));
							}
						}
					}
				}
			}
			Result=((bool)(fhj));
			return Result;
		}
		/// <summary>
		/// True exactly when the right strip is shown.
		/// </summary>
		public virtual bool gjs(IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			bool 			fif=((bool)(false));
			fif=((bool)(gbi));
			Result=fif;
			return Result;
		}
		public virtual void alb(IGlobalContext GlobalContext){
		}
		/// <summary>
		/// Copies the font into rg and packs style and size into one value with a bitwise OR,
		/// masked to 32 bits; nb is not read and the result is always false.
		/// </summary>
		public virtual bool GetTextProperties(IVisuStructFont rg,LongWrapper adw,LongWrapper nb,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			((visuelembase.FontSettings)rg).__MOVE(dvu.Font,GlobalContext);
			adw.value=((dvu.Style|((long)(dvu.Size))))&4294967295;
			return Result;
		}
		/// <summary>
		/// Reports whether a selection index changed, but always false while an event is being
		/// handled inside the cells (get) or on a strip (gfu), so gim does not scroll under the
		/// pointer.
		/// </summary>
		public virtual bool gjt(short gqa,short gqb,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			if(get ||gfu){
				
				Result=((bool)(false));
			}
			else{
				Result=((bool)(((gqa)!=(gqb))));
			}
			return Result;
		}
		/// <summary>
		/// Cell rectangle for a column and row, empty here; ggx skips empty rectangles and the
		/// invalidation helpers pass it on.
		/// </summary>
		public virtual VisuRectangle gju(short ggd,short gbt,IGlobalContext GlobalContext){
			VisuRectangle 			Result=new VisuRectangle(GlobalContext);
			return Result;
		}
		public virtual bool gjv(IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool gjw(bool baq,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual short gjx(IGlobalContext GlobalContext){
			short 			Result=((short)(0));
			return Result;
		}
		/// <summary>
		/// Sends a cell notification with code gbr for column ghz and row ghf through gfn, unless
		/// gfn is null, the cell carries the gcq or gcp no-cell values, or dvv.IsFocused is true.
		/// </summary>
		public virtual bool gka(short ghf,short ghz,short gbr,IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;bool 			Result=((bool)(false));
			__Predefined.__IecString 			fil=new __Predefined.__IecString();
			bool 			fim=((bool)(true));
			if(!((gfn)==h.Visuelembase.Constants2.NullObject) && ghz!=h.Visuelemswincontrols.Abv.gcq && ghf!=h.Visuelemswincontrols.Abv.gcp && !(dvv.IsFocused)){
				// When giq accepts the cell, gnv may take the event itself; returning true from
				// gnv suppresses the notification.
				if(giq(ghz,ghf,GlobalContext)){
					fim=!(gnv(ghz,ghf,GlobalContext));
				}
				if(fim){
					bff.gbq=h.Visuelemswincontrols.Abv.gcc;
					bff.gbs=ghz;
					bff.gbt=ghf;
					bff.gbr=gbr;
					gfn.ElementCall(((IVisualElementIEC)(this)),amm,((object)(bff)),GlobalContext);
				}
			}
			return Result;
		}
		/// <summary>
		/// Flat cell index: (row + gdu) * column count + column + gbe; gdu 2, row 1, 5 columns,
		/// column 3, gbe 1 give 3*5+4 = 19. gld reverses it while gbe and gdu are unchanged.
		/// </summary>
		public virtual short gkc(short ggd,short gbt,IGlobalContext GlobalContext){
			short 			Result=((short)(0));
			short 			flc=((short)(0));
			flc=gkt(GlobalContext);
			Result=((short)(((gbt+gdu))*(flc)+ggd+gbe));
			return Result;
		}
		public virtual bool gkd(short ggd,short gir,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual IVisuStructClientData GetClientData(IGlobalContext GlobalContext){
			IVisuStructClientData 			Result=((IVisuStructClientData)null);
			Result=((IVisuStructClientData)(ami));
			return Result;
		}
		/// <summary>
		/// Tooltip for the last move position: the hit test runs under the draw context saved in
		/// gdd, the current context is restored before gja is called, and the element hint is used
		/// when no cell is hit or gja returns null.
		/// </summary>
		public virtual char[] GetTooltip(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;char[] 			Result=null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint 			flc=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint 			fld=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			short 			fle=((short)(0));
			short 			flf=((short)(0));
			IVisualElementIEC 			flg=((IVisualElementIEC)null);
			bool 			flh=((bool)(false));
			Lp 			fli=new Lp(GlobalContext);
			flc.X=gdk.gdx;
			flc.Y=gdk.gdy;
			fli=ami.GlobalData.ChartMath.GetDrawContext(GlobalContext);
			ami.GlobalData.ChartMath.CloneSummary(gdd,GlobalContext);
			fld=ami.GlobalData.ChartMath.ResolveVisuHandle(flc,GlobalContext);
			ShortWrapper flj=new ShortWrapper((short)0);
			ShortWrapper flk=new ShortWrapper((short)0);
			__Predefined.__GenericWrapper fll=new __Predefined.__GenericWrapper();
			bool 			flm=gmn(flc,fld,flj,flk,fll,GlobalContext);
			fle=flj.value;
			flf=flk.value;
			flg=((IVisualElementIEC)(fll.value));
			flh=flm;
			ami.GlobalData.ChartMath.CloneSummary(fli,GlobalContext);
			if(flh){
				Result=gja(fle,flf,GlobalContext);
				flh=!(((Result)==h.Visuelembase.Constants2.NullObject));
			}
			if(!(flh)){
				Result=h.Visuelembase.FormatTooltip(dur,dtw.Hint,GlobalContext);
			}
			return Result;
		}
		public virtual void gkh(short gqd, short gqe,IGlobalContext GlobalContext){
		}
		public virtual bool Destruct(IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool gki(TextStyle gpy,IGlobalContext GlobalContext){
			gpy=(TextStyle)gpy.__getDeepCopy(GlobalContext);
			
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool gkj(short ggd,short gqf,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool gkk(IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			bool 			flo=((bool)(false));
			Result=flo;
			return Result;
		}
		/// <summary>
		/// Draws the element while dvv.IsEnabled is false and the host paints it in this pass:
		/// frame, visible columns from gbe, caption, strips and the outer frame edges, in that
		/// order; the result is always false.
		/// </summary>
		public virtual bool Paint(long nb,IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			
			bool 			Result=((bool)(false));
			short 			flp=((short)(0));
			VisuRectangle 			flq=new VisuRectangle(GlobalContext);
			short 			flr=((short)(0));
			char[] 			fls;
			long 			flt=((long)(0));
			ChildSlots 			flu=new ChildSlots(GlobalContext);
			FilledColorScheme 			flv=new FilledColorScheme(GlobalContext);
			ElementLook 			flw=new ElementLook(GlobalContext);
			RenderTarget 			flx=((RenderTarget)null);
			if(!dvv.IsEnabled){
				if(h.Visuelembase.PaintsInThisPass(nb,amj,GlobalContext)){
					
					flx=((RenderTarget)ami.PaintBuffer);
					if(ami.GlobalData.ChartMath.DrawRegion(gbp,ami,GlobalContext)){
						
						// Too small for the strips: only the edges of gbo are drawn, in silver and
						// white, and the method returns.
						if(gdg){
							
							flu=(ChildSlots)ami.GlobalData.ChartMath.GetRegionOffset(gbo,GlobalContext);
							flv.SecondaryColor=h.Visuelembase.Constants2.ColorArgbSilver&4294967295;
							flv.PrimaryColor=h.Visuelembase.Constants2.ColorWhite&4294967295;
							ami.GlobalData.ChartMath.DrawRegionEdges(flu,((short)(0)),flw,flv,((bool)(true)),ami,((RenderTarget)flx),GlobalContext);
							return Result;
						}
						gmo(((bool)(false)),GlobalContext);
						// With gfn present, the column painting is bracketed between flx.of and
						// flx.ps, called with the same rectangle derived from gbo.
						if(((gfn))!=h.Visuelembase.Constants2.NullObject){
							
							flu=(ChildSlots)ami.GlobalData.ChartMath.GetRegionOffset(gbo,GlobalContext);
							flq.BottomRight=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)flu.Items[h.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
							flq.TopLeft=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)flu.Items[h.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
							flq.BottomRight.X=((short)(flq.BottomRight.X+1));
							flq.BottomRight.Y=((short)(flq.BottomRight.Y+1));
							flx.of(flq,GlobalContext);
						}
						if(ghb(GlobalContext)){
							if(gfy(GlobalContext)){
								ghu(nb,GlobalContext);
							}
						}
						// Columns are painted from gbe up to the column count; with gfn present
						// each hidden column raises the end by one, so a hidden column does not
						// reduce how many shown columns are attempted.
						if(goj(GlobalContext)){
							flr=gkt(GlobalContext);
							flp=gbe;
							while(!((flp>=flr))){
								if(ghv(flp,GlobalContext)){
									gnb(flp,nb,GlobalContext);
								}
								else{
									
									if(((gfn))!=h.Visuelembase.Constants2.NullObject){
										flr=((short)(flr+1));
									}
								}
								flp=((short)(flp+1));
							}
						}
						// The caption is drawn only when it is non-empty; dur may rewrite dtw
						// first.
						if(h.Visuelembase.GetStringLength(dtw.Caption,GlobalContext)> 0){
							
							if(((dur))!=h.Visuelembase.Constants2.NullObject){
								
								fls=h.Visuelembase.Commands.SourceBuffer;
								flt=h.Visuelembase.Constants2.DefaultTimeout&4294967295;
								dur.ev=dtw;
								dur.ew=fls;
								dur.ex=flt;
								dur.Commit(GlobalContext);
								fls=dur.ew;
								flt=dur.ex;
								dtw=(ElementTexts)dur.ev.__getDeepCopy(GlobalContext);
								fls=dur.ew;
								flt=dur.ex;
							}
							ami.GlobalData.ChartMath.DrawCharText(amh,gnh(GlobalContext).Font,dtw.Caption,h.Visuelembase.Commands.IsPaused,((gnh(GlobalContext).Style|((long)(gnh(GlobalContext).Size)))),((bool)(true)),ami,((RenderTarget)flx),GlobalContext);
						}
						// The strips are painted after the cells, so they overlay any cell that
						// extends under them.
						gmp(nb,GlobalContext);
						if(((gfn))!=h.Visuelembase.Constants2.NullObject){
							flx.ps(flq,GlobalContext);
						}
						gmo(((bool)(true)),GlobalContext);
					}
				}
			}
			return Result;
		}
		public virtual short gkm(short ggd,short gpw,IGlobalContext GlobalContext){
			short 			Result=((short)(0));
			return Result;
		}
		public virtual bool gkn(short ggd,bool gqg,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool gko(short ggd,short gpu,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		/// <summary>
		/// Invalidates cells that changed value (ggx), then the selection as chosen by the gnf
		/// mode, then the old and new focus rectangles when focus moved.
		/// </summary>
		public virtual void gkp(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;VisuRectangle 			flq=new VisuRectangle(GlobalContext);
			ggx(GlobalContext);
			// gnf returns 0 here, which selects none of the branches; mode 1 handles single cells,
			// 3 columns, 2 rows and 4 both.
			if(gnf(GlobalContext)==1){
				
				if(gdk.gdz!=gcy||gdk.gea!=gcx){
					if(gdk.geb&&gdk.gec){
						gkx(((short)((gdk.gea-gdu))),((short)((gdk.gdz-gbe))),GlobalContext);
					}
					if(gcz&&gda){
						gkx(((short)((gcx-gdu))),((short)((gcy-gbe))),GlobalContext);
					}
				}
			}
			else if(gnf(GlobalContext)==3){
				glo(GlobalContext);
			}
			else if(gnf(GlobalContext)==2){
				ghw(GlobalContext);
			}
			else if(gnf(GlobalContext)==4){
				glo(GlobalContext);
				ghw(GlobalContext);
			}
			// The old focus rectangle uses the old gbe from gdk.ged and the new one the current
			// gbe; both are enlarged by gcs.
			if(gdk.gde!=gde || gdk.gdf!=gdf){
				flq=gju(((short)((gdk.gde+gdk.ged))),gdk.gdf,GlobalContext);
				h.Visuelembase.InflateRect(flq,h.Visuelemswincontrols.Abv.gcs,GlobalContext);
				flq=ami.GlobalData.ChartMath.CloneBounds(flq,GlobalContext);
				glq(flq,((short)((gdk.gde+gbe))),gdk.gdf,GlobalContext);
				flq=gju(((short)((gde+gbe))),gdf,GlobalContext);
				h.Visuelembase.InflateRect(flq,h.Visuelemswincontrols.Abv.gcs,GlobalContext);
				flq=ami.GlobalData.ChartMath.CloneBounds(flq,GlobalContext);
				glq(flq,((short)((gde+gbe))),gdf,GlobalContext);
			}
		}
		/// <summary>
		/// Invalidates a whole column, enlarged by gcr when gkk is true; gbs is relative to gbe.
		/// </summary>
		public virtual void gkq(short gbs,IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;VisuRectangle 			flq=new VisuRectangle(GlobalContext);
			flq=glu(((short)(((gbs+gbe)))),GlobalContext);
			if(gkk(GlobalContext)){
				
				h.Visuelembase.InflateRect(flq,h.Visuelemswincontrols.Abv.gcr,GlobalContext);
			}
			gnu(flq,gbs,GlobalContext);
		}
		public virtual bool gkr(ChildSlots gqh,IGlobalContext GlobalContext){
			gqh=(ChildSlots)gqh.__getDeepCopy(GlobalContext);
			
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool gks(short ggd,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		/// <summary>
		/// Column count, taken from ggy.
		/// </summary>
		public virtual short gkt(IGlobalContext GlobalContext){
			short 			Result=((short)(0));
			Result=((short)(ggy(GlobalContext)));
			return Result;
		}
		/// <summary>
		/// Bounding rectangle of amh.
		/// </summary>
		public virtual IVisuStructSimpleRectangle GetSurroundingRect(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;IVisuStructSimpleRectangle 			Result=((IVisuStructSimpleRectangle)null);
			Result=((IVisuStructSimpleRectangle)(((VisuRectangle)(h.Visuelembase.RegionToRect(amh,GlobalContext)))));
			return Result;
		}
		public virtual void gku(short ggd,bool baq,IGlobalContext GlobalContext){
		}
		public virtual bool gkv(short ggd,FilledColorScheme on,IGlobalContext GlobalContext){
			on=(FilledColorScheme)on.__getDeepCopy(GlobalContext);
			
			bool 			Result=((bool)(false));
			return Result;
		}
		/// <summary>
		/// Value of one cell used as its change fingerprint in ggx and gnj; 0 here.
		/// </summary>
		public virtual long gkw(short ggd,short gbt,IGlobalContext GlobalContext){
			long 			Result=((long)(0));
			return Result;
		}
		/// <summary>
		/// Invalidates one cell given relative row and column, enlarged by gcr when gkk is true.
		/// </summary>
		public virtual void gkx(short gbt,short gbs,IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;VisuRectangle 			flw=new VisuRectangle(GlobalContext);
			flw=gju(((short)(((gbs+gbe)))),gbt,GlobalContext);
			if(gkk(GlobalContext)){
				
				h.Visuelembase.InflateRect(flw,h.Visuelemswincontrols.Abv.gcr,GlobalContext);
			}
			flw=ami.GlobalData.ChartMath.CloneBounds(flw,GlobalContext);
			glq(flw,gbs,gbt,GlobalContext);
		}
		public virtual bool gky(bool gfb,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool gkz(IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool gla(IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual Ui glb(IGlobalContext GlobalContext){
			Ui 			Result=new Ui(GlobalContext);
			return Result;
		}
		public virtual bool glc(short ggd,short gok,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		/// <summary>
		/// Splits a flat index into window-relative column and row, reversing gkc: 19 with 5
		/// columns, gbe 1, gdu 2 gives column 3 and row 1. gkt must be non-zero since it is the
		/// divisor.
		/// </summary>
		public virtual void gld(short adb,ShortWrapper ggd,ShortWrapper gbt,IGlobalContext GlobalContext){
			short 			fma=((short)(0));
			fma=gkt(GlobalContext);
			ggd.value=((short)(((adb%fma-gbe))));
			gbt.value=((short)(((adb/fma-gdu))));
		}
		public virtual bool gle(short ggd,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		/// <summary>
		/// True when the point lies inside the offset region of amh.
		/// </summary>
		public virtual bool ContainsPoint(IVisuStructPoint sz,IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			sz=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)sz).__getDeepCopy(GlobalContext);
			bool 			Result=((bool)(false));
			ChildSlots 			fmi=new ChildSlots(GlobalContext);
			fmi=ami.GlobalData.ChartMath.GetRegionOffset(amh,GlobalContext);
			Result=h.Visuelembase.IsPointInRegion(((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)sz),fmi,GlobalContext);
			return Result;
		}
		public virtual Abz glf(short ggd,IGlobalContext GlobalContext){
			Abz 			Result=new Abz(GlobalContext);
			return Result;
		}
		/// <summary>
		/// glg, glq, gmh and gnu invalidate the given rectangle; their extra arguments are not
		/// read.
		/// </summary>
		public virtual void glg(VisuRectangle og,short gqj,IGlobalContext GlobalContext){
			ami.GlobalData.Canvas.Invalidate(og,GlobalContext);
		}
		public virtual short glh(IGlobalContext GlobalContext){
			short 			Result=((short)(0));
			return Result;
		}
		public virtual short gli(IGlobalContext GlobalContext){
			short 			Result=((short)(0));
			return Result;
		}
		public virtual short glj(short ggd,IGlobalContext GlobalContext){
			short 			Result=((short)(0));
			return Result;
		}
		/// <summary>
		/// Central input handling: strips first, then the corner square, then the cell hit test,
		/// which drives gka notifications, selection and the hover state in gdk; gpq true
		/// suppresses giz and every gka. Unhandled events fall back to DefaultHandleInput.
		/// </summary>
		public virtual bool glm(VisuEvent vk,bool gpq,IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			
			bool 			Result=((bool)(false));
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint 			fml=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint 			fmm=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			ChildSlots 			fmn=new ChildSlots(GlobalContext);
			bool 			fmo=((bool)(false));
			bool 			fmp=((bool)(false));
			short 			fmq=((short)(0));
			short 			fmr=((short)(0));
			short 			fms=((short)(0));
			short 			fmt=((short)(0));
			IVisualElementIEC 			fmu=((IVisualElementIEC)null);
			bool 			fmv=((bool)(false));
			short 			fmw=((short)(1));
			ClientData2 			fmx=((ClientData2)null);
			// get and gfu are cleared per event, so gjt reports changes again once the pointer
			// leaves the cells and strips.
			if(!dvv.IsEnabled){
				fmo=((bool)(false));
				gfu=((bool)(false));
				get=((bool)(false));
				fml=h.Visuelembase.GetEventPoint(vk,GlobalContext);
				// A strip gets the event when the point lies in its region and its dvv.ue is
				// false; fmo then keeps the cells from also reacting.
				if(!((gbc.dvv.ue))){
					fmn=ami.GlobalData.ChartMath.GetRegionOffset(gbc.amh,GlobalContext);
					if(h.Visuelembase.IsPointInRegion(fml,fmn,GlobalContext)){
						gbc.HandleInput(vk,GlobalContext);
						fmo=((bool)(true));
						Result=((bool)(true));
						gfu=((bool)(true));
					}
				}
				if(!((gbd.dvv.ue))){
					fmn=ami.GlobalData.ChartMath.GetRegionOffset(gbd.amh,GlobalContext);
					if(h.Visuelembase.IsPointInRegion(fml,fmn,GlobalContext)){
						gbd.HandleInput(vk,GlobalContext);
						fmo=((bool)(true));
						Result=((bool)(true));
						gfu=((bool)(true));
					}
				}
				// Clicks in the corner square are dropped, with Result possibly already true from
				// a strip.
				if(gbh&&gbi ){
					fmn=ami.GlobalData.ChartMath.GetRegionOffset(ehc,GlobalContext);
					if(h.Visuelembase.IsPointInRegion(fml,fmn,GlobalContext)){
						return Result;
					}
				}
				fmm=ami.GlobalData.ChartMath.ResolveVisuHandle(fml,GlobalContext);
				// Saved for GetTooltip so its hit test uses the context of this event.
				gdd=ami.GlobalData.ChartMath.GetDrawContext(GlobalContext);
				if(!(gpq)){
					
					giz(vk,fml,fmm,GlobalContext);
				}
				fmn=ami.GlobalData.ChartMath.GetRegionOffset(amh,GlobalContext);
				// The cell path runs only when the point is inside amh, goj is true and no strip
				// took the event.
				if(h.Visuelembase.IsPointInRegion(fml,fmn,GlobalContext) &&goj(GlobalContext)&& !(fmo)){
					fmm=ami.GlobalData.ChartMath.ResolveVisuHandle(fml,GlobalContext);
					get=((bool)(true));
					if(((vk.Source))==h.Cmpvisuhandler.EventKind.MouseDown){
						
						IntWrapper fmy=new IntWrapper();
						fmy.value=fmw;
						ami.PaintBuffer.nt(fmy,GlobalContext);
						fmw=((short)(fmy.value));
					}
					bff.gbu=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)fmm.__getDeepCopy(GlobalContext);
					ShortWrapper fmz=new ShortWrapper((short)0);
					ShortWrapper fna=new ShortWrapper((short)0);
					__Predefined.__GenericWrapper fnb=new __Predefined.__GenericWrapper();
					// gmn gives the column fmq, the row fmr and the child fmu; fmq starts at gbe
					// and fmr at 0.
					bool 			fnc=gmn(fml,fmm,fmz,fna,fnb,GlobalContext);
					fmq=fmz.value;
					fmr=fna.value;
					fmu=((IVisualElementIEC)(fnb.value));
					fmp=fnc;
					bff.gbu=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)fml.__getDeepCopy(GlobalContext);
					if(fmp){
						
						fms=ggi(vk.Source,GlobalContext);
						// Moving inside the cell that received the last press changes nothing, so
						// the method returns without a notification.
						if(((gdk.gdt)==h.Visuelemswincontrols.Abv.gck) && ((vk.Source)==h.Cmpvisuhandler.EventKind.MouseMove) &&fmq==gdk.gdr &&fmr==gdk.gds){
							
							return Result;
						}
						if(((vk.Source))==h.Cmpvisuhandler.EventKind.MouseMove){
							
							fmx=(ClientData2)fmu.GetClientData(GlobalContext);
							if(((fmx))!=h.Visuelembase.Constants2.NullObject){
								
								IntWrapper fnd=new IntWrapper();
								fnd.value=fmx.InputData.Opacity;
								ami.PaintBuffer.nt(fnd,GlobalContext);
								fmx.InputData.Opacity=((short)(fnd.value));
							}
						}
						// Entering a different cell sends gcm for the old cell and gcl for the new
						// one.
						if((gdk.gds!=fmr) ||(gdk.gdr!=fmq)){
							
							if(!(gpq)){
								
								gka(gdk.gds,gdk.gdr,h.Visuelemswincontrols.Abv.gcm,GlobalContext);
								gka(fmr,fmq,h.Visuelemswincontrols.Abv.gcl,GlobalContext);
								Result=((bool)(true));
							}
						}
						else{
							// A release on the pressed cell sends gco and then gcj, unless the
							// point is on a strip.
							if((gdk.gdt)==h.Visuelemswincontrols.Abv.gck &&(vk.Source)==h.Cmpvisuhandler.EventKind.MouseUp){
								
								if(!(fmo)&&!((gbc.dvv.ue))){
									fmn=ami.GlobalData.ChartMath.GetRegionOffset(gbc.amh,GlobalContext);
									if(h.Visuelembase.IsPointInRegion(fml,fmn,GlobalContext)){
										fmo=((bool)(true));
									}
								}
								if(!(fmo)&&!((gbd.dvv.ue))){
									fmn=ami.GlobalData.ChartMath.GetRegionOffset(gbd.amh,GlobalContext);
									if(h.Visuelembase.IsPointInRegion(fml,fmn,GlobalContext)){
										fmo=((bool)(true));
									}
								}
								if(!(fmo)){
									if(!(gpq)){
										gka(fmr,fmq,h.Visuelemswincontrols.Abv.gco,GlobalContext);
										gka(fmr,fmq,h.Visuelemswincontrols.Abv.gcj,GlobalContext);
										Result=((bool)(true));
									}
								}
							}
							else{
								if(!(gpq)){
									gka(fmr,fmq,fms,GlobalContext);
									Result=((bool)(true));
								}
							}
						}
						// A press on a cell selects both its column and its row.
						if(!(fmo)&&((((vk.Source))==h.Cmpvisuhandler.EventKind.MouseDown))){
							
							gmb(((bool)(true)),fmq,GlobalContext);
							gma(((bool)(true)),fmr,GlobalContext);
						}
						// The hit cell and its code become the hover state compared on the next
						// event.
						gdk.gdr=fmq;
						gdk.gds=fmr;
						gdk.gdt=fms;
					}
					else{
						if(!(fmo)){
							
							// No cell hit: gjr tries the column area and ghi the row area, in that
							// order.
							fmp=gjr(vk.Source,fmm,GlobalContext);
							if(!(fmp)){
								
								fmp=ghi(vk.Source,fml,fmm,GlobalContext);
							}
							if(!(fmp)&&((((vk.Source))==h.Cmpvisuhandler.EventKind.MouseDown))){
								
								gmb(((bool)(true)),fmq,GlobalContext);
								gma(((bool)(true)),fmr,GlobalContext);
							}
						}
						if(((vk.Source))==h.Cmpvisuhandler.EventKind.MouseMove){
							
							IntWrapper fne=new IntWrapper();
							fne.value=fmw;
							ami.PaintBuffer.nt(fne,GlobalContext);
							fmw=((short)(fne.value));
						}
					}
					// When nothing was hit, a press inside the element clears the selection with
					// the gcq and gcp values, the old hover cell gets gcm, and the hover state
					// becomes the no-cell values.
					if(!(fmp)){
						
						if(!(fmo)&&((((vk.Source))==h.Cmpvisuhandler.EventKind.MouseDown))){
							
							fmn=ami.GlobalData.ChartMath.GetRegionOffset(amh,GlobalContext);
							if(h.Visuelembase.IsPointInRegion(fml,fmn,GlobalContext)){
								
								gmb(((bool)(false)),h.Visuelemswincontrols.Abv.gcq,GlobalContext);
								gma(((bool)(false)),h.Visuelemswincontrols.Abv.gcp,GlobalContext);
							}
						}
						if(!(gpq)){
							
							gka(gdk.gds,gdk.gdr,h.Visuelemswincontrols.Abv.gcm,GlobalContext);
						}
						gdk.gdr=((short)(((h.Visuelemswincontrols.Abv.gcq))));
						gdk.gds=((short)(((h.Visuelemswincontrols.Abv.gcp))));
						gdk.gdt=((short)(((h.Visuelemswincontrols.Abv.gch))));
					}
				}
				if(!(Result)){
					Result=((bool)(h.Visuelembase.DefaultHandleInput(vk,ami,amo,GlobalContext)));
				}
			}
			return Result;
		}
		public virtual bool gln(short ggd,bool gqk,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		/// <summary>
		/// When the selected column changed, invalidates the old column if it was valid and the new
		/// one if it is valid, relative to gbe.
		/// </summary>
		public virtual void glo(IGlobalContext GlobalContext){
			if(!((gdk.gdz==gcy))){
				
				if(gdk.geb){
					
					gkq(((short)((gdk.gdz-gbe))),GlobalContext);
				}
				if(gcz){
					
					gkq(((short)((gcy-gbe))),GlobalContext);
				}
			}
		}
		/// <summary>
		/// Header text for a column; empty here.
		/// </summary>
		public virtual __Predefined.__IecString glp(short ggd,IGlobalContext GlobalContext){
			__Predefined.__IecString 			Result=new __Predefined.__IecString();
			return Result;
		}
		public virtual void glq(VisuRectangle og,short ggl, short ggm,IGlobalContext GlobalContext){
			ami.GlobalData.Canvas.Invalidate(og,GlobalContext);
		}
		public virtual Ui glr(short ggd,IGlobalContext GlobalContext){
			Ui 			Result=new Ui(GlobalContext);
			return Result;
		}
		/// <summary>
		/// Moves the focused cell for the navigation code acf, scrolling gbe or gdu when focus
		/// leaves the window; LevelFive reports a scroll, LevelOne a move that is not possible, and
		/// a successful move sets focus, selection and gde/gdf.
		/// </summary>
		public virtual long ads(ClientData2 qo,VisualElementState ux,VisualElementState uy,long acf,long acg,short ada,short adb,short adc,IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			
			long 			Result=((long)(0));
			short 			fql=((short)(0));
			short 			fqm=((short)(0));
			short 			fqn=((short)(0));
			IVisualElementIEC 			fqp=((IVisualElementIEC)null);
			short 			fqq=((short)(0));
			short 			fqr=((short)(0));
			long 			fqs=((long)(h.Visuelembase.Constants.LevelZero));
			short 			fqt=((short)(0));
			if(ShouldRedraw(GlobalContext)){
				// Unequal states mean focus arrives from elsewhere: the focus cell is restored
				// from gdk and clamped to 0 when outside the row count gek or the column bound
				// gfp.
				if(h.Visuelembase.StatesEqual(ux,uy,ada,adb,adc,GlobalContext)){
					// With a valid selection the move starts from it; otherwise from the cell
					// whose flat index ux holds at adc+1.
					if(gcz&&gda){
						fql=((short)(gcx-gdu));
						fqm=((short)(gcy-gbe));
					}
					else{
						fqn=ux.SecondarySlots[adc+1];
						ShortWrapper fqu=new ShortWrapper((short)0);
						ShortWrapper fqv=new ShortWrapper((short)0);
						gld(fqn,fqu,fqv,GlobalContext);
						fqm=fqu.value;
						fql=fqv.value;
					}
					fqq=gkt(GlobalContext);
					if(goj(GlobalContext)){
						fqr=gje(((short)(0)),GlobalContext);
					}
					// fqt is the number of columns from gbe that fit, including a partial one
					// (gid).
					fqt=gid(GlobalContext);
					if(((acf))==h.Visuelembase.Constants.StatusOne)
					{
						// StatusOne moves right and wraps: past the last column it goes to column
						// 0 of the next row, scrolling down when on the last visible row, and
						// stays put on the last cell.
						if(((gbe+fqm)==((short)(((fqq-1))))))
						{
							if(((gdu+fql)==((short)(((fqr-1))))))
							{
								fqs=h.Visuelembase.Constants.LevelOne&4294967295;
							}
							else{
								if(((fql)==((short)(((gft-1))))))
								{
									gdu=((short)(((gdu+1))));
									gbe=((short)(0));
									fqm=((short)(0));
								}
								else{
									
									fql=((short)(((fql+1))));
									gbe=((short)(0));
									fqm=((short)(0));
								}
							}
						}
						else{
							// At the last column that fits, the window scrolls right one column
							// instead of moving focus.
							if(!(fqm<fqt-1))
							{
								gbe=((short)(((gbe+1))));
								fqm=((short)(((fqt-1))));
								fqs=h.Visuelembase.Constants.LevelFive&4294967295;
							}
							else{
								if(fqm<fqt)
								{
									fqm=((short)(((fqm+1))));
								}
							}
						}
					}
					else if(((acf))==h.Visuelembase.Constants.StatusTwo)
					{
						// StatusTwo moves left and wraps: from column 0 it goes to the previous
						// row, and gia scrolls so the last column is visible and returns its
						// position; on the first cell nothing moves.
						if(((fqm)==((short)(0))) &&gbe==0)
						{
							if(((fql)==((short)(0))) && ((gdu==0)))
							{
								fqs=h.Visuelembase.Constants.LevelOne&4294967295;
							}
							else{
								if(((fql)==((short)(0))) && ((gdu>0)))
								{
									gdu=((short)(((gdu-1))));
									fqm=gia(GlobalContext);
								}
								else{
									if(((fql)>((short)(0))))
									{
										fql=((short)(((fql-1))));
										fqm=gia(GlobalContext);
									}
								}
							}
						}
						else{
							if((fqm==0 && ((gbe>0))))
							{
								gbe=((short)(((gbe-1))));
								fqs=h.Visuelembase.Constants.LevelFive&4294967295;
							}
							else{
								if(((fqm)>((short)(0))))
								{
									fqm=((short)(((fqm-1))));
								}
							}
						}
					}
					else if(((acf))==h.Visuelembase.Constants.StatusThree)
					{
						// StatusThree moves to the first cell and resets both offsets.
						gbe=((short)(0));
						gdu=((short)(0));
						fql=((short)(0));
						fqm=((short)(0));
					}
					else if(((acf))==h.Visuelembase.Constants.StatusFour)
					{
					}
					else if(((acf))==h.Visuelembase.Constants.StatusFive)
					{
						// StatusFive moves left without wrapping, scrolling when focus is at the
						// left edge of the window.
						if(((fqm)==((short)(0))) &&gbe==0)
						{
							fqs=h.Visuelembase.Constants.LevelOne&4294967295;
						}
						else{
							if(((fqm)==((short)(0))) && ((gbe>0)))
							{
								gbe=((short)(((gbe-1))));
								fqs=h.Visuelembase.Constants.LevelFive&4294967295;
							}
							else if(((fqm)>((short)(0))))
							{
								fqm=((short)(((fqm-1))));
								fqs=h.Visuelembase.Constants.LevelFive&4294967295;
							}
						}
					}
					else if(((acf))==h.Visuelembase.Constants.StatusSeven)
					{
						// StatusSeven moves right without wrapping, scrolling when focus is at the
						// last column that fits.
						if(((gbe+fqm)==((short)(((fqq-1))))))
						{
							fqs=h.Visuelembase.Constants.LevelOne&4294967295;
						}
						else{
							if(!(fqm<fqt-1))
							{
								gbe=((short)(((gbe+1))));
								fqm=((short)(((fqt-1))));
								fqs=h.Visuelembase.Constants.LevelFive&4294967295;
							}
							else if(fqm<fqt)
							{
								fqm=((short)(((fqm+1))));
								fqs=h.Visuelembase.Constants.LevelFive&4294967295;
							}
						}
					}
					else if(((acf))==h.Visuelembase.Constants.StatusSix)
					{
						// StatusSix moves up one row, scrolling gdu when focus is on the top
						// visible row.
						if(((fql)==((short)(0))) && ((gdu==0)))
						{
							fqs=h.Visuelembase.Constants.LevelOne&4294967295;
						}
						else{
							if(((fql)==((short)(0))) && ((gdu>0)))
							{
								gdu=((short)(((gdu-1))));
								fqs=h.Visuelembase.Constants.LevelFive&4294967295;
							}
							else if(((fql)>((short)(0))))
							{
								fql=((short)(((fql-1))));
							}
						}
					}
					else if(((acf))==h.Visuelembase.Constants.StatusEight)
					{
						// StatusEight moves down one row, scrolling gdu when focus is on the last
						// fully visible row gft-1.
						if(((gdu+fql)==((short)(((fqr-1))))))
						{
							fqs=h.Visuelembase.Constants.LevelOne&4294967295;
						}
						else{
							if(((fql)==((short)(((gft-1))))))
							{
								gdu=((short)(((gdu+1))));
								fqs=h.Visuelembase.Constants.LevelFive&4294967295;
							}
							else{
								fql=((short)(((fql+1))));
							}
						}
					}
				}
				else{
					
					fql=((short)(gdk.gdf));
					fqm=((short)(gdk.gde));
					if((fql<0 ||gek<=fql)){
						fql=((short)(0));
					}
					if((fqm<0 ||gfp<=fqm)){
						fqm=((short)(0));
					}
				}
			}
			else{
				
				// Without a redraw the move is always reported as not possible.
				fqs=h.Visuelembase.Constants.LevelOne&4294967295;
			}
			if((fqs==h.Visuelembase.Constants.LevelZero)||(fqs==h.Visuelembase.Constants.LevelFive)){
				h.Visuelembase.SetFocusedItem(ami,uy,((VisuRectangle)(GetSurroundingRect(GlobalContext))),ada,adb,adc,GlobalContext);
				// Focus goes first to this element and then to the child at the new cell; when gmw
				// returns null the result becomes LevelOne and the selection stays as it was.
				fqn=gkc(fqm,fql,GlobalContext);
				fqp=gmw(((short)(((gbe+fqm)))),fql,GlobalContext);
				if(((fqp))!=h.Visuelembase.Constants2.NullObject){
					uy.Element=this;
					h.Visuelembase.SetFocusedItem(ami,uy,((VisuRectangle)(fqp.GetSurroundingRect(GlobalContext))),fqn,fqn,((short)(adc+1)),GlobalContext);
					gde=((short)(fqm));
					gdf=((short)(fql));
					gcx=((short)((gdu+fql)));
					gcy=((short)((gbe+fqm)));
					gcz=((bool)(true));
					gda=((bool)(true));
					gma(((bool)(true)),fql,GlobalContext);
					gmb(((bool)(true)),fqm,GlobalContext);
				}
				else{
					
					fqs=h.Visuelembase.Constants.LevelOne&4294967295;
				}
			}
			Result=((long)(fqs))&4294967295;
			return Result;
		}
		public virtual bool gls(TextStyle gfl,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool glt(short gql,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		/// <summary>
		/// Column rectangle; empty here.
		/// </summary>
		public virtual VisuRectangle glu(short ggd,IGlobalContext GlobalContext){
			VisuRectangle 			Result=new VisuRectangle(GlobalContext);
			return Result;
		}
		/// <summary>
		/// Sets gbh when the shown columns plus the header width need more than the usable width,
		/// then tells the bottom strip; it uses gbi from the previous gms call.
		/// </summary>
		public virtual bool glv(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			
			bool 			Result=((bool)(false));
			short 			fry=((short)(0));
			short 			frz=((short)(0));
			short 			fsa=((short)(0));
			short 			fsb=((short)(0));
			if(!(goj(GlobalContext))){
				
				fry=((short)(0));
			}
			else{
				
				fsb=gkt(GlobalContext);
				fsa=((short)(0));
				while(!((fsa>fsb-1))){
					if(ghv(fsa,GlobalContext)){
						fry=((short)(fry+glj(fsa,GlobalContext)));
					}
					fsa=((short)(fsa+1));
				}
			}
			if(ghb(GlobalContext)){
				if(gfy(GlobalContext)){
					fry=((short)(fry+gjx(GlobalContext)));
				}
			}
			frz=((short)(((amh.Items[h.Visuelembase.Constants2.CornerTopRight].X-amh.Items[h.Visuelembase.Constants2.CornerTopLeft].X))));
			if(gbi ){
				frz=((short)(frz-gfr));
			}
			gbh=((bool)((fry>frz)));
			gbd.bap(gbh,GlobalContext);
			return Result;
		}
		public virtual bool glw(short gpt,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		/// <summary>
		/// Layout chain: glv and gms decide the strips, each using the other's latest flag, then
		/// ggb places them, gnq sizes rows and gif sets the horizontal limit; ly and Update depend
		/// on this order.
		/// </summary>
		public virtual void glx(IGlobalContext GlobalContext){
			glv(GlobalContext);
			gms(GlobalContext);
			ggb(GlobalContext);
			gnq(GlobalContext);
			gif(GlobalContext);
		}
		/// <summary>
		/// Allocates gdk.gef with one slot per column and row slot; must run after gbf and gbg are
		/// known, since ggx and gnj index it by column*gbg+row.
		/// </summary>
		public virtual int GetAdditionalClientDataSize(IGlobalContext GlobalContext){
			int 			Result=((int)(0));
			short 			fvg=((short)(0));
			short 			fvh=((short)(0));
			gdk.gef=new long[gbf*gbg];
			return Result;
		}
		public virtual short gly(short ggd,IGlobalContext GlobalContext){
			short 			Result=((short)(0));
			return Result;
		}
		public virtual bool glz(short ggd, ElementLook gqm,IGlobalContext GlobalContext){
			gqm=(ElementLook)gqm.__getDeepCopy(GlobalContext);
			
			bool 			Result=((bool)(false));
			return Result;
		}
		/// <summary>
		/// Selects a window-relative row: gcx becomes gdu plus ghf, and the hooks get the outside
		/// index gcx plus gfs and the flag.
		/// </summary>
		public virtual void gma(bool gps, short ghf,IGlobalContext GlobalContext){
			gcx=((short)(gdu+ghf));
			gda=gps;
			gga(((short)(gcx+gfs)),GlobalContext);
			goi(gda,GlobalContext);
		}
		/// <summary>
		/// Selects a column: gcy and gcz are set directly and gfz gets the index shifted by gjq(0).
		/// </summary>
		public virtual void gmb(bool gps, short ghz,IGlobalContext GlobalContext){
			short 			fwn=((short)(0));
			gcy=ghz;
			gcz=gps;
			fwn=gjq(((short)(0)),GlobalContext);
			gfz(((short)(fwn+ghz)),GlobalContext);
			goh(gcz,GlobalContext);
		}
		/// <summary>
		/// Lays out the visible columns left to right from gbe inside gbo, calling the per-column
		/// hooks with each column's region, colours and sizes; the header area comes first when ghb
		/// is true.
		/// </summary>
		public virtual bool gmg(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			
			bool 			Result=((bool)(false));
			short 			fxa=((short)(0));
			short 			fxb=((short)(0));
			short 			fxc=((short)(0));
			ChildSlots 			fxd=new ChildSlots(GlobalContext);
			short 			fxe=((short)(0));
			short 			fxf=((short)(0));
			bool 			fxg=((bool)(false));
			short 			fxh=((short)(0));
			FilledColorScheme 			fxi=new FilledColorScheme(GlobalContext);
			fxd=(ChildSlots)gbo.__getDeepCopy(GlobalContext);
			fxa=fxd.Items[h.Visuelembase.Constants2.CornerTopLeft].X;
			// fxb and fxc are gbo's right edge and bottom; a column counts as visible when its
			// left edge lies left of fxb.
			fxb=gbo.Items[h.Visuelembase.Constants2.CornerBottomRight].X;
			fxc=gbo.Items[h.Visuelembase.Constants2.CornerBottomRight].Y;
			if(ghb(GlobalContext)){
				fxd.Items[h.Visuelembase.Constants2.CornerTopLeft].X=fxa;
				fxd.Items[h.Visuelembase.Constants2.CornerBottomLeft].X=fxa;
				if(gfy(GlobalContext)){
					fxa=((short)(fxa+gjx(GlobalContext)));
				}
				fxd.Items[h.Visuelembase.Constants2.CornerTopRight].X=fxa;
				fxd.Items[h.Visuelembase.Constants2.CornerBottomRight].X=fxa;
				if(gfy(GlobalContext)){
					gkr(fxd,GlobalContext);
					ghc(gjb(GlobalContext),GlobalContext);
					gnk(gfq,GlobalContext);
					gfw(fxc,GlobalContext);
					gjw(ghb(GlobalContext),GlobalContext);
					gmv(dtg,GlobalContext);
					gjc(gbb,GlobalContext);
					gki(dvu,GlobalContext);
					gml(gft,GlobalContext);
					glw(gdu,GlobalContext);
					gof(GlobalContext);
				}
			}
			fxi=(FilledColorScheme)dth.__getDeepCopy(GlobalContext);
			// Columns get dth with its secondary colour replaced by ger.
			fxi.SecondaryColor=ger&4294967295;
			fxh=gkt(GlobalContext);
			fxe=gbe;
			while(!((fxe>=fxh))){
				fxg=((bool)((fxa<fxb)));
				gnx(fxe,fxg,GlobalContext);
				fxd.Items[h.Visuelembase.Constants2.CornerTopLeft].X=fxa;
				fxd.Items[h.Visuelembase.Constants2.CornerBottomLeft].X=fxa;
				if(ghv(fxe,GlobalContext)){
					fxf=glj(fxe,GlobalContext);
					fxa=((short)(fxa+fxf));
					// Outside running mode a column's right edge is clamped to gbo's right edge,
					// so the last region does not overhang.
					if(fxa>gbo.Items[h.Visuelembase.Constants2.CornerTopRight].X &&!(h.Visuelembase.Commands.IsRunning)){
						
						fxa=((short)(gbo.Items[h.Visuelembase.Constants2.CornerTopRight].X));
					}
				}
				else{
					
					// With gfn present a hidden column extends the loop by one, so hidden columns
					// do not reduce how many shown ones are laid out.
					if(((gfn))!=h.Visuelembase.Constants2.NullObject){
						
						fxh=((short)(fxh+1));
					}
				}
				fxd.Items[h.Visuelembase.Constants2.CornerTopRight].X=fxa;
				fxd.Items[h.Visuelembase.Constants2.CornerBottomRight].X=fxa;
				// Hooks that set geometry and style run only for visible columns; gnx and gmz run
				// for every column.
				if(fxg){
					goa(fxe,fxd,GlobalContext);
					gnr(fxe,gjb(GlobalContext),GlobalContext);
					gkv(fxe,fxi,GlobalContext);
					gko(fxe,gfq,GlobalContext);
					glc(fxe,fxc,GlobalContext);
					glz(fxe,dtg,GlobalContext);
					ght(fxe,dvu,GlobalContext);
					gkd(fxe,gft,GlobalContext);
					ghj(fxe,gdu,GlobalContext);
				}
				gmz(fxe,GlobalContext);
				fxe=((short)(fxe+1));
			}
			return Result;
		}
		public virtual void gmh(VisuRectangle og,short ggm, IGlobalContext GlobalContext){
			ami.GlobalData.Canvas.Invalidate(og,GlobalContext);
		}
		/// <summary>
		/// Reports row-window changes and, while amj and dvv.IsEnabled are false, keeps the
		/// selection visible, syncs gdb and redoes the column layout; gqn forces scrolling when the
		/// selected row lies outside the window.
		/// </summary>
		public virtual void gmi(bool gqn,IGlobalContext GlobalContext){
			giy(GlobalContext);
			if(!(amj)){
				
				if(!((dvv.IsEnabled))){
					
					if(gqn){
						
						if(gcx>=gdu+gft ||gcx<gdu){
							
							gim(((bool)(true)),GlobalContext);
						}
						else{
							gim(((bool)(false)),GlobalContext);
						}
					}
					else{
						gim(((bool)(false)),GlobalContext);
					}
					ShortWrapper fye=new ShortWrapper();
					fye.value=gcy;
					gdb.fzo(fye,GlobalContext);
					gcy=fye.value;
					ShortWrapper fyf=new ShortWrapper();
					fyf.value=gcx;
					gdb.fzq(fyf,GlobalContext);
					gcx=fyf.value;
					BoolWrapper fyg=new BoolWrapper();
					fyg.value=gcz;
					gdb.fzk(fyg,GlobalContext);
					gcz=fyg.value;
					BoolWrapper fyh=new BoolWrapper();
					fyh.value=gda;
					gdb.fzw(fyh,GlobalContext);
					gda=fyh.value;
					gdb.fze=gkk(GlobalContext);
					gdb.fzd=gnf(GlobalContext);
					gdb.fzc=gni(GlobalContext)&4294967295;
					gmg(GlobalContext);
				}
			}
		}
		public virtual bool gmj(short ggd,bool ghm,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool gmk(short ggd,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool gml(short gir,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool gmm(short ggd, short gbt,PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint sz,IGlobalContext GlobalContext){
			sz=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)sz.__getDeepCopy(GlobalContext);
			
			bool 			Result=((bool)(false));
			return Result;
		}
		/// <summary>
		/// Hit test for a point: the first column from gbe whose gmq accepts gke.X, then, if god
		/// allows, the first row accepted by gmm, whose child goes into gkf; true only when both
		/// are found.
		/// </summary>
		public virtual bool gmn(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint gbu,PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint gke,ShortWrapper ghz, ShortWrapper ghf,__Predefined.__GenericWrapper gkf,IGlobalContext GlobalContext){
			gbu=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)gbu.__getDeepCopy(GlobalContext);
			gke=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)gke.__getDeepCopy(GlobalContext);
			
			bool 			Result=((bool)(false));
			bool 			fpw=((bool)(false));
			short 			fpx=((short)(0));
			short 			fpy=((short)(0));
			fpw=((bool)(false));
			ghz.value=gbe;
			ghf.value=((short)(0));
			fpx=gkt(GlobalContext);
			while(!(fpw||ghz.value>=fpx)){
				if(gmq(ghz.value,gke.X,GlobalContext)){
					fpw=((bool)(true));
				}
				else{
					ghz.value=((short)(ghz.value+1));
				}
			}
			if(fpw && god(ghz.value,GlobalContext)){
				
				fpw=((bool)(false));
				fpy=gje(ghz.value,GlobalContext);
				// Rows are scanned up to one past the visible count: row count 50, gdu 10, gft 8
				// gives min(49, 18) - 10 + 1 = 9 rows, covering a partial last row.
				fpy=((short)(((System.Math.Min(((short)(((fpy-1)))),((short)(((gdu+gft))))))-gdu+1)));
				while(!(fpw||ghf.value>=fpy)){
					if(gmm(ghz.value,ghf.value,gbu,GlobalContext)){
						
						fpw=((bool)(true));
						gkf.value=gmw(ghz.value,ghf.value,GlobalContext);
					}
					else{
						ghf.value=((short)(ghf.value+1));
					}
				}
			}
			Result=((bool)(fpw));
			return Result;
		}
		/// <summary>
		/// Draws frame lines with bnn: eeq gets one X and two Y values, eer one Y and two X values;
		/// dri true draws the right and bottom edges in exv with an inner pair in geo, dri false
		/// draws the region edges and the top and left in gep, and both add inner top and left
		/// lines in geq.
		/// </summary>
		public virtual bool gmo(bool dri,IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			
			bool 			Result=((bool)(false));
			VisualElement 			ftc=((VisualElement)null);
			bnn 			fte=new bnn(GlobalContext);
			ftc=((VisualElement)ami.GlobalData.ChartMath);
			if(dri){
				
				fte.eeq(((VisualElement)ftc),((ClientData2)ami),amh.Items[h.Visuelembase.Constants2.CornerTopRight].X,amh.Items[h.Visuelembase.Constants2.CornerTopRight].Y,amh.Items[h.Visuelembase.Constants2.CornerBottomRight].Y,exv,GlobalContext);
				fte.eer(((VisualElement)ftc),((ClientData2)ami),amh.Items[h.Visuelembase.Constants2.CornerBottomLeft].Y,amh.Items[h.Visuelembase.Constants2.CornerBottomLeft].X,amh.Items[h.Visuelembase.Constants2.CornerBottomRight].X,exv,GlobalContext);
				fte.eeq(((VisualElement)ftc),((ClientData2)ami),((short)(((amh.Items[h.Visuelembase.Constants2.CornerTopRight].X-1)))),((short)(((amh.Items[h.Visuelembase.Constants2.CornerTopRight].Y+1)))),((short)(((amh.Items[h.Visuelembase.Constants2.CornerBottomRight].Y-1)))),geo,GlobalContext);
				fte.eer(((VisualElement)ftc),((ClientData2)ami),((short)(((amh.Items[h.Visuelembase.Constants2.CornerBottomLeft].Y-1)))),((short)(((amh.Items[h.Visuelembase.Constants2.CornerBottomLeft].X+1)))),amh.Items[h.Visuelembase.Constants2.CornerBottomRight].X,geo,GlobalContext);
			}
			else{
				ftc.DrawRegionEdges(amh,((short)(0)),dtg,dth,((bool)(true)),ami,((RenderTarget)ami.PaintBuffer),GlobalContext);
				fte.eer(((VisualElement)ftc),((ClientData2)ami),amh.Items[h.Visuelembase.Constants2.CornerTopLeft].Y,amh.Items[h.Visuelembase.Constants2.CornerTopLeft].X,amh.Items[h.Visuelembase.Constants2.CornerTopRight].X,gep,GlobalContext);
				fte.eeq(((VisualElement)ftc),((ClientData2)ami),amh.Items[h.Visuelembase.Constants2.CornerTopLeft].X,amh.Items[h.Visuelembase.Constants2.CornerTopLeft].Y,amh.Items[h.Visuelembase.Constants2.CornerBottomLeft].Y,gep,GlobalContext);
			}
			fte.eer(((VisualElement)ftc),((ClientData2)ami),((short)(amh.Items[h.Visuelembase.Constants2.CornerTopLeft].Y+1)),((short)(amh.Items[h.Visuelembase.Constants2.CornerTopLeft].X+1)),((short)(amh.Items[h.Visuelembase.Constants2.CornerTopRight].X-1)),geq,GlobalContext);
			fte.eeq(((VisualElement)ftc),((ClientData2)ami),((short)(amh.Items[h.Visuelembase.Constants2.CornerTopLeft].X+1)),((short)(amh.Items[h.Visuelembase.Constants2.CornerTopLeft].Y+1)),((short)(amh.Items[h.Visuelembase.Constants2.CornerBottomLeft].Y-1)),geq,GlobalContext);
			return Result;
		}
		/// <summary>
		/// Draws the corner square in gen, then paints each shown strip and a line in geq along its
		/// inner side; if bil reports true, bim(false) is called before and bim(true) after, so
		/// that state is restored.
		/// </summary>
		public virtual bool gmp(long nb,IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			
			bool 			Result=((bool)(false));
			FilledColorScheme 			fte=new FilledColorScheme(GlobalContext);
			ElementLook 			ftf=new ElementLook(GlobalContext);
			bnn 			ftg=new bnn(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint 			fth=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint 			fti=new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			bool 			ftj=((bool)(false));
			if(gbh&&gbi ){
				fte.SecondaryColor=gen&4294967295;
				fte.PrimaryColor=gen&4294967295;
				ami.GlobalData.ChartMath.DrawRegionEdges(ehc,((short)(0)),ftf,fte,((bool)(true)),ami,((RenderTarget)ami.PaintBuffer),GlobalContext);
			}
			ftj=((bool)(ami.GlobalData.ChartMath.bil(GlobalContext)));
			if(ftj){
				ami.GlobalData.ChartMath.bim(((bool)(false)),GlobalContext);
			}
			if(gbi ){
				gbc.Paint(nb,GlobalContext);
				fte.PrimaryColor=geq&4294967295;
				fth=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)amh.Items[h.Visuelembase.Constants2.CornerTopRight].__getDeepCopy(GlobalContext);
				fti=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)amh.Items[h.Visuelembase.Constants2.CornerTopRight].__getDeepCopy(GlobalContext);
				fth.X=((short)(fth.X-gfr));
				fth.Y=((short)(fth.Y+1));
				fti.Y=((short)(fti.Y+1));
				ftg.DrawLine(fth,fti,fte,ftf,ami.GlobalData.ChartMath,ami,GlobalContext);
			}
			if(gbh ){
				gbd.Paint(nb,GlobalContext);
				fte.PrimaryColor=geq&4294967295;
				fth=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)amh.Items[h.Visuelembase.Constants2.CornerBottomLeft].__getDeepCopy(GlobalContext);
				fti=(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)amh.Items[h.Visuelembase.Constants2.CornerBottomLeft].__getDeepCopy(GlobalContext);
				fti.Y=((short)(fti.Y-gfr));
				fth.X=((short)(fth.X+1));
				fti.X=((short)(fti.X+1));
				ftg.DrawLine(fth,fti,fte,ftf,ami.GlobalData.ChartMath,ami,GlobalContext);
			}
			if(ftj){
				ami.GlobalData.ChartMath.bim(((bool)(true)),GlobalContext);
			}
			return Result;
		}
		public virtual bool gmq(short ggd, short vf,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		/// <summary>
		/// Passes baj to gdk.gel; the result is always false.
		/// </summary>
		public virtual bool arn(bool baj,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			gdk.gel(baj,GlobalContext);
			return Result;
		}
		/// <summary>
		/// Sets gbi when the rows, plus one when gjb reserves a row, times gfq exceed the usable
		/// height, then tells the right strip.
		/// </summary>
		public virtual bool gms(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			
			bool 			Result=((bool)(false));
			short 			fuh=((short)(0));
			short 			fui=((short)(0));
			if(!(goj(GlobalContext))){
				
				fuh=((short)(0));
			}
			else{
				
				fuh=gje(((short)(0)),GlobalContext);
			}
			if(gjb(GlobalContext)){
				fuh=((short)(fuh+1));
			}
			fui=((short)(((amh.Items[h.Visuelembase.Constants2.CornerBottomLeft].Y-amh.Items[h.Visuelembase.Constants2.CornerTopLeft].Y))));
			if(gbh ){
				fui=((short)(fui-gfr));
			}
			gbi=((bool)(((fuh*gfq>fui))));
			gbc.bap(gbi,GlobalContext);
			return Result;
		}
		public virtual bool gmt(short ggd,Abq gqo,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		/// <summary>
		/// Replaces the first occurrence of bgg in bgf with bgh, returning bgf unchanged when the
		/// search gives position 0; bgf "ab", bgg "b", bgh "xy" gives "axy".
		/// </summary>
		public virtual __Predefined.__IecString bge(__Predefined.__IecString bgf, __Predefined.__IecString bgg, __Predefined.__IecString bgh,IGlobalContext GlobalContext){
			bgf=bgf.__getDeepCopy();
			bgg=bgg.__getDeepCopy();
			bgh=bgh.__getDeepCopy();__Predefined.__IecString 			Result=new __Predefined.__IecString();
			short 			fuj=((short)(0));
			short 			fuk=((short)(0));
			fuk=__Predefined.__IecString.__FIND(bgf,bgg);
			if((fuk)==0){
				Result.__MOVE(bgf);
			}
			else{
				fuj=__Predefined.__IecString.__LEN(bgg);
				Result.__MOVE(__Predefined.__IecString.__REPLACE((__Predefined.__IecString)bgf,(__Predefined.__IecString)bgh,((int)(fuj)),((int)(fuk))));
			}
			return Result;
		}
		public virtual void gmu(short ggd,IVisualisationIEC adv, long gqr,IGlobalContext GlobalContext){
		}
		public virtual bool gmv(ElementLook gqm,IGlobalContext GlobalContext){
			gqm=(ElementLook)gqm.__getDeepCopy(GlobalContext);
			
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual IVisualElementIEC gmw(short ggd, short gbt,IGlobalContext GlobalContext){
			IVisualElementIEC 			Result=((IVisualElementIEC)null);
			return Result;
		}
		/// <summary>
		/// Change fingerprint used by gnj: the values of the optional elements, of strips whose
		/// dvv.ue is false, the selection when gnf is non-zero, and always gek are folded in that
		/// order with VisuFctAddChecksum and kept to 32 bits.
		/// </summary>
		public virtual long cs(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			
			long 			Result=((long)(0));
			long 			fur=((long)(0));
			short 			fus=((short)(0));
			short 			fut=((short)(0));
			if(((duu))!=h.Visuelembase.Constants2.NullObject){
				Result=((long)(((long)(h.Visuelembase.VisuFctAddChecksum(Result,duu.cs(GlobalContext),GlobalContext)))))&4294967295;
			}
			if(((duv))!=h.Visuelembase.Constants2.NullObject){
				Result=((long)(((long)(h.Visuelembase.VisuFctAddChecksum(Result,duv.cs(GlobalContext),GlobalContext)))))&4294967295;
			}
			if(((duw))!=h.Visuelembase.Constants2.NullObject){
				Result=((long)(((long)(h.Visuelembase.VisuFctAddChecksum(Result,duw.GetChecksum(GlobalContext),GlobalContext)))))&4294967295;
			}
			if(((dur))!=h.Visuelembase.Constants2.NullObject){
				Result=((long)(((long)(h.Visuelembase.VisuFctAddChecksum(Result,dur.GetChecksum(GlobalContext),GlobalContext)))))&4294967295;
			}
			if(!((gbc.dvv.ue))){
				Result=((long)(((long)(h.Visuelembase.VisuFctAddChecksum(Result,gbc.cs(GlobalContext),GlobalContext)))))&4294967295;
			}
			if(!((gbd.dvv.ue))){
				Result=((long)(((long)(h.Visuelembase.VisuFctAddChecksum(Result,gbd.cs(GlobalContext),GlobalContext)))))&4294967295;
			}
			if(gnf(GlobalContext)!=0){
				Result=((long)(((long)(h.Visuelembase.VisuFctAddChecksum(Result,__Predefined.__ConversionFunctions.INT_TO_UDINT(((short)(gcx))),GlobalContext)))))&4294967295;
				Result=((long)(((long)(h.Visuelembase.VisuFctAddChecksum(Result,__Predefined.__ConversionFunctions.INT_TO_UDINT(((short)(gcy))),GlobalContext)))))&4294967295;
				Result=((long)(((long)(h.Visuelembase.VisuFctAddChecksum(Result,__Predefined.__ConversionFunctions.BOOL_TO_UDINT(((bool)(gcz))),GlobalContext)))))&4294967295;
				Result=((long)(((long)(h.Visuelembase.VisuFctAddChecksum(Result,__Predefined.__ConversionFunctions.BOOL_TO_UDINT(((bool)(gda))),GlobalContext)))))&4294967295;
			}
			Result=((long)(((long)(h.Visuelembase.VisuFctAddChecksum(Result,__Predefined.__ConversionFunctions.INT_TO_UDINT(((short)(gek))),GlobalContext)))))&4294967295;
			return Result;
		}
		/// <summary>
		/// Invalidates one row across columns 0 to gdi: the left edge comes from column 0 and the
		/// rest from column gdi; enlarged by gcr when gkk is true.
		/// </summary>
		public virtual void gmx(short gbt,IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;VisuRectangle 			flw=new VisuRectangle(GlobalContext);
			short 			fux=((short)(0));
			flw=gju(((short)(0)),gbt,GlobalContext);
			fux=((short)(flw.TopLeft.X));
			flw=gju(gdi,gbt,GlobalContext);
			flw.TopLeft.X=fux;
			if(gkk(GlobalContext)){
				
				h.Visuelembase.InflateRect(flw,h.Visuelemswincontrols.Abv.gcr,GlobalContext);
			}
			flw=ami.GlobalData.ChartMath.CloneBounds(flw,GlobalContext);
			gmh(flw,gbt,GlobalContext);
		}
		public virtual bool gmy(short uc,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool gmz(short ggd,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool gna(short ghe,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool gnb(short ggd, long nb,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		/// <summary>
		/// Returns true here, which disables the edge trim in ggx.
		/// </summary>
		public virtual bool gnc(short ggd,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			Result=((bool)(true));
			return Result;
		}
		public virtual bool gnd(IVisualisationIEC adv, long gqr,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool gne(short ggd, short gpv,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		/// <summary>
		/// Builds the label for a row by replacing __lit50 in bgj with the text of ghf + gfs
		/// followed by "]"; with ghf 2 and gfs 1 the replacement is "3]".
		/// </summary>
		public virtual __Predefined.__IecString bgi(__Predefined.__IecString bgj, short ghf,IGlobalContext GlobalContext){
			bgj=bgj.__getDeepCopy();__Predefined.__IecString 			Result=new __Predefined.__IecString();
			__Predefined.__IecString 			ful=new __Predefined.__IecString();
			__Predefined.__IecString 			fum=new __Predefined.__IecString();
			ful.__MOVE(__GlobalContext.__lit50);
			fum.__MOVE(__Predefined.__IecString.__CONCAT(__Predefined.__ConversionFunctions.INT_TO_STRING(((short)((ghf+gfs)))),"]"));
			Result.__MOVE(bge( bgj,ful,fum,GlobalContext));
			return Result;
		}
		/// <summary>
		/// Selection mode; 0 here, which leaves the selection out of cs and out of the gkp and gog
		/// invalidation.
		/// </summary>
		public virtual short gnf(IGlobalContext GlobalContext){
			short 			Result=((short)(0));
			short 			fvd=((short)(0));
			Result=fvd;
			return Result;
		}
		/// <summary>
		/// Asks gfn for text for a cell by passing mm, gbs and uu in bff and returns bff.gby after
		/// the call; null when there is no gfn.
		/// </summary>
		public virtual char[] gng(short mm, short gbs,char[] uu,IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;char[] 			Result=null;
			if(((gfn))!=h.Visuelembase.Constants2.NullObject){
				bff.gbx=mm;
				bff.gbs=gbs;
				bff.gby=uu;
				bff.gbq=h.Visuelemswincontrols.Abv.gcg;
				gfn.ElementCall(((IVisualElementIEC)(this)),amm,((object)(bff)),GlobalContext);
				Result=bff.gby;
			}
			return Result;
		}
		/// <summary>
		/// Text style for caption and columns; Update and Paint read its Font, Style and Size.
		/// </summary>
		public virtual TextStyle gnh(IGlobalContext GlobalContext){
			TextStyle 			Result=((TextStyle)null);
			TextStyle 			fvi=((TextStyle)null);
			Result=((TextStyle)(fvi));
			return Result;
		}
		public virtual long gni(IGlobalContext GlobalContext){
			long 			Result=((long)(0));
			long 			fvj=((long)(0));
			Result=((long)(((fvj)&4294967295)));
			return Result;
		}
		/// <summary>
		/// Full invalidation when cs differs from the value stored for index acb in ami.Info: the
		/// element rectangle, enlarged by dtg.Version and narrowed to gqc when amu is true, is
		/// invalidated, and gdk.gef is refilled so ggx then sees no changes.
		/// </summary>
		public virtual void gnj(short acb, bool amu, VisuRectangle gqc,IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;long 			fvk=((long)(0));
			visuelembase.VisuElement2 			fvl=(visuelembase.VisuElement2)null;
			VisuRectangle 			fvm=new VisuRectangle(GlobalContext);
			short 			fvn=((short)(0));
			short 			fvo=((short)(0));
			short 			fvp=((short)(0));
			fvk=((long)(((long)(cs(GlobalContext)))))&4294967295;
			fvl=ami.Info.Items[acb];
			if((fvk)!=fvl.Flags){
				
				fvm=h.Visuelembase.RegionToRect(ami.GlobalData.ChartMath.GetRegionOffset(amh,GlobalContext),GlobalContext);
				h.Visuelembase.InflateRect(fvm,dtg.Version,GlobalContext);
				if(amu){
					fvm=h.Visuelembase.IntersectRects(fvm,gqc,GlobalContext);
				}
				ami.GlobalData.Canvas.Invalidate(fvm,GlobalContext);
				fvl.Flags=fvk&4294967295;
				fvn=((short)(0));
				while(!((fvn>gdi))){
					fvo=((short)(0));
					while(!((fvo>gbg-1))){
						fvp=((short)((fvn)*(gbg)+fvo));
						gdk.gef[fvp]=gkw(fvn,fvo,GlobalContext)&4294967295;
						fvo=((short)(fvo+1));
					}
					fvn=((short)(fvn+1));
				}
			}
		}
		public virtual bool gnk(short gpu,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool gnl(short ghn,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool gnm(IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			bool 			fvr=((bool)(false));
			Result=fvr;
			return Result;
		}
		public virtual short gnn(IGlobalContext GlobalContext){
			short 			Result=((short)(0));
			return Result;
		}
		/// <summary>
		/// Derives visible rows from the usable height, sets gft and gbg, and gives the right strip
		/// its range and page share, binding gbl to m_icountvisiblerows.
		/// </summary>
		public virtual bool gnq(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			
			bool 			Result=((bool)(false));
			short 			fvu=((short)(0));
			short 			fvv=((short)(0));
			short 			fvw=((short)(0));
			short 			fvx=((short)(0));
			if(gfq==0){
				gfq=((short)(1));
			}
			fvu=((short)(((amh.Items[h.Visuelembase.Constants2.CornerBottomLeft].Y-amh.Items[h.Visuelembase.Constants2.CornerTopLeft].Y))));
			if(gjb(GlobalContext)){
				fvu=((short)(fvu-gfq));
			}
			if(gbh ){
				fvu=((short)(fvu-gfr));
			}
			// Example: height 110 and gfq 20 give 5 full rows with 10 left over, so gdh is set;
			// with 12 rows gft is 5, gbg 6, the strip range 7 and the share 5/12.
			fvv=((short)(((fvu)/(gfq))));
			gdh=((bool)(!(((fvu)%(gfq))==0)));
			if(!(goj(GlobalContext))){
				
				fvw=((short)(0));
			}
			else{
				
				fvw=gje(((short)(0)),GlobalContext);
			}
			gft=((short)(System.Math.Min(fvv,fvw)));
			gbg=gft;
			if(fvv<fvw){
				gbg=((short)(gbg+1));
			}
			gbc.bab=((float)(((float)(((short)(((fvw-gft))))))));
			gbl.SetVariable("m_icountvisiblerows",this,GlobalContext);
			gbl.dg=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(((short)(1)))&4294967295;
			gbl.SetForced(((bool)(true)),GlobalContext);
			gbc.bac=gbl;
			if(fvw!=0){
				gbc.bak(((float)(gft)/(fvw)),GlobalContext);
			}
			return Result;
		}
		public virtual bool gnr(short ggd,bool gpr,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		/// <summary>
		/// Sets gdi to the last index of the leading columns for which gle is true, stopping at the
		/// first false; gle true for 0 to 2 and false for 3 gives 2, and gdi is unchanged when
		/// column 0 already fails.
		/// </summary>
		public virtual void gnt(IGlobalContext GlobalContext){
			short 			fww=((short)(0));
			bool 			fwx=((bool)(false));
			while(!(((fww>gbf-1)) ||(fwx)))
			{
				if(gle(fww,GlobalContext))
				{
					gdi=((short)(fww));
				}
				else{
					fwx=((bool)(true));
				}
				fww=((short)(fww+1));
			}
		}
		public virtual void gnu(VisuRectangle og,short ggl,IGlobalContext GlobalContext){
			ami.GlobalData.Canvas.Invalidate(og,GlobalContext);
		}
		public virtual bool gnv(short ggd, short gbt,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool gnw(ChildSlots gqs, short gpz, short gpt,IGlobalContext GlobalContext){
			gqs=(ChildSlots)gqs.__getDeepCopy(GlobalContext);
			
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool gnx(short ggd,bool baq,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual short gny(IGlobalContext GlobalContext){
			short 			Result=((short)(0));
			short 			fwz=((short)(0));
			Result=fwz;
			return Result;
		}
		/// <summary>
		/// Setup after creation: stores the visualisation, loads colours, reads the column count,
		/// announces itself to gfn, initialises the strips and binds them to the scroll fields,
		/// runs the per-column hooks, syncs gdb and, when the size is non-zero, lays out through
		/// ly.
		/// </summary>
		public virtual bool Initialize(IVisualisationIEC adv,IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			
			bool 			Result=((bool)(false));
			short 			fwz=((short)(0));
			amm=adv;
			ggk(GlobalContext);
			// gbf is fixed here; later changes to ggy are not reflected in the loops bounded by
			// gbf.
			gbf=ggy(GlobalContext);
			if((gfn)==h.Visuelembase.Constants2.NullObject &&gfp==0){
				
				gfp=gbf;
			}
			gib(gfp,GlobalContext);
			gbb.SecondaryColor=gem&4294967295;
			if(((gfn))!=h.Visuelembase.Constants2.NullObject){
				bff.gbq=h.Visuelemswincontrols.Abv.gcb;
				gfn.ElementCall(((IVisualElementIEC)(this)),amm,((object)(bff)),GlobalContext);
				if(ggy(GlobalContext)>0){
					
					ges=gje(((short)(0)),GlobalContext);
					if(gfy(GlobalContext)){
						
						gna(ges,GlobalContext);
					}
				}
				if(gfy(GlobalContext)){
					
					gho(((bool)(true)),GlobalContext);
				}
				// While running, the gdk snapshot is reset and the window returns to the origin.
				if(h.Visuelembase.Commands.IsRunning){
					
					gdk.Initialize(GlobalContext);
					gdu=((short)(0));
					gbe=((short)(0));
				}
			}
			if(gfy(GlobalContext)){
				glt(gfs,GlobalContext);
				gmy(goe(GlobalContext),GlobalContext);
			}
			gbc.Initialize(adv,GlobalContext);
			gbd.Initialize(adv,GlobalContext);
			gbc.bad.bbs=((short)(1));
			gbc.bad.bbu=((short)(0));
			gbd.bad.bbs=((short)(0));
			gbd.bad.bbt=((short)(0));
			// gbj and gbk are bound to m_ifirstvisiblerow and m_ifirstvisiblecolumn with this
			// instance, so the strips reach gdu and gbe through GetValueAsDouble and
			// WriteValueAsDouble.
			gbj.SetForced(((bool)(true)),GlobalContext);
			gbc.azx=gbj;
			gbk.SetForced(((bool)(true)),GlobalContext);
			gbd.azx=gbk;
			gbj.SetVariable("m_ifirstvisiblerow",this,GlobalContext);
			gbk.SetVariable("m_ifirstvisiblecolumn",this,GlobalContext);
			gbj.dg=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(((short)(1)))&4294967295;
			gbk.dg=PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD(((short)(1)))&4294967295;
			if(gfy(GlobalContext)){
				
				gnd(adv,gem,GlobalContext);
			}
			if(goj(GlobalContext)){
				
				fwz=((short)(0));
				while(!((fwz>gbf-1))){
					gmu(fwz,adv,gem,GlobalContext);
					gmt(fwz,gdb,GlobalContext);
					gkj(fwz,fwz,GlobalContext);
					// A column whose row count is below gly gets that count through gne.
					if(gje(fwz,GlobalContext)<gly(fwz,GlobalContext)){
						
						gne(fwz,gje(fwz,GlobalContext),GlobalContext);
					}
					gln(fwz,ghb(GlobalContext),GlobalContext);
					fwz=((short)(fwz+1));
				}
			}
			ShortWrapper fxj=new ShortWrapper();
			fxj.value=gcy;
			gdb.fzo(fxj,GlobalContext);
			gcy=fxj.value;
			ShortWrapper fxk=new ShortWrapper();
			fxk.value=gcx;
			gdb.fzq(fxk,GlobalContext);
			gcx=fxk.value;
			BoolWrapper fxl=new BoolWrapper();
			fxl.value=gcz;
			gdb.fzk(fxl,GlobalContext);
			gcz=fxl.value;
			BoolWrapper fxm=new BoolWrapper();
			fxm.value=gda;
			gdb.fzw(fxm,GlobalContext);
			gda=fxm.value;
			gdb.fze=gkk(GlobalContext);
			gdb.fzd=gnf(GlobalContext);
			gdb.fzc=gni(GlobalContext)&4294967295;
			// ly needs a non-zero width and height; otherwise it runs later, for example on a zd
			// request in ElementInfo.
			if(amg.Extra2!=0 && amg.Extra1!=0){
				ly(GlobalContext);
			}
			return Result;
		}
		public virtual VisuFbInputBase gnz(IGlobalContext GlobalContext){
			VisuFbInputBase 			Result=((VisuFbInputBase)null);
			return Result;
		}
		public virtual bool goa(short ggd, ChildSlots gqh,IGlobalContext GlobalContext){
			gqh=(ChildSlots)gqh.__getDeepCopy(GlobalContext);
			
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual short gob(short ggd,IGlobalContext GlobalContext){
			short 			Result=((short)(0));
			return Result;
		}
		public virtual VisuRectangle goc(IGlobalContext GlobalContext){
			VisuRectangle 			Result=new VisuRectangle(GlobalContext);
			return Result;
		}
		/// <summary>
		/// Routes a navigation request: StatusNine jumps to a given cell through adq, StatusSixteen
		/// answers LevelOne, and every other code moves focus through ads.
		/// </summary>
		public virtual long ComputeHitMask(ClientData2 qo,VisualElementState ux,VisualElementState uy,long acf,long acg, short[] ach,IVisualElementIEC aci,short ada,short adb,short adc,IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;
			
			long 			Result=((long)(0));
			bool 			fzb=((bool)(false));
			Result=((long)(h.Visuelembase.Constants.LevelOne)&4294967295);
			if(acf==h.Visuelembase.Constants.StatusNine){
				Result=((long)(((long)(adq(qo,ux,uy,ach,ada,adb,adc,GlobalContext))))&4294967295);
			}
			else if(acf==h.Visuelembase.Constants.StatusSixteen){
				
			}
			else{
				Result=((long)(((long)(ads(qo,ux,uy,acf,acg,ada,adb,adc,GlobalContext))))&4294967295);
			}
			return Result;
		}
		public virtual bool god(short ggd,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual short goe(IGlobalContext GlobalContext){
			short 			Result=((short)(0));
			short 			fzf=((short)(0));
			Result=fzf;
			return Result;
		}
		public virtual bool gof(IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		/// <summary>
		/// Invalidation after vertical scrolling: changed cells, the selection at its old and new
		/// positions, the focus cell at old and new gdu, the right strip, and the bottom edge when
		/// a partial row appears or disappears.
		/// </summary>
		public virtual void gog(IGlobalContext GlobalContext){
			__GlobalContext h=(__GlobalContext)GlobalContext;VisuRectangle 			flw=new VisuRectangle(GlobalContext);
			short 			fzl=((short)(0));
			short 			fzm=((short)(0));
			ggx(GlobalContext);
			if(gnf(GlobalContext)==1){
				
				if(gcz&&gda){
					
					gkx(((short)((gcx-gdk.gee))),((short)((gcy-gbe))),GlobalContext);
					gkx(((short)((gcx-gdu))),((short)((gcy-gbe))),GlobalContext);
				}
			}
			else if(gnf(GlobalContext)==3){
				
			}
			else if(gnf(GlobalContext)==2 ||gnf(GlobalContext)==4){
				
				if(gda){
					
					gmx(((short)((gcx-gdk.gee))),GlobalContext);
					gmx(((short)((gcx-gdu))),GlobalContext);
				}
			}
			flw=gju(((short)((gde+gbe))),((short)((gdf-gdk.gee))),GlobalContext);
			h.Visuelembase.InflateRect(flw,h.Visuelemswincontrols.Abv.gcs,GlobalContext);
			flw=ami.GlobalData.ChartMath.CloneBounds(flw,GlobalContext);
			glq(flw,((short)((gde+gbe))),((short)((gdf-gdk.gee))),GlobalContext);
			flw=gju(((short)((gde+gbe))),((short)((gdf-gdu))),GlobalContext);
			h.Visuelembase.InflateRect(flw,h.Visuelemswincontrols.Abv.gcs,GlobalContext);
			flw=ami.GlobalData.ChartMath.CloneBounds(flw,GlobalContext);
			glq(flw,((short)((gde+gbe))),((short)((gdf-gdu))),GlobalContext);
			flw=((VisuRectangle)gbc.GetSurroundingRect(GlobalContext));
			flw=ami.GlobalData.ChartMath.CloneBounds(flw,GlobalContext);
			glg(flw,h.Visuelemswincontrols.Abv.gct,GlobalContext);
			if(gfy(GlobalContext)){
				flw=goc(GlobalContext);
			}
			glg(flw,h.Visuelemswincontrols.Abv.gcu,GlobalContext);
			if(gdh){
				
				fzl=gje(((short)(0)),GlobalContext);
				// The bottom strip below the last full row changes when the window reaches or
				// leaves the last rows; with 12 rows and gft 5, moving gdu from 6 to 7 triggers
				// it.
				if((gdu+gft==fzl && gdk.gee+gft!=fzl)||(gdu+gft!=fzl && ((gdk.gee+gft)==fzl))){
					
					flw=gju(((short)(0)),((short)((gft-1))),GlobalContext);
					flw.TopLeft.Y=flw.BottomRight.Y;
					flw.BottomRight.X=amh.Items[h.Visuelembase.Constants2.CornerBottomRight].X;
					flw.BottomRight.Y=amh.Items[h.Visuelembase.Constants2.CornerBottomRight].Y;
					flw=ami.GlobalData.ChartMath.CloneBounds(flw,GlobalContext);
					glg(flw,h.Visuelemswincontrols.Abv.gcv,GlobalContext);
				}
			}
		}
		public virtual bool goh(bool gad,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		public virtual bool goi(bool fzy,IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			return Result;
		}
		/// <summary>
		/// Gate for all row and column work; false here, so column loops, row counts and cell hit
		/// tests are skipped unless it is overridden.
		/// </summary>
		public virtual bool goj(IGlobalContext GlobalContext){
			bool 			Result=((bool)(false));
			bool 			fzo=((bool)(false));
			Result=fzo;
			return Result;
		}
	}
}
