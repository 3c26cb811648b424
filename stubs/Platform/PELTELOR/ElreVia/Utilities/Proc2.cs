// Stand-in for the IDE platform: a procedure of two arguments.
namespace PELTELOR.ElreVia.Utilities
{
    public delegate void Proc2<T1, T2>(T1 arg1, T2 arg2);
}
