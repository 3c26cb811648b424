/*
 * Extends the Mad record with one short field, mae, and keeps its reset-and-copy scheme:
 * construction resets every field through __init, and __getDeepCopy builds a fresh Mac and then
 * fills it from the source with __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    public class Mac : Mad
    {
        
        public short mae;
        
        /// <summary>
        /// Fields are reset twice here: the base constructor calls Mad.arm, whose virtual __init
        /// call lands in Mac.__init, and then this body calls Mac.arm, which runs __init again;
        /// both passes leave cs and mae at 0 and ifg false.
        /// </summary>
        public Mac(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            : 
                base(GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.arm(false, false, GlobalContext);
        }
        
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.mae = 0;
        }
        
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext context = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mac __deepCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mac(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }
        
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast needs obj to be a Mac, so passing a plain Mad throws InvalidCastException.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mac temp = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.Mac)(obj));
            // The base fields are copied here instead of through base.__MOVE, so a field added to
            // Mad needs its own line in this method too.
            this.cs = temp.cs;
            this.ifg = temp.ifg;
            this.mae = temp.mae;
        }
        
        /// <summary>
        /// Declared virtual rather than override, so it hides Mad.arm; a call through a Mad-typed
        /// reference reaches Mad.arm, yet __init still resolves to Mac.__init, so mae is reset
        /// either way. The result is always false.
        /// </summary>
        public virtual bool arm(bool cyt, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool RETVAL = false;
            return RETVAL;
        }
    }
}
