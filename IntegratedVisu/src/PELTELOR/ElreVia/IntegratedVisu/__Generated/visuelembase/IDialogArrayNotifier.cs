namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Told of the dialogs that the dialog manager holds (RegisterDialogNotifier); DialogBatchInitializer
    /// and DialogElementCounter implement it.
    /// </summary>
    public interface IDialogArrayNotifier
    {
        void NotifyDialogsChanged(PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC[] dialogs, short Count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
