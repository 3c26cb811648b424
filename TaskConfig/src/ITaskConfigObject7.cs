namespace PELTELOR.ElreVia.TaskConfig
{
    /// <summary>The task configuration, whether its tasks are grouped.</summary>
    public interface ITaskConfigObject7 : ITaskConfigObject4
    {
        bool UseTaskGroups { get; }
    }
}
