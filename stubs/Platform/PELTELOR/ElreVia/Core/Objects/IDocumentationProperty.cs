// Stand-in for the IDE platform: the property of an object that holds its documentation text.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IDocumentationProperty : IObjectProperty
    {
        string Documentation { get; }
    }
}
