namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

    /// <summary>
    /// The dialog host that IVisuManager.GetDialogHost gives (VisuController.CurrentVisu): the members that its callers call,
    /// in the form of the dialog manager that implements it (FbDialogManager).
    /// </summary>
    public interface ElementCommand : IDialogManagerBase
    {
        bool Initialize(IGlobalContext GlobalContext);
        bool SetClientData(ClientData2 qo, IGlobalContext GlobalContext);
        bool GetUpdateRects(short acb, IGlobalContext GlobalContext);
        bool Update(IGlobalContext GlobalContext);
        bool CloseDialog(IVisualisationDialogIEC pActiveDialog, IVisuStructClientData pVisuClientData, IGlobalContext GlobalContext);
        /// <summary>Repaints the open dialogs that show the client's current visualisation.</summary>
        bool RefreshActiveDialogs(IGlobalContext GlobalContext);
        /// <summary>Detaches the dialogs' interfaces.</summary>
        void DetachDialogInterfaces(IGlobalContext GlobalContext);
        /// <summary>True when the event's point lies outside the topmost enabled dialog, or no dialog is open.</summary>
        bool CheckOverlapForInput(VisuEvent vk, IGlobalContext GlobalContext);
        /// <summary>Hands an event that no element took to the open dialogs (`__GlobalContext.Visuelembase.EventProcessing.cs`).</summary>
        bool HandleInput(VisuEvent vk, IGlobalContext GlobalContext);
        /// <summary>Opens a dialog for a client in the rectangle, with the output list and the initial position flags (OpenDialog2 passes 0).</summary>
        /// <summary>Paints the open dialogs with the paint flags.</summary>
        bool Paint(long nb, IGlobalContext GlobalContext);
        bool OpenDialogCore(IVisualisationDialogIEC pActiveDialog, ClientData2 pVisuClientData, bool pAlwaysVisibleFlag, VisuRectangle pDialogRectangle, DialogOutputInfoList pDialogOutputInfoList, long pInitialPositionFlags, IGlobalContext GlobalContext);
    }
}
