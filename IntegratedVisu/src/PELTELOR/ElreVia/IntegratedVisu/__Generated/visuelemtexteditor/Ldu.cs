/*
 * Keeps two long values and a Kqv reference behind a set of operations that return fixed results.
 * arm, run by the constructor, calls __init to zero kol and kom and to clear kxo. After that only
 * __MOVE changes them, since every other method leaves the fields alone. __getDeepCopy makes a new
 * instance and __MOVE copies all three fields, so the copy shares the Kqv object.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{

    /// <summary>
    /// Two long fields and a Kqv reference; the operations return fixed values, and lec always sets
    /// kxs to false and returns null.
    /// </summary>
    public class Ldu
        {
        public long kol;
        public long kom;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Kqv kxo;

        public Ldu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext l = (__GlobalContext)GlobalContext; this.arm(false, false, GlobalContext); }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            this.kol = (long)0;
            this.kom = (long)0;
            this.kxo = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Kqv)null;
            }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Ldu l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Ldu(GlobalContext);
            l0.__MOVE(this, GlobalContext);
            return l0;
            }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Ldu l = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Ldu)obj;
            this.kol = l.kol;
            this.kom = l.kom;
            this.kxo = l.kxo;
            }
        public virtual bool arm(bool clb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            { 
            this.__init(GlobalContext);
            bool l = false;
            return l;
            }
        /// <summary>
        /// Always false regardless of the fields, and so is lea.
        /// </summary>
        public virtual bool ldz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            bool l = false;
            return l;
            }
        /// <summary>
        /// led is ignored and the result is always 0, whatever kol or kom hold.
        /// </summary>
        public virtual short GetLength(bool led, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            short l = (short)0;
            return l;
            }
        /// <summary>
        /// Empty body, like alb: calling it changes no state.
        /// </summary>
        public virtual void kpl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        public virtual bool lea(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            bool l = false;
            return l;
            }
        /// <summary>
        /// Callers must pass a non-null kxs, because it is written unconditionally.
        /// </summary>
        public virtual char[] lec(short lee, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper kxs, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            // lee is not read; callers receive null and must not index the result.
            char[] l = (char[])null;
            // Writes through the wrapper, so the caller's BoolWrapper object ends up holding false
            // even if it held true before.
            kxs.value = false;
            return l;
            }
        /// <summary>
        /// Neither argument is stored; kxo keeps whatever __init or __MOVE left in it.
        /// </summary>
        public virtual void Initialize(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Koi kso, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Kqv kya, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        }
}
