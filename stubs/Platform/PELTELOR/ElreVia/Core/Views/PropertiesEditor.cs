// Stand-in for the IDE platform: the editor that a properties page is bound to; it binds the page
// to the object, and saving hands the object back to the object manager.
using System;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Views
{
    public class PropertiesEditor : IEditor
    {
        private readonly IPropertiesEditorView _view;

        public PropertiesEditor(string stName, IPropertiesEditorView view, int nProjectHandle, Guid objectGuid)
        {
            Name = stName;
            _view = view;
            view.Initialize(this);
            SetObject(nProjectHandle, objectGuid);
        }

        /// <summary>The name of the page (its factory's).</summary>
        public string Name { get; }

        public IPropertiesEditorView View => _view;

        public int ProjectHandle { get; private set; }

        public Guid ObjectGuid { get; private set; }

        public void SetObject(int nProjectHandle, Guid objectGuid)
        {
            ProjectHandle = nProjectHandle;
            ObjectGuid = objectGuid;
            _view.SetObject(nProjectHandle, objectGuid);
        }

        public void Reload() => _view.Reload();

        public void Save(bool bCommit)
        {
            _view.Save(bCommit);
            SystemInstances.ObjectMgr.SetObject(SystemInstances.ObjectMgr.GetObjectToModify(ProjectHandle, ObjectGuid), bCommit, null);
        }
    }
}
