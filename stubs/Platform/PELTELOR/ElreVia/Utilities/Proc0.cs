// Stand-in for the IDE platform: an action without arguments.
namespace PELTELOR.ElreVia.Utilities
{
    public delegate void Proc0();
}
