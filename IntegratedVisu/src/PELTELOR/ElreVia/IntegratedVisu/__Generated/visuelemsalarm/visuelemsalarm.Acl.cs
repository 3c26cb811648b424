/*
 * Record of counters, two TIME values held as long, and two string fields, with no behaviour
 * beyond reset, deep copy and move. The constructor calls arm, which only runs __init, so every
 * field starts from its reset value. __getDeepCopy creates a fresh instance and __MOVE copies each
 * field across. Abz holds one of these in gae.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    public class Acl
    {
        public short fzu;	// INT
        public bool fzv;	// BOOL
        /// <summary>
        /// Starts at -1, whereas the fields of the same name in Abz start at 0. egv below follows
        /// the same rule.
        /// </summary>
        public short eio;	// INT
        /// <summary>
        /// TIME value held as a long; it starts at 0, like gag.
        /// </summary>
        public long gaf;	// TIME
        public short egv;	// INT
        public long gag;	// TIME
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString fzx;	// __ANYPOINTER
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString fzy;	// __ANYPOINTER
        public short gac;	// INT
        public short gad;	// INT
        public short gah;	// INT
        public int gai;	// DINT
        public int gaj;	// DINT
        public bool gak;	// BOOL

        public Acl(IGlobalContext GlobalContext) 
        {
            __GlobalContext __globctx = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) 
        {
            __GlobalContext __globctx = (__GlobalContext)GlobalContext;
            fzu = 0;
            fzv = false;
            eio = -1;
            gaf = 0;
            egv = -1;
            gag = 0;
            fzx = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            fzy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            gac = 0;
            gad = 0;
            gah = 0;
            gai = 0;
            gaj = 0;
            gak = false;
        }

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            __GlobalContext __globctx = (__GlobalContext)GlobalContext;
            Acl __res = new Acl(GlobalContext);
            __res.__MOVE(this, GlobalContext);
            return __res;
        }

		/// <summary>
		/// Value fields are assigned. fzx and fzy keep the objects this instance created in __init
		/// and take their contents from the source through __MOVE.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
        {
            Acl __old = (Acl)obj;
            fzu = __old.fzu;
            fzv = __old.fzv;
            eio = __old.eio;
            gaf = __old.gaf;
            egv = __old.egv;
            gag = __old.gag;
            fzx.__MOVE(__old.fzx);
            fzy.__MOVE(__old.fzy);
            gac = __old.gac;
            gad = __old.gad;
            gah = __old.gah;
            gai = __old.gai;
            gaj = __old.gaj;
            gak = __old.gak;
        }

        /// <summary>
        /// Both flags are ignored; the method always resets the instance and returns false.
        /// </summary>
        public virtual bool arm(bool aum, bool aun, IGlobalContext GlobalContext) 
        {
            __init(GlobalContext);
            bool __result = false;
            return __result;
        }
    } // class Acl
} // namespace visuelemsalarm
