/*
 * Models a visual element that holds one enable flag, with virtual hooks to reset, copy and
 * evaluate it. Evaluate resets the flag through __init and returns false whatever its inputs. The
 * constructor that takes a context runs that path, while __getDeepCopy builds a bare instance and
 * copies the flag in with __MOVE.
 */
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems {
    public class VisuElement {
        public bool IsEnabled;

        #region Constructors / Destructors

        public VisuElement(IGlobalContext GlobalContext) {
            __GlobalContext __Global = (__GlobalContext)GlobalContext;
            Evaluate(false, false, GlobalContext);
        }


        /// <summary>
        /// Skips __init, so IsEnabled keeps its default false until __getDeepCopy fills it through
        /// __MOVE.
        /// </summary>
        public VisuElement() {
        }

        #endregion

        #region POU methods

        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext __Global = (__GlobalContext)GlobalContext;

            // Standard variables ...
            this.IsEnabled = false;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext __Global = (__GlobalContext)GlobalContext;
            VisuElement __res = new VisuElement();
            __res.__MOVE(this, GlobalContext);
            return __res;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            // Throws InvalidCastException when obj is not a VisuElement or a subclass.
            VisuElement __from = (VisuElement)obj;
            this.IsEnabled = __from.IsEnabled;
        }

        public virtual bool Evaluate(bool firstInput, bool secondInput, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool __RETURN_VALUE = false;
            return __RETURN_VALUE;
        }

        #endregion

    }

}
