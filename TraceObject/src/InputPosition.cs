namespace PELTELOR.ElreVia.TraceObject
{
    /// <summary>The field of a trace that an expression stands in.</summary>
    public enum InputPosition
    {
        Trigger = 1,
        Condition = 2,
        Variable = 3,
    }
}
