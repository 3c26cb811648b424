namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    /// <summary>
    /// Told of the visualisations that the visualisation manager holds (VisuManager.RegisterVisuNotifier
    /// hands them over in batches); ElementBatchInitializer and ElementCountTracker implement it.
    /// </summary>
    public interface IVisualisationArrayNotifier
    {
        void NotifyVisualisationsChanged(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC[] visualisations, short Count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
