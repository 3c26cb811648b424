// Stand-in for the IDE platform: the progress callback, version 2.
namespace PELTELOR.ElreVia.Core
{
    public interface IProgressCallback2 : IProgressCallback
    {
        /// <summary>The step of the current task and how far it is, in percent.</summary>
        void TaskProgressAbsolute(string stStep, int nProgress);
    }
}
