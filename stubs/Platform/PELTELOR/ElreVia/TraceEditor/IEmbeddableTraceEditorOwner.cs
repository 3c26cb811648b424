// Stand-in for the IDE platform: an editor that shows an embedded trace editor.
namespace PELTELOR.ElreVia.TraceEditor
{
    public interface IEmbeddableTraceEditorOwner
    {
        bool IsEmbeddableTraceEditorInFront { get; }

        IEmbeddableTraceEditor EmbeddableTraceEditor { get; }

        bool IsCommandVisible(ETraceEditorCommand eWhichCommand);
    }
}
