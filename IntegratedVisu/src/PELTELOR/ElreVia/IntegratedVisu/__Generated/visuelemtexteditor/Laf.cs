/*
 * Reads a text value and two boolean values from online links, each of which may be left
 * unassigned. The constructor calls arm, which calls __init, so all three links start as null and
 * a caller assigns them later. Every getter compares its link with Constants2.NullObject before
 * reading; otherwise it returns false or a string that was never filled. __getDeepCopy plus __MOVE
 * gives a new instance that shares the same three link objects. The layout matches TextBindings:
 * lag, lah and lai sit where TextValue, ReadyFlag and EnabledFlag do.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor
{

    /// <summary>
    /// Holds a string link (lag) and two boolean links; each getter returns a default when its link
    /// equals E.yd.
    /// </summary>
    public class Laf
        {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding lag;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable lah;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable lai;

        public Laf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { __GlobalContext l = (__GlobalContext)GlobalContext; this.arm(false, false, GlobalContext); }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            this.lag = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding)null;
            this.lah = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)null;
            this.lai = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)null;
            }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Laf l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Laf(GlobalContext);
            l0.__MOVE(this, GlobalContext);
            return l0;
            }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Laf l = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtexteditor.Laf)obj;
            this.lag = l.lag;
            this.lah = l.lah;
            this.lai = l.lai;
            }
        /// <summary>
        /// clb and baj are ignored; arm only clears the links and always returns false.
        /// </summary>
        public virtual bool arm(bool clb, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            { 
            this.__init(GlobalContext);
            bool l = false;
            return l;
            }
        public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            }
        /// <summary>
        /// Reads lai, the third field, not lah; lak is the one that reads lah, so swapping them
        /// would swap the two results. This matches TextBindings.IsEnabled reading its third field.
        /// </summary>
        public virtual bool laj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            bool l0 = false;
            // IF

            if (this.lai != l.Visuelembase.Constants2.NullObject)
                { 
                l0 = this.lai.GetValue(GlobalContext);
                }
            return l0;
            }
        /// <summary>
        /// Reads lah, the second field, the same way TextBindings.IsReady reads ReadyFlag.
        /// </summary>
        public virtual bool lak(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            bool l0 = false;
            // IF

            if (this.lah != l.Visuelembase.Constants2.NullObject)
                { 
                l0 = this.lah.GetValue(GlobalContext);
                }
            return l0;
            }
        /// <summary>
        /// Unlike lad, this result string is created with the parameterless constructor.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString lal(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
            __GlobalContext l = (__GlobalContext)GlobalContext;
            // A new string is built on every call, so each caller gets its own instance. When lag
            // is not bound, the string is returned as the constructor left it.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString l0 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            // IF

            if (this.lag != l.Visuelembase.Constants2.NullObject)
                { 
                // The link's value is moved into the fresh string through __IecString.__MOVE
                // rather than returned directly.
                l0.__MOVE(this.lag.GetValue(GlobalContext));
                }
            return l0;
            }
        }
}
