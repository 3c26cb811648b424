/*
 * Builds and copies the state of the Cii function block, a visual element derived from Fo that
 * also implements the IEC element and generic-access interfaces. The constructor sets defaults for
 * bxp and bxq and then calls arm. __init runs the base initialisation first and then creates the
 * fields Cii owns: two strings taken from the shared MnVisuElements globals, helper blocks,
 * counters, a 2001-slot V array and two ten-entry tables. __getDeepCopy creates a new instance and
 * fills it through __MOVE, which copies plain values, deep-copies each helper block and writes
 * strings and arrays into objects the target already holds.
 */
#pragma warning disable 109
namespace _3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem
{
	#region FunctionBlock Cii

	public partial class Cii
		: 
		global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Fo
		,global::_3S.ElreVia.VisuGenerated.IVisualElementIECGenericAccess
		,global::_3S.ElreVia.VisuGenerated.IVisualElementIEC
		,global::_3S.ElreVia.VisuGenerated.IGenericAccess
	{
		
		#region Constructor
		
		/// <summary>
		/// Passes the context to Fo first, so inherited state exists before the local defaults are
		/// set and before arm(false, false, GlobalContext) runs on the block.
		/// </summary>
		public Cii(global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext):base(GlobalContext)
		{
			// Initialize Var_Local
			this.bxp=((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.BoxElementType) (0));
			// bxq starts as the text "???" until other code writes a value into it.
			this.bxq=((global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString) (new global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("???")));
			
			// Initialize Context
			global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext __globalContext = (global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
			
			// Some more Initialization
			arm(false,false,GlobalContext); // Initialize FB
		}
		
		/// <summary>
		/// base.__init must run before the field setup below, so the inherited members (ami through
		/// amo, amg, amh) are ready before Cii's own fields are built.
		/// </summary>
		public override void __init(global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			
			// Initialize My Context
			global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext __globalContext = (global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
			
			// Initialize members of Function "Globals"
			this.cch=((global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)(new global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements)__globalContext.GetGlobalInstances("MnVisuElements")).Mnvisuelem.Ceq.cer)));
			// Like cch, cci is a new __IecString built from the same Ceq.cer value of the
			// MnVisuElements global instances. The two start equal but are separate objects, and
			// __MOVE later overwrites each one in place.
			this.cci=((global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)(new global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements)__globalContext.GetGlobalInstances("MnVisuElements")).Mnvisuelem.Ceq.cer)));
			// ccj and cck each get their own Eg, so changing one never affects the other.
			this.ccj=((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg)(new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg(GlobalContext)));
			this.cck=((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg)(new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg(GlobalContext)));
			this.cij=((int)(0));
			this.cik=((int)(0));
			this.cil=((float)(0));
			this.cim=((int)(0));
			this.cin=((int)(0));
			this.cio=((float)(0));
			this.bxm=((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef)(new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef(GlobalContext)));
			this.cco=((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ap)(new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ap(GlobalContext)));
			this.cip=((int)(0));
			this.ciq=((int)(0));
			// __CREATE_0 with dimension {2001} makes a V array indexed 0 to 2000.
			this.cir=((global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V[])global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopyMnVisuElements.__CREATE_0(new int[1]{2001},GlobalContext));
			int __var_temp_1;
			// The loop stops at 2001, so it fills every slot from 0 to 2000 with a new V. The
			// array-level __MOVE later copies into these existing elements.
			for(__var_temp_1=0 ; __var_temp_1 < (int)(2001) ; __var_temp_1+=1){
				this.cir[__var_temp_1]=(global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V)(new global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.V(GlobalContext));
			}
			this.cis=((int)(0));
			this.cit=((int)(0));
			this.ccr=((global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(new global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe(GlobalContext)));
			this.ciu=((float)(0));
			this.civ=((float)(100));
			this.ciw=((int)(0));
			this.cix=((int)(10));
			// ciy holds ten floats at indices 0 to 9, filled just below. The smallest entry is -40
			// at index 2 and the largest is 78 at index 7.
			this.ciy=((float[])global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopyMnVisuElements.__CREATE_1(new int[1]{10},GlobalContext));
			this.ciy[0]=(float)(10);
			this.ciy[1]=(float)(15);
			this.ciy[2]=(float)(-40);
			this.ciy[3]=(float)(6);
			this.ciy[4]=(float)(67);
			this.ciy[5]=(float)(44);
			this.ciy[6]=(float)(23);
			this.ciy[7]=(float)(78);
			this.ciy[8]=(float)(12);
			this.ciy[9]=(float)(55);
			this.ciz=((global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString[])global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopyMnVisuElements.__CREATE_2(new int[1]{10},GlobalContext));
			// Each of the ten slots gets an empty __IecString first, because the __MOVE calls
			// below write into an existing object and would fail on a null slot.
			for(__var_temp_1=0 ; __var_temp_1 < (int)(10) ; __var_temp_1+=1){
				this.ciz[__var_temp_1]=(global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)(new global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString());
			}
			// Index i receives __lit(i+4); for example, ciz[0] takes __lit4 and ciz[9] takes
			// __lit13.
			this.ciz[0].__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements.__lit4);
			this.ciz[1].__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements.__lit5);
			this.ciz[2].__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements.__lit6);
			this.ciz[3].__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements.__lit7);
			this.ciz[4].__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements.__lit8);
			this.ciz[5].__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements.__lit9);
			this.ciz[6].__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements.__lit10);
			this.ciz[7].__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements.__lit11);
			this.ciz[8].__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements.__lit12);
			this.ciz[9].__MOVE(global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContextMnVisuElements.__lit13);
			this.cja=((int)(0));
			this.cjb=((int)(0));
			this.cjc=((int)(0));
			this.cjd=((float)(0));
			this.cje=((float)(0));
			this.cjf=((int)(10));
			this.cjg=((long)(2000));
			this.cjh=((global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cji)(new global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cji(GlobalContext)));
			this.cjm=((bool)(false));
			this.cjn=((global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cjo)(new global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cjo(GlobalContext)));
			this.ckb=((global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Ckc)(new global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Ckc(GlobalContext)));
			this.cdf=((global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cdg)(new global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cdg(GlobalContext)));
			this.cki=((bool)(true));
			// cda and bxl start null, and __MOVE copies these string references as they are.
			this.cda=((string) null);
			this.ckj=((global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Ckk)(new global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Ckk(GlobalContext)));
			this.ckw=((global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Ckx)(new global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Ckx(GlobalContext)));
			this.bxl=((string) null);
		}
		#endregion
		#region DeepCopy/MOVE
		
		/// <summary>
		/// Returns a separate Cii whose state matches this one. Helper blocks are deep-copied,
		/// while strings and arrays are written into the new instance's own objects by __MOVE.
		/// </summary>
		public override object __getDeepCopy(global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) 
		{
			global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext __globalContext = (global::_3S.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
			global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cii __res1 = new global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cii(GlobalContext);
			// The new instance must exist before __MOVE runs, because __MOVE writes into its cch,
			// cci, cir, ciy and ciz instead of replacing them.
			__res1.__MOVE(this,GlobalContext);return __res1;
		}
		/// <summary>
		/// Makes this instance match obj. If obj is not a Cii, the cast below throws
		/// InvalidCastException. The target's cch, cci, cir, ciy and ciz must already exist,
		/// because they are filled in place.
		/// </summary>
		public override void __MOVE(object obj, global::_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cii __obj=(global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cii)obj;
			this.ami=((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementsState)(__obj.ami));
			// amj is assigned directly rather than deep-copied, so both instances refer to the
			// same IVisualElementIEC object.
			this.amj=((global::_3S.ElreVia.VisuGenerated.IVisualElementIEC)(__obj.amj));
			this.amk=((int)(__obj.amk));
			this.aml=((float)(__obj.aml));
			this.amm=((float)(__obj.amm));
			this.amn=((float)(__obj.amn));
			this.amo=((float)(__obj.amo));
			// Each helper block, such as amg here, is replaced by a deep copy of the source's
			// block, so later changes to either instance do not reach the other.
			this.amg=((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eo)(__obj.amg.__getDeepCopy(GlobalContext)));
			this.amh=((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em)(__obj.amh.__getDeepCopy(GlobalContext)));
			// cch and cci keep their own __IecString objects and take on the source text through
			// __MOVE.
			this.cch.__MOVE(__obj.cch);
			this.cci.__MOVE(__obj.cci);
			this.ccj=((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg)(__obj.ccj.__getDeepCopy(GlobalContext)));
			this.cck=((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Eg)(__obj.cck.__getDeepCopy(GlobalContext)));
			this.cij=((int)(__obj.cij));
			this.cik=((int)(__obj.cik));
			this.cil=((float)(__obj.cil));
			this.cim=((int)(__obj.cim));
			this.cin=((int)(__obj.cin));
			this.cio=((float)(__obj.cio));
			this.bxm=((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ef)(__obj.bxm.__getDeepCopy(GlobalContext)));
			// The source's cco is cast to Ao before __getDeepCopy is called. The result must be an
			// Ap, or the cast back throws.
			this.cco=((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ap)(((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Ao)__obj.cco).__getDeepCopy(GlobalContext)));
			this.cip=((int)(__obj.cip));
			this.ciq=((int)(__obj.ciq));
			// Copies the source's V array into the existing this.cir instead of assigning a new
			// array. ciy and ciz are handled the same way below.
			global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopyMnVisuElements.__MOVE(__obj.cir,this.cir,GlobalContext);
			this.cis=((int)(__obj.cis));
			this.cit=((int)(__obj.cit));
			this.ccr=((global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.Fe)(__obj.ccr.__getDeepCopy(GlobalContext)));
			this.ciu=((float)(__obj.ciu));
			this.civ=((float)(__obj.civ));
			this.ciw=((int)(__obj.ciw));
			this.cix=((int)(__obj.cix));
			global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopyMnVisuElements.__MOVE(__obj.ciy,this.ciy,GlobalContext);
			global::_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopyMnVisuElements.__MOVE(__obj.ciz,this.ciz,GlobalContext);
			this.cja=((int)(__obj.cja));
			this.cjb=((int)(__obj.cjb));
			this.cjc=((int)(__obj.cjc));
			this.cjd=((float)(__obj.cjd));
			this.cje=((float)(__obj.cje));
			this.cjf=((int)(__obj.cjf));
			this.cjg=((long)(__obj.cjg));
			this.cjh=((global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cji)__obj.cjh.__getDeepCopy(GlobalContext));
			this.cjm=((bool)(__obj.cjm));
			this.cjn=((global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cjo)__obj.cjn.__getDeepCopy(GlobalContext));
			this.ckb=((global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Ckc)__obj.ckb.__getDeepCopy(GlobalContext));
			this.cdf=((global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Cdg)__obj.cdf.__getDeepCopy(GlobalContext));
			this.cki=((bool)(__obj.cki));
			// Strings are immutable in .NET, so sharing the reference for cda and bxl cannot let
			// either instance change the other's text.
			this.cda=((string)(__obj.cda));
			this.ckj=((global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Ckk)__obj.ckj.__getDeepCopy(GlobalContext));
			this.ckw=((global::_3S.ElreVia.IntegratedVisu.__Generated.mnvisuelem.Ckx)__obj.ckw.__getDeepCopy(GlobalContext));
			this.bxl=((string)(__obj.bxl));			return ;}
		#endregion
		
	};
	#endregion
}
#pragma warning restore 109 // restore the warnings of ElreVia OEM code
