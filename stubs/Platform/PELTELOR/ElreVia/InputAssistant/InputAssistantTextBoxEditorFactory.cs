// Stand-in for the IDE platform: the text box editor with the input assistant for an object's scope (the
// stand-in's property dialogs edit the value as text).
using System;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.InputAssistant
{
    public class InputAssistantTextBoxEditorFactory : ITreeTableViewEditorFactory
    {
        public InputAssistantTextBoxEditorFactory(int nProjectHandle, Guid objectGuid)
        {
        }
    }
}
