// Stand-in for the IDE platform: the open editors are those in the tabs of the window and the one
// that the user works in.
using System;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Views
{
    public class EditorManager : IEditorManager
    {
        public IEditor[] GetEditors(int nProjectHandle, Guid objectGuid)
        {
            return GetEditors().Where(e => e.ProjectHandle == nProjectHandle && e.ObjectGuid == objectGuid).ToArray();
        }

        public IEditor[] GetEditors()
        {
            Frame frame = SystemInstances.Engine.Frame as Frame;
            IEditorView[] views = frame == null ? new IEditorView[0] : frame.EditorArea.TabPages.Cast<TabPage>().Select(p => p.Tag as IEditorView).ToArray();
            return views.Concat(new[] { EditorViews.ActiveView }).Where(v => v != null).Select(v => v.Editor).Distinct().ToArray();
        }

        public void SaveEditor(IEditor editor, bool bCommit) => editor.Save(bCommit);

        public void SaveAllEditors(bool bCommit)
        {
            foreach (IEditor editor in GetEditors())
                SaveEditor(editor, bCommit);
        }
    }
}
