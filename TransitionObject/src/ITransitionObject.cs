namespace PELTELOR.ElreVia.TransitionObject
{
    /// <summary>A transition of a sequential function chart: its implementation yields a condition.</summary>
    public interface ITransitionObject
    {
    }
}
