using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>FUNCTION_BLOCK visuelem_base</summary>
    public class ElementBase3
    {
        /// <summary>Character buffer of the element.</summary>
        public char[] Characters;

        /// <summary>Position within the element.</summary>
        public long Position;

        /// <summary>Constructor to create a new instance of type __Generated.visuelembase.ElementBase3</summary>
        public ElementBase3 (IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = (__GlobalContext)(GlobalContext);
            // user constructor 
            this.Start(false, false, GlobalContext);
        }

        /// <summary>Initialization method for variables of type __Generated.visuelembase.ElementBase3</summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            // The cast throws if GlobalContext is not a __GlobalContext, so a wrong context type
            // fails here before Position is reset.
            __GlobalContext _globalContext = (__GlobalContext)(GlobalContext);
            /// <summary>Initialisation of the local variables</summary>
            this.Position = 0L;
        }

        /// <summary>Produces a deep copy of the FUNCTION_BLOCK __Generated.visuelembase.ElementBase3</summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext _globalContext = (__GlobalContext)(GlobalContext);
            /// <summary>Copy constructor</summary>
            ElementBase3 _tmp = new ElementBase3(GlobalContext);
            // The new instance has already run Start, so its Position is 0 before __MOVE
            // overwrites it with this element's Position and buffer.
            _tmp.__MOVE(this, GlobalContext);
            return _tmp;
        }

        /// <summary>Move Method of the FUNCTION_BLOCK __Generated.visuelembase.ElementBase3</summary>
        /// <remarks>__MOVE is emitted if the calling instruction is cast in "MOVE"-Style.</remarks>
        public virtual void __MOVE (object obj, IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException when obj is not an ElementBase3; a null obj
            // passes the cast and then fails on the field read.
            ElementBase3 from = (ElementBase3) obj;
            // Only the array reference is copied, so both elements share one Characters buffer and
            // a write through either is seen by the other.
            this.Characters = from.Characters;
            this.Position = from.Position;
        }

        /// <summary>Initializes the variables of the element.</summary>
        public virtual bool Start (System.Boolean dtl, System.Boolean baj, IGlobalContext GlobalContext)
        {
            // Start always resets Position through __init and always returns false, whatever dtl
            // and baj are.
            this.__init(GlobalContext);
            return false;
        }

        /// <summary>Method of the FUNCTION_BLOCK __Generated.visuelembase.ElementBase3</summary>
        public virtual void Process (IGlobalContext GlobalContext)
        {
        }

        /// <summary>FUNCTION SetVariable</summary>
        public virtual void SetVariable (DoubleWrapper value, IGlobalContext GlobalContext)
        {
        }

        /// <summary>Evaluates the given characters.</summary>
        public virtual short Evaluate (char[] input, IGlobalContext GlobalContext)
        {
            // Always 0 for any input, including null; subclasses override this to evaluate.
            short result = 0;
            return result;
        }

        /// <summary>FUNCTION Printf : UDINT</summary>
        public virtual short Printf (System.Char[] format, IGlobalContext GlobalContext)
        {
            short result = 0;
            return result;
        }
    }
}
