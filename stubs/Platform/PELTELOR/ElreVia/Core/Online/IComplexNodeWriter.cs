// Stand-in for the IDE platform: a node of a tagged service that holds tags.
namespace PELTELOR.ElreVia.Core.Online
{
    public interface IComplexNodeWriter
    {
        /// <summary>Adds a tag that holds data; its content starts at the alignment given.</summary>
        IDataNodeWriter AddDataTag(int nTagId, ContentAlignment alignment);
    }
}
