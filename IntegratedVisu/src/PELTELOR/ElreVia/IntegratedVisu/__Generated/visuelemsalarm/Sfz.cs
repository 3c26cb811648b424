/*
 * Pairs an OnlineVariableBinding with an OnlineVariableValue and only sets, clears and copies
 * those two references. The constructor runs arm, which runs __init and sets both fields to null.
 * __getDeepCopy builds such a cleared instance and then fills it through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{
    /// <summary>
    /// Holds two references to visuelembase objects. Both start as null after __init.
    /// </summary>
    public class Sfz
    {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding sga;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue sgb;
        public Sfz(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            arm(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            sga = null;
            sgb = null;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext context = (__GlobalContext)GlobalContext;
            Sfz copy = new Sfz(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // A source that is not an Sfz makes this cast throw InvalidCastException, and then
            // neither field changes.
            Sfz source = (Sfz)obj;
            // These are reference copies, so a copied Sfz points to the same two objects as the
            // source.
            sga = source.sga;
            sgb = source.sgb;
        }

        public virtual bool arm(bool dbd, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Both flags are ignored, and the result is false on every call.
            __init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
