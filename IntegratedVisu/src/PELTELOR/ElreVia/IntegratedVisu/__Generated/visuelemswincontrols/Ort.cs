/*
 * Holds two online variable values that start out null. Construction calls arm, which resets both
 * through __init and returns false; __getDeepCopy builds a fresh instance and fills it with
 * __MOVE.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    public class Ort
    {
        public OnlineVariableValue oru;
        public OnlineVariableValue orv;
        public Ort (IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            // Because arm and __init are virtual, a subclass override runs here before that
            // subclass's constructor body.
            arm (false, false, GlobalContext);
        }
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            this.oru = null;
            this.orv = null;
        }
        public virtual object __getDeepCopy (IGlobalContext GlobalContext)
        {
            __GlobalContext __globalContext = (__GlobalContext)GlobalContext;
            Ort __result = new Ort(GlobalContext);
            // Both fields are still null here, so __MOVE supplies them by plain assignment.
            __result.__MOVE (this, GlobalContext);
            return __result;
        }
        public virtual void __MOVE (object obj, IGlobalContext GlobalContext)
        {
            // A non-Ort obj throws InvalidCastException; a null obj throws NullReferenceException
            // on the next line.
            Ort varObj = (Ort)obj;
            this.oru = varObj.oru;
            this.orv = varObj.orv;
        }
        public virtual bool arm (bool dmb, bool baj, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            // Whatever dmb and baj hold, the result is false.
            bool __result = false;
            return __result;
        }
    }
}
