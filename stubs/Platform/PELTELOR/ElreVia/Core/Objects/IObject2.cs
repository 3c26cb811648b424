// Stand-in for the IDE platform: the second version of the object interface.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IObject2 : IObject
    {
        /// <summary>Hands out the ids of the object's parts (lines, network elements).</summary>
        IUniqueIdGenerator UniqueIdGenerator { get; }

        /// <summary>The objects embedded in this one (a POU: its declaration and its implementation); may be null.</summary>
        IEmbeddedObject[] EmbeddedObjects { get; }
    }
}
