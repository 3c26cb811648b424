namespace PELTELOR.ElreVia.TaskConfig
{
    /// <summary>What a target says about one of its system events.</summary>
    public interface ISystemEventInfo
    {
        string Name { get; }
    }
}
