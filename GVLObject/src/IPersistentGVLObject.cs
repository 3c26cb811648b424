namespace PELTELOR.ElreVia.GVLObject
{
    /// <summary>A list of persistent variables, whose place in memory must stay when the list changes.</summary>
    public interface IPersistentGVLObject : IGVLObject
    {
    }
}
