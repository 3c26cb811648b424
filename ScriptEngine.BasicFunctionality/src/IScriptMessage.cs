/*
 * Exposes one message to scripts: the project and object it belongs to, and a position given as a
 * long plus text, offset and length. It also carries text, severity, font color and icon, a number
 * that may be absent, a prefix, and a details handler that may be present.
 */
using PELTELOR.ElreVia.Core.Components;
using System.Drawing;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.ScriptEngine.BasicFunctionality
{
    [ReleasedInterfaceAttribute]
    public interface IScriptMessage
    {
        IExtendedObject<IScriptProject> project { get; }
        IExtendedObject<IScriptObject> @object { get; }

        long position { get; }

        string position_text { get; }

        short position_offset { get; }

        short length { get; }

        string text { get; }
        Severity severity { get; }

        Color FontColor { get; }

        bool has_details_handler { get; }

        void call_details_handler();

        Icon icon { get; }

        uint? number { get; }

        string prefix { get; }
    }
}
