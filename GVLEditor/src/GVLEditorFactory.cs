/*
 * Tells the host which objects the variable list editor opens: any type assignable to IGVLObject,
 * whatever objects it embeds. Each Create call returns a new, separate editor.
 */
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.GVLObject;

namespace PELTELOR.ElreVia.GVLEditor
{
    /// <summary>Makes the editors of global and persistent variable lists.</summary>
    [TypeGuid("{47C9E1B2-6A35-4D80-93F4-C0B8E7D2A615}")]
    public class GVLEditorFactory : IEditorViewFactory
    {
        public string Name => "GVL editor";

        public string Description => "Edits the declarations of a variable list.";

        public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes) => typeof(IGVLObject).IsAssignableFrom(objectType);

        public IEditorView Create() => new GVLEditor();
    }
}
