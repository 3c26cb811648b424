// Stand-in for the IDE platform: the commands of an embedded trace editor.
namespace PELTELOR.ElreVia.TraceEditor
{
    public enum ETraceEditorCommand
    {
        Start,
        Stop,
    }
}
