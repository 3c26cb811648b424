using PELTELOR.ElreVia.ImplementationObject;

namespace PELTELOR.ElreVia.ActionObject
{
    /// <summary>An action of a POU: an object whose implementation object runs as a named action.</summary>
    public interface IActionObject
    {
        IImplementationObject Implementation { get; }
    }
}
