using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Printing;
using PELTELOR.ElreVia.OnlineUI;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.POUEditor;
using PELTELOR.ElreVia.TextDocument;

namespace PELTELOR.ElreVia.STEditor
{
    /// <summary>
    /// The editor of a POU: its declaration above, its body below: the Structured Text, or the
    /// editor of the implementation that a graphical editor hands in (Initialize). Its type Guid is
    /// Common.GUID_POUEDITOR.
    /// </summary>
    [TypeGuid("{2901B2C5-E7FE-4c1d-942A-14B41ED5B3F3}")]
    public class POUEditor : TextEditorBase.TextEditor, IPOUEditor, IEditor, IPrintableEx, IHasOnlineMode
    {
        private IEditorView _implementationEditor;

        public void Initialize(IEditorView implementationEditor)
        {
            _implementationEditor = implementationEditor;
        }

        /// <summary>Shows the texts, and puts the implementation editor below the declaration, showing the object.</summary>
        public new void SetObject(int nProjectHandle, System.Guid objectGuid)
        {
            base.SetObject(nProjectHandle, objectGuid);
            if (_implementationEditor == null)
                return;
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            foreach (Control control in Controls.Cast<Control>().ToArray())
                split.Panel1.Controls.Add(control);
            _implementationEditor.Control.Dock = DockStyle.Fill;
            split.Panel2.Controls.Add(_implementationEditor.Control);
            Controls.Add(split);
            _implementationEditor.Editor.SetObject(nProjectHandle, objectGuid);
            _implementationEditor.Editor.Reload();
        }

        /// <summary>Prints the implementation editor where it can be printed (a chart); null: the text that the caret is in is printed.</summary>
        public IPrintPainterEx CreatePrintPainter(long nPosition, int nLength)
        {
            return (_implementationEditor as IPrintableEx)?.CreatePrintPainter(nPosition, nLength);
        }

        /// <summary>The online state is the implementation editor's where it has an online mode (a chart); else none is selected.</summary>
        public bool SelectOnlineState(IOnlineUIServices uiServices, out OnlineState onlineState)
        {
            onlineState = default(OnlineState);
            return _implementationEditor is IHasOnlineMode online && online.SelectOnlineState(uiServices, out onlineState);
        }

        public OnlineState OnlineState
        {
            get { return (_implementationEditor as IHasOnlineMode)?.OnlineState ?? default(OnlineState); }
            set { if (_implementationEditor is IHasOnlineMode online) online.OnlineState = value; }
        }

        /// <summary>The declaration and the Structured Text; only the declaration when an implementation editor shows the body.</summary>
        protected override ITextDocument[] GetTextDocuments(IObject obj)
        {
            ITextDocument[] documents = ((ILanguageModelProvider)obj).GetSourceDocuments();
            return _implementationEditor == null ? documents : documents.Take(1).ToArray();
        }

        /// <summary>Each text is edited by an IEC text editor: the declaration, then the implementation.</summary>
        protected override void TextControlCreated(SynEdControl control, int n)
        {
            new IECTextEditor.IECTextEditor(control, ProjectHandle, ObjectGuid, n == 0);
        }
    }
}
