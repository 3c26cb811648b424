// Stand-in for the IDE platform: a plug-in that protects generated objects from being edited.
namespace PELTELOR.ElreVia.Core.Objects
{
    public interface IGeneratedObjectProtector
    {
    }
}
