using System;
using System.Drawing;
using PELTELOR.ElreVia.InputAssistant;

namespace PELTELOR.ElreVia.IECTextEditor
{
    /// <summary>A single-line IEC text editor with its place, colours, input assistance and input callbacks.</summary>
    public interface ISingleLineIECTextEditor8 : ISingleLineIECTextEditor3
    {
        bool ConsiderIntelliSenseOptions { get; set; }

        Guid InputAssistantGuid { get; set; }

        IInputAssistantCategory[] InputAssistantCategories { get; set; }

        Color BackColor { get; set; }

        Color ForeColor { get; set; }

        Rectangle Bounds { get; set; }

        /// <summary>The name that the editor last proposed itself; empty when none.</summary>
        string LastAutoName { get; set; }

        void SetIntelliSenseItemsCallback(IntelliSenseItemsCallback callback);

        void SetUserInputCallback(UserInputCallback callback);

        void SetInputAssistantArgumentsFormatters(IInputAssistantArgumentsFormatter actionFormatter, IInputAssistantArgumentsFormatter functionFormatter, IInputAssistantArgumentsFormatter functionBlockFormatter, IInputAssistantArgumentsFormatter methodFormatter, IInputAssistantArgumentsFormatter programFormatter);

        /// <summary>Treats the character as typed by the user (the input callback sees it).</summary>
        void InvokeAfterUserInput(char c);
    }
}
