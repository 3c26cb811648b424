// Stand-in for the IDE platform: a decorator that hides objects from views.
namespace PELTELOR.ElreVia.Core.Views
{
    public interface IHiddenObjectAdorner
    {
        /// <summary>Whether the object is hidden from the views.</summary>
        bool ShouldBeHidden(Objects.IMetaObjectStub metaObject);
    }
}
