// Stand-in for the IDE platform: a function of one argument.
namespace PELTELOR.ElreVia.Utilities
{
    public delegate TResult Fun1<T, TResult>(T arg);
}
