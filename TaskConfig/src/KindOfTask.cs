namespace PELTELOR.ElreVia.TaskConfig
{
    /// <summary>When a task runs.</summary>
    public enum KindOfTask
    {
        Cyclic,
        Event,
        External,
        Freewheeling,
        Status
    }
}
