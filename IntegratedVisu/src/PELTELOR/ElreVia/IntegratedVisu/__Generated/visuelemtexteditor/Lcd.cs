/*
 * Holds a ValueBinding reference, lce, next to a long, lcf, with no behaviour beyond setup and
 * copying. The constructor runs arm, whose __init clears lce and zeroes lcf. __getDeepCopy builds
 * a new instance that __MOVE fills from the source. Opa has the same two-field shape.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{
    /// <summary>
    /// Pairs an Fi reference with a long that starts at 0; __MOVE shares the Fi reference.
    /// </summary>
    public class Lcd
        {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBinding lce;
        /// <summary>
        /// Zeroed by __init; no code here changes it afterwards, so it only holds what a caller or
        /// __MOVE writes into it.
        /// </summary>
        public long lcf;

        public Lcd(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext l = (__GlobalContext)GlobalContext; this.arm(false, false, GlobalContext); }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            this.lce = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBinding)null;
            this.lcf = (long)0;
            }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lcd l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lcd(GlobalContext);
            l0.__MOVE(this, GlobalContext);
            return l0;
            }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            // A null obj throws on the first field read and an obj of another type throws at the
            // cast, so no field changes in either case.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lcd l = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Lcd)obj;
            this.lce = l.lce;
            this.lcf = l.lcf;
            }
        /// <summary>
        /// Ignores both flags and always returns false after resetting both fields.
        /// </summary>
        public virtual bool arm(bool clb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            { 
            this.__init(GlobalContext);
            bool l = false;
            return l;
            }
        }
}
