/*
 * Holds one filled color scheme and two element-look records and gives them fixed defaults in
 * Initialize. ptg, pkz and pla hand out copies of them. The constructor runs arm, which calls
 * __init to build fresh default instances. Initialize then has to run to set white and red as the
 * colors and version 1 with zero values on both looks. Each getter returns a deep copy, so a
 * caller's changes to the result never reach the fields held here. __getDeepCopy likewise builds a
 * separate Ptf.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	// totally auto generated file. Do not change it.
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
    public class Ptf
    {
        /// <summary>
        /// Color scheme whose copy pkz returns; after Initialize its secondary color is white and
        /// its primary color red.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme pkv;
        /// <summary>
        /// Look whose copy pla returns.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook pkw;
        /// <summary>
        /// Look whose copy ptg returns.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook iov;
        public Ptf(IGlobalContext GlobalContext)
        {
            var g = ((__GlobalContext)GlobalContext);
            arm(false, false, GlobalContext);
        }	public virtual void __init(IGlobalContext GlobalContext) {
               var g = ((__GlobalContext)GlobalContext);
pkv = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
pkw = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
iov = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
    }
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			       var g = ((__GlobalContext)GlobalContext);
Ptf newObj=new Ptf(GlobalContext);
newObj.__MOVE(this, GlobalContext);
			return newObj;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Ptf __obj = (Ptf)obj;
// Each member is deep-copied, so the copy and the source never share an FilledColorScheme or ElementLook instance. A null
// member in the source makes this throw.
pkv = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) __obj.pkv.__getDeepCopy(GlobalContext);
pkw = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) __obj.pkw.__getDeepCopy(GlobalContext);
iov = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) __obj.iov.__getDeepCopy(GlobalContext);
		}

		/// <summary>
		/// Replaces all three members with new instances, dropping any values set before, and
		/// returns false.
		/// </summary>
		public virtual bool arm(bool csv, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			var act_ccnw=false;
			return act_ccnw; 
		}
		public virtual void alb(IGlobalContext GlobalContext) {
		}
		public virtual void Initialize(IGlobalContext GlobalContext) {

			var g = (__GlobalContext)GlobalContext;

			// Masking with 4294967295 keeps only the low 32 bits of the color constant.
			pkv.SecondaryColor=g.Visuelembase.Constants2.ColorWhite & 4294967295L;


			pkv.PrimaryColor=g.Visuelembase.Constants2.ColorArgbRed & 4294967295L;


			// Both looks get the same values: version 1 and ValueA and ValueB at 0.
			pkw.Version= 1;

			pkw.ValueA=(long)0;

			pkw.ValueB=(long)0;

			iov.Version=  1;

			iov.ValueA=(long)0;

			iov.ValueB=(long)0;

		}
		/// <summary>
		/// Returns a deep copy of a deep copy of iov. The objects built on the first two lines are
		/// replaced before use, so only the final copy reaches the caller.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook ptg(IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook factRect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook returnVal=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			returnVal = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) iov.__getDeepCopy(GlobalContext);

			factRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) returnVal.__getDeepCopy(GlobalContext);

			return factRect;
		}
		/// <summary>
		/// Same pattern as ptg, applied to the color scheme pkv.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme pkz(IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme factRect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme returnVal=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
			returnVal = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) pkv.__getDeepCopy(GlobalContext);

			factRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme) returnVal.__getDeepCopy(GlobalContext);

			return factRect;
		}
		/// <summary>
		/// Same pattern as ptg, applied to the look pkw.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook pla(IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook factRect=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook returnVal=new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
			returnVal = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) pkw.__getDeepCopy(GlobalContext);

			factRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook) returnVal.__getDeepCopy(GlobalContext);

			return factRect;
		}
}
}
