namespace PELTELOR.ElreVia.TaskConfig
{
    /// <summary>The POU calls of a task, in the order in which it calls them.</summary>
    public interface IPouObjectList : System.Collections.Generic.IEnumerable<IPouObject>
    {
        int Count { get; }

        IPouObject this[int nIndex] { get; }

        void Add(IPouObject pou);

        void RemoveAt(int nIndex);
    }
}
