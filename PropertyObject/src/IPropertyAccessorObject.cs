using PELTELOR.ElreVia.ImplementationObject;

namespace PELTELOR.ElreVia.PropertyObject
{
    /// <summary>The Get or Set accessor of a property: an object below the property.</summary>
    public interface IPropertyAccessorObject
    {
        /// <summary>True for the Get accessor, false for the Set accessor.</summary>
        bool IsGetAccessor { get; }

        IImplementationObject Implementation { get; }
    }
}
