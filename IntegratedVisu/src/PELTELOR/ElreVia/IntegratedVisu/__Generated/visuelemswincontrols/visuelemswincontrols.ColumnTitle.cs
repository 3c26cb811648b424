/*
 * Holds a column title as a character array plus an __IecString value, with construction and
 * copying built on one chain. The constructor runs InitializeState, which calls __init to give
 * TitleTextId a fresh instance; __getDeepCopy builds a new object that way, then fills it through
 * __MOVE, which needs that instance to exist.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
    using System;
    using VisuInterfaceExtensions;
    using VisuGenerated;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using System.Windows.Forms;
    using System.Drawing;
    
    public class ColumnTitle {
        public System.Char[] TitleText;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString TitleTextId;
        /// <summary>
        /// The cast throws InvalidCastException when the context is not a __GlobalContext;
        /// TitleText stays null after construction.
        /// </summary>
        public ColumnTitle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __fromglobalcontext = ((__GlobalContext)(GlobalContext));
            this.InitializeState(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __fromglobalcontext = ((__GlobalContext)(GlobalContext));
            this.TitleTextId = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
        }
        
        public virtual System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __fromglobalcontext = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.ColumnTitle DeepCopyVar = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.ColumnTitle(GlobalContext);
            DeepCopyVar.__MOVE(this, GlobalContext);
            return DeepCopyVar;
        }
        
        /// <summary>
        /// Assigning the array reference leaves both objects sharing one TitleText, while
        /// TitleTextId is moved into this object's existing instance.
        /// </summary>
        public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            ColumnTitle objTypeMoveVar = ((ColumnTitle)(obj));
            this.TitleText = objTypeMoveVar.TitleText;
            this.TitleTextId.__MOVE(objTypeMoveVar.TitleTextId);
        }
        
        /// <summary>
        /// Both flags are ignored and the result is always false.
        /// </summary>
        public virtual System.Boolean InitializeState(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            System.Boolean FunctionReturn = false;
            return FunctionReturn;
        }
    }
}
