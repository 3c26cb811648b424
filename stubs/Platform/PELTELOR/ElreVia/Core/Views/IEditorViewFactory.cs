// Stand-in for the IDE platform: makes the editors of the objects whose types it accepts; the
// window opens the first one that accepts an object's type.
using System;

namespace PELTELOR.ElreVia.Core.Views
{
    public interface IEditorViewFactory
    {
        string Name { get; }

        string Description { get; }

        bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes);

        IEditorView Create();
    }
}
