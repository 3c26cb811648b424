// Stand-in for the IDE platform: one object of a copy/paste or export stream.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface ISVObjectStreamEntry
    {
        IMetaObject MetaObject { get; }
    }
}
