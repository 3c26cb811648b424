/*
 * Defines Adr, a subclass of Adn that holds no data of its own. The constructor runs arm, which
 * calls __init. __getDeepCopy builds a fresh instance through that constructor and then applies
 * __MOVE from the source. Several methods cast the context to __GlobalContext, so a context of
 * another type throws InvalidCastException.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using System;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
    using PELTELOR.ElreVia.ConvertedIECCode; 

    /// <summary>
    /// Style with no state: its initialise and draw methods do nothing.
    /// </summary>
    public class Adr : Adn
    {
        public Adr(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            this.arm(false, false,GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
        {
            __GlobalContext h = (__GlobalContext)GlobalContext;
            // Because Adr has no fields, the new instance already equals the source after
            // construction.
            Adr __result = new Adr(GlobalContext);
            __result.__MOVE(this,GlobalContext);
            return __result;
        }
        
        public virtual void __MOVE(object obj,IGlobalContext GlobalContext) 
        {
            Adr h = (Adr)obj;
        }
        /// <summary>
        /// Returns false for every combination of bgo and baj.
        /// </summary>
        public virtual System.Boolean arm(System.Boolean bgo, System.Boolean baj, IGlobalContext GlobalContext) 
        {
            this.__init(GlobalContext);
            System.Boolean arm = (System.Boolean)false;
            return arm;
        }

        public virtual void alb(IGlobalContext GlobalContext) 
        {
        }

        /// <summary>
        /// Only copies the configuration locally, which has no lasting effect.
        /// </summary>
        public virtual void Initialize(Ada gzu, IDisplayDriver gzy, IGlobalContext GlobalContext) 
        {
            // A null gzu throws NullReferenceException here.
            gzu = (Ada)gzu.__getDeepCopy(GlobalContext);
        }

        public virtual void gzw(IDrawContext gyg, PlotVector gzx, System.Int64 ane, IGlobalContext GlobalContext) 
        {
        }
    }
}
