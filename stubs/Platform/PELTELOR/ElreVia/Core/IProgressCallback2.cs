// Stand-in for the IDE platform: the progress callback, version 2.
namespace PELTELOR.ElreVia.Core
{
    public interface IProgressCallback2 : IProgressCallback
    {
    }
}
