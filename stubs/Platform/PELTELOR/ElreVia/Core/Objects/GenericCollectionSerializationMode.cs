// Stand-in for the IDE platform: how an archive stores a generic collection.
namespace PELTELOR.ElreVia.Core.Objects
{
    public enum GenericCollectionSerializationMode
    {
        Legacy,
        Default
    }
}
