namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>What VisuTaskUpdater did to the task configuration of an application.</summary>
    public enum VisuTaskUpdateInformation
    {
        NothingDone,
        ExistedAlready,
        NewTaskAdded,
        PouCallAdded,
        TaskRemoved,
        PouCallRemoved
    }
}
