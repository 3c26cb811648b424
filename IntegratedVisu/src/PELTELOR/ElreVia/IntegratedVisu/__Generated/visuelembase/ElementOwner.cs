namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;

    /// <summary>
    /// The element that a dialog host keeps as its active element: the dialog
    /// manager hands it on and has it refresh (UpdateClientData, the refresh of the
    /// child and reset of the paint state). GetPaintFlags and CreateDialogState are VisualDialog's members of those
    /// forms. UpdateGroupElement is the one that VisualContainer calls on a visualisation that
    /// is an ElementOwner where it renders the element array itself otherwise: VisualDialog's
    /// member of that form, which hands its child the client's container to edit.
    /// </summary>
    public interface ElementOwner
    {
        bool UpdateClientData(IGlobalContext GlobalContext);
        long GetPaintFlags(ClientData2 clientData, VisualElementState state1, VisualElementState state2, long flags, long mode, short[] stack, IVisualElementIEC element, short primarySlot, short secondarySlot, short level, IGlobalContext GlobalContext);
        ZoomableElement CreateDialogState(ClientData2 clientData, IGlobalContext GlobalContext);
        void UpdateGroupElement(IGlobalContext GlobalContext);
    }
}
