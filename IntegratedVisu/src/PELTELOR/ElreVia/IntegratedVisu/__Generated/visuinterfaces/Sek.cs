namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// What ITaskData.GetTaskInfo returns. Its callers read no member of it.
    /// </summary>
    public interface Sek
    {
    }
}
