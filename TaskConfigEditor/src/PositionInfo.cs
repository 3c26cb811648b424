namespace PELTELOR.ElreVia.TaskConfigEditor.SystemEvents
{
    /// <summary>What a position in the task configuration (the low word of a message's position) points at; the high word is the index in it.</summary>
    internal enum PositionInfo : short
    {
        CyclicEvent = 1,
        TaskGroup = 2,
    }
}
