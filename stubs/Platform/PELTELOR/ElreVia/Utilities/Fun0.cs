// Stand-in for the IDE platform: a function without arguments.
namespace PELTELOR.ElreVia.Utilities
{
    public delegate T Fun0<T>();
}
