namespace PELTELOR.ElreVia.TaskConfig
{
    /// <summary>The POU calls of a task, in the order in which it calls them.</summary>
    public interface IPouObjectList
    {
        int Count { get; }

        IPouObject this[int nIndex] { get; }
    }
}
