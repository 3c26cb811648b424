// Stand-in for the IDE platform: the frame has one editor view factory, which opens the editor that the
// object's editor factories offer; its Guid is the one named here for every object type.
using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.Core.Views
{
    internal class ViewFactoryManager : IViewFactoryManager
    {
        internal static readonly Guid EditorViewFactoryGuid = new Guid("{5E2B7C1A-8F3D-4A6B-9C0E-1D2F3A4B5C6D}");

        public Guid GetDefaultEditorViewFactory(Type objectType, Type[] embeddedObjectTypes) => EditorViewFactoryGuid;

        public Guid[] GetEditorViewFactories(Type objectType, Type[] embeddedObjectTypes) => ComponentManager.Singleton.GetTypeGuids(typeof(IEditorViewFactory))
            .Where(g => GetEditorViewFactory(g).AcceptsObjectType(objectType, embeddedObjectTypes)).ToArray();

        public IEditorViewFactory GetEditorViewFactory(Guid factoryGuid) => ComponentManager.Singleton.CreateInstance<IEditorViewFactory>(factoryGuid);
    }
}
