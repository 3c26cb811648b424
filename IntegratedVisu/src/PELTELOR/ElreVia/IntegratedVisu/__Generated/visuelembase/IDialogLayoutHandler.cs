namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;

    /// <summary>
    /// The element that lays out an open dialog for a client (DialogVisualState.Style; the dialog manager calls it for each
    /// open dialog without an event payload): in the form of DateTimeElement6, which implements it.
    /// </summary>
    public interface IDialogLayoutHandler
    {
        void LayoutDialog(IVisualisationDialogIEC dialog, ClientData2 clientData, IGlobalContext GlobalContext);
    }
}
