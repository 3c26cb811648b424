using System;
using System.Drawing;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.VisualElem
{
    /// <summary>When an input action of an event runs.</summary>
    public enum InputActionCondition
    {
        Always,
        OnTrue,
        OnFalse,
        OnRisingEdge
    }

    /// <summary>Where the "change shown frame" action selects the frame: in this visualisation, step by step, or through a variable.</summary>
    public enum FrameSelectionConfigurationType
    {
        Locally,
        StepLocally,
        Globally
    }

    /// <summary>The kind of frame selection that a creator of the action is told to make (<see cref="FrameSelectionConfigurationType"/> member for member).</summary>
    public enum FrameSelectionType
    {
        Locally,
        StepLocally,
        Globally
    }

    /// <summary>A kind of input action that the visual editor offers for an element's input events.</summary>
    public interface IInputActionFactory2
    {
        string Name { get; }

        string Description { get; }

        Control CreateControl();

        IInputAction CreateInputAction();

        Type GetActionType();

        bool IsAvailable(IVisualElem elem, InputActionCondition condition, string stEvent);
    }

    /// <summary>Makes a "change shown frame" action with a given configuration.</summary>
    public interface IFrameSelectionChangeInputActionCreator2
    {
        FrameSelectionType Type { get; set; }

        ILocalFrameSelectionChange LocalConfiguration { get; set; }

        IGlobalFrameSelectionChange GlobalConfiguration { get; set; }

        IStepLocalFrameSelectionChange StepLocalConfiguration { get; set; }
    }

    /// <summary>The control of an input action's configuration in the input configuration dialog.</summary>
    public interface IInputActionControl
    {
        void InitializeBounds(Rectangle nodeBounds, Rectangle viewBounds);

        void SetPositionOffset(long lPositionOffset, Control control);

        long GetPositionOffset(Control control);
    }
}
