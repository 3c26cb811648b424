// Stand-in for the IDE platform: hands out the one shared instance of a type when it is first asked for.
namespace PELTELOR.ElreVia.Core.ComponentModel
{
    public interface ISharedSingleInstanceProvider<T>
    {
        T Value { get; }
    }
}
