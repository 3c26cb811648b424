using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Composer
{
    /// <summary>A module instance as an object of the project.</summary>
    public interface IModuleInstanceObject : IModuleInstance, IObject
    {
    }
}
