namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;

    /// <summary>
    /// A dialog's layout handler that also takes the dialog's event payload (the dialog manager hands it the dialog, the
    /// client and DialogVisualState.Payload when it has one): in the form of FbDialogManager's call.
    /// </summary>
    public interface IDialogEventHandler
    {
        void OnDialogEvent(IVisualisationDialogIEC dialog, ClientData2 clientData, object payload, IGlobalContext GlobalContext);
    }
}
