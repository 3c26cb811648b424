// Stand-in for the IDE platform: the factories of the views, by the objects they show.
using System;

namespace PELTELOR.ElreVia.Core.Views
{
    public interface IViewFactoryManager
    {
        /// <summary>The editor view factory that opens objects of the type (with the embedded object types).</summary>
        Guid GetDefaultEditorViewFactory(Type objectType, Type[] embeddedObjectTypes);

        /// <summary>The editor view factories (their type Guids) that accept the object type.</summary>
        Guid[] GetEditorViewFactories(Type objectType, Type[] embeddedObjectTypes);

        IEditorViewFactory GetEditorViewFactory(Guid factoryGuid);
    }
}
