// Stand-in for the IDE platform: the text control's buffer groups changes into one compound action
// (told as one change when it ends).
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public static class BufferExtensions
    {
        public static void BeginCompoundAction(this ITextDocument buffer) => (buffer as TextDocument.TextDocument)?.BeginCompoundAction();

        public static void EndCompoundAction(this ITextDocument buffer) => (buffer as TextDocument.TextDocument)?.EndCompoundAction();
    }
}
