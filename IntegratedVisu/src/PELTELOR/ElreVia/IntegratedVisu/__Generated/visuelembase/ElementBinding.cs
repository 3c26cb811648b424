namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;

    /// <summary>
    /// What an input slot binds (ElementSlot.Binding) and the client's MainFrame/Overlay bindings: the element that took the slot
    /// (blu), the draw transform that was current when it did (ccf, restored while the element is asked), the element whose
    /// tooltip shows (eud) and whether that tooltip is up (eue); its callers are InputSlotTable and VisualElementGroup.
    /// A copy shares the elements and the transform, as the references they are.
    /// </summary>
    public class ElementBinding
    {
        public IVisualElementIEC blu;
        public ZoomableElement ccf;
        public IVisualElementIEC eud;
        public bool eue;
        /// <summary>
        /// The client's dialog state when the element took the slot (VisuInputData's Styles, the one
        /// field of that type: ClientInputSlotTable.OccupySlot keeps a deep copy of it here; nothing reads it back).
        /// </summary>
        public DialogState2 Styles;

        public ElementBinding(IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            blu = null;
            ccf = null;
            eud = null;
            eue = false;
            Styles = null;
        }

        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            ElementBinding copy = new ElementBinding(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ElementBinding source = (ElementBinding)obj;
            blu = source.blu;
            ccf = source.ccf;
            eud = source.eud;
            eue = source.eue;
            Styles = source.Styles;
        }
    }
}
