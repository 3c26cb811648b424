// Stand-in for the IDE platform: a trace editor that another editor shows in a tab (no plug-in here serves one).
namespace PELTELOR.ElreVia.TraceEditor
{
    public interface IEmbeddableTraceEditor
    {
    }
}
