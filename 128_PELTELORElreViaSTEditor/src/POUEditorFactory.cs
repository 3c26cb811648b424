using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.POUObject;

namespace PELTELOR.ElreVia.STEditor
{
    /// <summary>Makes the editors of POUs; its type Guid is Common.GUID_POUEDITOR.</summary>
    [TypeGuid("{2901B2C5-E7FE-4c1d-942A-14B41ED5B3F3}")]
    public class POUEditorFactory : IEditorViewFactory
    {
        public string Name => "ST editor";

        public string Description => "Edits the declaration and the Structured Text of a POU.";

        public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes) => typeof(IPOUObject).IsAssignableFrom(objectType);

        public IEditorView Create() => new POUEditor();
    }
}
