/*
 * Holds one boolean flag, kij, and lets it be reset, copied and re-armed. The context-taking
 * constructor calls arm, which calls __init to clear kij. __getDeepCopy builds a bare instance and
 * fills it through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems {
    using System;
    using System.Windows.Forms;
    using PELTELOR.ElreVia.IntegratedVisu;
    using PELTELOR.ElreVia.ConvertedIECCode;


    public class Kii {

        public System.Boolean kij;
 
        public Kii(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException if the context is any IGlobalContext other than
            // __GlobalContext.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            arm(false, false, GlobalContext);
        }
 
        /// <summary>
        /// Leaves kij at its default false without calling __init; __getDeepCopy relies on this to
        /// get a bare instance.
        /// </summary>
        public Kii()
        {
        }
 
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            kij = false;
        }
 
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GlobalContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            Kii RES = new Kii();
            // Copies kij from this, so the copy keeps the current value rather than a reset one.
            RES.__MOVE(this, GlobalContext);
            return RES;
        }
 
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A non-Kii obj throws InvalidCastException here; a null obj fails on the next line.
            Kii _3SCOST_INTERNALTEMP_EXPRESSION_NAME = ((Kii)(obj));
            kij = _3SCOST_INTERNALTEMP_EXPRESSION_NAME.kij;
        }
 
        /// <summary>
        /// dmb and baj are not read; every call resets kij to false and returns false.
        /// </summary>
        public virtual System.Boolean arm(System.Boolean dmb, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            System.Boolean arm = false;
            return arm;
        }
    }
}
