using PELTELOR.ElreVia.ImplementationObject;

namespace PELTELOR.ElreVia.TransitionObject
{
    /// <summary>A transition of a sequential function chart: its implementation yields a condition.</summary>
    public interface ITransitionObject
    {
        IImplementationObject Implementation { get; }
    }
}
