namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// What ITaskData.GetTaskInfo returns. It stood nowhere; its callers read no member of it.
    /// </summary>
    public interface Sek
    {
    }
}
