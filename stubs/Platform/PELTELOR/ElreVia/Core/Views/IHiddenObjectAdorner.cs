// Stand-in for the IDE platform: a decorator that hides objects from views.
namespace PELTELOR.ElreVia.Core.Views
{
    public interface IHiddenObjectAdorner
    {
    }
}
