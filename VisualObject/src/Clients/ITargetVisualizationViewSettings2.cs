namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The settings of a target visualisation; -1 leaves the visualisation task's value as it is.</summary>
    public interface ITargetVisualizationViewSettings2
    {
        int VisuTaskPriority { get; set; }

        /// <summary>In milliseconds.</summary>
        int VisuTaskCycleTime { get; set; }
    }
}
