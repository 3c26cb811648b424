// Stand-in for the IDE platform: a procedure of one argument.
namespace PELTELOR.ElreVia.Utilities
{
    public delegate void Proc1<T>(T arg);
}
