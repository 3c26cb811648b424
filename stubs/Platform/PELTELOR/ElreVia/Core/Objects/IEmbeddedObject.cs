// Stand-in for the IDE platform: an object embedded in another object (the declaration or the body of a POU).
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IEmbeddedObject : IObject
    {
        /// <summary>The object that holds this one.</summary>
        IObject OwnerObject { get; set; }
    }
}
