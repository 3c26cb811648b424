namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

    /// <summary>
    /// The dialog host's side that the dialogs and the event dispatch call (its members cpr, cpt, cpy, cpz):
    /// in the form of the dialog manager that implements it (FbDialogManager).
    /// </summary>
    public interface ParentRef
    {
        bool SetActiveElement(ElementOwner element, IGlobalContext GlobalContext);
        bool ComputeDropRect(VisuRectangle dropRect, cmpvisuhandler.VisuPoint referenceSize, IVisualElementIEC linkedElement, IVisualisationDialogIEC activeDialog, ClientData2 clientData, cmpvisuhandler.VisuPoint position, DisplayDefaults defaults, ZoomableElement transform, IGlobalContext GlobalContext);
        ElementOwner GetActiveElement(IGlobalContext GlobalContext);
        bool HandleElementAction(ElementOwner element, IGlobalContext GlobalContext);
    }
}
