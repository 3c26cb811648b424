using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.POUObject;

namespace PELTELOR.ElreVia.STEditor
{
    /// <summary>Makes the editors of POUs in text (the POU editor of Common.GUID_POUEDITOR).</summary>
    [TypeGuid("{a66ce259-1d7a-459b-98b8-101a43966360}")]
    public class POUEditorFactory : IEditorViewFactory
    {
        public string Name => "ST editor";

        public string Description => "Edits the declaration and the Structured Text of a POU.";

        /// <summary>A POU whose embedded body makes its own documents (a chart) has the editor of its language.</summary>
        public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes) => typeof(IPOUObject).IsAssignableFrom(objectType)
            && !embeddedObjectTypes.Skip(1).Any(t => typeof(ILanguageModelProvider).IsAssignableFrom(t));

        public IEditorView Create() => new POUEditor();
    }
}
