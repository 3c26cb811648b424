/*
 * Holds a ValueBinding reference and a 64-bit number behind the shared life cycle: the constructor
 * runs arm, arm runs __init to set them to null and 0, and __getDeepCopy builds a new instance and
 * copies both fields across with __MOVE.
 */
#pragma warning disable 109

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol
{
    /// <summary>
    /// One entry per call. qml is the trigger variable bound in Initialize.
    /// </summary>
    public class NativeControlUsp
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueBinding qml;
        public System.Int64 ozh;

        public NativeControlUsp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;
            this.arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;
            this.qml = null;
            this.ozh = 0L;
        }


        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext lcontext = (__GlobalContext)GlobalContext;

            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlUsp loc = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlUsp(GlobalContext);
            loc.__MOVE(this, GlobalContext);
            return loc;
        }


        /// <summary>
        /// qml is copied as a reference, not cloned, so a copy and its source work through the same
        /// ValueBinding object and see each other's changes to it.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlUsp lvar = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visunativecontrol.NativeControlUsp)obj;
            this.qml = lvar.qml;
            this.ozh = lvar.ozh;
        }

        /// <summary>
        /// Both flags are ignored; the call clears qml and ozh through __init and returns false.
        /// </summary>
        public virtual System.Boolean arm(System.Boolean dkb, System.Boolean baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            System.Boolean RETVAL = false;
            return RETVAL;
        }

    }
}
