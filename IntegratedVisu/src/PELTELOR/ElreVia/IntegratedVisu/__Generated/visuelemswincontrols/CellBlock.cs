/*
 * Gives a window-control state eight array references of visual-element base types, on top of the
 * state it inherits from WinControlState, and fits them into the runtime's init-and-copy protocol.
 * The constructor calls Activate, which calls __init, so every new instance starts with all eight
 * arrays null. __getDeepCopy builds such a fresh instance and then lets __MOVE overwrite it field
 * by field from the source. __MOVE assigns array references, so the copy and its source refer to
 * the same array objects.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
	using System;
	using VisuInterfaceExtensions;
	using VisuGenerated;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using System.Windows.Forms;
	using System.Drawing;
    
    public class CellBlock : WinControlState {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle[] LayoutArray;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTransform[] ContentArray;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RotationHandles[] ValueArray;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicTexts[] LabelArray;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RecordSlot[] ItemArray;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementShape[] ShapeArray;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChangeTrackedRecord[] StyleArray;
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DualElement[] BindingArray;
        /// <summary>
        /// The cast result is not kept, but the cast still requires GlobalContext to be a
        /// __GlobalContext; any other implementation throws InvalidCastException before Activate
        /// runs.
        /// </summary>
        public CellBlock(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext) {
            __GlobalContext __fromglobalcontext = ((__GlobalContext)(GlobalContext));
            this.Activate(false, false, GlobalContext);
        }
        
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Base state is reset first, then every array is dropped to null, so code that indexes
            // an array must allocate it after activation.
            base.__init(GlobalContext);
            __GlobalContext __fromglobalcontext = ((__GlobalContext)(GlobalContext));
            this.LayoutArray = null;
            this.ContentArray = null;
            this.ValueArray = null;
            this.LabelArray = null;
            this.ItemArray = null;
            this.ShapeArray = null;
            this.StyleArray = null;
            this.BindingArray = null;
        }
        
        public override System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __fromglobalcontext = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellBlock DeepCopyVar = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellBlock(GlobalContext);
            DeepCopyVar.__MOVE(this, GlobalContext);
            return DeepCopyVar;
        }
        
        public override void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            CellBlock objTypeMoveVar = ((CellBlock)(obj));
            // IsModified, Items, Index, PrimaryElements and SecondaryElements are inherited
            // members; copying them here makes the copy carry the base state as well as this
            // class's arrays.
            this.IsModified = objTypeMoveVar.IsModified;
            this.Items = objTypeMoveVar.Items;
            this.Index = objTypeMoveVar.Index;
            this.PrimaryElements = objTypeMoveVar.PrimaryElements;
            this.SecondaryElements = objTypeMoveVar.SecondaryElements;
            this.LayoutArray = objTypeMoveVar.LayoutArray;
            this.ContentArray = objTypeMoveVar.ContentArray;
            this.ValueArray = objTypeMoveVar.ValueArray;
            this.LabelArray = objTypeMoveVar.LabelArray;
            this.ItemArray = objTypeMoveVar.ItemArray;
            this.ShapeArray = objTypeMoveVar.ShapeArray;
            this.StyleArray = objTypeMoveVar.StyleArray;
            this.BindingArray = objTypeMoveVar.BindingArray;
        }
        
        /// <summary>
        /// Both flags are ignored; the call re-runs __init, so activating a live instance drops all
        /// arrays back to null, and it returns false.
        /// </summary>
        public virtual System.Boolean Activate(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            System.Boolean FunctionReturn = false;
            return FunctionReturn;
        }
    }
}
