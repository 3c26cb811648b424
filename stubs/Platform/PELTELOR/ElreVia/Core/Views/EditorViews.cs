// Stand-in for the IDE platform: finds the editor factory of an object and opens its editor.
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Core.Views
{
    public static class EditorViews
    {
        /// <summary>The editor that the user works in (the selected tab of the window); null when none is open.</summary>
        public static IEditorView ActiveView { get; set; }

        /// <summary>The editor of the object, bound to it; null when no loaded factory accepts its type.</summary>
        public static IEditorView Open(int nProjectHandle, System.Guid objectGuid)
        {
            ComponentManager cm = ComponentManager.Singleton;
            IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
            IEditorViewFactory factory = cm.GetTypeGuids(typeof(IEditorViewFactory)).Select(g => cm.CreateInstance<IEditorViewFactory>(g))
                .FirstOrDefault(f => f.AcceptsObjectType(stub.ObjectType, stub.EmbeddedObjectTypes));
            if (factory == null)
                return null;
            IEditorView view = factory.Create();
            view.Editor.SetObject(nProjectHandle, objectGuid);
            LanguageModel.PrecompileCheck.Check(nProjectHandle, objectGuid);
            return view;
        }
    }
}
