// Stand-in for the IDE platform: an entry of a copy/paste stream, holding the copied object.
namespace PELTELOR.ElreVia.Core.Objects
{
    public class SVObjectStreamEntry : ISVObjectStreamEntry
    {
        public SVObjectStreamEntry(IMetaObject metaObject)
        {
            MetaObject = metaObject;
        }

        public IMetaObject MetaObject { get; private set; }
    }
}
