using System;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject.CodeGeneration;

namespace PELTELOR.ElreVia.VisualObject.Hotkeys
{
    /// <summary>Finds the element that a hotkey acts on in the visualisation that holds the hotkey.</summary>
    internal class VisualElementForHotkeysFinder
    {
        private readonly IVisualElem[] _elements;

        public VisualElementForHotkeysFinder(IMetaObject moVisu)
        {
            _elements = new FlatVisualElementList(((IVisualObject)moVisu.Object).VisualElemList).FlatElements.ToArray();
        }

        /// <summary>The element with the id, or null (a negative id: no element selected).</summary>
        public IVisualElem GetOptionalVisualElement(int nElementId)
        {
            return nElementId < 0 ? null : _elements.OfType<IVisualElem6>().FirstOrDefault(e => e.Id == nElementId);
        }
    }

    /// <summary>The library's variables of the key codes.</summary>
    internal static class HotkeysMappingTable
    {
        public static string GetQualifiedKeyVariableName(string stCanonicalKeyName)
        {
            return "VisuElems.VisuEnumKeys." + stCanonicalKeyName;
        }
    }

    /// <summary>
    /// Stands for a hotkey's mouse action in the variable declarations while the hotkeys are
    /// generated: the mouse event to build and a pointer to the visualisation's block.
    /// </summary>
    internal class ExecuteMouseEventsDummyInputAction : IInputActionHasDeclaration3
    {
        private readonly ILibraryIdentifiers _idents;

        public ExecuteMouseEventsDummyInputAction(ILibraryIdentifiers idents)
        {
            _idents = idents;
        }

        public string GenerateSTCode(IInputActionCodeGenerationData data)
        {
            return string.Empty;
        }

        public IVariableToDeclare[] GetVariablesToDeclare(IVisualElem elem)
        {
            return GetVariablesToDeclare(0, Guid.Empty, elem);
        }

        public IVariableToDeclare[] GetVariablesToDeclare(int nProjectHandle, Guid gdOwningObject, IVisualElem elem)
        {
            string stVisu = SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle, gdOwningObject).Name;
            return new IVariableToDeclare[]
            {
                new VariableToDeclare(_idents.VisuStructEvent, 1, new[] { string.Empty }),
                new VariableToDeclare("POINTER TO " + Common.GetVisuTypename(stVisu), 1, new[] { string.Empty })
            };
        }
    }
}

namespace PELTELOR.ElreVia.VisualEditor.Hotkeys
{
    /// <summary>A hotkey's action that presses or releases the mouse on an element; its code is the hotkey generator's.</summary>
    public class ExecuteMouseInputAction : IExecuteMouseAction
    {
        /// <summary>The action that stands for this one in the declarations while the hotkeys are generated.</summary>
        public IInputAction CodeGenerationHelp { get; set; }

        public string GenerateSTCode(IInputActionCodeGenerationData data)
        {
            return string.Empty;
        }
    }
}
