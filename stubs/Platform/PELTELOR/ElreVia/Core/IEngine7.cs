// Stand-in for the IDE platform: an engine that runs batch commands in console mode.
namespace PELTELOR.ElreVia.Core
{
    public interface IEngine7 : IEngine3
    {
        /// <summary>The console is ready: the batch commands on standard input are run until it ends.</summary>
        void ReportConsoleReady();
    }
}
