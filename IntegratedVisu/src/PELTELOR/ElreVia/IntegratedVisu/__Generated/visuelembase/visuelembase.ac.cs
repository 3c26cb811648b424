/*
 * Stores a rectangle handler and four short edge coordinates. The constructor calls Reset, which
 * runs __init to create a fresh VisuRectangle and zero the edges. __getDeepCopy builds such an
 * instance and then overwrites it through __MOVE, which deep-copies Handler, so a copy never
 * shares its rectangle with the source.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class ControlState {
        #region Auto initialize
        public ControlState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            this.Reset(false, false, GlobalContext);
        }

        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            this.Handler = new VisuRectangle(GlobalContext);
            this.Left = 0;
            this.Top = 0;
            this.Right = 0;
            this.Bottom = 0;
        }

        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)GlobalContext;
            ControlState new_structure = new ControlState(GlobalContext);
            new_structure.__MOVE(this, GlobalContext);
            return new_structure;
        }

        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // obj must be a ControlState, or the cast throws InvalidCastException; a null
            // other.Handler throws NullReferenceException when the copy is requested.
            ControlState other = (ControlState)obj;
            Handler = (VisuRectangle)other.Handler.__getDeepCopy(GlobalContext);
            Left = other.Left;
            Top = other.Top;
            Right = other.Right;
            Bottom = other.Bottom;
        }

        /// <summary>
        /// retain and copy are not read; each call reinitializes every field through __init, which
        /// replaces Handler with a new rectangle, and returns false.
        /// </summary>
        public virtual bool Reset(bool retain, bool copy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool ret = false;
            return ret;
        }
        #endregion

        public VisuRectangle Handler;
        public short Left;
        public short Top;
        public short Right;
        public short Bottom;
    }
}
