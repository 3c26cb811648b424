namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// An interface of the dialog host (FbDialogManager and the VisuAccess.cs interfaces name it as a base). Its
    /// one member is the one that __GlobalContext.Visuelembase.EventProcessing.cs calls through it, in FbDialogManager's form.
    /// </summary>
    public interface IFullDialogManager
    {
        bool ApplyFullState(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
