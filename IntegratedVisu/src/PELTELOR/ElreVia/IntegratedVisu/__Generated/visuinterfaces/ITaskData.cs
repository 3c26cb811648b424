namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces
{
    /// <summary>
    /// Provides access to runtime information about a given task.
    /// </summary>
    public interface ITaskData
    {
        /// <summary>
        /// Task information is read through the shared global context on every call.
        /// </summary>
        Sek GetTaskInfo(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
