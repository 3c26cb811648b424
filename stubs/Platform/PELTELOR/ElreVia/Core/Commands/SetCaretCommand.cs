// Stand-in for the IDE platform: "editor caret N LINE COLUMN" puts the caret of the open editor
// into its N-th text (0: the declaration, 1: the implementation) at the line and column (both from 1),
// as a click there does.
using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.Core.Commands
{
    [TypeGuid("{5A8D2F19-C6E3-4B70-9D14-7E2A0B6C8F35}")]
    public class SetCaretCommand : BatchOnlyCommand
    {
        public override string[] BatchCommand => new[] { "editor", "caret" };

        public override string Name => "Set caret";

        public override string Description => "Puts the caret of the open editor.";

        public override void ExecuteBatch(string[] arguments)
        {
            int nText, nLine, nColumn;
            if (arguments.Length != 3 || !int.TryParse(arguments[0], out nText) || !int.TryParse(arguments[1], out nLine) || !int.TryParse(arguments[2], out nColumn))
                throw new ArgumentException("Give the number of the text, the line and the column.");
            IEditorView view = EditorViews.ActiveView;
            if (view == null)
                throw new InvalidOperationException("No editor is open.");
            SynEdControl[] controls = Find(view.Control).OrderBy(c => c.TabIndex).ToArray();
            if (nText < 0 || nText >= controls.Length)
                throw new ArgumentException("The editor has no text " + nText + ".");
            SynEdControl control = controls[nText];
            if (nLine < 1 || nLine > control.Buffer.LineCount || nColumn < 1 || nColumn > control.Buffer.GetLineLength(nLine - 1) + 1)
                throw new ArgumentException("The text has no line " + nLine + " with a column " + nColumn + " (it has " + control.Buffer.LineCount + " lines).");
            control.CaretOffset = control.Buffer.GetLineStartOffset(nLine - 1) + nColumn - 1;
        }

        private static System.Collections.Generic.IEnumerable<SynEdControl> Find(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is SynEdControl)
                    yield return (SynEdControl)c;
                else
                    foreach (SynEdControl inner in Find(c))
                        yield return inner;
            }
        }
    }
}
