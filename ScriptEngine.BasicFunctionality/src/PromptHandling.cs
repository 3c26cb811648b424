using System;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    /// <summary>Filter for prompt choices</summary>
    [ReleasedDelegate] 
    public delegate bool PromptChoiceFilter(string choice);

    /// <summary>
    /// Specifies the handling of simple prompts of the host user interface.
    /// </summary>
    [Flags]
    public enum PromptHandling {
        /// <summary>
        /// Values are distinct powers of two, so the options combine with bitwise OR and are tested
        /// with HasFlag or a mask. None is zero and means no prompt handling. A new member needs
        /// the next unused power of two, which is 32.
        /// </summary>
        [ReleasedEnumMember]
        None = 0,
        /// <summary>forward simple prompts to script</summary>
        [ReleasedEnumMember]
        ForwardSimplePrompts = 1,
        /// <summary>log simple prompts</summary>
        [ReleasedEnumMember]
        LogSimplePrompts = 2,
        /// <summary>All prompts will have one line editable text with ok and cancel button instead simple message box buttons</summary>
        [ReleasedEnumMember]
        EnableTextPrompts = 4,
        /// <summary>extract embedded script strings and log remaining text</summary>
        [ReleasedEnumMember]
        ProcessScriptPrompts = 8,
        /// <summary>log recognized message keys as success, error, warning or info. Strip these parts of the message.</summary>
        [ReleasedEnumMember]
        LogMessageKeys = 16,
    }
}
