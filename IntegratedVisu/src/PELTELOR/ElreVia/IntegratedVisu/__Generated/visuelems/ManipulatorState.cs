/*
 * Holds one boolean state flag with reset, copy and evaluate operations. The context constructor
 * runs Evaluate, whose __init call sets flag to false; __getDeepCopy builds an instance through
 * the parameterless constructor and then copies flag through __MOVE.
 */
using System;
using System.Runtime.InteropServices;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu;
#pragma warning disable 109 // disable warning for new method
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{


#region Standard Functions and Operators


    [ComVisible(false)]
    public  class ManipulatorState
    {

        public bool flag;

        public ManipulatorState(IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException when the context is not a __GlobalContext, so
            // callers must pass that concrete type.
            __GlobalContext GlobalContext2 = (__GlobalContext)GlobalContext;
            this.Evaluate((bool)(bool)false, (bool)(bool)false, (IGlobalContext)GlobalContext);
        }

        public ManipulatorState()
        {

        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContext2 = (__GlobalContext)GlobalContext;
            this.flag = (bool)(bool)false;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext GlobalContext2 = (__GlobalContext)GlobalContext;
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ManipulatorState __AggregateCopy = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ManipulatorState();
            // The copy gets its state only through __MOVE, so any new field must also be copied
            // there.
            __AggregateCopy.__MOVE(this, (IGlobalContext)GlobalContext);
            return (object)(object)__AggregateCopy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // Throws InvalidCastException if obj is not a ManipulatorState.
            global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ManipulatorState other = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ManipulatorState)obj;
            this.flag = (bool)other.flag;
        }

        public virtual bool Evaluate(bool firstInput, bool secondInput, IGlobalContext GlobalContext)
        {
            // Every call resets flag to false, and the method returns false for any two inputs.
            this.__init((IGlobalContext)GlobalContext);
            bool result = (bool)(bool)false; // RET_VAL;
            return (bool)result;
        }
    }

#endregion


#region Type dependent Functions


#endregion


}
#pragma warning restore 109
