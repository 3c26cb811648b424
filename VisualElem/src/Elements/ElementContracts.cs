using System.Linq;
using System.Collections;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Refactoring;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>An element that holds elements of its own (a group's children, a table's cells).</summary>
    public interface IVisualElem8 : IVisualElem
    {
        IVisualElemList GetSubElements();

        /// <summary>The member of the element's type at the path (a.b.c); made with the value when bCreate and it is not there yet (null otherwise).</summary>
        IVisualElemMember GetVisualElemMember(string stPath, bool bCreate, string stValue);
    }

    /// <summary>An element whose members are found by the CRC id of their description node.</summary>
    public interface IVisualElem18 : IVisualElem
    {
        IVisualElemMember GetVisualElemMember(long lCrcId);
    }

    /// <summary>A visualisation node whose referenced declaration can be changed.</summary>
    public interface IVisualizationNode5 : IVisualizationNode
    {
        void UpdateReferencedDeclaration(long lCrcId, string stNewName, IVisualElem elem);
    }

    /// <summary>A complex input whose parameters are members found by the CRC id of their node.</summary>
    public interface IComplexInput3 : IComplexInput
    {
        IVisualElemMember GetVisualElemMember(long lCrcId);

        string LocalizedName { get; }
    }

    /// <summary>An input action that renames the variables it names.</summary>
    public interface IInputActionSupportsRefactoring : IInputAction
    {
        bool Rename(IRefactoringRenameOperation renameOperation, ICrossReferenceNode node);
    }

    /// <summary>An input action that runs another one (a standard action of a hotkey).</summary>
    public interface IExecuteStandardAction : IInputAction
    {
        IInputAction InputAction { get; }
    }

    /// <summary>A hotkey with the action it starts.</summary>
    public interface IHotkeyInput
    {
        long Id { get; }

        IInputAction InputAction { get; }

        IHotkey Hotkey { get; }

        /// <summary>The id of the element that the action runs on (negative: none is selected).</summary>
        int ElementId { get; }
    }

    /// <summary>A key with its modifiers.</summary>
    public interface IHotkey
    {
        string CanonicalKeyName { get; }

        HotkeyModifiers Modifiers { get; }

        /// <summary>Whether the hotkey acts when the key goes down (else when it goes up).</summary>
        bool ReactToKeyDown { get; }
    }

    /// <summary>The modifier keys of a hotkey, as bits of the key event's modifiers.</summary>
    [System.Flags]
    public enum HotkeyModifiers
    {
        VK_NONE = 0,
        VK_SHIFT = 1,
        VK_CONTROL = 2,
        VK_ALT = 4,
        VK_ALL = VK_SHIFT | VK_CONTROL | VK_ALT
    }

    /// <summary>A hotkey action that sends a mouse event to an element.</summary>
    public interface IExecuteMouseAction : IInputAction
    {
    }

    /// <summary>The input configuration of an element: its events, each with its actions in order.</summary>
    public class InputConfiguration : IInputConfiguration
    {
        private readonly System.Collections.Hashtable _events;

        public InputConfiguration(System.Collections.Hashtable events, IComplexInput[] complexInputs)
        {
            _events = events;
            ComplexInputs = complexInputs;
        }

        public IComplexInput[] ComplexInputs { get; }

        public IInputEvent[] InputEvents => _events.Keys.Cast<string>().OrderBy(k => k).Select(k => (IInputEvent)new InputEvent(k, ((System.Collections.ArrayList)_events[k]).Cast<IInputAction>().ToArray())).ToArray();

        public bool StandardInputhandling => false;
    }

    /// <summary>An input event of an element with its actions.</summary>
    public class InputEvent : IInputEvent
    {
        public InputEvent(string stName, IInputAction[] actions)
        {
            Name = stName;
            Actions = actions;
        }

        public string Name { get; }

        public IInputAction[] Actions { get; }

        /// <summary>The inputs block's method of an event OnX is ExecuteX (OnMouseClick: ExecuteMouseClick).</summary>
        public string MethodName => Name.StartsWith("On", System.StringComparison.Ordinal) ? "Execute" + Name.Substring(2) : Name;
    }
}
