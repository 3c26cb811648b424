using PELTELOR.ElreVia.ImplementationObject;

namespace PELTELOR.ElreVia.MethodObject
{
    /// <summary>A method of a function block: an object below the POU that declares and implements it.</summary>
    public interface IPOUMethodObject
    {
        IImplementationObject Implementation { get; }
    }
}
