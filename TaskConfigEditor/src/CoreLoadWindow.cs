using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TraceEditor;

namespace PELTELOR.ElreVia.TaskConfigEditor.CoreLoad
{
    /// <summary>The core load tab: the trace of the cores' load in an embedded trace editor. No
    /// plug-in serves an embeddable trace editor, so it does not initialize and the tab stays hidden.</summary>
    internal class CoreLoadWindow : UserControl
    {
        private readonly TaskConfigEditor _editor;

        public CoreLoadWindow(TaskConfigEditor editor)
        {
            _editor = editor;
        }

        public IEmbeddableTraceEditor EmbeddableTraceEditor { get; private set; }

        public bool Initialize(IMetaObject metaObject)
        {
            EmbeddableTraceEditor = APEnvironment.TryCreateEmbeddableTraceEditor();
            if (EmbeddableTraceEditor == null)
                _editor.TraceEditorPluginNotAvailable();
            return EmbeddableTraceEditor != null;
        }

        public bool IsCommandVisible(ETraceEditorCommand eWhichCommand) => EmbeddableTraceEditor != null;
    }
}
