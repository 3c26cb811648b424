/*
 * Holds the scroll position and related values for the table. egv and eio are the first visible
 * column and row that Abx reads and writes; the Ag links reach them by the names
 * m_ifirstvisiblecolumn and m_ifirstvisiblerow. The constructor resets every field through arm and
 * __init. __getDeepCopy builds a fresh instance that __MOVE then overwrites field by field: gae is
 * deep-copied, and the three strings are updated through their own __MOVE instead of being
 * reassigned.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public class Abz :
       IVariableOwner
    {
        public short fzu;	// INT
        public bool fzv;	// BOOL
        public bool fzw;	// BOOL
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString fzx;	// __ANYPOINTER
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString fzy;	// __ANYPOINTER
        public short fzz;	// INT
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString gaa;	// STRING[255]
        /// <summary>
        /// First visible column. Abx.gbz writes it and Abx.gcm reads it, each only after a
        /// null-object check.
        /// </summary>
        public short egv;	// INT
        /// <summary>
        /// First visible row. Abx.gci lowers it to the largest allowed first row, while
        /// Abx.__setFirstVisibleRow stores any value.
        /// </summary>
        public short eio;	// INT
        public short evh;	// INT
        public bool gab;	// BOOL
        public short gac;	// INT
        public short gad;	// INT
        /// <summary>
        /// Created in __init and deep-copied by __MOVE, so each instance owns its own Acl.
        /// </summary>
        public Acl gae;	// __classinst
        public int gal;	// DINT
        public bool gam;	// BOOL
        public short gan;	// INT
        public bool gao;	// BOOL
        public short gap;	// INT
        public short gaq;	// INT

        public Abz(IGlobalContext GlobalContext) 
        {
            __GlobalContext __globctx = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) 
        {
            __GlobalContext __globctx = (__GlobalContext)GlobalContext;
            fzu = 0;
            fzv = false;
            fzw = false;
            fzx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            fzy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            // Starts at -1, while the other numeric fields start at 0.
            fzz = -1;
            // Built with 255 as its constructor argument, matching the STRING[255] marking on the
            // field.
            gaa = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
            egv = 0;
            eio = 0;
            evh = 0;
            gab = false;
            gac = 0;
            gad = 0;
            gae = new Acl(GlobalContext);
            gal = 0;
            gam = false;
            gan = 0;
            gao = false;
            gap = 0;
            gaq = 0;
        }

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            __GlobalContext __globctx = (__GlobalContext)GlobalContext;
            Abz __res = new Abz(GlobalContext);
            __res.__MOVE(this, GlobalContext);
            return __res;
        }

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
        {
            Abz __old = (Abz)obj;
            fzu = __old.fzu;
            fzv = __old.fzv;
            fzw = __old.fzw;
            // The existing string objects are kept, and their contents are taken from the source
            // through __MOVE.
            fzx.__MOVE(__old.fzx);
            fzy.__MOVE(__old.fzy);
            fzz = __old.fzz;
            gaa.__MOVE(__old.gaa);
            egv = __old.egv;
            eio = __old.eio;
            evh = __old.evh;
            gab = __old.gab;
            gac = __old.gac;
            gad = __old.gad;
            gae = (Acl)__old.gae.__getDeepCopy(GlobalContext);
            gal = __old.gal;
            gam = __old.gam;
            gan = __old.gan;
            gao = __old.gao;
            gap = __old.gap;
            gaq = __old.gaq;
        }

        public virtual bool arm(bool aum, bool aun, IGlobalContext GlobalContext) 
        {
            __init(GlobalContext);
            bool __result = false;
            return __result;
        }

		/// <summary>
		/// The match is exact and case-sensitive. Any other name reads as 0.
		/// </summary>
		public double GetValueAsDouble(string stVariable, IGlobalContext GlobalContext) 
        {
            double __result = 0;
            if(stVariable.Equals("m_ifirstvisiblecolumn"))
                    __result = egv;
            else
            if(stVariable.Equals("m_ifirstvisiblerow"))
                    __result = eio;
            return __result;
        }
        
        /// <summary>
        /// No boolean or string values are exposed by name: these reads always return false or
        /// null.
        /// </summary>
        public bool GetValueAsBoolean(string stVariable, IGlobalContext GlobalContext) 
        {
            bool __result = false;
            return __result;
        }
        
        public string GetValueAsString(string stVariable, IGlobalContext GlobalContext) 
        {
            string __result = null;
            return __result;
        }
        
        /// <summary>
        /// The cast drops fractions, so 12.9 becomes 12. Names other than the two listed are
        /// ignored.
        /// </summary>
        public void WriteValueAsDouble(string stVariable, double value, IGlobalContext GlobalContext) 
        {
            if(stVariable.Equals("m_ifirstvisiblecolumn"))
                    egv = (short) value;
            else
            if(stVariable.Equals("m_ifirstvisiblerow"))
                    eio = (short) value;
        }
        
        /// <summary>
        /// Boolean and string writes are ignored for every name.
        /// </summary>
        public void WriteValueAsBoolean(string stVariable, bool value, IGlobalContext GlobalContext) 
        {
        }
        
        public void WriteValueAsString(string stVariable, string value, IGlobalContext GlobalContext) 
        {
        }
    } // class Abz
} // namespace visuelemsalarm
